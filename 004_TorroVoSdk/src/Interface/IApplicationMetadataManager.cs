/*
 * Retrieves one kind of application metadata per call, such as objects, fields, forms, views,
 * option sets, dashboards or localized strings. Every method takes the same
 * RetrieveOfflineMetadataRequest and returns a BusinessDataCollectionResponse. Four methods
 * (forms, form maps, form rules and product resources) also take a list of DataFormType values,
 * and the views method takes a list of ViewForType values.
 */
using System.Collections.Generic;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Provides functionality to manage application metadata
    /// </summary>
    public interface IApplicationMetadataManager
    {
        /// <summary>
        /// Objects, fields, relationships and indexes each come from their own call, and none of
        /// these takes a form-type list.
        /// </summary>
        BusinessDataCollectionResponse RetrieveApplicationBusinessObjects(RetrieveOfflineMetadataRequest request);
        BusinessDataCollectionResponse RetrieveApplicationBusinessObjectFields(RetrieveOfflineMetadataRequest request);
        BusinessDataCollectionResponse RetrieveApplicationBusinessObjectRelationships(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationBusinessObjectIndexes(RetrieveOfflineMetadataRequest request);

        /// <summary>
        /// The first of the four methods that take DataFormType values; the same list can be passed
        /// to form maps, form rules and product resources.
        /// </summary>
        BusinessDataCollectionResponse RetrieveApplicationDataForms(RetrieveOfflineMetadataRequest request, List<DataFormType> formTypes);

        BusinessDataCollectionResponse RetrieveApplicationDataFormMaps(RetrieveOfflineMetadataRequest request, List<DataFormType> formTypes);

        BusinessDataCollectionResponse RetrieveApplicationBusinessModules(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationDataFormBanners(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationDataFormBannerIcons(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationImageFiles(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveXMLConfiguration(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationDataFormRules(RetrieveOfflineMetadataRequest request, List<DataFormType> formTypes);

        BusinessDataCollectionResponse RetrieveApplicationOptionSets(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationOptionSetValues(RetrieveOfflineMetadataRequest request);

        /// <summary>
        /// Unlike the form methods, views use ViewForType values rather than DataFormType.
        /// </summary>
        BusinessDataCollectionResponse RetrieveApplicationDataViews(RetrieveOfflineMetadataRequest request, List<ViewForType> viewForType);

        BusinessDataCollectionResponse RetrieveApplicationConditionOperators(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationSitemaps(RetrieveOfflineMetadataRequest request);

        /// <summary>
        /// This method and RetrieveApplicationsByKey take the same request type, so what each
        /// returns depends on the fields that request carries.
        /// </summary>
        BusinessDataCollectionResponse RetrieveApplications(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationsByKey(RetrieveOfflineMetadataRequest request);
        
        BusinessDataCollectionResponse RetrieveToolbars(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveSystemDashboards(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationComponents(RetrieveOfflineMetadataRequest request);

        /// <summary>
        /// Data sets, their items and the item filters are fetched through three separate calls,
        /// each returning its own collection.
        /// </summary>
        BusinessDataCollectionResponse RetrieveApplicationBusinessDataSets(RetrieveOfflineMetadataRequest request);
        
        BusinessDataCollectionResponse RetrieveApplicationBusinessDataSetItems(RetrieveOfflineMetadataRequest request);
        
        BusinessDataCollectionResponse RetrieveApplicationBusinessDataSetItemFilters(RetrieveOfflineMetadataRequest request);

        BusinessDataCollectionResponse RetrieveApplicationMobileSettings(RetrieveOfflineMetadataRequest request);
        
        BusinessDataCollectionResponse RetrieveApplicationDataSets(RetrieveOfflineMetadataRequest request);

        /// <summary>
        /// Languages and localized strings are fetched through separate calls.
        /// </summary>
        BusinessDataCollectionResponse RetrieveApplicationLanguages(RetrieveOfflineMetadataRequest request);
        
        BusinessDataCollectionResponse RetrieveApplicationLocalizedStrings(RetrieveOfflineMetadataRequest request);

        /// <summary>
        /// Product resources are the last of the four calls that take DataFormType values.
        /// </summary>
        BusinessDataCollectionResponse RetrieveApplicationProductResources(RetrieveOfflineMetadataRequest request, List<DataFormType> formTypes);
    }
}
