/*
 * Game Core (Xbox) data for one achievement: backend ID, base-game or expansion flag, icon image
 * ID, and gamerscore. The private serialized fields are edited in the Inspector, limited by Min
 * and Range, and exposed read-only through IGameCoreAchievementData.
 */
using UnityEngine;

namespace Calviren.Platform.GameCore
{
    /// <summary>
    /// Native achievement data for Game Core platform.
    /// </summary>
    [SubAssetEditorMetadata(editorName: "Game Core Data", shortName: "Game Core", iconName: "BuildSettings.XboxOne On@2x")]
    public class GameCoreAchievementData : NativeAchievementData, IGameCoreAchievementData
    {
        /// <inheritdoc />
        public int NativeID => _nativeID;

        /// <inheritdoc />
        public bool BaseAchievement => _baseAchievement;

        /// <inheritdoc />
        public int GamerScore => _gamerScore;

        /// <inheritdoc />
        public string IconImageID => _iconImageId;

        /// <summary>
        /// The Min(1) attribute stops the Inspector from entering values below 1, and the default
        /// is 1. This class does not check that the ID is unique across achievements.
        /// </summary>
        [Tooltip(
            "The achievement ID on the backend. Must be above 0 and unique. Does not have to be sequential.")]
        [SerializeField]
        [Min(1)]
        private int _nativeID = 1;

        /// <summary>
        /// Defaults to true, which marks the achievement as part of the base game.
        /// </summary>
        [Tooltip("Is this achievement for the base game or an expansion?")]
        [SerializeField]
        private bool _baseAchievement = true;

        /// <summary>
        /// The value is used only when generating Xbox Live achievements. It starts with a preset
        /// ID that should be replaced with the ID assigned on the portal.
        /// </summary>
        [Tooltip(
            "Only applicable when generating XBL achievements. Images cannot be uploaded so they need to be configured manually. Once configured this image ID can be found by downloading the achievements XML from the Partner Portal and finding for the <IconImageId> value.")]
        [SerializeField]
        private string _iconImageId = "04a040cc-be6b-4e11-8dab-f4afdc97cb1e";

        /// <summary>
        /// The Inspector slider is limited to 0–200, and the value starts at 0.
        /// </summary>
        [Range(0, 200)]
        [SerializeField]
        private int _gamerScore;
    }
}
