/*
 * Looks up a target group ARN from a version, application type and load balancer ARN.
 */
namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IAwsTargetGroupManager
    {
        string GetResourceArn(string version, string applicationType, string loadBalancerArn);
    }
}
