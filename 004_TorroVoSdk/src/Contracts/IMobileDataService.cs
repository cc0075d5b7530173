/*
 * Declares a WCF service contract through which a client, passing a token string as the first
 * argument of every operation, pulls configuration metadata, changed, deleted and offline business
 * records, security data and images, and pushes deletions, audits, error logs and data collections
 * back. Most metadata operations share one request type, RetrieveOfflineMetadataRequest, and one
 * response type, BusinessDataCollectionResponse, so they differ only in operation name and, for a
 * few, an extra filter list. The interface holds no state and sets no call order, and each member
 * is exposed only through its OperationContract attribute.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Contracts
{
    /// <summary>
    /// Namespace fixes the XML namespace of the generated WSDL and SOAP messages, and
    /// ConfigurationName is the name that configuration files use for this contract's endpoint
    /// entries; changing either breaks clients and configuration written against the current
    /// values.
    /// </summary>
    [ServiceContract(Namespace = "http://schemas.lorvovia.ie/", ConfigurationName = "IMobileDataService")]
    public interface IMobileDataService
    {
        /// <summary>
        /// Without OperationContract a method would stay off the wire even though it is on the
        /// interface; parameter names also become message element names, so renaming token or
        /// request changes the wire format.
        /// </summary>
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationMobileSettings(string token, RetrieveOfflineMetadataRequest request);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationLanguages(string token, RetrieveOfflineMetadataRequest request);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationLocalizedStrings(string token, RetrieveOfflineMetadataRequest request);

        /// <summary>
        /// Takes a bare DateTime instead of a request object, so its message carries only the token
        /// and the date.
        /// </summary>
        [OperationContract]
        DataChangeTrackerResponse RetrieveChangedBusinessObjects(string token, DateTime date);

        /// <summary>
        /// WCF rejects two operations with the same name in one contract unless names are set
        /// explicitly, which is why the list-based variant gets its own ByName name rather than
        /// overloading RetrieveChangedBusinessObjects.
        /// </summary>
        [OperationContract]
        DataChangeTrackerResponse RetrieveChangedBusinessObjectsByName(string token, List<TrackedDataChangeRequest> trackedDataChangeRequests);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveDeletedBusinessObjects(string token, DateTime date);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveDeletedBusinessObjectsByName(string token, DateTime date, List<string> businessObjectNames);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveOfflineBusinessData(string token, RetrieveOfflineBusinessDataRequest request);

        [OperationContract]
        RetrieveRecordsToDeleteResponse RetrieveBusinessRecordsToDelete(string token, RetrieveRecordsToDeleteRequest request);

        [OperationContract]
        BaseServiceResponse DeleteMobileOfflineRecords(string token, List<Guid> ids);

        [OperationContract]
        BaseServiceResponse AuditBusinessObjectChanges(string token, AuditOfflineRecordsRequest request);

        /// <summary>
        /// Unlike the retrieve calls, this uses the CreateMultiple request and response pair.
        /// </summary>
        [OperationContract]
        CreateMultipleResponse SynchronizeErrorLogs(string token, CreateMultipleRequest request);

        [OperationContract]
        ChangesCatalogResponse RetrieveChangesCatalog(string token, ChangesCatalogRequest request);

        /// <summary>
        /// Takes the base type CatalogRequestBase where RetrieveChangesCatalog takes
        /// ChangesCatalogRequest, yet both return ChangesCatalogResponse.
        /// </summary>
        [OperationContract]
        ChangesCatalogResponse RetrieveSecurityChangesCatalog(string token, CatalogRequestBase request);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveSecurityData(string token, SecurityDataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveImageFiles(string token, RetrieveImageFilesRequest request);

        [OperationContract]
        BusinessDataCollectionResponse GetFavouriteRecordData(string token, SecurityDataRequest request);

        /// <summary>
        /// Shares RetrieveOfflineBusinessDataRequest with RetrieveOfflineBusinessData but returns
        /// DataChangeIdsResponse instead of a data collection.
        /// </summary>
        [OperationContract]
        DataChangeIdsResponse RetrieveBusinessObjectsIds(string token, RetrieveOfflineBusinessDataRequest request);

        [OperationContract]
        BusinessDataCollectionResponse SynchronizeBusinessDataCollection(string token, SynchronizeBusinessDataCollectionRequest request);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationDataSets(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationBusinessObjects(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationBusinessObjectFields(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationBusinessObjectRelationships(string token, RetrieveOfflineMetadataRequest request);
        /// <summary>
        /// This operation and the data-form maps, rules and product resources operations take an
        /// extra List&lt;DataFormType&gt;; WCF sends it as a separate message part after request,
        /// so clients must supply it in that position.
        /// </summary>
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationDataForms(string token, RetrieveOfflineMetadataRequest request, List<DataFormType> formTypes);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationDataFormMaps(string token, RetrieveOfflineMetadataRequest request, List<DataFormType> formTypes);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationBusinessModules(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationBusinessDataSets(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationBusinessDataSetItems(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationBusinessDataSetItemFilters(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationOptionSets(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationOptionSetValues(string token, RetrieveOfflineMetadataRequest request);
        /// <summary>
        /// The filter list here is of ViewForType and is named viewForType, and that name becomes
        /// its element name on the wire.
        /// </summary>
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationDataViews(string token, RetrieveOfflineMetadataRequest request, List<ViewForType> viewForType);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationConditionOperators(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationBusinessObjectIndexes(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationDataFormBanners(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationDataFormBannerIcons(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationImageFiles(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveXMLConfiguration(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationSitemaps(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplications(string token, RetrieveOfflineMetadataRequest request);
        /// <summary>
        /// Has the same signature as RetrieveApplications, so only the operation name tells the two
        /// apart on the wire.
        /// </summary>
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationsByKey(string token, RetrieveOfflineMetadataRequest request);


        [OperationContract]
        BusinessDataCollectionResponse RetrieveToolbars(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveSystemDashboards(string token, RetrieveOfflineMetadataRequest request);
        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationComponents(string token, RetrieveOfflineMetadataRequest request);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationDataFormRules(string token, RetrieveOfflineMetadataRequest request, List<DataFormType> formTypes);

        [OperationContract]
        BusinessDataCollectionResponse RetrieveApplicationProductResources(string token, RetrieveOfflineMetadataRequest request, List<DataFormType> formTypes);


        /// <summary>
        /// The contract ends with two operations that each use their own request and response pair
        /// instead of the shared metadata types.
        /// </summary>
        [OperationContract]
        RetrieveBannerIconsForRecordResponse RetrieveBannerIcons(string token, RetrieveBannerIconsForRecordRequest request);

        [OperationContract]
        AssessmentsStatusResponse RetrieveAssessmentsStatus(string token, RetrieveAssessmentsStatusRequest request);
    }
}
