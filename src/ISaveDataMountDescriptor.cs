/*
 * Describes a save-data mount by its size, name, deletability and slot number.
 */
namespace Calviren.Platform
{
	public interface ISaveDataMountDescriptor
	{
		ulong SizeInBytes { get; }
		string Name { get; }
		bool Deletable { get; }
		int Slot { get; }
	}
}
