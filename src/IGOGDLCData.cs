/*
 * GOG-specific DLC data, which identifies the item by a 64-bit numeric identifier.
 */
namespace Calviren.Platform
{
	public interface IGOGDLCData : INativeDLCData
	{
		ulong Identifier { get; }
	}
}
