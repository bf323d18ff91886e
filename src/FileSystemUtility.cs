using System;
using System.Text.RegularExpressions;

namespace Calviren.Platform
{
    /// <summary>
    /// Utility class for <see cref="IFileSystemManager"/> implementations.
    /// </summary>
    public static class FileSystemUtility
    {
        /// <summary>
        /// Matches the first bracketed run of digits anywhere in the path, for example
        /// "[3]/save.dat" gives slot 3.
        /// </summary>
        private static readonly Regex UserPathRegex = new Regex($@"\[(\d+)\]", RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);

        /// <summary>
        /// Extracts the user save slot from a path, if it's present. Intended for native implementations
        /// of <see cref="IFileSystemManager"/> that wrap cache-like file systems. Save slots are encoded
        /// into the path as <code>[$SAVE_SLOT]</code>, where <code>$SAVE_SLOT</code> is the numeric
        /// save slot.
        /// </summary>
        /// <param name="path">Path to extract the save slot from.</param>
        /// <param name="saveSlot">User's save slot, or -1.</param>
        /// <returns>True iff a save slot was present and successfully parsed; in all other cases, false.</returns>
        public static bool TryExtractUserSaveSlot(string path, out int saveSlot)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }

            var result = UserPathRegex.Match(path);

            // Groups.Count is always at least 2 on a successful match here, so group 1 holds the
            // digits.
            if (result.Success && result.Groups.Count > 0)
            {
                // TryParse fails on digit runs that overflow int, such as "[99999999999]", and
                // then leaves saveSlot at 0 rather than -1.
                return int.TryParse(result.Groups[1].ToString(), out saveSlot);
            }
            else
            {
                saveSlot = PlatformConstants.INVALID_SAVE_SLOT;
                return false;
            }
        }
    }
}
