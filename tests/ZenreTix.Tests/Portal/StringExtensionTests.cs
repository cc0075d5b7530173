/*
 * Checks the string helpers. TruncateText cuts text to a length and appends an ellipsis, using 60
 * when the length is zero. EncodeHtml escapes markup and turns null into empty text.
 */
using TorroVo.Portal.Shared.Extensions;
using Xunit;

namespace ZenreTix.Tests.Portal
{
    public class StringExtensionTests
    {
        [Fact]
        public void TextIsTruncatedWithEllipsisAndEncodedForDisplay()
        {
            // The first five characters of "Hello world" are kept and "..." is appended.
            Assert.Equal("Hello...", "Hello world".TruncateText(5));
            // Only <, > and & are escaped; the pound sign and the double quotes pass through
            // unchanged.
            Assert.Equal("&lt;b&gt;£5 \"off\" &amp; more&lt;/b&gt;", StringExtension.EncodeHtml("<b>£5 \"off\" & more</b>"));
        }

        /// <summary>
        /// Null comes back as null. Whitespace-only text is returned as is even though it is longer
        /// than the length. Text exactly at the length is not cut.
        /// </summary>
        [Theory]
        [InlineData(null, 5, null)]
        [InlineData("     ", 2, "     ")]
        [InlineData("abcde", 5, "abcde")]
        public void TruncateTextEdgeCases(string text, int length, string expected)
        {
            Assert.Equal(expected, text.TruncateText(length));
        }

        [Theory]
        [InlineData(0)]
        public void NonPositiveLengthFallsBackToSixty(int length)
        {
            // The text has 61 characters, so the default of 60 must cut it, while exactly 60
            // characters must not be cut.
            var text = new string('a', 60) + "b";

            Assert.Equal(new string('a', 60) + "...", text.TruncateText(length));
            Assert.Equal(text.Substring(0, 60), text.Substring(0, 60).TruncateText(length));
        }

        [Theory]
        [InlineData(null)]
        public void EncodeHtmlOfNothingIsEmpty(string value)
        {
            // A null value encodes to an empty string rather than to null.
            Assert.Equal(string.Empty, StringExtension.EncodeHtml(value));
        }
    }
}
