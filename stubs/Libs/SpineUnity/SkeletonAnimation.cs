// Stand-in for Spine.Unity (spine-unity; not on this machine): a SkeletonAnimation behaviour whose AnimationState advances each frame; nothing is drawn.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        private SkeletonData m_data;

        public SkeletonData GetSkeletonData(bool quiet) => m_data ?? (m_data = new SkeletonData { Name = name });
        public void Clear() { m_data = null; }
    }

    public class SkeletonAnimation : MonoBehaviour
    {
        private AnimationState m_state;

        public SkeletonDataAsset skeletonDataAsset;
        public float timeScale = 1f;
        public bool loop;

        public AnimationState state
        {
            get
            {
                if (m_state == null) Initialize(false);
                return m_state;
            }
        }
        public AnimationState AnimationState => state;
        public bool valid => m_state != null;

        public string AnimationName
        {
            get => state.GetCurrent(0)?.Animation.Name;
            set
            {
                if (string.IsNullOrEmpty(value)) state.ClearTrack(0);
                else state.SetAnimation(0, value, loop);
            }
        }

        public static SkeletonAnimation NewSkeletonAnimationGameObject(SkeletonDataAsset skeletonDataAsset)
        {
            var sa = new GameObject("SkeletonAnimation").AddComponent<SkeletonAnimation>();
            sa.skeletonDataAsset = skeletonDataAsset;
            sa.Initialize(false);
            return sa;
        }

        public void Initialize(bool overwrite)
        {
            if (m_state != null && !overwrite) return;
            var asset = skeletonDataAsset ?? (skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>());
            m_state = new AnimationState(asset.GetSkeletonData(true));
        }

        public void ClearState() { m_state?.ClearTracks(); }

        public void Update() { Update(Time.deltaTime); }
        public void Update(float deltaTime) { m_state?.Update(deltaTime * timeScale); }
    }
}
