// Part of the Word stand-in (stubs/WordHost): a field inserted in the document.
using Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal class WordField : Field
    {
        public WordField(WdFieldType type, Range code)
        {
            Type = type;
            Code = code;
        }

        public WdFieldType Type { get; }

        public Range Code { get; }
    }
}
