/*
 * Epic-specific DLC data, which identifies the item by its catalog item ID.
 */
namespace Calviren.Platform
{
	public interface IEpicDLCData : INativeDLCData
	{
		string CatalogItemID { get; }
	}
}
