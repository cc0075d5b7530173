/*
 * Extends the metadata manager with banner lookup by id, a full listing and request-based
 * retrieval. Publishing works on one banner by id or without an id.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormBannerManager : IMetadataManager
    {
        DataFormBanner GetById(Guid id);

        List<DataFormBanner> GetAll();
        DataFormBannerResponse Get(RetrieveDataFormBannerRequest request);
        void Publish(Guid id);
        void Publish();
    }
}
