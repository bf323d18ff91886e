/*
 * Settings asset that holds per-platform native settings as sub-assets and a flag for throwing on
 * non-native users in calls.
 */
using UnityEngine;

namespace Calviren.Platform
{
    [CreateAssetMenu(menuName = "Calviren/Platform/Platform Settings")]
    public class PlatformSettings : SubAssetContainer<NativePlatformSettings>, IPlatformSettings
    {
        [SerializeField] private bool _throwOnNonNativeUserInCalls;
        
        public bool ThrowOnNonNativeUserInCalls => _throwOnNonNativeUserInCalls;

        /// <summary>
        /// Scans the sub-assets in order and returns the first that is a T, so list order decides
        /// between matches; returns null when none match.
        /// </summary>
        public T? GetNativeSettings<T>() where T : class, INativePlatformSettings
        {
            foreach (var subSetting in SubAssets)
            {
                if (subSetting is T ret) return ret;
            }

            return null;
        }
    }
}
