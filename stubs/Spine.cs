// Stand-in for the Spine animation runtime (Spine, Spine.Unity): an animation lasts a fixed time,
// 1 s when played once and 2 s a round when it loops, and raises Complete at each end. Nothing is
// drawn. A skeleton advances in its own Update, so an inactive one stands still.
namespace Spine
{
    public class TrackEntry
    {
        public string animation;
        public bool loop;
        internal float time;
        internal int rounds;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public event TrackEntryDelegate Complete;
        TrackEntry current;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            current = new TrackEntry { animation = animationName, loop = loop };
            return current;
        }

        public void Update(float delta)
        {
            TrackEntry entry = current;
            if (entry == null || (!entry.loop && entry.rounds > 0))
            {
                return;
            }
            entry.time += delta;
            if (entry.time >= (entry.loop ? 2f : 1f) * (entry.rounds + 1))
            {
                entry.rounds++;
                Complete?.Invoke(entry);
            }
        }
    }
}

namespace Spine.Unity
{
    using UnityEngine;

    public class SkeletonDataAsset : ScriptableObject
    {
    }

    public class SkeletonGraphic : MonoBehaviour
    {
        public AnimationState AnimationState { get; private set; }

        /// <summary>
        /// With overwrite, a new AnimationState replaces the old one and its handlers.
        /// </summary>
        public void Initialize(bool overwrite)
        {
            if (overwrite || AnimationState == null)
            {
                AnimationState = new AnimationState();
            }
        }

        void Update()
        {
            if (AnimationState != null)
            {
                AnimationState.Update(Time.deltaTime);
            }
        }
    }
}
