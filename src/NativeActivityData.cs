using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// Base data type for native activity (rich presence) definitions.
    /// </summary>
    public abstract class NativeActivityData : ScriptableObject, INativeActivityData
    {
    }
}
