/*
 * Checks that BytePatternFilter reports a match only when the whole pattern lies inside the slice
 * given by offset and length, and that it refuses bad arguments.
 */
using System;
using System.Text;
using Valvovik.GenuineChannels.GenuineTcp;
using Xunit;

namespace Networking.Tests
{
	public class BytePatternFilterTests
	{
		/// <summary>
		/// In "xyzabc" with offset 0 and length 5 the slice is "xyzab", so the trailing "abc" is
		/// cut off; in "ababcab" the match starts inside a partial "ab" that failed.
		/// </summary>
		[Theory]
		[InlineData("abc", "xabcyy", 1, 5, true)]
		[InlineData("abc", "xyabcy", 1, 5, true)]
		[InlineData("abc", "xyyabcz", 1, 5, true)]
		[InlineData("abc", "xyzabyz", 1, 5, false)]
		[InlineData("abc", "abcxyz", 1, 5, false)]
		[InlineData("abc", "xyzabc", 0, 5, false)]
		[InlineData("abcdef", "abcdef", 0, 3, false)]
		[InlineData("abcab", "ababcab", 0, 7, true)]
		[InlineData("abcab", "xabcab", 0, 6, true)]
		public void HasMatchFindsThePatternOnlyInsideTheSlice(string pattern, string buffer, int offset, int dataLength, bool expected)
		{
			BytePatternFilter filter = new BytePatternFilter(Encoding.ASCII.GetBytes(pattern));

			Assert.Equal(expected, filter.HasMatch(Encoding.ASCII.GetBytes(buffer), offset, dataLength));
		}

		[Fact]
		public void InvalidArgumentsAreRefused()
		{
			Assert.Throws<ArgumentNullException>("pattern", () => new BytePatternFilter(null));
			Assert.Throws<ArgumentException>("pattern", () => new BytePatternFilter(new byte[0]));

			BytePatternFilter filter = new BytePatternFilter(new byte[] { 1 });
			Assert.Throws<ArgumentNullException>("buffer", () => filter.HasMatch(null, 0, 0));
			// Offset 2 plus length 3 reaches past the end of a four-byte buffer.
			Assert.Throws<ArgumentException>("dataLength", () => filter.HasMatch(new byte[4], 2, 3));
		}
	}
}
