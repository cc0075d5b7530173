/*
 * Holds a resource file's bytes with its type stored as an int, and turns that type into a file
 * name extension.
 */
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ResourceFileContent
    {
        [DataMember]
        public byte[] FileContent { get; set; }

        [DataMember]
        public int FileType { get; set; }

        /// <summary>
        /// Casts FileType to ResourceFileType and returns the matching extension with its leading
        /// dot, so JavaScript gives ".js" and HTMLFile gives ".htm". Casting an int to an enum
        /// never fails, so an int that names no listed member falls to default and gets an empty
        /// string, leaving a file name without an extension.
        /// </summary>
        public string GetExtension()
        {
            switch ((ResourceFileType)this.FileType)
            {
                case ResourceFileType.StyleSheet:
                    return ".css";
                case ResourceFileType.JavaScript:
                    return ".js";
                case ResourceFileType.XMLFile:
                    return ".xml";
                case ResourceFileType.PNGImgage:
                    return ".png";
                case ResourceFileType.GIFImage:
                    return ".gif";
                case ResourceFileType.JPGImage:
                    return ".jpg";
                case ResourceFileType.HTMLFile:
                    return ".htm";
                case ResourceFileType.DOCXFile:
                    return ".docx";
                case ResourceFileType.SVGFile:
                    return ".svg";
                case ResourceFileType.Xslt:
                    return ".xslt";
                case ResourceFileType.XSD:
                    return ".xsd";
                case ResourceFileType.XLSX:
                    return ".xlsx";
                default:
                    return "";
            }
        }
    }
}
