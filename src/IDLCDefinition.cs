/*
 * Names a DLC item and returns its platform-specific native data by type.
 */
namespace Calviren.Platform
{
	public interface IDLCDefinition
	{
		string Name { get; }
		T GetNativeData<T>() where T : INativeDLCData;
	}
}
