using System.Runtime.CompilerServices;
using UnityEngine;

namespace Calviren.Platform.Discord
{
    /// <summary>
    /// Platform logger for Discord.
    /// </summary>
    public class DiscordLogger : PlatformLogger
    {
        /// <summary>
        /// This is the single shared Discord logger, tagged "DISCORD", created on first use. Object
        /// here resolves to UnityEngine.Object, not System.Object.
        /// </summary>
        private static DiscordLogger Instance { get; } = new DiscordLogger("DISCORD");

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
        private DiscordLogger(string platformName) : base(platformName)
        {
        }
    }
}
