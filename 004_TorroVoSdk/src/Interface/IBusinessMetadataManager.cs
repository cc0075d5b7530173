/*
 * Gathers many metadata managers behind get-only properties and adds operations that take a
 * ProductComponentType as a selector. Because of that selector, one entry point can create,
 * update, delete, activate or retrieve any kind of component. A second group returns published
 * descriptions of a component type: its data view, form and grid toolbars, form, metadata and
 * navigation. These can be narrowed by optional parent and record identifiers. Two generic methods
 * retrieve records by CLR type instead of by selector, and accept only BusinessData subclasses
 * that have a parameterless constructor.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    // This is a top class that has all the metadata managers inside.
    public interface IBusinessMetadataManager
    {
        /// <summary>
        /// Every manager is exposed through a get-only property, so a consumer can read a manager
        /// from this aggregate but cannot replace it; the implementing class decides which object
        /// each property returns.
        /// </summary>
        IPortalManager PortalManager { get; }
        IBusinessModuleGroupManager BusinessModuleGroupManager { get; }
        IBusinessModuleManager BusinessModuleManager { get; }
        IComponentChangesetManager ComponentChangesetManager { get; }
        IProductComponentManager ProductComponentManager { get; }
        IProductManager ProductManager { get; }
        ISplashScreenManager SplashScreenManager { get; }
        ISplashScreenItemManager SplashScreenItemManager { get; }
        ILocalizedStringManager LocalizedStringManager { get; }
        IReferenceDataSplashScreenManager ReferenceDataSplashScreenManager { get; }
        IPluginTypeManager PluginTypeManager { get; }
        IPluginAssemblyManager PluginAssemblyManager { get; }
        IProductResourceFileManager ProductResourceFileManager { get; }
        IBusinessObjectIndexManager BusinessObjectIndexManager { get; }
        IBusinessObjectActivityManager BusinessObjectActivityManager { get; }
        IBusinessObjectEventManager BusinessObjectEventManager { get; }
        IToolbarManager ToolbarManager { get; }
        IToolbarItemManager ToolbarItemManager { get; }
        IToolbarItemPrivilegeManager ToolbarItemPrivilegeManager { get; }
        IToolbarScriptFileManager ToolbarScriptFileManager { get; }
        IProductLanguageManager ProductLanguageManager { get; }
        IExportTranslationsManager ExportTranslationsManager { get; }
        IImportTranslationsManager ImportTranslationsManager { get; }
        ILocalizedStringValueManager LocalizedStringValueManager { get; }
        INavigationGroupManager NavigationGroupManager { get; }
        INavigationSubGroupManager NavigationSubGroupManager { get; }
        INavigationItemManager NavigationItemManager { get; }
        INavigationItemPrivilegeManager NavigationItemPrivilegeManager { get; }
        IOptionSetManager OptionSetManager { get; }
        IOptionSetValueManager OptionSetValueManager { get; }
        IBusinessObjectFunctionQueryManager BusinessObjectFunctionQueryManager { get; }
        IBusinessObjectFunctionManager BusinessObjectFunctionManager { get; }
        IBusinessObjectFunctionParameterManager BusinessObjectFunctionParameterManager { get; }
        IBusinessObjectIndirectRelationshipManager BusinessObjectIndirectRelationshipManager { get; }
        IBusinessObjectRelationshipManager BusinessObjectRelationshipManager { get; }
        IConditionOperatorManager ConditionOperatorManager { get; }
        IBusinessFeatureManager BusinessFeatureManager { get; }
        IAutoNumberManager AutoNumberManager { get; }
        IXMLConfigurationManager XMLConfigurationManager { get; }
        IDataFormBannerIconManager DataFormBannerIconManager { get; }
        IDataFormScriptFileManager DataFormScriptFileManager { get; }
        IDataFormBannerManager DataFormBannerManager { get; }
        IDataFormEventManager DataFormEventManager { get; }
        IDataFormFieldManager DataFormFieldManager { get; }
        IDataFormManager DataFormManager { get; }
        IDataFormSectionManager DataFormSectionManager { get; }
        IDataFormTabManager DataFormTabManager { get; }
        IBusinessRuleManager BusinessRuleManager { get; }
        IBusinessObjectFieldManager BusinessObjectFieldManager { get; }
        IDataViewManager DataViewManager { get; }
        IUserDataViewManager UserDataViewManager { get; }
        ISystemSettingManager SystemSettingManager { get; }
        IBusinessObjectManager BusinessObjectManager { get; }
        ISitemapManager SitemapManager { get; }
        ISitemapGroupManager SitemapGroupManager { get; }
        ISitemapSubGroupManager SitemapSubGroupManager { get; }
        ISitemapNodeManager SitemapNodeManager { get; }
        IBusinessObjectHierarchyManager BusinessObjectHierarchyManager { get; }
        IExternalWebAPIConfigManager ExternalWebAPIConfigManager { get; }
        IDataFormTabGroupManager DataFormTabGroupManager { get; }
        IBusinessObjectDashboardManager BusinessObjectDashboardManager { get; }
        IBusinessObjectAdvancedFilterManager BusinessObjectAdvancedFilterManager { get; }
        ISystemEmailTemplateManager SystemEmailTemplateManager { get; }
        IChartManager ChartManager { get; }

        // General methods for all metadata managers
        Guid Create(ProductComponentType componentType, BusinessData r);
        /// <summary>
        /// Unlike Delete and Activate, which take a Guid, Update receives only the component type
        /// and the record, so whatever identifies the row to change has to travel inside r.
        /// </summary>
        void Update(ProductComponentType componentType, BusinessData r);
        void Delete(ProductComponentType componentType, Guid id);
        void Activate(ProductComponentType componentType, Guid id);
        /// <summary>
        /// The request comes first and the component type last, the reverse of Create, Update and
        /// Delete; Retrieve below also puts the selector last, so watch the order when passing
        /// arguments by position.
        /// </summary>
        BusinessDataCollectionResponse RetrieveCollection(RetrieveMultipleRequest request, ProductComponentType componentType);
        /// <summary>
        /// Adds a product id and a boolean flag to the collection query; the flag is passed through
        /// as given and the implementing class defines what true and false select, so check there
        /// before relying on either.
        /// </summary>
        BusinessDataCollectionResponse RetrieveCollectionByProduct(RetrieveMultipleRequest request, Guid productId, ProductComponentType componentType, bool exists);
        BusinessData Retrieve(Guid id, ProductComponentType componentType);

        //metadata manager
        PublishedDataView GetComponentDataView(ProductComponentType componentType);
        /// <summary>
        /// parentId and recordId are both nullable, so a form toolbar can be requested with no
        /// parent or no record; the order here is parentId, parentTypeName, recordId.
        /// </summary>
        PublishedToolbar GetComponentFormToolbar(ProductComponentType componentType, Guid? parentId, string parentTypeName, Guid? recordId);
        PublishedToolbar GetComponentGridToolbar(Guid? productId, ProductComponentType componentType);
        /// <summary>
        /// Here recordId comes before parentId, while the toolbar, metadata and navigation methods
        /// put parentId first; both are Guid?, so swapping them still compiles but passes the wrong
        /// scope. The record argument supplies an in-memory BusinessData alongside the id.
        /// </summary>
        PublishedDataForm GetComponentForm(ProductComponentType componentType, Guid? recordId, Guid? parentId, string parentTypeName, string businessObjectName, BusinessData record);
        PublishedBusinessObject GetComponentMetadata(ProductComponentType componentType, Guid? parentId, string parentTypeName, Guid? recordId, BusinessData record);
        List<PublishedNavigationGroup> GetComponentNavigation(ProductComponentType componentType, Guid? parentId, string parentTypeName, Guid? recordId);

        // Generic methods
        List<T> RetrieveMultiple<T>() where T : BusinessData, new();
        /// <summary>
        /// The new() constraint lets an implementer construct T directly, and the type argument
        /// replaces the ProductComponentType selector that the non-generic Retrieve needs.
        /// </summary>
        T Retrieve<T>(Guid id) where T : BusinessData, new();
    }
}
