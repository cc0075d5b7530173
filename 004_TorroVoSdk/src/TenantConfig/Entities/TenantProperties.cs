/*
 * Names the environment table, its key column and its columns as static strings, and gives maximum
 * lengths for many of its text columns. Nothing here reads or writes data; the values are name and
 * size constants only.
 */
using Newtonsoft.Json;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System.ServiceModel;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class TenantProperties
	{
		#region Table Name
        /// <summary>
        /// The table and key are environment and environmentid, although the class name uses
        /// Tenant.
        /// </summary>
        public static readonly string DatabaseTableName = "environment";
        public static readonly string DatabasePrimaryKeyName = "environmentid";
		#endregion 
        
        #region Static Fields
        
		
        /// <summary>
        /// Each value is the lowercase column name, in the same form the entity files use as
        /// field-store keys. C# names are kept as written, including ListnerRuleArn.
        /// </summary>
        public static readonly string Name = @"name";
        public static readonly string DisplayName = @"displayname";
        public static readonly string DatabaseName = @"databasename";
        public static readonly string CompanyId = @"companyid";
        public static readonly string ProductVersion = @"productversion";
        public static readonly string MajorVersion = @"majorversion";
        public static readonly string MinorVersion = @"minorversion";
        public static readonly string RevisionNumber = @"revisionnumber";
        public static readonly string HotfixNumber = @"hotfixnumber";
        public static readonly string BuildNumber = @"buildnumber";
        public static readonly string LastUpgradeDate = @"lastupgradedate";
        public static readonly string EnvironmentTypeId = @"environmenttypeid";
        public static readonly string ProductTypeId = @"producttypeid";
        public static readonly string TenantUrl = @"tenanturl";
        public static readonly string AdminUser = @"adminuser";
        public static readonly string AdminPassword = @"adminpassword";
        public static readonly string AdminEmail = @"adminemail";
        public static readonly string StatusId = @"statusid";
        public static readonly string ErrorMessage = @"errormessage";
        public static readonly string InstallStep = @"installstep";
        public static readonly string ScheduledDate = @"scheduleddate";
        public static readonly string ListnerRuleArn = @"listnerrulearn";
        public static readonly string IsDNSCreated = @"isdnscreated";
        public static readonly string AwsLoadBalancerId = @"awsloadbalancerid";
        public static readonly string BatchId = @"batchid";
        public static readonly string ExcludeFromAutoUpdate = @"excludefromautoupdate";
        public static readonly string PointOfContactName = @"pointofcontactname";
        public static readonly string PointOfContactEmail = @"pointofcontactemail";
        public static readonly string AdvancedSSOUniqueOrgName = @"advancedssouniqueorgname";
        public static readonly string AdvancedSSOClientId = @"advancedssoclientid";
        public static readonly string AdvancedSSOClientSecret = @"advancedssoclientsecret";
        public static readonly string IsAdvancedSSOLoginEnabled = @"isadvancedssologinenabled";
        public static readonly string IsAdvancedSSOUserManagementEnabled = @"isadvancedssousermanagementenabled";
        public static readonly string IsAdvancedSSOMultiOrgEnabled = @"isadvancedssomultiorgenabled";
        public static readonly string ClonedFrom = @"clonedfrom";
        public static readonly string FirstApprovalForDeletion = @"firstapprovalfordeletion";
        public static readonly string SecondApprovalForDeletion = @"secondapprovalfordeletion";
        /// <summary>
        /// These follow the _cwname pattern that the privilege entities' queries use as aliases for
        /// joined display values of reference columns such as companyid and statusid.
        /// </summary>
        public static readonly string CompanyIdName = @"companyid_cwname";
        public static readonly string AwsLoadBalancerIdName = @"awsloadbalancerid_cwname";
        public static readonly string BatchIdName = @"batchid_cwname";
        public static readonly string EnvironmentTypeIdName = @"environmenttypeid_cwname";
        public static readonly string StatusIdName = @"statusid_cwname";
        public static readonly string ProductTypeIdName = @"producttypeid_cwname";
        

		
		#endregion

		#region Static Field Max Length
		
		/// <summary>
		/// Length limits reuse the column's C# name with a _MaxLength suffix. Not every column has
		/// one, and DatabaseServerName, AWSMySqlReaderNode and AWSMySqlWriterNode have limits but
		/// no column-name field in this class.
		/// </summary>
		public static readonly int Name_MaxLength = 50;
		public static readonly int DisplayName_MaxLength = 150;
		public static readonly int DatabaseName_MaxLength = 55;
		public static readonly int DatabaseServerName_MaxLength = 450;
		public static readonly int ProductVersion_MaxLength = 20;
		public static readonly int AWSMySqlReaderNode_MaxLength = 450;
		public static readonly int AWSMySqlWriterNode_MaxLength = 450;
		public static readonly int TenantUrl_MaxLength = 2000;
		public static readonly int AdminUser_MaxLength = 450;
		public static readonly int AdminPassword_MaxLength = 450;
		/// <summary>
		/// AdminEmail allows 254 while PointOfContactEmail allows 256, so a 255-character address
		/// fits the second but not the first.
		/// </summary>
		public static readonly int AdminEmail_MaxLength = 254;
		public static readonly int ErrorMessage_MaxLength = 4000;
		public static readonly int InstallStep_MaxLength = 4000;
		public static readonly int ListnerRuleArn_MaxLength = 2048;
		public static readonly int PointOfContactName_MaxLength = 100;
		public static readonly int PointOfContactEmail_MaxLength = 256;
		public static readonly int AdvancedSSOUniqueOrgName_MaxLength = 50;
		public static readonly int AdvancedSSOClientId_MaxLength = 1000;
		public static readonly int AdvancedSSOClientSecret_MaxLength = 1000;
		public static readonly int ClonedFrom_MaxLength = 50;
		public static readonly int FirstApprovalForDeletion_MaxLength = 100;
		public static readonly int SecondApprovalForDeletion_MaxLength = 100;
		/// <summary>
		/// Only three of the six _cwname aliases have limits: AwsLoadBalancerIdName 450,
		/// CompanyIdName 500 and BatchIdName 50. EnvironmentTypeIdName, StatusIdName and
		/// ProductTypeIdName have none here.
		/// </summary>
		public static readonly int AwsLoadBalancerIdName_MaxLength = 450;
		public static readonly int CompanyIdName_MaxLength = 500;
		public static readonly int BatchIdName_MaxLength = 50;
		
		#endregion

    }
}
