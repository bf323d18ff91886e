/*
 * Sends log messages through the Logger base with a tag for each domain, built from the platform
 * name. The static helpers all write through one private instance named "PLATFORM", so file system
 * messages are tagged "PLATFORM::FS". DomainScope sets a static default domain and restores the
 * previous one on Dispose, so nested scopes unwind correctly when they are disposed in reverse
 * order. The tag is chosen from the explicit domain first, then the scoped one, then Platform.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Calviren.Platform
{
    public class PlatformLogger : Logger
    {
        public readonly struct DomainScope : System.IDisposable
        {
            private readonly Domain? _oldDomain;

            public DomainScope(Domain domain)
            {
                // The outer value is saved so Dispose can restore it, including null when no scope
                // was active.
                _oldDomain = ScopedDomain;
                ScopedDomain = domain;
            }

            public void Dispose()
            {
                ScopedDomain = _oldDomain;
            }
        }

        protected PlatformLogger(string platformName)
        {
            // The array is sized by the number of domains and indexed by each Domain's integer
            // value. Every domain except Platform gets a suffix, so a null name still yields
            // "::FS" and similar tags.
            _domainStrings = new string[EnumUtility<Domain>.Count];
            _domainStrings[(int) Domain.Platform] = platformName ?? string.Empty;
            _domainStrings[(int) Domain.FileSystem] = platformName + "::FS";
            _domainStrings[(int) Domain.Achievement] = platformName + "::ACH";
            _domainStrings[(int) Domain.Mod] = platformName + "::MOD";
            _domainStrings[(int) Domain.Social] = platformName + "::SOC";
        }

        private static PlatformLogger Instance { get; } = new PlatformLogger("PLATFORM");

        private readonly string[] _domainStrings;
        
        /// <summary>
        /// This is static, so one scope affects every caller until it is disposed.
        /// </summary>
        private static Domain? ScopedDomain { get; set; }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void LogVerbose(string msg, Domain domain = Domain.Platform, Object? ctx = null)
            => Instance.Log(LogLevel.Verbose, msg, domain, ctx);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void LogInfo(string msg, Domain domain = Domain.Platform, Object? ctx = null)
            => Instance.Log(LogLevel.Info, msg, domain, ctx);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void LogWarn(string msg, Domain domain = Domain.Platform, Object? ctx = null)
            => Instance.Log(LogLevel.Warning, msg, domain, ctx);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void LogError(string msg, Domain domain = Domain.Platform, Object? ctx = null)
            => Instance.Log(LogLevel.Error, msg, domain, ctx);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Log(LogLevel level, string msg, Domain? domain, Object? ctx)
            => base.Log(level, msg, _domainStrings[(int) (domain ?? ScopedDomain ?? Domain.Platform)], ctx);
    }
}
