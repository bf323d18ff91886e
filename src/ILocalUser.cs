/*
 * A local user with an ID, a name, a primary flag and social data stored by type.
 */
namespace Calviren.Platform
{
	public interface ILocalUser
	{
		LocalUserID LocalID { get; }
		string Name { get; }
		bool IsPrimary { get; }
		T GetSocialData<T>() where T : ISocialData;
		void SetSocialData<T>(T socialData) where T : ISocialData;
	}
}
