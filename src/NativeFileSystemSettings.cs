using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// Base class for settings objects that configure native implementations of <see cref="IFileSystemManager"/>.
    /// </summary>
    public abstract class NativeFileSystemSettings : ScriptableObject, INativeFileSystemSettings
    {
        // Intentionally left blank.
    }
}
