/*
 * Turns Unity's focus and pause callbacks into one process state and raises OnStateChanged on each
 * change. Focus and pause are tracked as separate flags, and focus only moves the state while not
 * paused. Each pause callback runs an async step that, when pausing, lets OnWillSuspend listeners
 * add tasks and awaits them all before reporting Suspended. Destroying the GameObject cancels that
 * pending work.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Pool;

namespace Calviren.Platform
{
    public class UnityProcessLifetimeManager : MonoBehaviour, IProcessLifetimeManager
    {
        public event ProcessStateChangedHandler? OnStateChanged;
        public event WillSuspendHandler? OnWillSuspend;

        private ProcessState _processState;

        public ProcessState ProcessState
        {
            get => _processState;
            private set
            {
                // Equal values return early, so a repeated callback such as focus true twice
                // raises no event.
                if (_processState == value) return;
                _processState = value;
                OnStateChanged?.Invoke(_processState);
            }
        }

        private void Awake()
        {
            _hasFocus = Application.isFocused;
            // Not playing counts as paused, so the starting state is Suspended; the backing field
            // is set directly, so no event fires for the initial state.
            _isPaused = !Application.isPlaying;
            _processState = _isPaused ? ProcessState.Suspended
                : (_hasFocus ? ProcessState.Focused : ProcessState.Unfocused);
        }

        private void OnApplicationFocus(bool hasFocus)
        {
            PlatformLogger.LogInfo($"OnApplicationFocus({hasFocus})", Domain.Platform);
            
            _hasFocus = hasFocus;
            // While paused, focus changes are stored but do not change state; they take effect when
            // the process resumes.
            if (!_isPaused)
            {
                ProcessState = _hasFocus ? ProcessState.Focused : ProcessState.Unfocused;
            }
        }

        private bool _hasFocus;
        private bool _isPaused;

        /// <summary>
        /// Runs on every pause callback: a pause passes through Suspending to Suspended, while an
        /// unpause returns to the focus last seen.
        /// </summary>
        private async UniTask OnSuspendAsync(CancellationToken cancellationToken)
        {
            if (!_isPaused)
            {
                ProcessState = _hasFocus ? ProcessState.Focused : ProcessState.Unfocused;
                return;
            }

            ProcessState = ProcessState.Suspending;
            
            if (OnWillSuspend != null)
            {
                // Listeners append their own tasks to this pooled list, and disposing the handle
                // at the end of the scope returns the list to the pool after WhenAll completes.
                using var pooledTasks = ListPool<UniTask>.Get(out var asyncTasks);
                OnWillSuspend?.Invoke(asyncTasks, cancellationToken);
                await UniTask.WhenAll(asyncTasks);
            }

            ProcessState = ProcessState.Suspended;
        }

        private IEnumerator OnApplicationPause(bool isPaused)
        {
            PlatformLogger.LogInfo($"OnApplicationPause({isPaused})", Domain.Platform);
            _isPaused = isPaused;
            
            // Yielding the converted coroutine makes Unity wait for the suspend step, and
            // exceptions are logged rather than escaping the coroutine.
            yield return OnSuspendAsync(gameObject.GetCancellationTokenOnDestroy()).ToCoroutine(exception =>
            {
                Debug.LogException(exception);
                PlatformLogger.LogError($"Exception while executing OnApplicationPause {exception.Message}", Domain.Platform);
            });
        }
    }
}
