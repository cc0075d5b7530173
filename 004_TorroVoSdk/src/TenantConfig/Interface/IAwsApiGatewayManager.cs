/*
 * Wraps AWS API Gateway: usage plans with per-day, per-second and concurrency limits, tenant API
 * keys, and links between plans and keys. The create calls return string ids, which the update and
 * delete calls take back.
 */
using System;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IAwsApiGatewayManager
    {
        string CreateUsagePlan(string planName, int requestsPerDay, int requestPerSecond, int concurrentRequests);
        void UpdateUsagePlan(string id, int requestsPerDay, int requestPerSecond, int concurrentRequests);
        void DeleteUsagePlan(string id);

        string CreateApiKey(string tenantName, Guid tenantId);
        void DeleteApiKey(string apiKey);

        string CreateUsagePlanApiKey(string usagePlanId, string apiKeyId);
        void DeleteUsagePlanApiKey(string usagePlanId, string usagePlanKeyId);
    }
}
