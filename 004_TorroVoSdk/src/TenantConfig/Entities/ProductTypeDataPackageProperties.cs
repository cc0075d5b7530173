/*
 * Gives the column names of the producttypedatapackage table, and the 50-character limit set for
 * mintenantversion, as shared static values for queries and checks.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class ProductTypeDataPackageProperties
    {
        public static readonly string DatabaseTableName = "producttypedatapackage";
        public static readonly string DatabasePrimaryKeyName = "producttypedatapackageid";
        public static readonly string ProductTypeId = "producttypeid";
        public static readonly string DataPackageId = "datapackageid";
        public static readonly string ImportOrder = "importorder";
        public static readonly string MinTenantVersion = "mintenantversion";

        public static readonly int MinTenantVersion_MaxLength = 50;
    }
}
