/*
 * Gives the table, key and column names of producttypetimelineconfiguration, with a 4096-character
 * limit for businessobjectslist, as shared static values.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class ProductTypeTimelineConfigurationProperties
    {
        public static readonly string DatabaseTableName = "producttypetimelineconfiguration";
        public static readonly string DatabasePrimaryKeyName = "producttypetimelineconfigurationid";
        public static readonly string ProductTypeId = "producttypeid";
        public static readonly string BusinessObjectsList = "businessobjectslist";

        public static readonly int BusinessObjectsList_MaxLength = 4096;
    }
}
