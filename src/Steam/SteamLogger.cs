using System.Runtime.CompilerServices;
using Calviren.Core;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;

namespace Calviren.Platform.Steam
{
    /// @brief Steam Platform logger utility.
    public class SteamLogger : PlatformLogger
    {
        /// Get or make instance.
        private static SteamLogger Instance { get; } = new SteamLogger("STEAM");
        
        /// Log verbose for Steam platform.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void LogVerbose(string msg, Domain? domain = null, Object ctx = null) => Instance.Log(LogLevel.Verbose, msg, domain, ctx);
        
        /// Log info for Steam platform.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void LogInfo(string msg, Domain? domain = null, Object ctx = null) => Instance.Log(LogLevel.Info, msg, domain, ctx);

        /// Log warning for Steam platform.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void LogWarn(string msg, Domain? domain = null, Object ctx = null) => Instance.Log(LogLevel.Warning, msg, domain, ctx);

        /// Log error for Steam platform.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void LogError(string msg, Domain? domain = null, Object ctx = null) => Instance.Log(LogLevel.Error, msg, domain, ctx);

        /// <summary>
        /// Private, so the only instance is the static one created with "STEAM". Every static Log
        /// call routes through it, and the base PlatformLogger receives that name for each Steam
        /// message.
        /// </summary>
        private SteamLogger(string platformName) : base(platformName) { }
    }
}
