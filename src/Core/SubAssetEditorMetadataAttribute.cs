using System;

namespace Calviren.Core
{
	/// <summary>
	/// Names and icon the editor shows for a sub-asset type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class SubAssetEditorMetadataAttribute : Attribute
	{
		public SubAssetEditorMetadataAttribute(string editorName, string shortName, string tooltip = null, string iconName = null)
		{
		}
	}
}
