/*
 * Describes a storage container by its slot index and its maximum size in bytes.
 */
namespace Calviren.Platform
{
	public interface IGameCoreContainerDescriptor
	{
		int SlotIndex { get; }
		ulong MaxSizeInBytes { get; }
	}
}
