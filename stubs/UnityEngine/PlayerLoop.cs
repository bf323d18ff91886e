// Stand-in for Unity's player loop (frames and coroutines), written from this library's calls; not Unity's code.
using System;
using System.Collections;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// A frame is a fixed span of time; UniTask.NextFrame and coroutines wait on the same one.
    /// </summary>
    internal static class PlayerLoop
    {
        internal static readonly TimeSpan FrameTime = TimeSpan.FromMilliseconds(16);

        internal static Task NextFrame() => Task.Delay(FrameTime);

        /// <summary>
        /// A yielded IEnumerator runs in turn; any other yield waits one frame.
        /// </summary>
        internal static async Task RunCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is IEnumerator inner) await RunCoroutine(inner);
                else await NextFrame();
            }
        }
    }
}
