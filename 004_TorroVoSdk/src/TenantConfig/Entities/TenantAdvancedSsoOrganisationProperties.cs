/*
 * Supplies the column names and text limits that TenantAdvancedSsoOrganisation uses for its
 * fields, query lists and length checks. A change here changes the columns that entity reads,
 * writes and validates.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class TenantAdvancedSsoOrganisationProperties
    {
        public static readonly string DatabaseTableName = "tenantadvancedssoorganisation";
        public static readonly string DatabasePrimaryKeyName = "tenantadvancedssoorganisationid";
        public static readonly string TenantId = "tenantid";
        public static readonly string UniqueOrgName = "uniqueorgname";
        public static readonly string ClientId = "clientid";
        public static readonly string ClientSecret = "clientsecret";
        /// <summary>
        /// This is the alias under which the entity's queries return the environment display name,
        /// not a stored column. Its 150-character limit is not checked in the entity's
        /// ValidateMaxLength.
        /// </summary>
        public static readonly string TenantIdName = "tenantid_cwname";

        public static readonly int UniqueOrgName_MaxLength = 50;
        public static readonly int ClientId_MaxLength = 1000;
        public static readonly int ClientSecret_MaxLength = 1000;
        public static readonly int TenantIdName_MaxLength = 150;
    }
}
