/*
 * GameCore-specific DLC data, which identifies the item by a store ID string.
 */
namespace Calviren.Platform
{
	public interface IGameCoreDLCData : INativeDLCData
	{
		string StoreID { get; }
	}
}
