using System.Threading;
using Cysharp.Threading.Tasks;

namespace Calviren.Core
{
	/// <summary>
	/// A service that must be initialized before use.
	/// </summary>
	public interface IAsyncInitializable
	{
		bool Initialized { get; }
		UniTask Initialize(CancellationToken cancellationToken = default);
	}
}
