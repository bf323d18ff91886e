/*
 * Defines the callback for an upcoming suspend, which receives a list of UniTask values and a
 * cancellation token.
 */
using System.Collections.Generic;
using System.Threading;
using Cysharp.Threading.Tasks;

namespace Calviren.Platform
{
	public delegate void WillSuspendHandler(List<UniTask> tasks, CancellationToken cancellationToken);
}
