/*
 * XML element with two string attributes, FormulaParamName and ParamName; XmlSerializer needs the
 * parameterless constructor to create instances.
 */
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlRoot("FormulaStepParameterDefinition")]
    public class FormulaStepParameterDefinition
    {
        public FormulaStepParameterDefinition()
        {

        }

        [XmlAttribute("FormulaParamName")]
        public string FormulaParamName { get; set; }

        [XmlAttribute("ParamName")]
        public string ParamName { get; set; }

    }
}
