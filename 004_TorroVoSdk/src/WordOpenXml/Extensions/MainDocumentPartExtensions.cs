/*
 * Registers a fixed set of custom paragraph styles in a Word document's style definitions part,
 * creating that part when it is absent. SetStyles feeds six style objects to AddStyle, which
 * unpacks each one into an id, a name and run properties. The string overload decides whether to
 * write. On a newly created part it adds the style directly; otherwise it adds only when neither
 * the id nor the name is already taken, so repeated calls leave existing definitions unchanged.
 * Each written style is a custom paragraph style based on Normal.
 */
using TorroVo.Sdk.WordOpenXml.Styles;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.WordOpenXml.Extensions
{
    /// <summary>
    /// Add styles to main part
    /// reference: https://docs.microsoft.com/en-us/office/open-xml/word/how-to-apply-a-style-to-a-paragraph
    /// </summary>
    public static class MainDocumentPartExtensions
    {
        /// <summary>
        /// Styles are added in list order; once the first one has created the styles part, each
        /// later one goes through the duplicate checks.
        /// </summary>
        public static void SetStyles(this MainDocumentPart mainPart)
        {
            new List<TorroVo.Sdk.WordOpenXml.Interfaces.IOpenXmlStyle>
            {
                new TorroVo.Sdk.WordOpenXml.Styles.H1(),
                new TorroVo.Sdk.WordOpenXml.Styles.H2() ,
                new TorroVo.Sdk.WordOpenXml.Styles.H3(),
                new TorroVo.Sdk.WordOpenXml.Styles.TableWithOuterBorder() ,
                new TorroVo.Sdk.WordOpenXml.Styles.CellLabel(),
                new TorroVo.Sdk.WordOpenXml.Styles.CustomHeading()
            }.ForEach(s => mainPart.AddStyle(s));
        }

        public static void AddStyle(this MainDocumentPart mainPart, Interfaces.IOpenXmlStyle style)
        {
            mainPart.AddStyle(style.StringId, style.StringName, style.StyleRunProperties);
        }

        public static void AddStyle(this MainDocumentPart mainPart, string styleid, string stylename, StyleRunProperties styleRunProperties)
        {
            // Get access to the Styles element for this document.
            var s = mainPart.StyleDefinitionsPart;
            // A newly created part holds an empty Styles root, so the duplicate checks are skipped
            // for it.
            if (s == null)
            {
                s = AddStylesPartToPackage(mainPart);
                AddNewStyle(s, styleid, stylename, styleRunProperties);
            }
            else if (!IsStyleIdInDocument(mainPart, styleid) && !IsStyleNameInDocument(mainPart, stylename))
            {
                // A clash on either the id or the name blocks the add; the existing style is
                // neither replaced nor merged.
                AddNewStyle(s, styleid, stylename, styleRunProperties);
            }
        }


        private static StyleDefinitionsPart AddStylesPartToPackage(MainDocumentPart mainPart)
        {
            // No styles definition part exists yet, create new one
            var part = mainPart.AddNewPart<StyleDefinitionsPart>();
            var root = new DocumentFormat.OpenXml.Wordprocessing.Styles();
            // Saving the empty root writes it into the part, so AddNewStyle can read it back
            // through the part's Styles property.
            root.Save(part);
            return part;
        }

        private static void AddNewStyle(StyleDefinitionsPart styleDefinitionsPart, string styleid, string stylename, StyleRunProperties styleRunProperties)
        {
            DocumentFormat.OpenXml.Wordprocessing.Styles styles = styleDefinitionsPart.Styles;

            Style style = new Style()
            {
                Type = StyleValues.Paragraph,
                StyleId = styleid,
                CustomStyle = true,
            };

            // The given run properties object is appended as a child of this style and becomes
            // part of the new definition; the paragraph that follows one in this style uses
            // Normal, and the style gets UI priority 900.
            style.Append(new StyleName()
            {
                Val = stylename
            }, new BasedOn()
            {
                Val = "Normal"
            }, new NextParagraphStyle()
            {
                Val = "Normal"
            }, new UIPriority()
            {
                Val = 900
            },
            styleRunProperties);

            styles.Append(style);
        }

        private static bool IsStyleIdInDocument(MainDocumentPart mainPart, string styleid)
        {
            DocumentFormat.OpenXml.Wordprocessing.Styles styles = mainPart.StyleDefinitionsPart.Styles;
            if (styles.Elements<Style>().Count() == 0)
                return false;

            // Only paragraph-type styles match, so a character or table style with the same id
            // does not count as present.
            var stylethatsupposedtobeinthedocument = styles.Elements<Style>().Where(st => (string)st.StyleId == styleid && st.Type == StyleValues.Paragraph).FirstOrDefault();

            if (stylethatsupposedtobeinthedocument == null)
                return false;

            return true;
        }

        private static bool IsStyleNameInDocument(MainDocumentPart mainPart, string styleName)
        {
            var styles = mainPart.StyleDefinitionsPart.Styles;

            // Name matching is case-sensitive and covers every style type; a match counts only
            // when the style that holds it has a StyleId.
            return styles.Descendants<StyleName>().Where(s => s.Val.Value.Equals(styleName))
                    .Select(n => ((Style)n.Parent).StyleId).FirstOrDefault() != null;
        }
    }
}
