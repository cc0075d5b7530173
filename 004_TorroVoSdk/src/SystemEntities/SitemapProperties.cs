/*
 * Holds the sitemap table's name, key, column names and length limits as static strings and
 * integers, readable without any instance.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public static class SitemapProperties
    {
        public static readonly string DatabaseTableName = "sitemap";
        public static readonly string DatabasePrimaryKeyName = "sitemapid";
        
        /// <summary>
        /// PrimaryFieldName and Name hold the same column, "name".
        /// </summary>
        public static readonly string PrimaryFieldName = "name";
        public static readonly string Name = "name";
        public static readonly string ValidForExport = "validforexport";
        public static readonly string OriginatingProductId = "originatingproductid";
        public static readonly string GroupsJson = "groupsjson";
        public static readonly string SubGroupsJson = "subgroupsjson";
        public static readonly string NodesJson = "nodesjson";
        /// <summary>
        /// Follows the _cwname alias that SitemapNodeRecord's queries give a left-joined table's
        /// name column, here for the product referenced by originatingproductid.
        /// </summary>
        public static readonly string OriginatingProductIdName = "originatingproductid_cwname";

        public static readonly int Name_MaxLength = 100;
        public static readonly int LegacyId_MaxLength = 100;
        public static readonly int OriginatingProductIdName_MaxLength = 200;
    }
}
