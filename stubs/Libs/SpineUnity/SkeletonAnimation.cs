// Stand-in for Spine.Unity (spine-unity; not on this machine): a SkeletonAnimation behaviour whose AnimationState advances each frame; nothing is drawn.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        public float timeScale = 1f;

        public AnimationState state { get; } = new AnimationState();

        private void Update() { state.Update(Time.deltaTime * timeScale); }
    }
}
