using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// <see cref="ScriptableObject"/> that defines a set of native DLC assets.
    /// </summary>
    [CreateAssetMenu(menuName = "Calviren/Platform/DLC Definition")]
    public class DLCDefinition : SubAssetContainer<NativeDLCData>, IDLCDefinition
    {
        /// <inheritdoc cref="IDLCDefinition.Name"/>
        public string Name => name;
    }
}
