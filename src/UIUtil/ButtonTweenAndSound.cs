/*
 * Scales a UI element up while a pointer is held on it and back when released, and plays a named
 * sound on click. Awake records the resting and pressed scales once. Pointer down and up write a
 * shared start and target scale, and they start the ScaleTween coroutine only when none is
 * running. A tween already in flight therefore just picks up the new endpoints.
 * internalTweenInProgress and the tween fields are the state that these callbacks share with the
 * coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UIUtil{
    public class ButtonTweenAndSound : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler {
        public bool TweenOpen = true;

        public string SoundName = "btn_sound";

        public float ScaleRate = 1.1f;

        private float tweenDuration = 0.1f;
        private bool canButtonBeHeldDown = true;

        private Vector3 onUpScale;
        private Vector3 onDownScale;

        private bool internalTweenInProgress = false;
        private Vector3 tweenTargetScale = Vector3.one;
        private Vector3 tweenStartingScale = Vector3.one;
        /// <summary>
        /// A fixed step is added each frame instead of the real frame time, so the 0.1 duration
        /// takes about six frames (0.1 / (1/60)) whatever the frame rate.
        /// </summary>
        private float deltaTime = 1f / 60;
        private float tweenTimeElapsed = 0f;

        private Button button;
        private Toggle tog;

        private bool isBtn;
        void Awake() {
            onUpScale = transform.localScale;
            // The pressed scale comes from the resting scale captured here, e.g. (1,1,1) * 1.1
            // gives (1.1,1.1,1.1); changing ScaleRate after Awake has no effect.
            onDownScale = onUpScale * ScaleRate;
            button = transform.GetComponent<Button>();
            tog = this.GetComponent<Toggle>();
            // When there is no Button, the pointer handlers check the Toggle's state instead.
            isBtn = button != null;
        }

        void OnEnable() {
            // Deactivating the object stops its coroutines, so the flag is cleared here; otherwise
            // a half-finished tween would block every later one. The scale is reset only when
            // tweening is on.
            internalTweenInProgress = false;
            tweenTimeElapsed = 0f;
            if (!TweenOpen) {
                return;
            }
            transform.localScale = onUpScale;
        }

        void OnDisable() {
        }

        public void OnPointerClick(PointerEventData eventData) {
            if (!string.IsNullOrEmpty(SoundName)) {
                // The sound plays on every click, whether or not tweening is on or the control is
                // interactable.
                AudioMgr.Instance.PlaySound(SoundName);
            }
        }

        public void OnPointerDown(PointerEventData eventData) {
            if (TweenOpen == false) {
                return;
            }
            if (isBtn) {
                if (!button.interactable || !button.enabled) {
                    return;
                }
            } else {
                if (!tog.interactable || !tog.enabled) {
                    return;
                }
            }
            if (tweenDuration <= 0) {
                transform.localScale = onDownScale;
            } else {
                // Each press starts from the resting scale and tweens up to the pressed scale.
                transform.localScale = onUpScale;
                tweenTargetScale = onDownScale;
                tweenStartingScale = transform.localScale;
                // A running coroutine reads the new start and target on its next frame but keeps
                // its elapsed time, so it finishes within what remains of the duration.
                if (!internalTweenInProgress) {
                    StartCoroutine(ScaleTween());
                    internalTweenInProgress = true;
                }
            }
        }

        public void OnPointerUp(PointerEventData eventData) {
            if (isBtn) {
                if (!button.interactable || !button.enabled) {
                    return;
                }
            } else {
                if (!tog.interactable || !tog.enabled) {
                    return;
                }
            }
            if (this.TweenOpen == false) {
                return;
            }
            if (tweenDuration <= 0) {
                transform.localScale = onUpScale;
            } else {
                // A release starts from whatever scale the press tween reached, so a quick tap
                // shrinks back from a partly enlarged size.
                tweenTargetScale = onUpScale;
                tweenStartingScale = transform.localScale;
                if (!internalTweenInProgress) {
                    StartCoroutine(ScaleTween());
                    internalTweenInProgress = true;
                }
            }
        }

        IEnumerator ScaleTween() {
            tweenTimeElapsed = 0f;
            while (tweenTimeElapsed < tweenDuration) {
                // The fraction elapsed / duration runs from 0 toward 1; the assignment after the
                // loop snaps exactly onto the target.
                transform.localScale = Vector3.Lerp(tweenStartingScale, tweenTargetScale, tweenTimeElapsed / tweenDuration);
                yield return null;
                tweenTimeElapsed += deltaTime;
            }
            transform.localScale = tweenTargetScale;
            internalTweenInProgress = false;
            // With hold-down off, reaching the pressed scale at once chains a tween back to the
            // resting scale.
            if (!canButtonBeHeldDown) {
                if (tweenDuration <= 0) {
                    transform.localScale = onUpScale;
                } else {
                    tweenTargetScale = onUpScale;
                    tweenStartingScale = transform.localScale;
                    StartCoroutine(ScaleTween());
                    internalTweenInProgress = true;
                }
            }
        }
    }
}
