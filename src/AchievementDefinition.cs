/*
 * Holds the editor-authored data for one achievement: its type, target progress, localization keys
 * and icons for both the achieved and unachieved states, and a hidden flag. Per-platform data
 * lives in sub-assets of type NativeAchievementData. Both the public and the export-facing
 * GetNativeData return the first sub-asset of the requested type.
 */
using UnityEngine;

namespace Calviren.Platform
{
	/// <summary>
	/// Definition (asset) of a singular achievement.
	/// </summary>
	[CreateAssetMenu(menuName = "Calviren/Platform/Achievement Definition")]
	public class AchievementDefinition : SubAssetContainer<NativeAchievementData>, IAchievementDefinition, IAchievementExportDefinition
	{
		[SerializeField] private AchievementType _type;

		[Tooltip("Only applicable to progression achievements. The progress required to complete the achievement.")]
		[SerializeField] private int _maxProgress;

		[Tooltip("Localized key for the title.")]
		[SerializeField] private string _titleKey;
		[Tooltip("Localized key for the description.")]
		[SerializeField] private string _descriptionKey;
		[Tooltip("Icon for the completed/achieved state.")]
		[SerializeField] private Texture2D _icon;

		[Tooltip("Localized key for the unachieved/uncompleted title.")]
		[SerializeField] private string _unachievedTitleKey;
		[Tooltip("Localized key for the unachieved/uncompleted description.")]
		[SerializeField] private string _unachievedDescriptionKey;
		[Tooltip("Icon for the unachieved/uncompleted state.")]
		[SerializeField] private Texture2D _unachievedIcon;

		[Tooltip("Is the achievement hidden until it has been unlocked?")]
		[SerializeField] private bool _hidden;

		/// <summary>
		/// The asset's object name doubles as the achievement name. AchievementManagerBase matches
		/// name keys against it and keys its per-user cache by it, so renaming the asset changes
		/// which cache entry and name lookups it answers to.
		/// </summary>
		public string Name => name;
		public string TitleKey => _titleKey;
		public string DescriptionKey => _descriptionKey;
		public Texture2D Icon => _icon;
		public string UnachievedTitleKey => _unachievedTitleKey;
		public string UnachievedDescriptionKey => _unachievedDescriptionKey;
		public Texture2D UnachievedIcon => _unachievedIcon;
		public bool Hidden => _hidden;
		public AchievementType Type => _type;
		public int MaxProgress => _maxProgress;

		/// <inheritdoc cref="IAchievementDefinition.GetNativeData{T}"/>
		public T GetNativeData<T>() where T : INativeAchievementData => FindSubAsset<T>();

		T IAchievementExportDefinition.GetNativeData<T>() => FindSubAsset<T>();

		/// <summary>
		/// Scans SubAssets in order, so if two sub-assets match T the first one wins. It returns
		/// default (null for reference types) when none match.
		/// </summary>
		private T FindSubAsset<T>()
		{
			foreach (var subAsset in SubAssets)
			{
				if (subAsset is T result) return result;
			}

			return default;
		}
	}
}
