using System;

using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// Types of user activities (source: Sony Engine API).
    /// </summary>
    public enum ActivityType
    {
        /// <summary>
        /// Unity stores these enums as their integer values, so renumbering or reordering entries
        /// changes the meaning of saved data.
        /// </summary>
        [Tooltip(
            "An open-ended activity has no specific completion objective. It ends when the player chooses to endit. For example, batting practice in MLB® The Show™, build mode in Dreams, or realms in God of War.")]
        OpenEnded = 0,

        /// <summary>
        /// A progress activity is finished by completing its objectives.
        /// </summary>
        [Tooltip(
            "A progress activity is defined as any activity that requires the player to complete an objective or series of objectives in order to complete the activity. For example, chapters in Uncharted, or quests in Horizon Zero Dawn.")]
        Progress = 1,

        /// <summary>
        /// A competitive activity can pit players against each other or against the computer.
        /// </summary>
        [Tooltip(
            "Competitive activities can be player vs. player, player vs. computer, or some combination of the two. For example, Uncharted deathmatches, Gran Turismo races, or Everybody's Golf tournaments.")]
        Competitive = 2,
    }

    /// <summary>
    /// Types of resolution results for activities (source: Sony Engine API).
    /// </summary>
    public enum ActivityResult
    {
        /// <summary>
        /// These values are stored as integers, so Completed must stay at 0.
        /// </summary>
        Completed = 0,
        /// <summary>
        /// Failed must stay at 1 for the same reason.
        /// </summary>
        Failed = 1,
        /// <summary>
        /// Cancelled must stay at 2 for the same reason.
        /// </summary>
        Cancelled = 2
    }

    /// <summary>
    /// Types of string returned for an <see cref="IActivity"/>.
    /// </summary>
    public enum ActivityStringType
    {
        /// <summary>
        /// Represents a localized key that can be used in <see cref="LocalizedString"/>.
        /// </summary>
        LocalizedKey = 0,
        /// <summary>
        /// Represents a string in the platform's default language.
        /// </summary>
        Raw = 1
    }
}
