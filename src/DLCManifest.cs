using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// <see cref="ScriptableObject"/> that holds a collection of <see cref="DLCDefinition"/>s.
    /// </summary>
    [CreateAssetMenu(menuName = "Calviren/Platform/DLC Manifest")]
    public class DLCManifest : AssetManifest<DLCDefinition>
    {
    }
}
