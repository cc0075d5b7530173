// Part of the Word stand-in (stubs/WordHost): the host has one window with one document, so this one
// object is the Word Application the add-in sees, its active Document, the Selection (the caret or
// selection of the document's text box) and the document's Fields. A field stands in the text as its
// code in braces, as Word shows field codes: { MERGEFIELD Name \* MERGEFORMAT }.
using System.Reflection;
using Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal class WordDocument : Application, Document, Selection, Fields
    {
        private readonly System.Windows.Forms.RichTextBox body;

        public WordDocument(System.Windows.Forms.RichTextBox body)
        {
            this.body = body;
        }

        public Document ActiveDocument => this;

        public Selection Selection => this;

        public Fields Fields => this;

        public Range Range => new WordRange(body, body.SelectionStart, body.SelectionStart + body.SelectionLength);

        public Field Add(Range Range, ref object Type, ref object Text, ref object PreserveFormatting)
        {
            var type = Type == null || Type is Missing ? WdFieldType.wdFieldEmpty : (WdFieldType)Type;
            var code = Text as string ?? "";
            if (type != WdFieldType.wdFieldEmpty)
            {
                // Word's keyword of the type: wdFieldMergeField is MERGEFIELD.
                var keyword = type.ToString().Substring("wdField".Length).ToUpperInvariant();
                code = code.Length == 0 ? keyword : keyword + " " + code;
            }
            if (PreserveFormatting is bool preserve && preserve)
            {
                code += @" \* MERGEFORMAT";
            }
            Range.Text = "{ " + code + " }";
            body.Select(Range.End, 0);
            return new WordField();
        }
    }
}
