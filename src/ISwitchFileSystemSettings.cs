/*
 * Switch file system settings: cache mount descriptors and a flag for whether temporary storage is
 * used.
 */
using System.Collections.Generic;

namespace Calviren.Platform
{
	public interface ISwitchFileSystemSettings : INativeFileSystemSettings
	{
		IReadOnlyList<SwitchCacheMountDescriptor> CacheMounts { get; }
		bool UseTempStorage { get; }
	}
}
