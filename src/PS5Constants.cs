namespace Calviren.Platform
{
	/// <summary>
	/// Static constants associated with the PS5 platform.
	/// </summary>
	public static class PS5Constants
	{
		/// <summary>
		/// PS5 save sizes are counted in blocks of 32 KiB.
		/// </summary>
		private const int BLOCK_SIZE = 32768;
		private const int BLOCKS_MIN = 96;

		/// <summary>
		/// 32768 bytes times 96 blocks gives 3,145,728 bytes, which is 3 MiB.
		/// </summary>
		public const ulong MINIMUM_SIZE = BLOCK_SIZE * (ulong)BLOCKS_MIN;
	}
}
