/*
 * PS5 activity settings: object ID, localization keys, priority, type, and flags for hidden, task
 * and default availability.
 */
namespace Calviren.Platform
{
	public interface IPS5ActivityDefinition
	{
		string ObjectID { get; }
		string TitleKey { get; }
		string DetailsKey { get; }
		int Priority { get; }
		ActivityType Type { get; }
		bool Hidden { get; }
		bool IsTask { get; }
		bool AvailableByDefault { get; }
	}
}
