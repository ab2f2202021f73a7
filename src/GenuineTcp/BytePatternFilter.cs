/*
 * Reports whether a fixed byte pattern occurs in a slice of a buffer, using a Horspool-style
 * search. The constructor builds a 256-entry shift table from the pattern once. Each HasMatch call
 * compares the pattern right to left against a sliding window, then moves the window by the table
 * entry for the window's last byte.
 */
using System;
namespace Valvovik.GenuineChannels.GenuineTcp
{
	/// <summary>
	/// Implements search for a string in the given buffer.
	/// </summary>
	class BytePatternFilter
	{
		private byte[] pattern;
		private int[] badValueJumpTable;

		public BytePatternFilter(byte[] pattern)
		{
			if (pattern == null) throw new ArgumentNullException("pattern");
			if (pattern.Length == 0) throw new ArgumentException("Pattern cannot be zero length.", "pattern");

			this.pattern = pattern;
			this.InitializeBadValueJumpTable();
		}


		public bool HasMatch(byte[] buffer, int offset, int dataLength)
		{
			if (buffer == null) throw new ArgumentNullException("buffer");
			if (buffer.Length < offset + dataLength) throw new ArgumentException("", "dataLength");

			// Index of the window's last byte; if dataLength is shorter than the pattern, the loop
			// never runs and the result is false.
			int windowLastDataOffset = offset + pattern.Length - 1;
			while (windowLastDataOffset < offset + dataLength)
			{
				int curPatternOffset = pattern.Length - 1;
				int curDataOffset = windowLastDataOffset;
				while (true)
				{
					if (this.pattern[curPatternOffset] == buffer[curDataOffset])
					{
						if (curPatternOffset == 0)
							return true;
					}
					else
						break;
					curPatternOffset--;
					curDataOffset--;
				}
				// For pattern {10,20,30}, byte 20 shifts 1, byte 10 shifts 2, and any other byte
				// shifts 3.
				windowLastDataOffset += this.badValueJumpTable[buffer[windowLastDataOffset]];
			}

			return false;
		}

		private void InitializeBadValueJumpTable()
		{
			this.badValueJumpTable = new int[0x100];
			for (int i = 0; i < badValueJumpTable.Length; i ++)
				this.badValueJumpTable[i] = pattern.Length;
            
			// The last pattern byte is skipped so every shift is at least 1. A repeated byte keeps
			// its rightmost, smallest shift.
			for (int i = 0; i < pattern.Length - 1; i ++)
				this.badValueJumpTable[pattern[i]] = pattern.Length - i - 1;
		}
	}
}
