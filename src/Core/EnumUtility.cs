using System;

namespace Calviren.Core
{
	public static class EnumUtility<T> where T : struct, Enum
	{
		/// <summary>
		/// The number of values of T.
		/// </summary>
		public static readonly int Count = Enum.GetValues<T>().Length;
	}
}
