/*
 * Abstract base for per-platform achievement sub-assets attached to AchievementDefinition.
 */
using UnityEngine;

namespace Calviren.Platform
{
	public abstract class NativeAchievementData : ScriptableObject, INativeAchievementData, INativeAchievementExportData
	{
		protected NativeAchievementData()
		{
		}
	}
}
