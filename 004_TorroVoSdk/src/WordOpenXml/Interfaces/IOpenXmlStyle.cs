/*
 * Common base for Word styles: a name, an id and read-only StyleRunProperties.
 */
using DocumentFormat.OpenXml.Wordprocessing;

namespace TorroVo.Sdk.WordOpenXml.Interfaces
{
    public interface IOpenXmlStyle
    {
        string StringName { get; set; }

        string StringId { get; set; }

        StyleRunProperties StyleRunProperties { get; }
    }
}
