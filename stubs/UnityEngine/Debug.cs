// Stand-in for UnityEngine.Debug (Unity isn't on this machine): logs go to standard output.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Writes every log line to the console with a level prefix, ignoring the context argument that
    /// Unity attaches to the entry.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void Log(object message, Object context) { Console.WriteLine(message); }
        public static void LogFormat(string format, params object[] args) { Console.WriteLine(format, args); }
        public static void LogWarning(object message) { Console.WriteLine("[Warning] " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.WriteLine("[Error] " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception e) { Console.WriteLine("[Exception] " + e); }
        public static void LogException(Exception e, Object context) { LogException(e); }
    }
}
