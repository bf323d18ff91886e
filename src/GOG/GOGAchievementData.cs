/*
 * GOG Galaxy data for one achievement. It stores the achievement's API key and, for progression
 * achievements, the key of the stat that holds its progress. Both are read through
 * IGOGAchievementData.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace Calviren.Platform.GOG
{
    /// <summary>
    /// GOG-specific achievement data.
    /// </summary>
    [HelpURL("https://docs.gog.com/sdk-stats-and-achievements/")]
    [SubAssetEditorMetadata(editorName: "GOG Data", shortName: "GOG")]
    public class GOGAchievementData : NativeAchievementData, IGOGAchievementData
    {
        /// <summary>
        /// The key the achievement uses on the GOG backend.
        /// </summary>
        [Tooltip(
            "The native achievement name. This can be found in Dev Portal/Galaxy Features/Achievements")]
        [SerializeField]
        private string _apiKey;

        /// <summary>
        /// The achievement and this stat are linked only by this setting, so the name must match a
        /// stat defined on the backend. Values saved under the name _progressStatName still load
        /// into this field.
        /// </summary>
        [Tooltip(
            "Only applicable to progression-type achievements. The name of the stat used to store progression for the achievement. Note that there is nothing in the Galaxy backend that links an achievement and a stat. Stats can be found in Dev Portal/Galaxy Features/Stats.")]
        [FormerlySerializedAs("_progressStatName")]
        [SerializeField]
        private string _progressStatAPIKey;

        /// <inheritdoc />
        public string APIKey => _apiKey;

        /// <inheritdoc />
        public string ProgressStatAPIKey => _progressStatAPIKey;
    }
}
