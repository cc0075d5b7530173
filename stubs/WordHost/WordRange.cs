// Part of the Word stand-in (stubs/WordHost): a span of the document's text box, by character
// positions.
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace WordHost
{
    internal class WordRange : Range
    {
        private readonly RichTextBox body;

        public WordRange(RichTextBox body, int start, int end)
        {
            this.body = body;
            Start = start;
            End = end;
        }

        public int Start { get; }

        public int End { get; private set; }

        public string Text
        {
            get { return body.Text.Substring(Start, End - Start); }
            set
            {
                body.Select(Start, End - Start);
                body.SelectedText = value;
                End = Start + value.Length;
            }
        }
    }
}
