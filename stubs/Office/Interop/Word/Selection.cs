// Stand-in for the Word primary interop assembly (Microsoft.Office.Interop.Word), which is not
// available here; the host implements it.
namespace Microsoft.Office.Interop.Word
{
    public interface Selection
    {
        Range Range { get; }
    }
}
