/*
 * Plays a numbered attack animation on the attached Spine SkeletonGraphic and spawns the matching
 * effect under EffectParent, which destroys itself after DelTime. When an attack loop completes,
 * it switches back to the looping "run" animation.
 */
using System.Collections.Generic;
using UnityEngine;

public class TurnAnimMono : MonoBehaviour {
    [Header("特效删除时间")]
    public float DelTime = 4.0f;

    [Header("特效父节点")]
    public Transform EffectParent;

    public List<GameObject> EffectPrefab = new List<GameObject> { null, null, null, null, };

    Spine.Unity.SkeletonGraphic sk;
    GameObject eff = null;
    void Start() {
        sk = this.transform.GetComponent<Spine.Unity.SkeletonGraphic>();
    }

    //播放动作及特效
    public void TurnAnim(int idx) {
        if (eff) {
            Destroy(eff);
        }
        // idx counts from 1, so TurnAnim(1) uses EffectPrefab[0] and plays "attack1".
        if (EffectParent && EffectPrefab[idx - 1]) {
            eff = Instantiate(EffectPrefab[idx - 1], EffectParent);
            Destroy(eff, DelTime);
        }

        sk.AnimationState.SetAnimation(0, "attack" + idx, true).Complete += HandleComplete;
    }

    private void HandleComplete(Spine.TrackEntry trackEntry) {
        sk.AnimationState.SetAnimation(0, "run", true);
    }
}
