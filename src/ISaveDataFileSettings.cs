/*
 * Save-data file settings: a system UI flag, a per-slot byte size, a default icon and the
 * predefined mount descriptors.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Calviren.Platform
{
	public interface ISaveDataFileSettings : INativeFileSystemSettings
	{
		bool UseSystemUI { get; }
		ulong SlotByteSize { get; }
		Texture2D DefaultSaveDataIcon { get; }
		IReadOnlyList<ISaveDataMountDescriptor> PredefinedMounts { get; }
	}
}
