/*
 * Extends the base style with read-only TableProperties for Word table formatting.
 */
using DocumentFormat.OpenXml.Wordprocessing;

namespace TorroVo.Sdk.WordOpenXml.Interfaces
{
    public interface IWordTableStyle : IOpenXmlStyle
    {
        TableProperties TableProperties { get; }
    }
}
