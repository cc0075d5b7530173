// Stand-in for the Word primary interop assembly (Microsoft.Office.Interop.Word), which is not
// available here: a span of the document's text, by character positions; the host implements it.
namespace Microsoft.Office.Interop.Word
{
    public interface Range
    {
        int End { get; }

        /// <summary>
        /// Setting it replaces the range's text, and the range then spans the new text.
        /// </summary>
        string Text { get; set; }
    }
}
