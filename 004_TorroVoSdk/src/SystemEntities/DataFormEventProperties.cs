/*
 * Holds the column names of the dataformevent table as static strings, together with the "_cwname"
 * display aliases that the formatted listing query adds and the maximum lengths of the text and
 * display columns. The view columns and query ordering in DataFormEvent refer to these fields
 * rather than to literal strings.
 */
namespace TorroVo.Sdk.SystemEntities
{

    public static class DataFormEventProperties
    {
        /// <summary>
        /// Database table name
        /// </summary>
        public static readonly string DatabaseTableName = "dataformevent";
        /// <summary>
        /// Database primary key name
        /// </summary>
        public static readonly string DatabasePrimaryKeyName = "dataformeventid";
        /// <summary>
        /// Primary field name
        /// </summary>
        public static readonly string PrimaryFieldName = "functionname";
        /// <summary>
        /// Each value is the lower-case column name that DataFormEvent also uses in SetValue,
        /// ToBusinessData and its queries.
        /// </summary>
        public static readonly string DataFormId = "dataformid";
        public static readonly string FunctionName = "functionname";
        public static readonly string ExecuteOrder = "executeorder";
        public static readonly string Event = "event";
        public static readonly string BusinessObjectFieldId = "businessobjectfieldid";
        public static readonly string DataFormRuleId = "dataformruleid";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string Enabled = "enabled";
        public static readonly string IsSystemDisabled = "issystemdisabled";
        public static readonly string RuleVersion = "ruleversion";
        /// <summary>
        /// Aliases of the joined display columns; they hold values only in results of queries built
        /// with IncludeFormattedData.
        /// </summary>
        public static readonly string DataFormIdName = "dataformid_cwname";
        public static readonly string DataFormRuleIdName = "dataformruleid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string BusinessObjectFieldIdName = "businessobjectfieldid_cwname";
        public static readonly string EventName = "event_cwname";
        /// <summary>
        /// Length limits for the string columns and display aliases, given in characters, for
        /// example 500 for a function name and 30 for a rule version.
        /// </summary>
        public static readonly int FunctionName_MaxLength = 500;
        public static readonly int RuleVersion_MaxLength = 30;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int BusinessObjectFieldIdName_MaxLength = 128;
        public static readonly int DataFormIdName_MaxLength = 100;
        public static readonly int DataFormRuleIdName_MaxLength = 200;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
