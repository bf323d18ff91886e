// Stand-in for Unity's Debug log (UnityEngine), written from this library's calls; not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Logs and warnings go to standard output, errors and exceptions to standard error, each
    /// line led by its level.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message, Object context = null) => Console.Out.WriteLine($"Log: {message}");

        public static void LogWarning(object message, Object context = null) => Console.Out.WriteLine($"Warning: {message}");

        public static void LogError(object message, Object context = null) => Console.Error.WriteLine($"Error: {message}");

        public static void LogException(Exception exception, Object context = null) => Console.Error.WriteLine($"Exception: {exception}");
    }
}
