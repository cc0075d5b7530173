/*
 * Declares portal data view reads. Setup, data, lookup and export share
 * RetrievePortalDataViewRequest, the view list uses RetrieveDataViewListRequest, and each read
 * returns its own response type.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface IPortalDataViewManager
    {
        PortalDataViewSetupResponse GetViewSetup(RetrievePortalDataViewRequest request);

        PortalDataViewResponse Get(RetrievePortalDataViewRequest request);

        PortalLookupResponse GetLookup(RetrievePortalDataViewRequest request);

        PortalDataViewListResponse GetViewList(RetrieveDataViewListRequest request);

        PortalDataViewExportResponse Export(RetrievePortalDataViewRequest request);
    }
}
