using UnityEngine;

namespace Zero
{
    /// <summary>
    /// The framework's kept GameObject, holding AppMgr as the launcher scene does.
    /// </summary>
    public static class BehaviourHelper
    {
        private static MonoBehaviour s_mono;

        public static MonoBehaviour Mono
        {
            get
            {
                if (s_mono == null)
                {
                    var go = new GameObject("BehaviourHelper");
                    Object.DontDestroyOnLoad(go);
                    s_mono = go.AddComponent<AppMgr>();
                }
                return s_mono;
            }
        }
    }
}
