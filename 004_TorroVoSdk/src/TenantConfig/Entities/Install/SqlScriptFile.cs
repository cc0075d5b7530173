/*
 * Maps an SQLScriptSetup element for one SQL script. IsPreStage is computed as the negation of
 * IsPostStage and is not serialized, so every script is exactly one of the two.
 */
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities.Install
{
    [XmlRoot("SQLScriptSetup")]
    [XmlType("SQLScriptSetup")]
    public class SqlScriptFile
    {
        [XmlAttribute]
        public string FileName { get; set; }
        [XmlAttribute]
        public int ExecutionOrder { get; set; }
        [XmlAttribute]
        public bool IsPostStage { get; set; }
        [XmlIgnore]
        public bool IsPreStage { get { return !this.IsPostStage; } }
        [XmlAttribute]
        public bool ConfigDBScript { get; set; }
    }
}
