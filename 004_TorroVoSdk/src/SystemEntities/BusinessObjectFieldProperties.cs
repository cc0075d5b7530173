/*
 * Holds column names of the businessobjectfield table as lower-case strings, one per member, for
 * code that reads or writes those columns by name.
 */
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Column-name constants for the businessobjectfield table, used by the admin data view.
    /// </summary>
    public static class BusinessObjectFieldProperties
    {
        /// <summary>
        /// These are static readonly fields rather than const, so they cannot serve as switch case
        /// labels or attribute arguments; each value is its column name in lower case, e.g.
        /// IsDBConstraint gives "isdbconstraint".
        /// </summary>
        public static readonly string ProperCaseName = "propercasename";
        public static readonly string Required = "required";
        public static readonly string EnableAudit = "enableaudit";
        public static readonly string IsSearchable = "issearchable";
        public static readonly string EnableIndex = "enableindex";
        public static readonly string IsDBConstraint = "isdbconstraint";
        public static readonly string PostChangesOnTimeline = "postchangesontimeline";
        public static readonly string AlwaysDisplayOnTimeline = "alwaysdisplayontimeline";
        public static readonly string ExcludeFromDataDictionary = "excludefromdatadictionary";
        public static readonly string ExcludeFromDataMaps = "excludefromdatamaps";
        public static readonly string IsBulkEditEnabled = "isbulkeditenabled";

        /// <summary>
        /// Each value from here adds the suffix _cwname to a column name: FieldTypeName is
        /// "fieldtype" plus that suffix.
        /// </summary>
        public static readonly string FieldTypeName = "fieldtype_cwname";
        public static readonly string LabelIdName = "labelid_cwname";
        public static readonly string TooltipIdName = "tooltipid_cwname";
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
    }
}
