/*
 * Gives the table, key and two column names of producttypetranslation as shared static values. No
 * length limits are defined.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class ProductTypeTranslationProperties
    {
        public static readonly string DatabaseTableName = "producttypetranslation";
        public static readonly string DatabasePrimaryKeyName = "producttypetranslationid";
        public static readonly string ProductTypeId = "producttypeid";
        public static readonly string TranslationId = "translationid";
    }
}
