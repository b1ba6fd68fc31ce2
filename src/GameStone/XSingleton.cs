namespace GameStone
{
    /// <summary>
    /// Lazily created singleton of the engine-side managers.
    /// </summary>
    public class XSingleton<T> where T : class
    {
        private static T s_singleton;

        public static T Singleton
        {
            get
            {
                if (s_singleton == null) s_singleton = (T)System.Activator.CreateInstance(typeof(T), true);
                return s_singleton;
            }
        }
    }
}
