using System;

namespace Calviren.Platform
{
    public static class StorageLocationExtensions
    {
        /// <summary>
        /// Converts an internal storage location to its external equivalent.
        /// </summary>
        /// <param name="location">Internal storage location.</param>
        /// <exception cref="ArgumentException">If location is User and can only be represented internally.</exception>
        /// <exception cref="ArgumentOutOfRangeException">If the location has an unknown value.</exception>
        public static LocalStorageLocation ToNonInternal(this StorageLocationInternal location) => location switch
        {
            StorageLocationInternal.Cache => LocalStorageLocation.Cache,
            StorageLocationInternal.Temporary => LocalStorageLocation.Temporary,
            StorageLocationInternal.User => throw new ArgumentException(nameof(location)),
            StorageLocationInternal.Absolute => throw new ArgumentException(nameof(location)),
            _ => throw new ArgumentOutOfRangeException(nameof(location), location, null)
        };

        /// <summary>
        /// Converts an external storage location to its internal equivalent.
        /// </summary>
        /// <param name="location">External storage location.</param>
        public static StorageLocationInternal ToInternal(this LocalStorageLocation location) => location switch
        {
            LocalStorageLocation.Cache => StorageLocationInternal.Cache,
            LocalStorageLocation.Temporary => StorageLocationInternal.Temporary,
            _ => throw new ArgumentOutOfRangeException(nameof(location), location, null)
        };
    }
}
