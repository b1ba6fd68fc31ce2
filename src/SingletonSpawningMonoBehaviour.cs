using UnityEngine;

/// <summary>
/// A MonoBehaviour singleton that spawns its own kept GameObject on first access.
/// </summary>
public class SingletonSpawningMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T s_instance;

    public static T Instance
    {
        get
        {
            if (s_instance == null)
            {
                var go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<T>();
            }
            return s_instance;
        }
    }
}
