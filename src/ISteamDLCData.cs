/*
 * Steam-specific DLC data, which identifies the item by a 32-bit numeric identifier.
 */
namespace Calviren.Platform
{
	public interface ISteamDLCData : INativeDLCData
	{
		uint Identifier { get; }
	}
}
