/*
 * Switch file-system sub-asset holding cache mount descriptors, each with a name, data size and
 * journal size, plus a temporary-storage flag. The sizes are long values passed through unchanged,
 * with no clamping or checking against the NMETA limits named in the tooltips.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Calviren.Platform
{
	[Serializable]
	public class SwitchCacheMountDescriptor
	{
		[Tooltip("The name of the mount. Must be unique. ")]
		[SerializeField] private string _name = "cache";
		/// <summary>
		/// The defaults are 100 MiB of data plus 1 MiB of journal, so a default mount takes 101 MiB
		/// in total (105,906,176 bytes).
		/// </summary>
		[Tooltip("The size of the mount. The total size of the mount will be size + journal size. The total must not" +
		         "exceed the value of the CacheStorageDataAndJournalSizeMax NMETA property.")]
		[SerializeField] private long sizeInBytes = 100L * 1024 * 1024;
		[Tooltip("The journal size of the mount. The total size of the mount will be size + journal size. The total must not " +
		         "exceed the value of the CacheStorageDataAndJournalSizeMax NMETA property.")]
		[SerializeField] private long _journalSizeInBytes = 1024L * 1024;

		public string Name => _name;
		public long SizeInBytes => sizeInBytes;
		public long JournalSizeInBytes => _journalSizeInBytes;
	}
	
	
	[SubAssetEditorMetadata("Switch Data", "Switch", null, "BuildSettings.Switch On@2x")]
	public class SwitchFileSystemSettings : NativeFileSystemSettings, ISwitchFileSystemSettings
	{
		[Tooltip("List of indexed cache mounts. Requires Nintendo authorization. First mount will be used for SaveManager's cache " +
		         "storage location. The amount of entries in this array must not exceed the value of the CacheStorageIndexMax NMETA " +
		         "property (-1).")]
		[SerializeField] private SwitchCacheMountDescriptor[] _cacheMounts;
		
		[Tooltip("If checked temporary storage will be enabled. Requires Nintendo authorization. The size of the mount is specified in the " +
		         "TemporaryStorageSize NMETA property.")]
		[SerializeField] private bool _useTempStorage;

		/// <summary>
		/// Returns the same array, so the inspector order is the index order that callers see.
		/// </summary>
		public IReadOnlyList<SwitchCacheMountDescriptor> CacheMounts => _cacheMounts;
		public bool UseTempStorage => _useTempStorage;
	}
}
