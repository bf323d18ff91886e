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

        /// <inheritdoc cref="IDLCDefinition.GetNativeData{T}"/>
        public T GetNativeData<T>() where T : INativeDLCData
        {
            foreach (var subAsset in SubAssets)
            {
                if (subAsset is T result) return result;
            }

            return default;
        }
    }
}
