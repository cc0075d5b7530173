/*
 * XML root that holds a list of parameter definitions, created empty so callers can add items
 * without a null check.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlRoot("FormulaParametersDefinition")]
    public class FormulaParametersDefinition
    {
        public FormulaParametersDefinition()
        {
            FormulaParameterDefinition = new List<FormulaParameterDefinition>();
        }

        /// <summary>
        /// XmlElement writes each item as a repeated child directly under the root, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement("FormulaParameterDefinition")]
        public List<FormulaParameterDefinition> FormulaParameterDefinition { get; set; }
    }
}
