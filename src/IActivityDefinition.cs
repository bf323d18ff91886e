/*
 * Describes an activity by name, type and localization keys, with a typed accessor for
 * platform-specific native data.
 */
using System.Collections.Generic;

namespace Calviren.Platform
{
	public interface IActivityDefinition
	{
		string Name { get; }
		ActivityType Type { get; }
		string TitleKey { get; }
		string DetailsKey { get; }
		IReadOnlyList<string> DynamicTitleKeys { get; }
		IReadOnlyList<string> DynamicDetailsKeys { get; }

		T GetNativeData<T>() where T : INativeActivityData;
	}
}
