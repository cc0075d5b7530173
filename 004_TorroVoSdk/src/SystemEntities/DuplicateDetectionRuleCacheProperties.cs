/*
 * Column-name strings for the duplicatedetectionrulecache table: its table name, primary key and
 * rules JSON column.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public static class DuplicateDetectionRuleCacheProperties
    {
        public static readonly string DatabaseTableName = "duplicatedetectionrulecache";
        public static readonly string DatabasePrimaryKeyName = "duplicatedetectionrulecacheid";
        public static readonly string RulesJson = "rulesjson";

    }
}
