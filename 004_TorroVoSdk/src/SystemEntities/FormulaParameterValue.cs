/*
 * Holds one nullable slot per formula data type; FormulaParameterDefinition reads and writes only
 * the slot matching its DataType.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class FormulaParameterValue
    {
        public FormulaParameterValue()
        {
        }

        public int? NumericValue { get; set; }

        public decimal? DecimalValue { get; set; }

        public double? DoubleValue { get; set; }

        public DateTime? DateValue { get; set; }
    }
}
