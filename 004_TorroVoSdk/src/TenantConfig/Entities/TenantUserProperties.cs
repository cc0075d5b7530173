/*
 * Column names and length limits for the system user table.
 */
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class TenantUserProperties
    {
        public static readonly string DatabaseTableName = "systemuser";
        public static readonly string DatabasePrimaryKeyName = "systemuserid";

        public static readonly string Username = "username";
        public static readonly string Role = "role";

        public static readonly int Username_MaxLength = 900;
        /// <summary>
        /// Fullname has a length limit but no column name constant here, unlike Username and Role.
        /// </summary>
        public static readonly int Fullname_MaxLength = 900;
    }
}
