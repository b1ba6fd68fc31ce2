using UnityEngine;

namespace Zero
{
    /// <summary>
    /// A MonoBehaviour singleton: the first access creates a kept GameObject holding the component.
    /// </summary>
    public abstract class ASingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T s_ins;

        public static T Ins
        {
            get
            {
                if (s_ins == null)
                {
                    var go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    s_ins = go.AddComponent<T>();
                }
                return s_ins;
            }
        }
    }
}
