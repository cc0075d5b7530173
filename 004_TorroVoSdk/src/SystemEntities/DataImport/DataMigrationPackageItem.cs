/*
 * Describes one migration step inside a package, giving its map id, file and ordering as XML
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities.DataImport
{
    public class DataMigrationPackageItem
    {
        [XmlAttribute]
        public bool Execute { get; set; }

        [XmlAttribute]
        public bool AllowPartialLoad { get; set; }        

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public decimal ProcessOrder { get; set; }

        [XmlAttribute]
        public Guid DataMigrationMapId { get; set; }

        [XmlAttribute]
        public string File { get; set; }

        /// <summary>
        /// ProcessIds is never written to or read from XML, and it stays null until code sets it.
        /// </summary>
        [XmlIgnore]
        public List<Guid> ProcessIds { get; set; }

        [XmlElement]
        public bool AlwaysExecute { get; set; }
        /// <summary>
        /// XmlSerializer calls this ShouldSerialize method, so the element is written only when
        /// AlwaysExecute is true; when the element is left out, the value reads back as false.
        /// </summary>
        public bool ShouldSerializeAlwaysExecute()
        {
            return AlwaysExecute;
        }
    }
}
