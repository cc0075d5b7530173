/*
 * Describes one field in an audited change by its logical name and field type. It holds the
 * previous and new value as text, and again in nullable slots for integer, boolean, date, decimal
 * and Guid values.
 */
using System;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    public class TimelineFieldDetails
    {
        public string FieldLogicalName { get; set; }
        public BusinessObjectFieldType FieldType { get; set; }
        public string PreviousValue { get; set; }
        public string NewValue { get; set; }
        public int? PreviousNumericValue { get; set; }
        public int? NewNumericValue { get; set; }
        public bool? PreviousBooleanValue { get; set; }
        public bool? NewBooleanValue { get; set; }
        public DateTime? PreviousDateTimeValue { get; set; }
        public DateTime? NewDateTimeValue { get; set; }
        public decimal? PreviousDecimalValue { get; set; }
        public decimal? NewDecimalValue { get; set; }
        public Guid? PreviousGuidValue { get; set; }
        public Guid? NewGuidValue { get; set; }
    }
}
