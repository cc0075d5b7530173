using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Template file object to store information about a template.
    /// </summary>
    public class TemplateFile
    {
        /// <summary>
        /// Gets or sets the unique identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public Guid Id { get; set; }
        /// <summary>
        /// Gets or sets the name of the business object field.
        /// </summary>
        /// <value>
        /// The name of the business object field.
        /// </value>
        public string BusinessObjectFieldName { get; set; }
        /// <summary>
        /// Gets or sets the business object record identifier.
        /// </summary>
        /// <value>
        /// The business object record identifier.
        /// </value>
        public Guid? BusinessObjectRecordId { get; set; }
        /// <summary>
        /// Gets or sets the name of the business object table.
        /// </summary>
        /// <value>
        /// The name of the business object table.
        /// </value>
        [XmlAttribute]
        public string BusinessObjectTableName { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [XmlAttribute]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the extension.
        /// </summary>
        /// <value>
        /// The extension.
        /// </value>
        [XmlIgnore]
        public string Extension { get; set; }
        /// <summary>
        /// Gets or sets the file data stream.
        /// </summary>
        /// <value>
        /// The file data stream.
        /// </value>
        [XmlIgnore]
        public byte[] FileDataStream { get; set; }
        /// <summary>
        /// Gets or sets the size of the file.
        /// </summary>
        /// <value>
        /// The size of the file.
        /// </value>
        [XmlIgnore]
        public int? FileSize { get; set; }
    }
}
