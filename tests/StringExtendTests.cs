/*
 * Checks the AdvancedTrim family: whitespace is always trimmed, listed characters are trimmed as
 * well, and the two kinds are removed together, even when interleaved, at the chosen end.
 */
using Xunit;

namespace WebTools.Tests
{
    public class StringExtendTests
    {
        [Fact]
        public void Trim_RemovesWhitespaceAndListedChars_FromTheChosenEnds()
        {
            Assert.Equal("abc", "  xxabcx \t".AdvancedTrim('x'));
            // Only the start is trimmed, so the full-width colon and x at the end stay.
            Assert.Equal("abc：x ", " ：:abc：x ".AdvancedTrimStart(':', '：'));
            Assert.Equal(" ：abc", " ：abc：x \r\n".AdvancedTrimEnd('x', '：'));
        }

        [Fact]
        public void Trim_WithNoCharsListed_RemovesWhitespaceOnly()
        {
            Assert.Equal("x a x", " x a x ".AdvancedTrim());
            Assert.Equal("x ", " x ".AdvancedTrimStart());
            Assert.Equal(" x", " x ".AdvancedTrimEnd());
        }

        [Fact]
        public void Trim_OfAllTrimmableChars_GivesEmpty()
        {
            // When every character is trimmable, the result is an empty string.
            Assert.Equal("", " x：x ".AdvancedTrim('x', '：'));
            Assert.Equal("", " x ".AdvancedTrimStart('x'));
            Assert.Equal("", " x ".AdvancedTrimEnd('x'));
            Assert.Equal("", "".AdvancedTrim('x'));
        }
    }
}
