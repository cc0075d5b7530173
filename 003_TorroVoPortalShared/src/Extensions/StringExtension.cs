/*
 * String helpers that test text for content, HTML-encode display text and shorten long text.
 */
namespace TorroVo.Portal.Shared.Extensions
{
    public static class StringExtension
    {
        /// <summary>
        /// Null and empty count as empty; whitespace-only text does not.
        /// </summary>
        public static bool IsEmpty(this string text)
        {
            return string.IsNullOrEmpty(text);
        }

        public static bool IsNotEmpty(this string text)
        {
            return !IsEmpty(text);
        }
        public static string EncodeHtml(string value)
        {
            // Null or empty input gives an empty string, never null.
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            // Convert £ and " back from &#163; and &quot; for front-end display
            return System.Net.WebUtility.HtmlEncode(value).Replace("&#163;", "£").Replace("&quot;", "\"");
        }

        public static string TruncateText(this string text, int length)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;

            // Null or whitespace text is returned unchanged, and a zero or negative length falls
            // back to 60. For example, "abcdef" with length 3 gives "abc...", which is three
            // characters longer than length.
            length = length <= 0 ? 60 : length;

            if (text.Length > length)
            {
                return string.Format("{0}...", text.Substring(0, length));
            }
            else
            {
                return text;
            }
        }
    }
}
