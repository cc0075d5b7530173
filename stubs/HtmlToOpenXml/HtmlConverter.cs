// Stand-in for the HtmlToOpenXml package, which is not available here: only the members the SDK's
// WordOpenXml extensions call. Handles p/div/li (as paragraphs, honouring style text-align), br,
// b/strong, i/em, u and text; other tags are dropped and their text kept; entities are decoded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace HtmlToOpenXml
{
    public class HtmlConverter
    {
        private static readonly Regex Token = new Regex(@"<!--.*?-->|<(/?)([a-zA-Z][a-zA-Z0-9]*)([^>]*)>|[^<]+|<", RegexOptions.Singleline);
        private static readonly Regex Align = new Regex(@"text-align\s*:\s*(left|center|right|justify)", RegexOptions.IgnoreCase);

        /// <summary>
        /// The package adds images and hyperlinks to this part; the stand-in writes neither.
        /// </summary>
        public HtmlConverter(MainDocumentPart mainPart)
        {
        }

        /// <summary>
        /// Converts the HTML into paragraphs of formatted runs.
        /// </summary>
        public IList<OpenXmlCompositeElement> Parse(string html)
        {
            var result = new List<OpenXmlCompositeElement>();
            var lists = new Stack<int>(); // per open list: -1 for ul, else the last ol number
            Paragraph paragraph = null;
            int bold = 0, italic = 0, underline = 0;

            foreach (Match m in Token.Matches(html ?? string.Empty))
            {
                var tag = m.Groups[2].Value.ToLowerInvariant();
                var closing = m.Groups[1].Value == "/";
                if (m.Value.StartsWith("<!--")) continue;
                if (!m.Groups[2].Success)
                {
                    var text = Regex.Replace(WebUtility.HtmlDecode(m.Value), @"\s+", " ");
                    if (paragraph == null || !paragraph.Elements<Run>().Any()) text = text.TrimStart();
                    if (text.Length == 0) continue;
                    var run = new Run();
                    if (bold + italic + underline > 0)
                    {
                        var properties = run.AppendChild(new RunProperties());
                        if (bold > 0) properties.Append(new Bold());
                        if (italic > 0) properties.Append(new Italic());
                        if (underline > 0) properties.Append(new Underline { Val = UnderlineValues.Single });
                    }
                    run.Append(new Text(text) { Space = SpaceProcessingModeValues.Preserve });
                    Open(ref paragraph, result, null).Append(run);
                    continue;
                }
                switch (tag)
                {
                    case "b": case "strong": bold = closing ? Math.Max(0, bold - 1) : bold + 1; break;
                    case "i": case "em": italic = closing ? Math.Max(0, italic - 1) : italic + 1; break;
                    case "u": underline = closing ? Math.Max(0, underline - 1) : underline + 1; break;
                    case "br": Open(ref paragraph, result, null).Append(new Run(new Break())); break;
                    case "ul": case "ol":
                        paragraph = null;
                        if (!closing) lists.Push(tag == "ul" ? -1 : 0);
                        else if (lists.Count > 0) lists.Pop();
                        break;
                    // Headings h1 to h6 are not handled in this stub, so their text joins the
                    // current paragraph. HtmlToOpenXml instead turns them into paragraphs with
                    // heading styles.
                    case "p": case "div": case "li":
                        paragraph = null;
                        if (closing) break;
                        var align = Align.Match(m.Groups[3].Value);
                        Open(ref paragraph, result, align.Success ? align.Groups[1].Value.ToLowerInvariant() : null);
                        if (tag == "li" && lists.Count > 0)
                        {
                            var number = lists.Pop();
                            lists.Push(number < 0 ? number : number + 1);
                            // This stub writes the bullet or number as plain text at the start of
                            // the paragraph. HtmlToOpenXml instead gives list items Word numbering
                            // properties backed by a numbering definitions part.
                            paragraph.Append(new Run(new Text((number < 0 ? "\u2022" : (number + 1) + ".") + " ") { Space = SpaceProcessingModeValues.Preserve }));
                        }
                        break;
                }
            }
            return result;
        }

        private static Paragraph Open(ref Paragraph paragraph, List<OpenXmlCompositeElement> result, string align)
        {
            if (paragraph != null) return paragraph;
            paragraph = new Paragraph();
            if (align != null)
                paragraph.Append(new ParagraphProperties(new Justification
                {
                    Val = align == "center" ? JustificationValues.Center : align == "right" ? JustificationValues.Right : align == "justify" ? JustificationValues.Both : JustificationValues.Left
                }));
            result.Add(paragraph);
            return paragraph;
        }
    }
}
