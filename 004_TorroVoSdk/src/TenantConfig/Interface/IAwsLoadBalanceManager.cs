/*
 * Load balancer lookups: an available one for a type, one by id, an existence check by ARN, and a
 * list as published option-set values.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IAwsLoadBalanceManager
    {
        AwsLoadBalancer GetAvailable(string loadBalancerType);
        bool IsExist(string loadBalancerArn);
        AwsLoadBalancer Get(Guid id);
        List<PublishedOptionSetValue> GetAsPublishedOptionSet();
    }
}
