/*
 * Holds the schema names for the navigation item table as string constants: the table and primary
 * key names, one column name per field, display-name aliases ending in "_cwname" for lookup
 * columns, and maximum lengths for text fields. Callers use these instead of literal strings when
 * building queries or checking values.
 */
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;


namespace TorroVo.Sdk.SystemEntities
{
    public static class NavigationItemProperties
    {
        public static readonly string DatabaseTableName = "navigationitem";
        public static readonly string DatabasePrimaryKeyName = "navigationitemid";
        /// <summary>
        /// PrimaryFieldName and UniqueName hold the same column, "uniquename", so code using either
        /// constant refers to the same field and the two must change together.
        /// </summary>
        public static readonly string PrimaryFieldName = "uniquename";
		public static readonly string NavigationSubGroupId = "navigationsubgroupid";
		public static readonly string UniqueName = "uniquename";
		public static readonly string LabelId = "labelid";
		public static readonly string BusinessObjectRelationshipId = "businessobjectrelationshipid";
		public static readonly string PassParameters = "passparameters";
		public static readonly string DisplayOrder = "displayorder";
		public static readonly string ImageName = "imagename";
		public static readonly string NeedAllPrivileges = "needallprivileges";
		public static readonly string TargetPageOrView = "targetpageorview";
		public static readonly string Visible = "visible";
		public static readonly string ResourceName = "resourcename";
		public static readonly string SystemCreated = "systemcreated";
		public static readonly string CanBeCustomized = "canbecustomized";
		public static readonly string OriginatingProductId = "originatingproductid";
		public static readonly string BusinessModuleId = "businessmoduleid";
		public static readonly string ItemTypeId = "itemtypeid";
		public static readonly string DashboardId = "dashboardid";
		/// <summary>
		/// Each "_cwname" entry pairs with the lookup column named before the suffix, for example
		/// BusinessModuleIdName with businessmoduleid, and names the alias under which that
		/// lookup's display name is returned.
		/// </summary>
		public static readonly string BusinessModuleIdName = "businessmoduleid_cwname";
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";
		public static readonly string BusinessObjectRelationshipIdName = "businessobjectrelationshipid_cwname";
		public static readonly string LabelIdName = "labelid_cwname";
		public static readonly string NavigationSubGroupIdName = "navigationsubgroupid_cwname";
		public static readonly string ItemTypeIdName = "itemtypeid_cwname";
		/// <summary>
		/// Length limits exist only for string fields, for example a UniqueName of 101 exceeds its
		/// limit of 100, while a LabelIdName may run to 4000.
		/// </summary>
		public static readonly int UniqueName_MaxLength = 100;
		public static readonly int ImageName_MaxLength = 500;
		public static readonly int TargetPageOrView_MaxLength = 500;
		public static readonly int ResourceName_MaxLength = 256;
		public static readonly int BusinessModuleIdName_MaxLength = 200;
		public static readonly int BusinessObjectRelationshipIdName_MaxLength = 450;
		public static readonly int LabelIdName_MaxLength = 4000;
		public static readonly int NavigationSubGroupIdName_MaxLength = 100;
		public static readonly int OriginatingProductIdName_MaxLength = 200;
	}
}
