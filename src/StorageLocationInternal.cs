namespace Calviren.Platform
{
    /// <summary>
    /// Storage locations for platform accessible by Platform APIs.
    /// Paths are set by FileSystemPaths asset.
    /// </summary>
    public enum StorageLocationInternal
    {
        /// <summary>
        /// For temporary files that may be deleted by the OS or
        /// platform process when not satisfied that the user
        /// will need them later on, e.g. level files of a level
        /// that the user has visited recently.  Location stored
        /// in Assets/FileSystemPaths.asset.
        /// </summary>
        Cache,

        /// <summary>
        /// For temporary files that may be deleted by the user,
        /// e.g. screenshots and notes.
        /// Location stored in Assets/FileSystemPaths.asset.
        /// </summary>
        Temporary,

        /// <summary>
        /// For user save data and similar files likely to be needed
        /// by the user in the future.
        /// Location stored in Assets/FileSystemPaths.asset.
        /// </summary>
        User,

        /// <summary>
        /// For absolute paths without token replacement.
        /// </summary>
        Absolute,
    }
}
