using System;

namespace Calviren.Platform
{
    /// <summary>
    /// Describes data that can change after the activity has
    /// spawned, such as split status during a speedrun.
    /// </summary>
    public readonly struct DynamicActivityData : IEquatable<DynamicActivityData>
    {
        /// <summary>
        /// Every property is nullable so that an unset value can be told apart from an explicit
        /// one, and equality treats two unset fields as equal.
        /// </summary>
        public ActivityString? OverrideTitle { get; init; }
        public ActivityString? OverrideDetails { get; init; }
        public string? ConnectString { get; init; }
        public string? PartyID { get; init; }
        public int? PartySize { get; init; }
        public int? PartyMaxSize { get; init; }
        public long? StartTime { get; init; }
        public long? EndTime { get; init; }

        /// <summary>
        /// Checks whether this instance is equal to another.
        /// </summary>
        /// <param name="other">Object to check against this one.</param>
        /// <returns>True iff <paramref name="other"/> represents the same data as this value.</returns>
        public bool Equals(DynamicActivityData other)
        {
            // Every field takes part in equality, so adding a property here also means adding it
            // to GetHashCode below to keep equal values hashing alike.
            return Nullable.Equals(OverrideTitle, other.OverrideTitle)
                   && Nullable.Equals(OverrideDetails, other.OverrideDetails)
                   && ConnectString == other.ConnectString
                   && PartyID == other.PartyID
                   && PartySize == other.PartySize
                   && PartyMaxSize == other.PartyMaxSize
                   && StartTime == other.StartTime
                   && EndTime == other.EndTime;
        }

        /// <inheritdoc cref="Equals(DynamicActivityData)" />
        public override bool Equals(object? obj) => obj is DynamicActivityData other && Equals(other);

        /// <inheritdoc cref="Equals(DynamicActivityData)" />
        public override int GetHashCode()
        {
            // HashCode.Combine takes at most eight values, which is exactly the number of
            // properties here; a ninth would need a HashCode instance instead.
            return HashCode.Combine(OverrideTitle, OverrideDetails, ConnectString, PartyID, PartySize, PartyMaxSize, StartTime, EndTime);
        }

        /// <summary>
        /// The operators forward to Equals so that == matches the field-by-field comparison rather
        /// than falling back to reference semantics.
        /// </summary>
        public static bool operator ==(DynamicActivityData left, DynamicActivityData right) => left.Equals(right);
        public static bool operator !=(DynamicActivityData left, DynamicActivityData right) => !left.Equals(right);
    }
}
