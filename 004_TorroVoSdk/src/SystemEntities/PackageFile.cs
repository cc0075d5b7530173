/*
 * Describes one file in a package: identifiers, names, size and flags are serialized as XML
 * attributes, while the file bytes stay outside the XML. Data must therefore be filled in
 * separately before MemoryStream is called.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Helpers;
using System;
using System.IO;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    public class PackageFile
    {
        [XmlAttribute("fileid")]
        public Guid FileId
        {
            get;
            set;
        }

        [XmlAttribute("recordid")]
        public Guid RecordId
        {
            get;
            set;
        }

        [XmlAttribute("field")]
        public string BusinessObjectFieldName
        {
            get;
            set;
        }

        [XmlAttribute("businessobjectname")]
        public string BusinessObjectName
        {
            get;
            set;
        }

        [XmlAttribute("filename")]
        public string Name
        {
            get;
            set;
        }

        [XmlAttribute("ext")]
        public string Extension
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as int, so sizes are limited to int.MaxValue bytes.
        /// </summary>
        [XmlAttribute("size")]

        public int FileSize
        {
            get;
            set;
        }

        [XmlAttribute("validforupdate")]
        public bool ValidForUpdate
        { 
            get; 
            set; 
        }

        [XmlAttribute("continueonerror")]
        public bool ContinueOnError
        {
            get;
            set;
        }

        /// <summary>
        /// The FileType enum is written by its member name in the XML attribute.
        /// </summary>
        [XmlAttribute("filetype")]
        public FileType FileType
        {
            get;
            set;
        }

        /// <summary>
        /// Excluded from XML, so a deserialized instance has null Data until a caller sets it.
        /// </summary>
        [XmlIgnore]
        public byte[] Data
        {
            get;
            set;
        }

        /// <summary>
        /// Wraps the current Data bytes in a MemoryStream through FileHelper; each call builds a
        /// new stream.
        /// </summary>
        public MemoryStream MemoryStream()
        {
            return FileHelper.ByteArrayToMemoryStream(Data);
        }
    }
}
