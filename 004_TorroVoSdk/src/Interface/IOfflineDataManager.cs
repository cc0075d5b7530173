/*
 * Declares request and response operations for offline data, using types from the ServiceRequest
 * and ServiceResponse namespaces. Record, security, image and favourite data all come back as
 * BusinessDataCollectionResponse, and change catalogs come back as ChangesCatalogResponse.
 * Auditing and deletion return BaseServiceResponse.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IOfflineDataManager
    {
        BusinessDataCollectionResponse RetrieveOfflineBusinessData(RetrieveOfflineBusinessDataRequest request);
        List<Guid> RetrieveBusinessObjectsIds(RetrieveOfflineBusinessDataRequest request);
        RetrieveRecordsToDeleteResponse RetrieveBusinessRecordsToDelete(RetrieveRecordsToDeleteRequest request);
        BaseServiceResponse AuditBusinessObjectChanges(AuditOfflineRecordsRequest request);
        ChangesCatalogResponse RetrieveChangesCatalog(ChangesCatalogRequest request);
        ChangesCatalogResponse RetrieveSecurityChangesCatalog(CatalogRequestBase request);
        BusinessDataCollectionResponse RetrieveSecurityData(SecurityDataRequest request);
        BusinessDataCollectionResponse RetrieveImageFiles(RetrieveImageFilesRequest request);
        BusinessDataCollectionResponse GetFavouriteRecordData(SecurityDataRequest request);
        /// <summary>
        /// Unlike the other members, this takes a bare list of ids rather than a request object.
        /// </summary>
        BaseServiceResponse DeleteMobileOfflineRecords(List<Guid> ids);
    }
}
