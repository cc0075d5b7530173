/*
 * XML root that holds a list of step definitions as repeated direct child elements, created empty
 * in the constructor.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlRoot("FormulaStepsDefinition")]
    public class FormulaStepsDefinition
    {
        public FormulaStepsDefinition()
        {
            FormulaStepDefinition = new List<FormulaStepDefinition>();
        }

        [XmlElement("FormulaStepDefinition")]
        public List<FormulaStepDefinition> FormulaStepDefinition { get; set; }
    }
}
