// Part of the Word stand-in (stubs/WordHost): a field inserted in the document.
using Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal class WordField : Field
    {
    }
}
