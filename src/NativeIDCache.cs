/*
 * Memoizes id objects so that each value gets one id instance. The creator runs only on the first
 * Get for a value; later calls return the stored instance. Entries are never removed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Calviren.Platform
{
    public class NativeIDCache<TID, TIDValue> where TID : NativeID
    {
        private readonly Func<TIDValue, TID> _creator;
        private readonly Dictionary<TIDValue, TID> _cache = new Dictionary<TIDValue, TID>(32);

        public NativeIDCache(Func<TIDValue, TID> creator)
        {
            _creator = creator ?? throw new ArgumentNullException(nameof(creator));
        }

        public TID Get(TIDValue value)
        {
            // Dictionary lookups reject a null key, so a null value for a reference TIDValue
            // throws here before the creator runs.
            if (!_cache.TryGetValue(value, out TID id))
            {
                id = _creator(value);
                _cache[value] = id;
            }

            return id;
        }
    }
}
