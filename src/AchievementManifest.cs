/*
 * Asset that lists AchievementDefinition entries; it is created from the editor menu.
 */
using UnityEngine;

namespace Calviren.Platform
{
	[CreateAssetMenu(menuName = "Calviren/Platform/Achievement Manifest")]
	public class AchievementManifest : AssetManifest<AchievementDefinition>
	{

	}
}
