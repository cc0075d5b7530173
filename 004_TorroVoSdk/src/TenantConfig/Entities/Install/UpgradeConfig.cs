/*
 * Root of a DeployConfig XML document. The version numbers are read from attributes on the root,
 * while DeploymentDetail has no attribute marking, so it is read as a child element holding the
 * Deploy lists.
 */
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities.Install
{
    [XmlRoot("DeployConfig")]
    public class UpgradeConfig
    {
        [XmlAttribute]
        public string ProductVersion { get; set; }

        [XmlAttribute]
        public int MajorVersion { get; set; }

        [XmlAttribute]
        public int MinorVersion { get; set; }

        [XmlAttribute]
        public int RevisionNumber { get; set; }

        [XmlAttribute]
        public int HotFixNumber { get; set; }

        [XmlAttribute]
        public int LastBuildVersion { get; set; }

        public Deploy DeploymentDetail { get; set; }


    }
}
