/*
 * Identifies an achievement by name, by native ID or by definition. Each public constructor
 * rejects empty or invalid input with ArgumentException, and the implicit conversions let callers
 * pass any of the three directly.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;

namespace Calviren.Platform
{
	public readonly struct AchievementKey
	{
		public readonly IAchievementDefinition Definition;
		public readonly NativeAchievementID ID;
		public readonly string Name;

		public AchievementKey(string name)
			: this(null, null, name)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentException(nameof(name));
			}
		}

		public AchievementKey(NativeAchievementID id)
			: this(null, id, null)
		{
			if (id == null || !id.Valid)
			{
				throw new ArgumentException(nameof(id));
			}
		}

		/// <summary>
		/// The chained call reads definition?.Name because the private constructor runs before the
		/// null check below. A plain member access would throw NullReferenceException instead of
		/// ArgumentException.
		/// </summary>
		public AchievementKey(IAchievementDefinition definition)
			: this(definition, null, definition?.Name)
		{
			if (definition == null)
			{
				throw new ArgumentException(nameof(definition));
			}
		}

		private AchievementKey(IAchievementDefinition definition, NativeAchievementID id, string name)
		{
			this.Definition = definition;
			this.ID = id;
			this.Name = name;
		   
		}

		public static implicit operator AchievementKey(string name) => new AchievementKey(name);
		public static implicit operator AchievementKey(NativeAchievementID nativeID) => new AchievementKey(nativeID);
		public static implicit operator AchievementKey(AchievementDefinition definition) => new AchievementKey(definition);
	}
}
