namespace LogSystem
{
    /// <summary>
    /// Levels of LogSystem.Logger.
    /// </summary>
    public enum LogLevel
    {
    }
}
