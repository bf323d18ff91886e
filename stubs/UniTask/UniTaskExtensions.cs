// Stand-in for UniTask's extensions (Cysharp.Threading.Tasks), written from this library's calls; not UniTask's code.
using System;
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    public static class UniTaskExtensions
    {
        /// <summary>
        /// Lets the task run on; a fault is logged.
        /// </summary>
        public static void Forget(this UniTask task)
        {
            task.AsTask().ContinueWith(t => Debug.LogException(t.Exception.InnerException), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// A coroutine that yields until the task ends, then hands a fault to the handler.
        /// </summary>
        public static IEnumerator ToCoroutine(this UniTask task, Action<Exception> exceptionHandler = null)
        {
            Task runningTask = task.AsTask();
            while (!runningTask.IsCompleted) yield return null;
            if (runningTask.Exception != null) exceptionHandler?.Invoke(runningTask.Exception.InnerException);
        }

        public static CancellationToken GetCancellationTokenOnDestroy(this GameObject gameObject)
            => gameObject.DestroyCancellation.Token;
    }
}
