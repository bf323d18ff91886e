/*
 * Save-slot sentinels plus a UTF-8 encoding that writes no byte order mark and does not throw on
 * invalid bytes.
 */
using System.Text;

namespace Calviren.Platform
{
    public static class PlatformConstants
    {
        public const int INVALID_SAVE_SLOT = -1;
        public const int DEFAULT_SAVE_SLOT = 0;
        
		public static readonly Encoding DEFAULT_ENCODING = new UTF8Encoding(false, false);
    }
}
