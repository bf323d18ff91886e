/*
 * Asset that holds native file system settings as sub-assets; GetNativeSettings scans them in
 * order and returns the first of the requested type, or null when none matches.
 */
using UnityEngine;

namespace Calviren.Platform
{
    [CreateAssetMenu(menuName = "Calviren/Platform/File System Settings")]
    public class FileSystemSettings : SubAssetContainer<NativeFileSystemSettings>, IFileSystemSettings
    {
        /// <inheritdoc cref="IFileSystemSettings.GetNativeSettings{T}"/>
        public T GetNativeSettings<T>() where T : class, INativeFileSystemSettings
        {
            foreach (var subAsset in SubAssets)
            {
                if (subAsset is T result)
                {
                    return result;
                }
            }

            return default;
        }
    }
}
