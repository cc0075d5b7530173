/*
 * Describes a data import setup for XML serialization: a version and a product type stored as
 * attributes, followed by the migration packages as child elements.
 */
using TorroVo.Sdk.TenantConfig.Enums;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities.DataImport
{
    public class DataImportConfig
    {
        public DataImportConfig()
        {
            // The package list starts empty rather than null, so code can add packages to a new
            // instance straight away.
            DataMigrationPackages = new List<DataMigrationPackage>();
        }

        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public ProductType Type { get; set; }

        public List<DataMigrationPackage> DataMigrationPackages { get; set; }
    }
}
