using System.Runtime.CompilerServices;
using Calviren.Core;
using Object = UnityEngine.Object;

namespace Calviren.Platform.PS5
{
    /// @brief PlayStation 5 Platform logger.
    public class PS5Logger : PlatformLogger
    {
        /// Get or make instance.
        private static PS5Logger Instance { get; } = new PS5Logger("PS5");
        
        /// Log verbose for PlayStation 5 platform.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void LogVerbose(string msg, Domain? domain = null, Object ctx = null) => Instance.Log(LogLevel.Verbose, msg, domain, ctx);
        
        /// Log info for PlayStation 5 platform.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void LogInfo(string msg, Domain? domain = null, Object ctx = null) => Instance.Log(LogLevel.Info, msg, domain, ctx);

        /// Log warning for PlayStation 5 platform.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void LogWarn(string msg, Domain? domain = null, Object ctx = null) => Instance.Log(LogLevel.Warning, msg, domain, ctx);

        /// Log error for PlayStation 5 platform.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] public static void LogError(string msg, Domain? domain = null, Object ctx = null) => Instance.Log(LogLevel.Error, msg, domain, ctx);

        /// <summary>
        /// Private, so the only instance is the static one created with "PS5". Every static Log
        /// call routes through it, and the base PlatformLogger receives that name for each
        /// PlayStation 5 message.
        /// </summary>
        private PS5Logger(string platformName) : base(platformName) { }
    }
}
