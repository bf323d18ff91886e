/*
 * Tests the achievement base class through a test manager whose native ids are 1-based positions
 * in All and whose writes go only to the per-user cache. The single test looks definitions up by
 * object, name and native id, and checks that an unknown name or id throws. It then checks that
 * progress is cached per user and that reaching the maximum completes the achievement. It also
 * checks that completion survives lowered progress, that Complete keeps the stored progress, and
 * that the primary user key stands for the first user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Calviren.Platform.Tests
{
    public sealed record TestAchievementID(int Value) : NativeAchievementID
    {
        /// <summary>
        /// Only positive values are valid, matching the 1-based mapping used by ResolveNativeID.
        /// </summary>
        public override bool Valid => Value > 0;
        public override string StringValue => Value.ToString();
    }

    /// <summary>
    /// A store's achievement manager: native ids are positions in All, writes go to the cache.
    /// </summary>
    public sealed class TestAchievementManager : AchievementManagerBase
    {
        public TestAchievementManager(IPlatformManager platform, IReadOnlyList<IAchievementDefinition> definitions) : base(platform, definitions) { }

        protected override IAchievementDefinition ResolveNativeID(NativeAchievementID nativeID)
            => All.ElementAtOrDefault(((TestAchievementID) nativeID).Value - 1);

        public override UniTask SetProgress(AchievementKey achievement, NativeLocalUserKey forUser, int progress, CancellationToken cancellationToken = default)
        {
            SetCachedState(GetAchievement(achievement), forUser, progress);
            // The default UniTask is already completed, so callers awaiting this go on at once
            // after the cache is updated.
            return default;
        }

        public override UniTask Complete(AchievementKey achievement, NativeLocalUserKey forUser, CancellationToken cancellationToken = default)
        {
            SetCachedState(GetAchievement(achievement), forUser, true);
            return default;
        }
    }

    public class AchievementTests
    {
        private static AchievementDefinition Define(string name, AchievementType type, int maxProgress)
        {
            var definition = ScriptableObject.CreateInstance<AchievementDefinition>().Set("_type", type).Set("_maxProgress", maxProgress);
            definition.name = name;
            return definition;
        }

        [Fact]
        public async Task ProgressIsCachedPerUserAndCompletesAtMaxProgress()
        {
            var platform = new TestPlatformManager();
            await platform.Initialize();
            var first = (TestNativeUser) await platform.RequestPrimaryUser();
            var second = (TestNativeUser) await platform.RequestUser();
            // Explorer needs 5 progress to complete; Winner is a single achievement with no
            // progress range.
            AchievementDefinition explorer = Define("Explorer", AchievementType.Progression, 5);
            AchievementDefinition winner = Define("Winner", AchievementType.Single, 0);
            var achievements = new TestAchievementManager(platform, new IAchievementDefinition[] { explorer, winner });
            await achievements.Initialize();

            Assert.Same(explorer, achievements.GetAchievement(explorer));
            Assert.Same(winner, achievements.GetAchievement("Winner"));
            // Native id 2 resolves to the second definition, Winner.
            Assert.Same(winner, achievements.GetAchievement(new TestAchievementID(2)));
            Assert.Throws<ArgumentException>(() => achievements.GetAchievement("Unknown"));
            Assert.Throws<ArgumentException>(() => achievements.GetAchievement(new TestAchievementID(9)));

            await achievements.SetProgress("Explorer", first, 3);
            // Progress 3 of a maximum of 5 is cached but is not yet a completion.
            Assert.Equal(3, achievements.GetProgress("Explorer", first));
            Assert.False(achievements.IsCompleted(explorer, first));
            await achievements.SetProgress(explorer, first, 5);
            Assert.True(achievements.IsCompleted(explorer, first));

            // Lowering progress keeps the completion, and other users have their own cache.
            await achievements.SetProgress(explorer, first, 1);
            Assert.True(achievements.IsCompleted(explorer, first));
            // The second user has nothing cached yet, so its progress reads as 0.
            Assert.Equal(0, achievements.GetProgress(explorer, second));
            Assert.False(achievements.IsCompleted(explorer, second));

            await achievements.SetProgress(explorer, second, 2);
            await achievements.Complete(explorer, second);
            // Complete marks the achievement done without replacing the stored progress of 2.
            Assert.Equal(2, achievements.GetProgress(explorer, second));
            Assert.True(achievements.IsCompleted(explorer, second));
            await achievements.Complete(winner, NativeLocalUserKey.PrimaryUser);
            // The completion stored under the primary user key is seen through the first user's
            // object.
            Assert.True(achievements.IsCompleted(winner, first));
        }
    }
}
