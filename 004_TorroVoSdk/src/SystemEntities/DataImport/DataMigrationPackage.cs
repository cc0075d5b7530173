/*
 * Describes one named group of migration items in the XML import setup. Its run flags, process
 * order and folder name are stored as attributes, and its items are stored as child elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities.DataImport
{
    public class DataMigrationPackage
    {
        public DataMigrationPackage()
        {
            DataMigrationPackageItems = new List<DataMigrationPackageItem>();
        }

        [XmlAttribute]
        public bool Execute { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Decimal, so an order can sit between whole steps, e.g. 1.5 sorts between 1 and 2.
        /// </summary>
        [XmlAttribute]
        public decimal ProcessOrder { get; set; }

        [XmlAttribute]
        public string FolderName { get; set; }

        [XmlAttribute]
        public bool ContinueOnError { get; set; }

        public List<DataMigrationPackageItem> DataMigrationPackageItems { get; set; }
    }
}
