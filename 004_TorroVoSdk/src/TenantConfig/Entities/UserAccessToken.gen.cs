/*
 * Column name constants for the user access token table, read by UserAccessToken's properties and
 * query builders.
 */
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class UserAccessTokenProperties
    {
        public static readonly string DatabaseTableName = "useraccesstoken";
        public static readonly string DatabasePrimaryKeyName = "useraccesstokenid";
        
        public static readonly string UserId = "userid";
        public static readonly string ExpireOn = "expireon";
    }
}
