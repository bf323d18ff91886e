/*
 * Drives UnityProcessLifetimeManager with the focus and pause messages Unity sends through
 * SendMessage, and records every state change it raises. StartProcess creates the host object and
 * hooks up the recorder before any message is sent. Pausing passes through Suspending to Suspended
 * only after the tasks added by OnWillSuspend listeners finish. A focus change that arrives while
 * suspended waits until resume. A last test checks that UnityConnectivityManager reports its first
 * status once and is no longer initialized after Dispose.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Calviren.Platform.Tests
{
    public class LifetimeTests
    {
        private static (UnityProcessLifetimeManager, GameObject, List<ProcessState>) StartProcess()
        {
            var host = new GameObject("Platform");
            var lifetime = host.AddComponent<UnityProcessLifetimeManager>();
            var states = new List<ProcessState>();
            lifetime.OnStateChanged += states.Add;
            return (lifetime, host, states);
        }

        [Fact]
        public void PauseAwaitsSuspendListenersAndResumeReturnsToFocus()
        {
            var (lifetime, host, states) = StartProcess();
            // The first state is Focused and raises no event, so the recorded list starts empty.
            Assert.Equal(ProcessState.Focused, lifetime.ProcessState);

            bool saved = false, savedWhenSuspended = false;
            // The listener adds a task that takes two frames to finish, so it is still running
            // when suspension begins.
            lifetime.OnWillSuspend += (tasks, cancellationToken) => tasks.Add(SaveAsync());
            async UniTask SaveAsync()
            {
                await UniTask.NextFrame();
                await UniTask.NextFrame();
                saved = true;
            }
            lifetime.OnStateChanged += state => { if (state == ProcessState.Suspended) savedWhenSuspended = saved; };

            host.SendMessage("OnApplicationFocus", false);
            host.SendMessage("OnApplicationPause", true);
            // By the time SendMessage returns, Suspended has fired, and it fired only after the
            // save task set saved.
            Assert.True(savedWhenSuspended);
            host.SendMessage("OnApplicationPause", false);

            // Resuming goes back to Unfocused, because focus was lost before the pause.
            Assert.Equal(new[] { ProcessState.Unfocused, ProcessState.Suspending, ProcessState.Suspended, ProcessState.Unfocused }, states);
        }

        [Fact]
        public void FocusSeenWhilePausedTakesEffectOnResume()
        {
            var (lifetime, host, states) = StartProcess();
            host.SendMessage("OnApplicationPause", true);
            host.SendMessage("OnApplicationFocus", false);
            host.SendMessage("OnApplicationFocus", true);
            // Focus messages during the pause do not change the state.
            Assert.Equal(ProcessState.Suspended, lifetime.ProcessState);

            host.SendMessage("OnApplicationPause", false);
            // On resume the latest focus value applies, so the state goes straight to Focused with
            // no Unfocused in between.
            Assert.Equal(new[] { ProcessState.Suspending, ProcessState.Suspended, ProcessState.Focused }, states);
        }

        [Fact]
        public async Task ConnectivityIsPolledEachFrameUntilDisposed()
        {
            var connectivity = new UnityConnectivityManager();
            var changes = new List<NetworkConnectivityStatus>();
            var first = new TaskCompletionSource<NetworkConnectivityStatus>();
            connectivity.OnConnectivityChanged += status =>
            {
                changes.Add(status);
                first.TrySetResult(status);
            };

            await connectivity.Initialize();
            // The expected status comes from Unity's reachability at test time, so the test passes
            // both online and offline.
            NetworkConnectivityStatus expected = Application.internetReachability == NetworkReachability.NotReachable
                ? NetworkConnectivityStatus.None
                : NetworkConnectivityStatus.InternetAccess;
            Assert.Equal(expected, await first.Task.WaitAsync(System.TimeSpan.FromSeconds(5)));
            await Task.Delay(100);
            // After 100 ms more of polling, the list still holds one entry: polling raises the
            // event only when the status changes.
            Assert.Equal(new[] { expected }, changes);
            Assert.Equal(expected, connectivity.Status);

            connectivity.Dispose();
            Assert.False(connectivity.Initialized);
        }
    }
}
