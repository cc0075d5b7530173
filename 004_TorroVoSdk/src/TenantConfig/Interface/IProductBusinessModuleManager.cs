/*
 * A product type's business modules in several forms: all module ids, modules with their group,
 * modules for a new tenant, required modules, customer-managed module ids, and option-set values.
 * Every method takes an int productTypeId, not the ProductType enum.
 */
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IProductBusinessModuleManager
    {
        List<Guid> GetBusinessModules(int productTypeId);
        List<ProductBusinessModule> GetBusinessModuleWithGroup(int productTypeId);
        List<ProductBusinessModule> GetBusinessModulesNewTenant(int productTypeId);
        List<ProductBusinessModule> GetRequiredBusinessModules(int productTypeId);
        List<Guid> GetCustomerManagedBusinessModules(int productTypeId);
        List<PublishedOptionSetValue> GetBusinessModulesOptionSet(int productTypeId);
    }
}
