/*
 * Describes one formula parameter for XML serialization: name, labels and two integer codes travel
 * as attributes. DataType is cast to FormulaDataType to pick which typed slot of ParameterValue
 * GetValue and SetValue use. ParameterValue is excluded from XML, so a deserialized instance
 * starts with an empty value object and must be filled through SetValue or the property.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [XmlRoot("FormulaParameterDefinition")]
    public class FormulaParameterDefinition
    {
        public FormulaParameterDefinition()
        {
            // Created here so GetValue and SetValue can dereference ParameterValue without a null
            // check, unless a caller later assigns null.
            ParameterValue = new FormulaParameterValue();
        }

        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlAttribute("DisplayName")]
        public string DisplayName { get; set; }

        [XmlAttribute("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Stored as a raw integer and cast to FormulaDataType only when reading or writing the
        /// value.
        /// </summary>
        [XmlAttribute("DataType")]
        public int DataType { get; set; }

        [XmlAttribute("ParameterType")]
        public int ParameterType { get; set; }

        /// <summary>
        /// Not written to or read from XML.
        /// </summary>
        [XmlIgnore]
        public FormulaParameterValue ParameterValue { get; set; }

        /// <summary>
        /// Returns the slot that matches DataType, boxed. Decimal, Double and Int return zero of
        /// their own type when the slot is unset; for example, Int with NumericValue null returns a
        /// boxed int 0. Any DataType outside the four handled cases returns null.
        /// </summary>
        public object GetValue()
        {
            switch ((FormulaDataType)DataType)
            {
                case FormulaDataType.Date:
                    return ParameterValue.DateValue ?? default;
                        
                case FormulaDataType.Decimal:
                    return ParameterValue.DecimalValue ?? 0;
                        
                case FormulaDataType.Double:
                    return ParameterValue.DoubleValue ?? 0;
                        
                case FormulaDataType.Int:
                    return ParameterValue.NumericValue ?? 0;
            }

            return null;
        }

        /// <summary>
        /// Writes only the slot matching DataType; the other slots keep whatever they held. Null
        /// clears that slot. A non-null value is cast at runtime through dynamic, so a value with
        /// no explicit conversion to the target type throws. An unhandled DataType stores nothing.
        /// </summary>
        public void SetValue(dynamic value)
        {
            switch ((FormulaDataType)DataType)
            {
                case FormulaDataType.Date:
                    if (value == null)
                    {
                        ParameterValue.DateValue = null;
                    }
                    else
                    {
                        ParameterValue.DateValue = (DateTime)value;
                    }

                    break;

                case FormulaDataType.Decimal:
                    if (value == null)
                    {
                        ParameterValue.DecimalValue = null;
                    }
                    else
                    {
                        ParameterValue.DecimalValue = (decimal)value;
                    }

                    break;

                case FormulaDataType.Double:
                    if (value == null)
                    {
                        ParameterValue.DoubleValue = null;
                    }
                    else
                    {
                        ParameterValue.DoubleValue = (double)value;
                    }

                    break;

                case FormulaDataType.Int:
                    if (value == null)
                    {
                        ParameterValue.NumericValue = null;
                    }
                    else
                    {
                        ParameterValue.NumericValue = (int)value;
                    }

                    break;
            }
        }
    }
}
