/*
 * Extension methods on string that format a message through the shared Format and pass it to the
 * Unity console at log, warning or error level. Several names lead to the same level, and Orange
 * returns coloured text instead of logging it.
 */
using System;

namespace Zero
{
    /// <summary>
    /// Framework log. Each call is also an extension of string: "text".Zero2().
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// With no arguments the text is returned untouched, so braces in it are kept. Otherwise it
        /// is read as a composite format: "hp {0}" with 5 gives "hp 5", while "hp {1}" with 5
        /// throws FormatException and falls back to "hp {1} 5".
        /// </summary>
        private static string Format(string msg, object[] args)
        {
            if (args == null || args.Length == 0) return msg;
            try
            {
                return string.Format(msg, args);
            }
            catch (FormatException)
            {
                // string.Join calls ToString on each argument and writes null ones as empty.
                return msg + " " + string.Join(" ", args);
            }
        }

        public static void log(this string msg, params object[] args)
        {
            UnityEngine.Debug.Log(Format(msg, args));
        }

        public static void error(this string msg, params object[] args)
        {
            UnityEngine.Debug.LogError(Format(msg, args));
        }

        public static void Error(this string msg, params object[] args)
        {
            UnityEngine.Debug.LogError(Format(msg, args));
        }

        public static void Zero1(this string msg, params object[] args)
        {
            UnityEngine.Debug.Log(Format(msg, args));
        }

        public static void Zero2(this string msg, params object[] args)
        {
            UnityEngine.Debug.Log(Format(msg, args));
        }

        public static void ZeroError(this string msg, params object[] args)
        {
            UnityEngine.Debug.LogError(Format(msg, args));
        }

        public static void Yellow(this string msg, params object[] args)
        {
            UnityEngine.Debug.LogWarning(Format(msg, args));
        }

        public static void Red(this string msg, params object[] args)
        {
            UnityEngine.Debug.LogError(Format(msg, args));
        }

        /// <summary>
        /// Formats the text and wraps it in an orange rich-text colour tag.
        /// </summary>
        public static string Orange(this string msg, params object[] args)
        {
            return "<color=orange>" + Format(msg, args) + "</color>";
        }
    }
}
