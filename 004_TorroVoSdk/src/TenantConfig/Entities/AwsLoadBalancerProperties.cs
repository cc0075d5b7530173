/*
 * Lower-case column names and maximum text lengths for load balancer records, read by the entity's
 * properties and its length validation.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
    public static class AwsLoadBalancerProperties
    {
        public static readonly string DatabaseTableName = "awsloadbalancer";
        public static readonly string DatabasePrimaryKeyName = "awsloadbalancerid";

        public static readonly string Name = "name";
        public static readonly string LoadBalanceArn = "loadbalancearn";
        public static readonly string ListnerArn = "listnerarn";
        public static readonly string LoadBalanceDns = "loadbalancedns";

        /// <summary>
        /// Each limit pairs with the column of the same prefix; the two ARN columns allow the
        /// longest values.
        /// </summary>
        public static readonly int Name_MaxLength = 900;
        public static readonly int LoadBalanceArn_MaxLength = 4096;
        public static readonly int ListnerArn_MaxLength = 4096;
        public static readonly int LoadBalanceDns_MaxLength = 510;

    }
}
