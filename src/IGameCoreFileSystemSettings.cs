/*
 * GameCore file system settings: a sync-on-command flag and the list of container descriptors.
 */
using System.Collections.Generic;

namespace Calviren.Platform
{
	public interface IGameCoreFileSystemSettings : INativeFileSystemSettings
	{
		bool SyncOnCommand { get; }
		IReadOnlyList<IGameCoreContainerDescriptor> ContainerDescriptors { get; }
	}
}
