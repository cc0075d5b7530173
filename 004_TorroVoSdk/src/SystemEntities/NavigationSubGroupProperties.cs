/*
 * Column-name constants for NavigationSubGroup. The table and key names are copied from the entity
 * class. The column names match those used by SetValue and the queries, and the "_cwname" names
 * are the aliases filled by formatted-data joins. The last group sets maximum lengths. Because the
 * members are static readonly rather than const, they cannot be used as switch case labels or
 * attribute arguments.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.SystemEntities
{
    public static class NavigationSubGroupProperties
    {
        public static readonly string DatabaseTableName = NavigationSubGroup.DatabaseTableName;
        public static readonly string DatabasePrimaryKeyName = NavigationSubGroup.DatabasePrimaryKeyName;
        /// <summary>
        /// The primary field is the same column as UniqueName.
        /// </summary>
        public static readonly string PrimaryFieldName = "uniquename";
        public static readonly string NavigationGroupId = "navigationgroupid";
        public static readonly string UniqueName = "uniquename";
        public static readonly string LabelId = "labelid";
        public static readonly string DisplayOrder = "displayorder";
        public static readonly string Visible = "visible";
        public static readonly string ImageName = "imagename";
        public static readonly string SystemCreated = "systemcreated";
        public static readonly string CanBeCustomized = "canbecustomized";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string BusinessModuleId = "businessmoduleid";
        public static readonly string PrivilegeId = "privilegeid";
        public static readonly string OrderByText = "orderbytext";

        /// <summary>
        /// These aliases match the third DataField argument in RetrieveMultipleQuery when
        /// IncludeFormattedData is true.
        /// </summary>
        public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly string LabelIdName = "labelid_cwname";
        public static readonly string PrivilegeIdName = "privilegeid_cwname";
        public static readonly string NavigationGroupIdName = "navigationgroupid_cwname";

        /// <summary>
        /// These are the maximum lengths for the two text columns and for each joined display name.
        /// </summary>
        public static readonly int UniqueName_MaxLength = 100;
        public static readonly int ImageName_MaxLength = 500;
        public static readonly int BusinessModuleIdName_MaxLength = 200;
        public static readonly int LabelIdName_MaxLength = 4000;
        public static readonly int NavigationGroupIdName_MaxLength = 100;
        public static readonly int PrivilegeIdName_MaxLength = 200;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }

}
