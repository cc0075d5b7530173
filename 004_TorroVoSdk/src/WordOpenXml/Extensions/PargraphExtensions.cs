/*
 * Appends text to Word paragraphs in one of three ways: as a run styled by an ITextStyle type, as
 * plain unstyled text, or as HTML converted into Open XML elements. The HTML path falls back to
 * plain text when there is nothing to convert. Where it puts the converted elements depends on the
 * paragraph: if it already has a parent they go after it, and if not they go inside it.
 */
using TorroVo.Sdk.WordOpenXml.Interfaces;
using TorroVo.Sdk.WordOpenXml.Styles;
using LorvoVia.Foundation.Extensions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using HtmlToOpenXml;
using System;
using System.Linq;

namespace TorroVo.Sdk.WordOpenXml.Extensions
{
    public static class PargraphExtensions
    {
        public static void AppendText<T>(this Paragraph paragraph, string text) where T : ITextStyle
        {
            var run = new Run();
            run.Append(GetStyleRunProperties<T>());
            // Preserve keeps leading and trailing spaces, such as the one after a label's colon,
            // from being collapsed.
            var runText = new Text(text)
            {
                Space = SpaceProcessingModeValues.Preserve
            };
            run.Append(runText);
            paragraph.Append(run);
        }

        public static void AppendText(this Paragraph paragraph, string text, HtmlConverter htmlConverter)
        {
            if (htmlConverter == null) throw new ArgumentNullException();
            if (text.IsEmpty())
            {
                AppendText(paragraph, text);
                return;
            }

            // Only bare div tags are rewritten; a div that already carries attributes is left as
            // it is.
            text = text.Replace("<div>", "<div style=\"text-align:left;\">");
            var elements = htmlConverter.Parse(text);
            if (elements == null || !elements.Any())
            {
                // The unconverted text, markup included, is then shown as plain text.
                AppendText(paragraph, text);
                return;
            }
            var parent = paragraph.Parent;
            if (parent != null)
            {
                // Block elements are placed after the paragraph, since a paragraph may not hold them.
                OpenXmlElement anchor = paragraph;
                // Each insertion returns the new element, which becomes the next anchor, so parsed
                // elements A and B end up as paragraph, A, B in their original order.
                foreach (var element in elements) anchor = parent.InsertAfter(element, anchor);
                return;
            }
            foreach (var element in elements)
            {
                if (element is Paragraph source)
                {
                    // A detached paragraph absorbs the content of each parsed paragraph. A break
                    // run separates it from runs already present, and the source's own paragraph
                    // properties are dropped so the target keeps its alignment.
                    if (paragraph.Elements<Run>().Any()) paragraph.Append(new Run(new Break()));
                    paragraph.Append(source.ChildElements.Where(c => !(c is ParagraphProperties)).Select(c => c.CloneNode(true)));
                }
                else paragraph.Append(element); //* 段落に HTML を入れる場合は Paragraph を使わず Body にそのまま入れる、いったん分かりやすく出力したいので段落を使う
            }
        }

        public static void AppendText(this Paragraph paragraph, string text)
        {
            var run = new Run();
            var fontColor = new RunProperties() { Color = new Color() { Val = "#000000" } };
            var runText = new Text(text)
            {
                Space = SpaceProcessingModeValues.Preserve
            };
            run.Append(runText);
            paragraph.Append(run);
        }

        private static StyleRunProperties GetStyleRunProperties<T>() where T : ITextStyle
        {
            // Activator needs a public parameterless constructor on T, otherwise it throws.
            var textStyle = (T)Activator.CreateInstance(typeof(T));
            return textStyle.StyleRunProperties;
        }
    }
}
