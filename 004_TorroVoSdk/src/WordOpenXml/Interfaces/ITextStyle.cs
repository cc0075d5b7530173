/*
 * Extends the base style with read-only ParagraphProperties for paragraph formatting.
 */
using DocumentFormat.OpenXml.Wordprocessing;

namespace TorroVo.Sdk.WordOpenXml.Interfaces
{
    public interface ITextStyle : IOpenXmlStyle
    {
        ParagraphProperties ParagraphProperties { get; }
    }
}
