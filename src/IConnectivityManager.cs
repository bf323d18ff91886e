/*
 * Reports network connectivity status and raises an event whenever it changes.
 */
using Calviren.Core;
using System;

namespace Calviren.Platform
{
	public interface IConnectivityManager : IAsyncInitializable, IDisposable
	{
		event ConnectivityChangedHandler OnConnectivityChanged;
		NetworkConnectivityStatus Status { get; }
	}
}
