// Stand-in for Unity's list pool (UnityEngine.Pool), written from this library's calls; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.Pool
{
    public static class ListPool<T>
    {
        private static readonly Stack<List<T>> Pool = new Stack<List<T>>();

        /// <summary>
        /// Hands out a pooled list; disposing the returned value clears it and gives it back.
        /// </summary>
        public static PooledList Get(out List<T> value)
        {
            lock (Pool) value = Pool.Count > 0 ? Pool.Pop() : new List<T>();
            return new PooledList(value);
        }

        public readonly struct PooledList : IDisposable
        {
            private readonly List<T> _list;

            internal PooledList(List<T> list) => _list = list;

            public void Dispose()
            {
                _list.Clear();
                lock (Pool) Pool.Push(_list);
            }
        }
    }
}
