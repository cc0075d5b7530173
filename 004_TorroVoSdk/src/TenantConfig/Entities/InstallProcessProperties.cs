namespace TorroVo.Sdk.TenantConfig.Entities
{
    /// <summary> This class gives access to the metadata for the entity. </summary>
    public static class InstallProcessProperties
    {
        /// <summary>
        /// Must stay equal to the constants in InstallProcess, since queries and joins are built
        /// from those strings.
        /// </summary>
        public static readonly string DatabaseTableName = "installprocess";

        public static readonly string DatabasePrimaryKeyName = "installprocessid";

        public static readonly string ProcessName = "processname";

        public static readonly string TenantId = "tenantid";

        public static readonly string StartDate = "startdate";

        public static readonly string EndDate = "enddate";

        public static readonly string StatusId = "statusid";

        public static readonly string IsCreateMode = "iscreatemode";

        public static readonly string ScheduledDate = "scheduleddate";

        public static readonly string VersionName = "versionname";

        public static readonly string ExecutionArn = "executionarn";   
        
        /// <summary>
        /// Key of the joined tenant display name column, not a column of the installprocess table
        /// itself.
        /// </summary>
        public static readonly string TenantIdName = "tenantid_cwname";        
        
        /// <summary>
        /// Filled only when a query adds the status option set join with formatted data.
        /// </summary>
        public static readonly string StatusIdName = "statusid_cwname";
        
        #region Max Lengths
        /// <summary>
        /// ProcessName has a MaxLength of 200 characters
        /// </summary>
        public static readonly int ProcessName_MaxLength = 200;

        /// <summary>
        /// VersionName has a MaxLength of 40 characters
        /// </summary>
        public static readonly int VersionName_MaxLength = 40;

        /// <summary>
        /// ExecutionArn has a MaxLength of 256 characters
        /// </summary>
        public static readonly int ExecutionArn_MaxLength = 256;  
        
        /// <summary>
        /// TenantIdName has a MaxLength of 150 characters
        /// </summary>
        public static readonly int TenantIdName_MaxLength = 150;               
        #endregion
    }
}
