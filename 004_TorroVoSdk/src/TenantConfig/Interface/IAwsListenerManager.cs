/*
 * Resolves a listener ARN from a load balancer ARN and checks whether a listener exists.
 */
namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IAwsListenerManager
    {
        string GetResourceArn(string loadBalancerArn);
        bool IsExist(string listnerArn);
    }
}
