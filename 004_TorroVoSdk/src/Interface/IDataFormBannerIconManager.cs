/*
 * Declares banner icon retrieval for one record, by banner object or by banner id. It also covers
 * icon download as a file export and JSON output for all banners or for one.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFormBannerIconManager
    {
        List<DataFormBannerIcon> RetrieveBannerIcons(DataFormBanner banner, Guid recordId, List<string> supportedIcons = null);
        List<DataFormBannerIcon> RetrieveBannerIcons(Guid bannerId, Guid recordId, List<string> supportedIcons = null);
        FileExportResponse DownloadIcons();
        Dictionary<Guid, string> GetJson();
        string GetJson(Guid bannerId);
    }
}
