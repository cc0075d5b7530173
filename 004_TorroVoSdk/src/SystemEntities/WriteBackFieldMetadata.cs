/*
 * Answers form-building questions about the fields of one published business object. It gives each
 * field's question type, pick-list options, whether it is required, its validation pattern and its
 * numeric or decimal limits. Every per-field method goes through FieldMetadata, which finds the
 * field by a case-insensitive name match. A field that cannot be found gives a neutral result:
 * false, Unknown, null, an empty string or an empty list.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    public class WriteBackFieldMetadata
    {
        public PublishedBusinessObject BusinessObjectMetaData { get;  set; }
        public System.Guid? RecordId { get;  set; }
        /// <summary>
        /// Both name properties return "" when no metadata is set, instead of failing.
        /// </summary>
        public string ObjectName { get { if (this.BusinessObjectMetaData == null) { return ""; } return BusinessObjectMetaData.BusinessObject.Name; } }
        public string PrimaryKeyName { get { if (this.BusinessObjectMetaData == null) { return ""; } return BusinessObjectMetaData.BusinessObject.PrimaryKeyFieldName; } }

        public QuestionType FieldType(string fieldName)
        {
            return ResolveFieldType(fieldName);
        }

        public List<Option> PickListOptions(string fieldName)
        {
            return ResolvePickListOptions(fieldName);
        }

        /// <summary>
        /// True only for DATETIME. DATE fields also map to DateQuestion but return false here,
        /// which is how date-only fields are told apart.
        /// </summary>
        public bool ShowDateAndTime(string fieldName)
        {
            var field = FieldMetadata(fieldName);
            if (field == null) { return false; }
            return field.Field.BusinessObjectFieldType == LorvoVia.Foundation.Enums.BusinessObjectFieldType.DATETIME;
        }

        /// <summary>
        /// False when the field is missing or Required is null.
        /// </summary>
        public bool SystemRequired(string fieldName)
        {
            var field = FieldMetadata(fieldName); ;
            if (field == null) { return false; }
            return field.Field.Required.GetValueOrDefault();
        }

        public string RegularExpression(string fieldName)
        {
            // This returns null for an unknown field, while RegularExpressionMessage returns an
            // empty string.
            return FieldMetadata(fieldName)?.Field.RegularExpression;
        }

        public string RegularExpressionMessage(string fieldName)
        {
            var field = FieldMetadata(fieldName); ;
            if (field == null) { return string.Empty; }
            return field.RegularExpressionMessage;
        }

        public int? MaxLength(string fieldName)
        {
            return FieldMetadata(fieldName)?.Field.MaxLength;
        }

        public int? NumericMinValue(string fieldName)
        {
            return FieldMetadata(fieldName)?.Field.NumericMinValue;
        }

        public int? NumericMaxValue(string fieldName)
        {
            return FieldMetadata(fieldName)?.Field.NumericMaxValue;
        }

        public decimal? DecimalMinValue(string fieldName)
        {
            return FieldMetadata(fieldName)?.Field.DecimalMinValue;
        }

        public decimal? DecimalMaxValue(string fieldName)
        {
            return FieldMetadata(fieldName)?.Field.DecimalMaxValue;
        }

        private QuestionType ResolveFieldType(string fieldName)
        {
            var field = FieldMetadata(fieldName);
            // A field whose FieldType has no value is reported as Unknown, even though the switch
            // reads BusinessObjectFieldType. Field types not listed below also fall through to
            // Unknown.
            if (field == null || !field.Field.FieldType.HasValue) { return QuestionType.Unknown; }
            switch (field.Field.BusinessObjectFieldType)
            {
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.BOOLEAN:
                    return QuestionType.TrueFalseQuestion;
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.DATETIME:
                    return QuestionType.DateQuestion;
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.DATE:
                    return QuestionType.DateQuestion;
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.DECIMAL:
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.MONEY:
                    return QuestionType.DecimalQuestion;
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.INT:
                    return QuestionType.NumericQuestion;
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.OPTIONSETVALUE:
                    return QuestionType.PickListQuestion;
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.GUID:
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.STRING:
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.TIME:
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.INTERACTION:
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.AUTONUMBER:
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.LOOKUP:
                    return QuestionType.SingleLineQuestion;
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.MEMO:
                case LorvoVia.Foundation.Enums.BusinessObjectFieldType.STRING_LIST:
                    return QuestionType.ParagraphQuestion;
            }
            return QuestionType.Unknown;
        }

        private List<Option> ResolvePickListOptions(string fieldName)
        {
            List<Option> options = new List<Option>();
            var field = FieldMetadata(fieldName);
            // Always returns a list and never null; it is empty when the field or its option set
            // values are missing.
            if (field==null || field.OptionSetValues == null) { return options; }
            foreach (var optionSetValue in field.OptionSetValues)
            {
                // Each option value is converted inside its own try block. A failure is logged and
                // that value is skipped while the loop goes on. Example: NumericCode 3 with text
                // "High" becomes OptionId "3", OptionIntegerValue "3", OptionText "High".
                try
                {
                    var option = new Option();
                    option.OptionId = optionSetValue.NumericCode.ToString();
                    option.OptionIntegerValue = optionSetValue.NumericCode.ToString();
                    option.OptionText = optionSetValue.Text;
                    options.Add(option);
                }
                catch(Exception ex)
                {
                    LorvoVia.Foundation.Logging.Logger.TraceError(ex);
                }
            }

            return options;
        }

        private PublishedBusinessObjectField FieldMetadata(string fieldName)
        {
            // Takes the first field whose name matches, ignoring case with invariant culture. It
            // reads BusinessObjectMetaData without a null check, so the per-field methods need it
            // to be set first.
            return BusinessObjectMetaData.Fields.Where(x => x.Field.Name.Equals(fieldName, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
        }
    }
}
