/*
 * Reads three tags as strings: product, instance and deployment type.
 */
namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IAwsEC2Manager
    {
        string GetProductTag();
        string GetInstanceTag();
        string GetDeploymentTypeTag();
    }
}
