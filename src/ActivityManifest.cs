using UnityEngine;

namespace Calviren.Platform
{
	/// <summary>
	/// Asset that lists the activity definitions.
	/// </summary>
	[CreateAssetMenu(menuName = "Calviren/Platform/Activity Manifest")]
	public class ActivityManifest : AssetManifest<ActivityDefinition>
	{

	}
}
