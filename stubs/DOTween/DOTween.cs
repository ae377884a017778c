// Replacement for the DOTween tween library (DG.Tweening), written from its callers: tweens and
// sequences ticked each frame by a hidden behaviour, with linear easing. Sequence (intervals,
// callbacks, appended tweens), DOFade, DOValue, DOLocalMove, DOKill, OnComplete and Kill, and the
// enums and option structs the DG_*Wrap files name.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType { Restart, Yoyo, Incremental }
    public enum PathType { Linear, CatmullRom }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    [Flags]
    public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8, W = 16 }

    public abstract class Tween
    {
        internal object target;
        internal float duration, elapsed;
        internal bool killed, started;
        internal TweenCallback onComplete;

        public bool IsActive() { return !killed; }

        /// <summary>Stops the tween; with complete, it first jumps to its end.</summary>
        public void Kill(bool complete = false)
        {
            if (killed) return;
            if (complete) Goto(duration);
            killed = true;
            if (complete && onComplete != null) onComplete();
        }

        /// <summary>Moves to the given time; true once at the end.</summary>
        internal abstract bool Goto(float time);

        internal void Tick(float deltaTime)
        {
            if (killed) return;
            elapsed += deltaTime;
            if (!Goto(Mathf.Min(elapsed, duration))) return;
            killed = true;
            if (onComplete != null) onComplete();
        }
    }

    public sealed class Tweener : Tween
    {
        readonly Action start;
        readonly Action<float> apply;

        /// <summary>start reads the value to tween from; apply sets the value at a progress from 0 to 1.</summary>
        internal Tweener(object target, float duration, Action start, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.start = start;
            this.apply = apply;
        }

        internal override bool Goto(float time)
        {
            if (!started)
            {
                started = true;
                start();
            }
            // Progress goes straight to apply, so easing is linear here, whereas DOTween eases
            // with OutQuad unless told otherwise.
            apply(duration <= 0 ? 1 : time / duration);
            return time >= duration;
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, object>> items = new List<KeyValuePair<float, object>>();
        int next;

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            items.Add(new KeyValuePair<float, object>(duration, callback));
            return this;
        }

        public Sequence Append(Tween t)
        {
            DOTween.tweens.Remove(t);
            items.Add(new KeyValuePair<float, object>(duration, t));
            duration += t.duration;
            return this;
        }

        /// <summary>
        /// Does nothing here, since every tween runs from creation. In DOTween, Play resumes a
        /// paused tween, and new tweens also start on their own under its default autoplay setting.
        /// </summary>
        public Sequence Play() { return this; }

        internal override bool Goto(float time)
        {
            for (int i = 0; i < items.Count && !killed; i++)
            {
                var item = items[i];
                if (item.Key > time) break;
                var t = item.Value as Tween;
                if (t != null)
                {
                    if (!t.killed && t.Goto(Mathf.Min(time - item.Key, t.duration))) t.Kill(true);
                }
                else if (i >= next)
                {
                    next = i + 1;
                    ((TweenCallback)item.Value)();
                }
            }
            return time >= duration;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static Runner runner;

        class Runner : MonoBehaviour
        {
            void Update()
            {
                foreach (var t in tweens.ToArray()) t.Tick(Time.deltaTime);
                tweens.RemoveAll(t => t.killed);
            }
        }

        internal static T Add<T>(T t) where T : Tween
        {
            if (!runner)
            {
                tweens.Clear();
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<Runner>();
            }
            tweens.Add(t);
            return t;
        }

        public static Sequence Sequence() { return Add(new Sequence()); }

        /// <summary>Kills the tweens of the target; returns how many.</summary>
        public static int Kill(object target, bool complete = false)
        {
            var found = tweens.FindAll(t => ReferenceEquals(t.target, target) && !t.killed);
            found.ForEach(t => t.Kill(complete));
            return found.Count;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// snapping is ignored here, whereas in DOTween it rounds the moved values to whole
        /// numbers.
        /// </summary>
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = Vector3.zero;
            return DOTween.Add(new Tweener(target, duration, () => from = target.localPosition,
                p => target.localPosition = Vector3.Lerp(from, endValue, p)));
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            float from = 0;
            return DOTween.Add(new Tweener(target, duration, () => from = target.color.a, p =>
            {
                var c = target.color;
                c.a = Mathf.Lerp(from, endValue, p);
                target.color = c;
            }));
        }

        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        {
            float from = 0;
            return DOTween.Add(new Tweener(target, duration, () => from = target.value,
                p => target.value = snapping ? Mathf.RoundToInt(Mathf.Lerp(from, endValue, p)) : Mathf.Lerp(from, endValue, p)));
        }

        public static int DOKill(this Component target, bool complete = false) { return DOTween.Kill(target, complete); }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public enum OrientType { None, ToPath, LookAtTransform, LookAtPosition }

    public struct PathOptions
    {
        public PathMode mode;
        public OrientType orientType;
        public AxisConstraint lockPositionAxis, lockRotationAxis;
        public bool isClosedPath;
        public Vector3 lookAtPosition;
        public Transform lookAtTransform;
        public float lookAhead;
        public bool hasCustomForwardDirection;
        public Quaternion forward;
        public bool useLocalPosition;
        public Transform parent;
    }

    public struct VectorOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
    }
}
