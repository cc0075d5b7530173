/*
 * XML-mapped description of one data package in a deployment manifest; every property is an XML
 * attribute, and Deploy holds a list of these alongside the products and scripts.
 */
using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities.Install
{
    public class DataPackage
    {
        [XmlAttribute]
        public string PackageName { get; set; }

        [XmlAttribute]
        public string GroupName { get; set; }

        [XmlAttribute]
        public string Code { get; set; }

        [XmlAttribute]
        public int Order { get; set; }

        [XmlAttribute]
        public bool AutoImport { get; set; }

        [XmlAttribute]
        public int ProductType { get; set; }

        [XmlAttribute]
        public Guid BusinessModuleId { get; set; }
    }
}
