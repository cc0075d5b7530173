/*
 * Maps a numeric resource file type to the file extensions accepted for it, as lowercase strings
 * with a leading dot. JPG and HTML each give two extensions joined by a comma. Any number that is
 * not one of the listed members yields an empty string.
 */
namespace TorroVo.Sdk.Helpers
{
    public static class FileValidationHelper
    {
        /// <summary>
        /// C# allows the int to be cast to ResourceFileType whatever its value, so out-of-range
        /// input reaches the default case instead of throwing.
        /// </summary>
        public static string GetResourceFileExtension(int fileType) {
            switch ((Enums.ResourceFileType)fileType) {
                case Enums.ResourceFileType.StyleSheet: return ".css";
                case Enums.ResourceFileType.JavaScript: return ".js";
                case Enums.ResourceFileType.XMLFile: return ".xml";
                case Enums.ResourceFileType.PNGImgage: return ".png";
                case Enums.ResourceFileType.GIFImage: return ".gif";
                // Splitting this result on the comma gives ".jpg" and ".jpeg".
                case Enums.ResourceFileType.JPGImage: return ".jpg,.jpeg";
                case Enums.ResourceFileType.HTMLFile: return ".htm,.html";
                case Enums.ResourceFileType.DOCXFile: return ".docx";
                case Enums.ResourceFileType.SVGFile: return ".svg";
                case Enums.ResourceFileType.Xslt: return ".xslt";
                case Enums.ResourceFileType.XSD: return ".xsd";
                case Enums.ResourceFileType.XLSX: return ".xlsx";
                default: return "";
            }
        }
    }
}
