using System.Collections.Generic;
using UnityEngine;

namespace Calviren.Platform
{
	[SubAssetEditorMetadata("Game Core Data", "Game Core", null, null)]
	public class GameCoreDLCData : NativeDLCData, IGameCoreDLCData
	{
		/// <summary>
		/// Store ID of the DLC on Game Core.
		/// </summary>
		[SerializeField] private string _storeID;
		public string StoreID => _storeID;
	}

	/// <summary>
	/// Save-storage settings for Game Core: one container descriptor per save slot, plus the sync
	/// mode used when the save provider starts.
	/// </summary>
	[SubAssetEditorMetadata("Game Core Data", "Game Core", null, "BuildSettings.XboxOne On@2x")]
	public class GameCoreFileSystemSettings : NativeFileSystemSettings, IGameCoreFileSystemSettings
	{
		[System.Serializable]
		private class GameCoreContainerDescriptor : IGameCoreContainerDescriptor
		{
			[Tooltip("The index of the save slot that this container describes.")]
			[SerializeField] private int _slotIndex;
			public int SlotIndex => _slotIndex;

			public ulong MaxSizeInBytes => _maxSizeInBytes;
			[Tooltip("The max size in bytes that the container can reach.")]
			[SerializeField] private ulong _maxSizeInBytes = 16 * 1024 * 1024;
		}

		[Tooltip("As per XGameSaveInitializeProviderAsync docs:\n" +
						"\"When true syncOnDemand only downloads data from the service if needed. Does not work if device is offline. " +
						"Setting to true may cause sync progress UI to be shown.\"")]
		[SerializeField] private bool _syncOnCommand;

		/// <summary>
		/// Nothing here stops two descriptors from naming the same slot index, so keep them unique
		/// by hand.
		/// </summary>
		[SerializeField] private GameCoreContainerDescriptor[] _containerDescriptors;


		public bool SyncOnCommand => _syncOnCommand;
		public IReadOnlyList<IGameCoreContainerDescriptor> ContainerDescriptors => _containerDescriptors;
	}

	[SubAssetEditorMetadata("Game Core Settings", "Game Core", null, "BuildSettings.XboxOne On@2x")]
	public class GameCorePlatformSettings : NativePlatformSettings, IGameCorePlatformSettings
	{
		[SerializeField] private string _scid;
		public string SCID => _scid;

		/// <summary>
		/// Progress is cached in this slot, so deleting it loses the cached achievement state.
		/// </summary>
		[Tooltip("What user save slot to cache achievement progression in. This save slot should never be deleted.")]
		[Min(0)]
		[SerializeField] private int _achievementsCacheSlot;

		public int AchievementsCacheSlot => _achievementsCacheSlot;
	}

	public static class GameCoreUtility
	{
		/// <summary>
		/// Builds a new array on every read, so callers may keep or change the result without
		/// touching later reads.
		/// </summary>
		public static IReadOnlyList<PlatformLanguage> SupportedConsoleLanguages => new PlatformLanguage[]
		{
			PlatformLanguage.Arabic,
			PlatformLanguage.Danish,
			PlatformLanguage.German,
			PlatformLanguage.English_UK,
			PlatformLanguage.English,
			PlatformLanguage.Spanish,
			PlatformLanguage.Spanish_LatAm,
			PlatformLanguage.Finnish,
			PlatformLanguage.French,
			PlatformLanguage.Hebrew,
			PlatformLanguage.Italian,
			PlatformLanguage.Japanese,
			PlatformLanguage.Korean,
			PlatformLanguage.Norwegian,
			PlatformLanguage.Dutch,
			PlatformLanguage.Polish,
			PlatformLanguage.Portuguese_Portugal,
			PlatformLanguage.Portuguese_Brazil,
			PlatformLanguage.Ukrainian,
			PlatformLanguage.Russian,
			PlatformLanguage.Swedish,
			PlatformLanguage.Turkish,
			PlatformLanguage.Chinese_Simplified,
			PlatformLanguage.Chinese_Traditional
		};

		/// <summary>
		/// Gets the name of the dynamic rich presence (RP) of an activity with the specified index.
		/// A index of -1 is special case meaning the default presence.
		/// </summary>
		/// <returns>A string on the format "{DefinitionName}_Alt_###" (or just "_Alt" if index is -1).</returns>
		public static string GetDynamicRichPresenceName(IActivityDefinition definition, int index)
		{
			// Index -1 is the default presence and gets no numeric suffix.
			if (index == -1)
			{
				return $"{definition.Name}_Alt";
			}

			// The index is padded to three digits, so a definition "Explore" with index 7 gives
			// "Explore_Alt_007". Indexes of 1000 and up give four or more digits.
			return $"{definition.Name}_Alt_{index:000}";
		}

		/// <summary>
		/// Gets the localization key of the dynamic rich presence (RP) of an activity with the specified index.
		/// A index of -1 is special case meaning the base RP.
		/// </summary>
		/// <returns>A string on the format "{Title}_RP_###" (or just "_RP" if index is -1).</returns>
		public static string GetDynamicRichPresenceLocalizationKey(IActivityDefinition definition, int index)
		{
			if (index == -1)
			{
				return $"{definition.TitleKey}_RP";
			}

			// Same padding as the presence name: title key "Menu" with index 12 gives
			// "Menu_RP_012".
			return $"{definition.TitleKey}_RP_{index:000}";
		}
	}
}
