namespace LogSystem
{
    /// <summary>
    /// Log of the config rows (named by their files' using lines).
    /// </summary>
    public static class Logger
    {
    }
}
