/*
 * Lists customers as option-set values, finds a customer id by name and creates one from a record;
 * both ids are nullable.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ICustomerManager
    {
        List<PublishedOptionSetValue> GetAsPublishedOptionSet();
        Guid? Get(string name);
        Guid? Create(BusinessData r);
    }
}
