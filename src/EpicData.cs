/*
 * Epic-specific sub-assets. The achievement data names the native achievement, its progress stat,
 * and the XP used when exporting store data. The DLC data carries a catalog item ID.
 */
using System;
using UnityEngine;

namespace Calviren.Platform
{
	[HelpURL("https://dev.epicgames.com/docs/game-services/achievements")]
	[SubAssetEditorMetadata("Epic Data", "Epic", null, null)]
	public class EpicAchievementData : NativeAchievementData, IEpicAchievementData
	{
		[Tooltip("The native achievement name. This can be found in Dev Portal/Game Services/Progression/Achievements")]
		[SerializeField] private string _name;
		[Tooltip("Only applicable to progression-type achievements. The name of the Stat connected to the achievement. Which stat is linked to the achievement can be found in Dev Portal/Game Services/Progression/Achievements.")]
		[SerializeField] private string _progressStatName;

		public string Name => _name;
		public string ProgressStatName => _progressStatName;

		public int XP => _xp;
		
		/// <summary>
		/// Range only clamps inspector edits to 5–200. The step of 5 and the exact game total are
		/// left to whoever fills in the data, and new assets start at 5.
		/// </summary>
		[Tooltip("Only applicable when generating Epic Games Store achievement data. XP can be set in increments of 5. A game must have an exact total of 1000 XP across all achievements.")]
		[Range(5, 200)][SerializeField] private int _xp = 5;
	}
	
	[SubAssetEditorMetadata("Epic Data", "Epic", null, null)]
	public class EpicDLCData : NativeDLCData, IEpicDLCData
	{
		[SerializeField] private string _catalogItemID;
		public string CatalogItemID => _catalogItemID;
	}
}
