using System;
using System.Collections.Generic;
using System.Threading;

using Cysharp.Threading.Tasks;

using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// Type of achievement.
    /// </summary>
    public enum AchievementType
    {
        /// <summary>
        /// A single-time completion achievement (no progression).
        /// </summary>
        [Tooltip("A single-time completion achievement (no progression).")]
        Single = 0,

        /// <summary>
        /// An achievement unlocked after its max progression is reached.
        /// </summary>
        [Tooltip("An achievement unlocked after its max progression is reached.")]
        Progression = 1
    }

    /// <summary>
    /// Achievement definition interface. Platforms will use these to setup their respective
    /// achievement systems.
    /// </summary>
    public interface IAchievementDefinition
    {
        /// <summary>
        /// The name of the achievement.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The type of the achievement.
        /// </summary>
        AchievementType Type { get; }

        /// <summary>
        /// The max progress for this achievement. Unused for <see cref="AchievementType.Single"/>.
        /// </summary>
        int MaxProgress { get; }

        /// <summary>
        /// Gets platform-specific data for this achievement.
        /// </summary>
        T GetNativeData<T>() where T : INativeAchievementData;
    }

    /// <summary>
    /// Achievement export definition.
    /// </summary>
    public interface IAchievementExportDefinition
    {
        /// <summary>
        /// The localized title. This can be the title directly (i.e. English) or a key to be used to
        /// get the value with the localization system.
        /// </summary>
        string TitleKey { get; }

        /// <summary>
        /// The localized description. This can be the description directly (i.e. English) or a key to
        /// be used to get the value with the localization system.
        /// </summary>
        string DescriptionKey { get; }

        /// <summary>
        /// The achieved icon.
        /// </summary>
        Texture2D Icon { get; }

        /// <summary>
        /// The localized unachieved title.
        /// </summary>
        string UnachievedTitleKey { get; }

        /// <summary>
        /// The localized unachieved description.
        /// </summary>
        string UnachievedDescriptionKey { get; }

        /// <summary>
        /// The unachieved icon.
        /// </summary>
        Texture2D UnachievedIcon { get; }

        /// <summary>
        /// If true the achievement is hidden on the platform.
        /// </summary>
        bool Hidden { get; }

        /// <summary>
        /// Gets platform-specific export data.
        /// </summary>
        T GetNativeData<T>() where T : INativeAchievementExportData;
    }

    /// <summary>
    /// Achievement manager interface. Platforms implement their own to handle platform-specific
    /// initialization and achievement updating.
    /// </summary>
    public interface IAchievementManager : IAsyncInitializable, IDisposable
    {
        /// <summary>
        /// These are the definitions this manager handles. Each definition's Type decides which
        /// write call is valid for it: SetProgress takes only Progression achievements and Complete
        /// takes only Single ones. Calling the wrong one throws ArgumentException, not
        /// PlatformException. MaxProgress has meaning only for Progression entries. For a Single
        /// achievement, GetProgress reports only 0 or 1, so code that shows progress bars must
        /// branch on Type rather than divide by MaxProgress. A Progression achievement is completed
        /// by setting its progress to MaxProgress, not by calling Complete.
        /// </summary>
        IReadOnlyList<IAchievementDefinition> All { get; }

        /// <summary>
        /// Gets the achievement with the given key.
        /// </summary>
        IAchievementDefinition GetAchievement(in AchievementKey key);

        /// <summary>
        /// Gets the progress for the specified achievement.
        /// </summary>
        ///
        /// <param name="achievement">The achievement to get progress for</param>
        /// <param name="forUser">
        ///     The native key obtained through
        ///     <see cref="ISocialUser.GetNativeKeyFor(IUser, CancellationToken)"/>.
        /// </param>
        ///
        /// <returns>
        ///     The progress with the range of [0 <see cref="IAchievementDefinition.MaxProgress"/>].
        ///     For singles (<see cref="AchievementType.Single"/>) 0 or 1.
        /// </returns>
        int GetProgress(in AchievementKey achievement, in NativeLocalUserKey forUser);

        /// <summary>
        /// Returns true if the provided achievement has been complete by the user.
        /// </summary>
        bool IsCompleted(in AchievementKey achievement, in NativeLocalUserKey forUser);

        /// <summary>
        /// Sets the progress for a progress type achievement and completes the respective
        /// achievement if the incoming value is <see cref="IAchievementDefinition.MaxProgress"/>.
        /// </summary>
        /// <param name="achievement">The achievement to set the progress for</param>
        /// <param name="forUser">
        ///     The native key obtained through
        ///     <see cref="ISocialUser.GetNativeKeyFor(IUser, CancellationToken)"/>.
        /// </param>
        /// <param name="progress">The new progress value</param>
        /// <param name="cancellationToken">
        /// A <see cref="CancellationToken"/> used to cancel the task.
        /// </param>
        /// <exception cref="PlatformException">Thrown if something goes wrong with the platform</exception>
        /// <exception cref="ArgumentException">
        /// Thrown if the provided achievement is a <see cref="AchievementType.Single"/>
        /// </exception>
        UniTask SetProgress(
            AchievementKey achievement,
            NativeLocalUserKey forUser,
            int progress,
            CancellationToken cancellationToken = default
        );

        /// <summary>
        /// Completes the provided achievement for the user.
        /// </summary>
        /// <param name="achievement">The achievement to complete</param>
        /// <param name="forUser">
        ///     The native key obtained through
        ///     <see cref="ISocialUser.GetNativeKeyFor(IUser, CancellationToken)"/>.
        /// </param>
        /// <param name="cancellationToken">
        /// A <see cref="CancellationToken"/> used to cancel the task.
        /// </param>
        /// <exception cref="PlatformException">Thrown if something goes wrong with the platform</exception>
        /// <exception cref="ArgumentException">
        /// Thrown if the provided achievement is a <see cref="AchievementType.Progression"/>. Use
        /// <see cref="SetProgress"/> instead to complete progress type achievements.
        /// </exception>
        UniTask Complete(
            AchievementKey achievement,
            NativeLocalUserKey forUser,
            CancellationToken cancellationToken = default
        );
    }
}
