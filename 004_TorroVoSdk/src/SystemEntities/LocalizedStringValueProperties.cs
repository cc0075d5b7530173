/*
 * These are shared string names and length limits for the localizedstringvalue table. The _cwname
 * entries match the aliases that LocalizedStringValue's formatted query gives joined display
 * values, and its DataView refers to columns through these names.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public static class LocalizedStringValueProperties
    {
        public static readonly string DatabaseTableName = "localizedstringvalue";
        public static readonly string DatabasePrimaryKeyName = "localizedstringvalueid";
        public static readonly string PrimaryFieldName = "plaintext";
        public static readonly string LocalizedStringId = "localizedstringid";
        public static readonly string ProductLanguageId = "productlanguageid";
        public static readonly string PlainText = "plaintext";
        public static readonly string LocalizedStringIdName = "localizedstringid_cwname";
        public static readonly string ProductLanguageIdName = "productlanguageid_cwname";
        public static readonly int PlainText_MaxLength = 4000;
        public static readonly int LocalizedStringIdName_MaxLength = 4000;
        public static readonly int ProductLanguageIdName_MaxLength = 200;
    }
}
