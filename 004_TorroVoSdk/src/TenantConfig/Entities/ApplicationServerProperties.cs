/*
 * Lower-case column and table names for application server records, with maximum text lengths.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class ApplicationServerProperties
    {
        public static readonly string DatabaseTableName = "applicationserver";
        public static readonly string DatabasePrimaryKeyName = "applicationserverid";

        public static readonly string Name = "name";
        public static readonly string IsPrimaryServer = "isprimaryserver";
        public static readonly string DirectoryPath = "directorypath";
        public static readonly string CreatedByUser = "createdbyuser";

        /// <summary>
        /// Length limits pair with the column constants above by name prefix.
        /// </summary>
        public static readonly int Name_MaxLength = 600;
        public static readonly int DirectoryPath_MaxLength = 2000;
        public static readonly int CreatedByUser_MaxLength = 600;
    }
}
