/*
 * Column names and length limits for the table that links system users to environments, kept as
 * static strings for building queries.
 */
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class TenantUserLinkProperties
    {
        public static readonly string DatabaseTableName = "systemuserenvironment";
        public static readonly string DatabasePrimaryKeyName = "systemuserenvironmentid";

        public static readonly string EnvironmentId = "environmentid";
        public static readonly string SystemUserId = "systemuserid";
        /// <summary>
        /// Each _cwname column pairs a link id with a name column, and these two are the only
        /// columns here given length limits.
        /// </summary>
        public static readonly string EnvironmentIdName = "environmentid_cwname";
        public static readonly string SystemUserIdName = "systemuserid_cwname";

        public static readonly int EnvironmentIdName_MaxLength = 150;
        public static readonly int SystemUserIdName_MaxLength = 450;
    }
}
