/*
 * Holds a local user's ID, name and primary flag, plus a store of social data keyed by type, where
 * each type holds at most one value.
 */
using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine.Pool;

namespace Calviren.Platform
{
    /// <summary>
    /// Represents a user local to the game. "Local" here is ambiguous -- it doesn't necessarily mean "in this session".
    /// </summary>
    public class LocalUser : ILocalUser
    {
        public LocalUserID LocalID { get; }

        public string Name { get; protected internal set; }
        
        public bool IsPrimary { get; }

        /// <summary>
        /// Keyed by the generic argument rather than the runtime type, so data set through
        /// SetSocialData&lt;Base&gt; is only found by GetSocialData&lt;Base&gt;, not by a derived
        /// type.
        /// </summary>
        private readonly Dictionary<Type, ISocialData> _typeToSocialData = new();

        internal LocalUser(LocalUserID localID, bool isPrimary)
        {
            LocalID = localID;
            IsPrimary = isPrimary;
        }

        public T? GetSocialData<T>() where T : ISocialData
        {
            _typeToSocialData.TryGetValue(typeof(T), out var socialData);
            return (T?)socialData;
        }

        public void SetSocialData<T>(T socialData) where T : ISocialData
        {
            // Indexer assignment adds or overwrites, so a second call with the same T replaces the
            // earlier data.
            _typeToSocialData[typeof(T)] = socialData;
        }

        public override string ToString()
        {
            return $"[{GetType().Name}] {Name} | LID: {LocalID} | P: {IsPrimary}";
        }
    }
}
