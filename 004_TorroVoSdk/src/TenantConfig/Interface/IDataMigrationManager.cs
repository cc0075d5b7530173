/*
 * Fetches import configs by product type, with or without a version, and a version's data-maps
 * package as bytes.
 */
namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IDataMigrationManager
    {
        string GetImportConifig(int productTypeId);
        string GetImportConifig(string version, int productTypeId);
        byte[] GetDataMapsPackage(string version);
    }
}
