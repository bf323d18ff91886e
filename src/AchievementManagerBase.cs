/*
 * Shared base for platform achievement managers: it resolves an AchievementKey to a definition and
 * keeps an in-memory progress and completion cache per local user. Subclasses implement native ID
 * resolution plus SetProgress and Complete, and use the protected Get/SetCachedState helpers to
 * record results. GetProgress and IsCompleted read only that cache. Each user's cache is created
 * on first access, keyed by the LocalID the platform manager returns for the user key, and seeded
 * with one default entry per definition name.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Cysharp.Threading.Tasks;
using UnityEngine;

namespace Calviren.Platform
{
	/// <summary>
	/// Base class for native (MS/GOG/Steam/PS5) achievement manager implementations.
	/// </summary>
	public abstract class AchievementManagerBase : IAchievementManager
	{
		public bool Initialized { get; private set; }
		public IReadOnlyList<IAchievementDefinition> All { get; }

		private readonly IPlatformManager _platformManager;

		/// <summary>
		/// The zero default (progress 0, not completed) is the state every achievement starts at in
		/// a fresh user cache.
		/// </summary>
		protected readonly struct CachedState
		{
			public readonly int Progress;
			public readonly bool Completed;

			public CachedState(int progress, bool completed)
			{
				this.Progress = progress;
				this.Completed = completed;
			}
		}

		// LocalUserID -> AchievementName -> CachedState
		private readonly Dictionary<LocalUserID, Dictionary<string, CachedState>> _localUserToAchievementCache =
			new Dictionary<LocalUserID, Dictionary<string, CachedState>>(4);

		protected AchievementManagerBase(IPlatformManager platformManager, IReadOnlyList<IAchievementDefinition> definitions)
		{
			this._platformManager = platformManager;
			this.All = definitions;
		}

		public virtual UniTask Initialize(CancellationToken cancellationToken = default)
		{
			Initialized = true;
			return UniTask.CompletedTask;
		}

		/// <summary>
		/// Clears only the flag; cached per-user state is kept.
		/// </summary>
		public virtual void Dispose()
		{
			Initialized = false;
		}

		/// <summary>
		/// Lookup order is Definition, then Name, then a valid native ID, so a key built from a
		/// definition never triggers a name scan. A default AchievementKey, a name not in All, or
		/// an ID the subclass cannot resolve all end in ArgumentException.
		/// </summary>
		public IAchievementDefinition GetAchievement(in AchievementKey key)
		{
			IAchievementDefinition result = null;
			if (key.Definition != null)
			{
				result = key.Definition;
			}
			else if (key.Name != null)
			{
				// NOTE: "slow" iteration but fine for now.
				foreach (IAchievementDefinition a in All)
				{
					if (a.Name == key.Name)
					{
						result = a;
						break;
					}
				}
			}
			else if (key.ID is { Valid: true })
			{
				result = this.ResolveNativeID(key.ID);
			}

			if (result == null)
			{
				throw new ArgumentException(nameof(result));
			}

			return result;
		}

		/// <summary>
		/// Because the dictionary is seeded, later indexer reads never miss for known names, but a
		/// name outside All throws KeyNotFoundException. Definitions sharing a name share one
		/// entry.
		/// </summary>
		private Dictionary<string, CachedState> GetCacheForUser(in NativeLocalUserKey userKey)
		{
			LocalUserID localUserID = this._platformManager.GetNativeLocalUser(userKey).LocalID;
			if (!this._localUserToAchievementCache.TryGetValue(localUserID, out var achievementProgress))
			{
				achievementProgress = new Dictionary<string, CachedState>(All.Count);
				foreach (IAchievementDefinition achievement in All)
				{
					achievementProgress[achievement.Name] = default;
				}

				this._localUserToAchievementCache[localUserID] = achievementProgress;
			}

			return achievementProgress;
		}

		protected CachedState GetCachedState(IAchievementDefinition achievement, in NativeLocalUserKey userKey)
		{
			var cache = GetCacheForUser(userKey);
			return cache[achievement.Name];
		}

		protected void SetCachedState(IAchievementDefinition achievement, in NativeLocalUserKey userKey, CachedState state)
		{
			var cache = GetCacheForUser(userKey);
			cache[achievement.Name] = state;
		}

		protected void SetCachedState(IAchievementDefinition achievement, in NativeLocalUserKey userKey, bool completed)
		{
			var cache = GetCacheForUser(userKey);
			
			int progress = cache[achievement.Name].Progress;
			
			SetCachedState(achievement, userKey, new CachedState(progress, completed));
		}

		/// <summary>
		/// Completion only ever switches on here, never off. With MaxProgress 10, progress 10 or 12
		/// sets Completed, while progress 5 keeps whatever Completed was before. A MaxProgress of 0
		/// makes any non-negative progress count as complete.
		/// </summary>
		protected void SetCachedState(IAchievementDefinition achievement, in NativeLocalUserKey userKey, int progress)
		{
			var cache = GetCacheForUser(userKey);
			
			bool completed = cache[achievement.Name].Completed;
			
			if (progress >= achievement.MaxProgress)
			{
				completed = true;
			}
			
			SetCachedState(achievement, userKey, new CachedState(progress, completed));
		}

		public virtual int GetProgress(in AchievementKey achievement, in NativeLocalUserKey userKey)
		{
			var definition = GetAchievement(achievement);
			var cache = GetCacheForUser(userKey);
			return cache[definition.Name].Progress;
		}

		public virtual bool IsCompleted(in AchievementKey achievement, in NativeLocalUserKey userKey)
		{
			var definition = GetAchievement(achievement);
			var cache = GetCacheForUser(userKey);
			return cache[definition.Name].Completed;
		}

		IAchievementDefinition IAchievementManager.GetAchievement(in AchievementKey key)
		{
			return GetAchievement(key);
		}

		protected abstract IAchievementDefinition ResolveNativeID(NativeAchievementID nativeID);

		public abstract UniTask SetProgress(AchievementKey achievement, NativeLocalUserKey forUser, int progress, CancellationToken cancellationToken = default);

		public abstract UniTask Complete(AchievementKey achievement, NativeLocalUserKey forUser, CancellationToken cancellationToken = default);
	}
}
