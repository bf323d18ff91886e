/*
 * Value identifiers for users: an int-based local ID where zero means invalid, and two keys that
 * select a user by a user object, a native ID, a local ID, or as the primary user. Public
 * constructors reject invalid input and each sets a single selector. Only the private constructor
 * can set the primary flag. ToString reports whichever selector it finds first in a fixed order.
 */
using System;

namespace Calviren.Platform
{
    public readonly struct LocalUserID : IEquatable<LocalUserID>
    {
        /// <summary>
        /// Zero marks an invalid ID, which is also what default(LocalUserID) holds.
        /// </summary>
        internal readonly int Value;

        public LocalUserID(int id)
        {
            Value = id;
        }

        public static LocalUserID MakeInvalid() {
            // The parameterless struct constructor leaves Value at 0, which IsInvalid reports as
            // invalid.
            return new LocalUserID();
        }

        public bool IsInvalid => Value == 0;

        public string StringValue => Value.ToString();

        public override string ToString()
        {
            return Value.ToString();
        }

        #region Equals

        public bool Equals(LocalUserID other)
        {
            return Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            if (obj is LocalUserID localID)
                return Equals(localID);
            return false;
        }

        public override int GetHashCode()
        {
            // The int itself serves as the hash, so equal IDs hash equally; for example, ID 7
            // hashes to 7.
            return Value;
        }
        #endregion

        public static bool operator ==(LocalUserID left, LocalUserID right) => left.Equals(right);
        public static bool operator !=(LocalUserID left, LocalUserID right) => left.Equals(right) == false;
    }

    /// <summary>
    /// A default(LocalUserKey) has no user, no native ID, an invalid local ID and Primary false, so
    /// ToString prints it as an invalid key.
    /// </summary>
    public readonly struct LocalUserKey
    {
        internal readonly ILocalUser? User;
        internal readonly LocalUserID LocalID;
        internal readonly NativeUserID? NativeID;
        internal readonly bool Primary;

        public LocalUserKey(LocalUserID localID) : this(null, null, localID, false)
        {
            if (localID.IsInvalid)
            {
                throw new ArgumentException(nameof(localID));
            }
        }

        public LocalUserKey(NativeUserID id) : this(null, id, LocalUserID.MakeInvalid(), false)
        {
            // A null ID and one that is not Valid are both refused, so this constructor only
            // builds keys around a valid native ID.
            if (id == null || !id.Valid)
            {
                throw new ArgumentException(nameof(id));
            }
        }

        public LocalUserKey(ILocalUser user) : this(user, null, LocalUserID.MakeInvalid(), false)
        {
            if (user == null)
            {
                throw new ArgumentException(nameof(user));
            }
        }

        private LocalUserKey(ILocalUser? user, NativeUserID? nativeID, LocalUserID localID, bool primary)
        {
            User = user;
            NativeID = nativeID;
            LocalID = localID;
            Primary = primary;
        }

        public static implicit operator LocalUserKey(LocalUserID localID) => new(localID);
        public static implicit operator LocalUserKey(NativeUserID nativeID) => new(nativeID);
        /// <summary>
        /// The conversion takes the concrete LocalUser while the constructor accepts any
        /// ILocalUser; converting a null LocalUser throws ArgumentException.
        /// </summary>
        public static implicit operator LocalUserKey(LocalUser user) => new(user);
        
        public override string ToString()
        {
            // When several selectors are set, the output follows this order: user, then primary,
            // then local ID, then native ID; PrimaryUser prints [Primary User].
            if (User != null)
            {
                return User.ToString();
            }

            if (Primary)
            {
                return "[Primary User]";
            }

            if (!LocalID.IsInvalid)
            {
                return $"[Local ID: {LocalID.Value}]";
            }

            if (NativeID == null || !NativeID.Valid)
            {
                return "[INVALID KEY]";
            }
            
            return $"[Native ID: {NativeID}]";
        }
        
        /// <summary>
        /// The only LocalUserKey with Primary set, built through the private constructor because no
        /// public one takes a primary flag.
        /// </summary>
        public static readonly LocalUserKey PrimaryUser = new LocalUserKey(null, null, LocalUserID.MakeInvalid(), true);
    }
    
    /// <summary>
    /// Follows the same pattern as LocalUserKey but for native users, with no local-ID selector.
    /// </summary>
    public readonly struct NativeLocalUserKey
    {
        internal readonly INativeLocalUser? User;
        internal readonly NativeUserID? NativeID;
        internal readonly bool Primary;

        public NativeLocalUserKey(NativeUserID id) : this(null, id, false)
        {
            if (id == null || !id.Valid)
            {
                throw new ArgumentException(nameof(id));
            }
        }

        public NativeLocalUserKey(INativeLocalUser user) : this(user, null, false)
        {
            if (user == null)
            {
                throw new ArgumentException(nameof(user));
            }
        }

        private NativeLocalUserKey(INativeLocalUser? user, NativeUserID? nativeID, bool primary)
        {
            User = user;
            NativeID = nativeID;
            Primary = primary;
        }

        public static implicit operator NativeLocalUserKey(NativeUserID nativeID) => new(nativeID);
        public static implicit operator NativeLocalUserKey(NativeLocalUser user) => new(user);
        
        public override string ToString()
        {
            if (User != null)
            {
                return User.ToString();
            }

            if (Primary)
            {
                return "[Primary User]";
            }

            if (NativeID == null || !NativeID.Valid)
            {
                return "[INVALID KEY]";
            }
            
            return $"[Native ID: {NativeID}]";
        }
        
        /// <summary>
        /// Primary-user key for native users, which can only be built through the private
        /// constructor.
        /// </summary>
        public static readonly NativeLocalUserKey PrimaryUser = new NativeLocalUserKey(null, null, true);
    }
}
