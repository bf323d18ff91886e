/*
 * Describes one activity (rich presence) entry: its type, localization keys for title and details,
 * and extra keys the game may swap in at runtime. Platform-specific data is attached as
 * NativeActivityData sub-assets and retrieved with GetNativeData.
 */
using UnityEngine;

namespace Calviren.Platform
{
	[CreateAssetMenu(menuName = "Calviren/Platform/Activity Definition")]
	public class ActivityDefinition : SubAssetContainer<NativeActivityData>, IActivityDefinition
	{
		[SerializeField] private ActivityType _type;
		[Tooltip("Localization key to the the title string.")]
		[SerializeField] private string _titleKey;
		[Tooltip(
			"A list of localized keys for titles which this activity may set dynamically during the course of the game. These need to be predefined to allow for rich presence localization generation. If the title key of the ActivityDefinition is the only one used you do not need to enter that here.")]
		[SerializeField] private string[] _dynamicTitleKeys;

		[Tooltip("Localization key to the details string.")]
		[SerializeField] private string _detailsKey;
		[Tooltip(
			"A list of localized keys for details which this activity may set dynamically during the course of the game. These need to be predefined to allow for rich presence localization generation. If the details key of the ActivityDefinition is the only one used you do not need to enter that here.")]
		[SerializeField] private string[] _dynamicDetailsKeys;

		public string Name => name;
		public ActivityType Type => _type;
		public string TitleKey => _titleKey;
		/// <summary>
		/// Both dynamic key lists return the serialized arrays themselves as read-only views, so
		/// any change to the asset's arrays shows through.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<string> DynamicTitleKeys => _dynamicTitleKeys;
		public string DetailsKey => _detailsKey;
		public System.Collections.Generic.IReadOnlyList<string> DynamicDetailsKeys => _dynamicDetailsKeys;

		/// <inheritdoc cref="IActivityDefinition.GetNativeData{T}"/>
		public T GetNativeData<T>() where T : INativeActivityData
		{
			// Uses the same first-match scan as AchievementDefinition: SubAssets order decides
			// ties, and default is returned when nothing matches.
			foreach (var subAsset in SubAssets)
			{
				if (subAsset is T result) return result;
			}

			return default;
		}
	}
}
