/*
 * Editor assets for PS5: activity definitions and their manifest, DLC entitlement data, save-data
 * mount settings, platform settings, and trophy data organized into trophy groups and sets.
 * Save-data sizes are clamped on read, so anything below PS5Constants.MINIMUM_SIZE comes back as
 * that minimum, and predefined mounts are exposed through ISaveDataMountDescriptor. Trophy data
 * links each AchievementDefinition to a native ID, grade and group. Each group points at its
 * trophy set and an optional platinum trophy.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Calviren.Platform
{
	/// <summary>
	/// Standalone PS5 activity asset rather than a sub-asset. ObjectID, priority and the task and
	/// visibility flags are stored as entered, with no validation here.
	/// </summary>
	[CreateAssetMenu(fileName = "PS5ActivityName", menuName = "Calviren/PS5/Create PS5 Activity", order = 0)]
	public class PS5ActivityDefinition : ScriptableObject, IPS5ActivityDefinition
	{
		[SerializeField] private string objectID;
		[SerializeField] private string titleKey;
		[SerializeField] private string detailsKey;
		[SerializeField] private int priority;
		[SerializeField] private ActivityType type;
		[SerializeField] private bool hidden;
		[SerializeField] private bool isTask;
		[SerializeField] private bool availableByDefault;

		public string ObjectID => objectID;
		public string TitleKey => titleKey;
		public string DetailsKey => detailsKey;
		public int Priority => priority;
		public ActivityType Type => type;
		public bool Hidden => hidden;
		public bool IsTask => isTask;
		public bool AvailableByDefault => availableByDefault;
	}

	[CreateAssetMenu(fileName = "PS5ActivityManifest", menuName = "Calviren/PS5/Create PS5 Activity Manifest", order = 0)]
	public class PS5ActivityManifest : AssetManifest<PS5ActivityDefinition>
	{
	}

	public class PS5DlcData : NativeDLCData
	{
		[SerializeField] private string entitlementID;
		public string EntitlementID => entitlementID;
	}

	[SubAssetEditorMetadata("PS5 FileSystem Settings", "PS5", null, "BuildSettings.PS5 On@2x")]
	public class PS5FileSystemSettings : NativeFileSystemSettings, ISaveDataFileSettings
	{
		[SerializeField] private PS5PredefinedMountDescriptor[] _predefinedSlots;
		[Tooltip("Byte size of how much we expect to save, per SaveData")]
		[SerializeField] private ulong _defaultSlotByteSize;
		[SerializeField] private bool _useSystemUI = true;
		[SerializeField] private Texture2D _defaultSaveDataIcon;

		/// <summary>
		/// Reading the byte size raises anything under the platform minimum to that minimum, so the
		/// serialized default of 0 yields MINIMUM_SIZE rather than an empty slot.
		/// </summary>
		public ulong SlotByteSize { get { return _defaultSlotByteSize < PS5Constants.MINIMUM_SIZE ? PS5Constants.MINIMUM_SIZE : _defaultSlotByteSize; } }
		public bool UseSystemUI => _useSystemUI;

		private int NrPreReservedSlots => _predefinedSlots.Length;

		/// <summary>
		/// The serialized array is returned directly as the read-only list; each element clamps its
		/// own size when read.
		/// </summary>
		public IReadOnlyList<ISaveDataMountDescriptor> PredefinedMounts => _predefinedSlots;

		public Texture2D DefaultSaveDataIcon => _defaultSaveDataIcon;
	}

	[System.Serializable]
	public class PS5PredefinedMountDescriptor : ISaveDataMountDescriptor
	{
		[Tooltip("The name of the mount. Must be unique. ")]
		[SerializeField] private string _name = "settings";
		/// <summary>
		/// The slot starts at PlatformConstants.INVALID_SAVE_SLOT, so a newly added descriptor
		/// names no valid slot until one is set.
		/// </summary>
		[Tooltip("The Slot number to modify or create")]
		[SerializeField] private int _slot = PlatformConstants.INVALID_SAVE_SLOT;

		[Tooltip("The size of the mount, minimum size will always be BLOCKS_MIN * BLOCK_SIZE (3145728)")]
		[UnityEngine.Serialization.FormerlySerializedAs("sizeInBytes")]
		[SerializeField] private ulong _sizeInBytes = PS5Constants.MINIMUM_SIZE;

		[SerializeField] private bool _deletable = true;

		public string Name => _name;
		/// <summary>
		/// Uses the same clamp as SlotByteSize: a stored value below the minimum reads back as the
		/// minimum, and larger values pass through unchanged.
		/// </summary>
		public ulong SizeInBytes => _sizeInBytes < PS5Constants.MINIMUM_SIZE ? PS5Constants.MINIMUM_SIZE : _sizeInBytes;
		public bool Deletable => _deletable;
		public int Slot => _slot;
	}

	[SubAssetEditorMetadata("PS5 Settings", "PS5", null, "BuildSettings.PS5 On@2x")]
	public class PS5PlatformSettings : NativePlatformSettings, IPS5PlatformSettings
	{
		[SerializeField] private string defaultTrophyTitleKey;
		[SerializeField] private Texture2D defaultTrophySetStillImage;
		[Tooltip("UDS and Trophies shared NP Service ID")]
		[SerializeField] private string npCommunicationId;
		[SerializeField] private string clientId;
		[SerializeField] private string clientSecret;
		/// <summary>
		/// Index of the save slot used to cache achievement progress.
		/// </summary>
		[SerializeField] private int achievementsCacheSlot;

		public string DefaultTrophyTitleKey => defaultTrophyTitleKey;

		public Texture2D DefaultTrophySetStillImage => defaultTrophySetStillImage;

		public string NPCommunicationId => npCommunicationId;

		public string ClientId => clientId;

		public string ClientSecret => clientSecret;

		public int AchievementsCacheSlot => achievementsCacheSlot;
	}

	[SubAssetEditorMetadata("PS5 Data", "PS5", null, "BuildSettings.PS5 On@2x")]
	public class PS5TrophyData : NativeAchievementData, IPS5TrophyData
	{
		/// <summary>
		/// The native ID starts at -1, which is outside the ID range the tooltip describes, until
		/// an ID is entered.
		/// </summary>
		[Tooltip("The ID it will have when in the PS5, the number 0 is reserved for the Base Game Platinum Trophy")]
		[SerializeField] private int _nativeID = -1;
		[SerializeField] private TrophyGrade _grade = TrophyGrade.Bronze;
		[SerializeField] private PS5TrophyGroup _group;
		[Tooltip("Set this to the Platinum Trophy its linked with, if the value is -1 it is not linked with any Platinum Trophy")]
		[SerializeField] private AchievementDefinition _platinumLinkID;
		[SerializeField] private Texture2D _overrideIcon;

		public int NativeID => _nativeID;
		public TrophyGrade Grade => _grade;

		public PS5TrophyGroup Group => _group;

		public AchievementDefinition PlatinumLinkID => _platinumLinkID;

		public Texture2D OverrideIcon => _overrideIcon;
	}

	[CreateAssetMenu(fileName = "TrophyGroup", menuName = "Calviren/PS5/Create TrophyGroup", order = 0)]
	public class PS5TrophyGroup : ScriptableObject
	{
		/// <summary>
		/// The public fields default to base-game values (isBaseGameGroup true, with ObjectID and
		/// NameKey prefixed _baseGameGroup) and need editing for any other group.
		/// </summary>
		public int trophyGroupID;
		public PS5TrophySet TrophySetLink;
		public AchievementDefinition platinumTrophy;
		public bool isBaseGameGroup = true;
		public string ObjectID = "_baseGameGroup";
		public string NameKey = "_baseGameGroup/Title";
	}

	[CreateAssetMenu(fileName = "TrophySet", menuName = "Calviren/PS5/Create Trophy Set", order = 0)]
	public class PS5TrophySet : ScriptableObject
	{
		/// <summary>
		/// forPS4 and forPS5 are independent flags, so both can be set; the defaults describe a
		/// PS5-only set.
		/// </summary>
		public bool forPS4 = false;
		public string ObjectID = "_trophySet";

		public string trophySetVersion = "01.00";
		public string trophySchemaVersion = "1.00";
		public PlatformLanguage defaultLanguage = PlatformLanguage.English;
		public bool forPS5 = true;

		public string nameKey = "_trophySet/Title";
	}

	/// <summary>
	/// Empty marker type for PS5 activity sub-assets; it carries no data.
	/// </summary>
	public class PS5SocialData : NativeActivityData
	{
	}
}
