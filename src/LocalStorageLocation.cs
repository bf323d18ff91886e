/*
 * Local storage kinds; Cache is zero, so it is the enum's default value.
 */
namespace Calviren.Platform
{
	public enum LocalStorageLocation
	{
		Cache = 0,
		Temporary = 1
	}
}
