// Stand-in for the Word primary interop assembly (Microsoft.Office.Interop.Word), which is not
// available here: the field types an add-in inserts, with Word's values.
namespace Microsoft.Office.Interop.Word
{
    public enum WdFieldType
    {
        wdFieldEmpty = -1,
        wdFieldMergeField = 59
    }
}
