using System;

namespace Calviren.Core
{
	/// <summary>
	/// Names and icon the editor shows for a sub-asset type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class SubAssetEditorMetadataAttribute : Attribute
	{
		public string EditorName { get; }
		public string ShortName { get; }
		public string Tooltip { get; }
		public string IconName { get; }

		public SubAssetEditorMetadataAttribute(string editorName, string shortName, string tooltip = null, string iconName = null)
		{
			EditorName = editorName;
			ShortName = shortName;
			Tooltip = tooltip;
			IconName = iconName;
		}
	}
}
