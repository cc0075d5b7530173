/*
 * One formula step in XML: a formula id attribute plus repeated child elements holding parameter
 * name pairs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlRoot("FormulaStepDefinition")]
    public class FormulaStepDefinition
    {
        public FormulaStepDefinition()
        {
            FormulaStepParameterDefinition = new List<FormulaStepParameterDefinition>();
        }

        /// <summary>
        /// Kept as a string attribute rather than a Guid.
        /// </summary>
        [XmlAttribute("FormulaId")]
        public string FormulaId { get; set; }

        /// <summary>
        /// Items appear as sibling elements with no wrapper element.
        /// </summary>
        [XmlElement("FormulaStepParameterDefinition")]
        public List<FormulaStepParameterDefinition> FormulaStepParameterDefinition { get; set; }
    }
}
