/*
 * Two plain data holders for timeline display: one names a field, a business object and a record,
 * and the other carries a changed field's display name with its previous and new text.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class TimelineBORText
    {

        public string FieldName { get; set; }

        public string BusinessObjectName { get; set; }

        public string DisplayName { get; set; }

        public Guid RecordId { get; set; }

        public TimelineBORText()
        {

        }
    }


    public class TimelineChangedFieldsDisplayData
    {
        public string DisplayName { get; set; }

        public string PreviousValue { get; set; }

        public string NewValue { get; set; }


        /// <summary>
        /// These internal members stay hidden from code outside this assembly; only the three
        /// string properties above are public.
        /// </summary>
        internal string FieldName { get; set; }
        internal Guid? LabelId { get; set; }


        internal Guid? OptionSetId { get; set; }
        
        internal int? PreviousNumericValue { get; set; }
        
        internal int? NewNumericValue { get; set; }
        
        internal Guid? NewOptionSetTextId { get; set; }
        
        internal Guid? PreviousOptionSetTextId { get; set; }


        public TimelineChangedFieldsDisplayData()
        {

        }
    }


}
