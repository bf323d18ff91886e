/*
 * Pairs an activity string with how to interpret it. Resolve passes localized keys through the
 * localization manager and returns raw text unchanged. Equality and hashing use both the type and
 * the content.
 */
using System;

namespace Calviren.Platform
{
	/// <summary>
	/// Struct describing a (potentially localized) activity string.
	/// </summary>
	public readonly struct ActivityString : IEquatable<ActivityString>
	{
		#region Instance Data

		public readonly ActivityStringType Type;
		public readonly string Content;

		#endregion

		#region Initialization

		public ActivityString(ActivityStringType type, string content)
		{
			this.Type = type;
			this.Content = content;
		}
		#endregion

		#region API

		/// <summary>
		/// Any ActivityStringType other than LocalizedKey or Raw throws
		/// ArgumentOutOfRangeException. The localizationManager argument is only used for localized
		/// keys.
		/// </summary>
		public string Resolve(ILocalizationManager localizationManager)
		{
			string result;
			switch (Type)
			{
			case ActivityStringType.LocalizedKey:
				result = localizationManager.Localize(this.Content);
				break;
			case ActivityStringType.Raw:
				result = this.Content;
				break;
			default:
				throw new ArgumentOutOfRangeException();
			}

			return result;
		}


		public override string ToString()
		{
			return $"[{this.Type}] {this.Content}";
		}

		#endregion
		
		#region Typed
		public bool Equals(ActivityString other)
		{
			return this.Type == other.Type && this.Content == other.Content;
		}

		public override bool Equals(object obj)
		{
			return obj is ActivityString other && Equals(other);
		}

		public override int GetHashCode()
		{
			// Equal values always hash alike because both fields feed HashCode.Combine, matching
			// Equals. The content comparison is ordinal and case-sensitive.
			return HashCode.Combine((int)Type, Content);
		}

		public static bool operator==(ActivityString left, ActivityString right)
		{
			return left.Equals(right);
		}

		public static bool operator!=(ActivityString left, ActivityString right)
		{
			return !left.Equals(right);
		}
		#endregion
	}
}
