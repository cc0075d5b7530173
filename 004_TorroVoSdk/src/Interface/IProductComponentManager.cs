/*
 * Declares product component maintenance keyed by ProductComponentType and by product or component
 * ids. It covers bulk add and remove, exclusion, and single create, update and delete.
 * RetrieveDictionaryByType groups a product's component ids by type. The populate methods and
 * RemoveInvalidComponents take only a product id and return nothing.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IProductComponentManager
    {
        CreateMultipleResponse AddMultiple(AddProductComponentRequest request);
        RemoveMultipleResponse RemoveMultiple(ProductComponentType componentType, Guid productId, List<Guid> componentIds);
        void Exclude(ProductComponentType componentType, Guid componentId);
        /// <summary>
        /// This list overload of Exclude applies one component type to many component ids.
        /// </summary>
        void Exclude(ProductComponentType componentType, List<Guid> componentIds);
        Guid Create(ProductComponent productComponent);
        void Delete(Guid id);
        void Update(ProductComponent productComponent);
        Dictionary<ProductComponentType, List<Guid>> RetrieveDictionaryByType(Guid productId);
        List<Component> GetChildComponents(ProductComponentType componentType, Guid componentId);
        List<ProductComponent> GetForProductImport(ProductComponentType componentType);
        List<Component> GetExcludedComponents(Guid productId);
        void PopulateDefaultProductComponents(Guid productId);
        void RemoveInvalidComponents(Guid productId);
        PublishedSplashScreen GetForScreen(Guid productId);
        void PopulateLinkedSecurityProfiles(Guid productId);
    }
}
