using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// Base class for <see cref="ScriptableObject"/>s passed to <see cref="IDLCManager"/> that define
    /// platform-specific data for accessing a particular DLC pack.
    /// </summary>
    public abstract class NativeDLCData : ScriptableObject, INativeDLCData
    {
        // Intentionally left blank.
    }
}
