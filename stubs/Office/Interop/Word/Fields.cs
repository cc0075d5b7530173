// Stand-in for the Word primary interop assembly (Microsoft.Office.Interop.Word), which is not
// available here; the host implements it.
namespace Microsoft.Office.Interop.Word
{
    public interface Fields
    {
        /// <summary>
        /// Puts a field in place of the range. Type is a WdFieldType (wdFieldEmpty when missing);
        /// Text is the field's instructions after its keyword, or with wdFieldEmpty its whole code;
        /// PreserveFormatting true adds the \* MERGEFORMAT switch.
        /// </summary>
        Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting);
    }
}
