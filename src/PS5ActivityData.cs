using System;
using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// Serializable so Unity stores these settings inside the asset; fields keep their serialized
    /// names, as renaming one drops stored values.
    /// </summary>
    [Serializable]
    [SubAssetEditorMetadata("PS5 Data", "PS5", null, "BuildSettings.PS5 On@2x")]
    public class PS5ActivityData : NativeActivityData
    {
        [SerializeField] private string _objectID = "";
        /// <summary>
        /// Defaults to -1 until a priority is set on the asset.
        /// </summary>
        [SerializeField] private int _priority = -1;
        // Note: This field was originally named 'available' - use a [FormerlySerializedAs] attribute to preserve backwards
        // compatibility with existing PS5ActivityData assets that stored 'available' info.
        [UnityEngine.Serialization.FormerlySerializedAs("available")]
        [SerializeField] private bool availableByDefault = true;

        /// <summary>
        /// Starts hidden and available unless the asset overrides either flag.
        /// </summary>
        [SerializeField] private bool hidden = true;
        [SerializeField] private bool isTask;

        public string ObjectID => _objectID;

        public int Priority => _priority;

        public bool AvailableByDefault => availableByDefault;

        public bool Hidden => hidden;

        public bool IsTask => isTask;
    }
}
