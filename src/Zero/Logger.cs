namespace Zero
{
    /// <summary>
    /// Short log used by the scene and window code.
    /// </summary>
    public static class Logger
    {
        public static void Error(string msg)
        {
            UnityEngine.Debug.LogError(msg);
        }
    }
}
