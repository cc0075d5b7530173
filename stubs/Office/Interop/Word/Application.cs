// Stand-in for the Word primary interop assembly (Microsoft.Office.Interop.Word), which is not
// available here: the Word application as an add-in sees it; the host implements it.
namespace Microsoft.Office.Interop.Word
{
    public interface Application
    {
        Document ActiveDocument { get; }

        /// <summary>
        /// The selection, or the caret, in the active document.
        /// </summary>
        Selection Selection { get; }
    }
}
