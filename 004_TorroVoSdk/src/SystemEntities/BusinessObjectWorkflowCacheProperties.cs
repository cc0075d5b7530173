/*
 * Holds the workflow cache table name, its key column and its workflowsjson field as static
 * readonly strings, read at run time.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public static class BusinessObjectWorkflowCacheProperties
    {
        public static readonly string DatabaseTableName = "businessobjectworkflowcache";
        public static readonly string DatabasePrimaryKeyName = "businessobjectworkflowcacheid";

        //Fields
        public static readonly string WorkflowsJson = "workflowsjson";
    }
}
