// Stand-in for the Spine runtime (Spine, Spine.Unity), plain: no skeleton is drawn. An
// animation set on a track completes after SkeletonGraphic.AnimationDuration seconds, the
// stand-in's setting, and again after each loop.
using UnityEngine;

namespace Spine
{
    public class TrackEntry
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public event TrackEntryDelegate Complete;
        public string AnimationName { get; internal set; }
        public bool Loop { get; internal set; }
        internal float time;

        internal void Advance(float deltaTime, float duration)
        {
            float before = time;
            time += deltaTime;
            if (Mathf.FloorToInt(time / duration) > Mathf.FloorToInt(before / duration) && (Loop || before < duration) && Complete != null)
                Complete(this);
        }
    }

    public class AnimationState
    {
        readonly TrackEntry[] tracks = new TrackEntry[4];

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            return tracks[trackIndex] = new TrackEntry { AnimationName = animationName, Loop = loop };
        }

        public TrackEntry GetCurrent(int trackIndex) { return tracks[trackIndex]; }

        internal void Update(float deltaTime, float duration)
        {
            foreach (var t in (TrackEntry[])tracks.Clone()) if (t != null) t.Advance(deltaTime, duration);
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : MonoBehaviour
    {
        public float AnimationDuration = 1f;
        public readonly AnimationState AnimationState = new AnimationState();

        void Update() { AnimationState.Update(Time.deltaTime, AnimationDuration); }
    }
}
