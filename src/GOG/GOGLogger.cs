using System.Runtime.CompilerServices;

using UnityEngine;

namespace Calviren.Platform.GOG
{
    /// <summary>
    /// Platform logger for GOG.
    /// </summary>
    public class GOGLogger : PlatformLogger
    {
        /// <summary>
        /// This is the single shared GOG logger, tagged "GOG". The constructor is private, so all
        /// GOG logging goes through these static methods. Object here resolves to
        /// UnityEngine.Object, not System.Object.
        /// </summary>
        private static GOGLogger Instance { get; } = new GOGLogger("GOG");

        /// <summary>
        /// Logs a verbose message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void LogVerbose(string msg, Domain? domain = null, Object ctx = null)
        {
            // Every static method forwards to the shared instance with a fixed level. domain and
            // ctx are passed through unchanged.
            Instance.Log(LogLevel.Verbose, msg, domain, ctx);
        }

        /// <summary>
        /// Logs an info message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void LogInfo(string msg, Domain? domain = null, Object ctx = null)
        {
            Instance.Log(LogLevel.Info, msg, domain, ctx);
        }

        /// <summary>
        /// Logs a warning message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void LogWarn(string msg, Domain? domain = null, Object ctx = null)
        {
            Instance.Log(LogLevel.Warning, msg, domain, ctx);
        }

        /// <summary>
        /// Logs an error message.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void LogError(string msg, Domain? domain = null, Object ctx = null)
        {
            Instance.Log(LogLevel.Error, msg, domain, ctx);
        }

        /// <inheritdoc />
        private GOGLogger(string platformName) : base(platformName)
        {
        }
    }
}
