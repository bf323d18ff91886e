/*
 * Polls Unity's internet reachability once per frame after Initialize and raises
 * OnConnectivityChanged only when the mapped status changes. Both reachable kinds map to
 * InternetAccess. Dispose clears Initialized, and the loop stops at its next check.
 */
using System;
using System.Threading;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace Calviren.Platform
{
	public class UnityConnectivityManager : IConnectivityManager
	{
		private NetworkConnectivityStatus _status;
		
		public bool Initialized { get; private set; }

		public event ConnectivityChangedHandler? OnConnectivityChanged;

		public NetworkConnectivityStatus Status
		{
			get => _status;
			private set
			{
				// Repeated values are ignored, so the log line and the event appear only on a real
				// change.
				if (_status == value) return;
				PlatformLogger.LogInfo($"Network Connectivity Status {_status} -> {value}", Domain.Platform);
				_status = value;
				OnConnectivityChanged?.Invoke(_status);
			}
		}

		public UniTask Initialize(CancellationToken cancellationToken = default)
		{
			// The status is set on the field, bypassing the setter, so no event fires here; the
			// first poll reports the change away from Unknown.
			_status = NetworkConnectivityStatus.Unknown;
			Initialized = true;
			// The loop is started without awaiting, so Initialize completes at once.
			Tick().Forget();
			return UniTask.CompletedTask;
		}

		public void Dispose()
		{
			Initialized = false;
		}

		private async UniTask Tick()
		{
			while (Initialized)
			{
				Status = Application.internetReachability switch
				{
					NetworkReachability.NotReachable => NetworkConnectivityStatus.None,
					NetworkReachability.ReachableViaCarrierDataNetwork => NetworkConnectivityStatus.InternetAccess,
					NetworkReachability.ReachableViaLocalAreaNetwork => NetworkConnectivityStatus.InternetAccess,
					_ => throw new ArgumentOutOfRangeException()
				};
				await UniTask.NextFrame();
			}
		}
	}
}
