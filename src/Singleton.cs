/// <summary>
/// Plain lazily created singleton.
/// </summary>
public class Singleton<T> where T : class
{
    private static T s_instance;

    public static T Instance
    {
        get
        {
            // Passing true for nonPublic lets T's parameterless constructor be private; the first
            // read creates the instance, and later reads return that cached one.
            if (s_instance == null) s_instance = (T)System.Activator.CreateInstance(typeof(T), true);
            return s_instance;
        }
    }
}
