/*
 * Listener rules keyed by listener and tenant URL. Create returns the new rule ARN, which Update,
 * Delete and IsExist then take. GetRulesCount counts a listener's rules.
 */
namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IAwsListenerRuleManager
    {
        string GetResourceArn(string listenerArn, string tenantUrl);
        bool IsExist(string ruleArn);
        string Create(string listenerArn, string tenantUrl,string targetGroupArn);
        void Update(string ruleArn, string targetGroupArn);
        void Delete(string ruleArn);
        int GetRulesCount(string listenerArn);
    }
}
