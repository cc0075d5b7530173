/*
 * Manages activity entries under a business object: updates them from a request, reads them by
 * parent id and removes all of one business object's entries.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectActivityManager : IMetadataManager
    {
        void Update(BusinessActivityRequest request);
        List<BusinessObjectActivity> GetByParentId(Guid parentId);
        void DeleteByBusinessObjectId(Guid businessObjectId);
    }
}
