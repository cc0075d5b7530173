/*
 * Creates or deletes the Route53 DNS entry pairing a tenant URL with a load balancer DNS name;
 * both calls take the same four arguments.
 */
namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IAwsRoute53Manager
    {
        void Create(string route53HostedZoneId, string tenantUrl, string loadBalancerDnsName, string tenantId);
        void Delete(string route53HostedZoneId, string tenantUrl, string loadBalancerDnsName, string tenantId);
    }
}
