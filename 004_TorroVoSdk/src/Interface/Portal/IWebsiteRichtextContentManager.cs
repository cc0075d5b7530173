/*
 * Declares one lookup that returns the published rich-text content for a website, chosen by
 * website id and content type.
 */
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;

namespace TorroVo.Sdk.Interface.Portal
{
    public interface IWebsiteRichtextContentManager
    {
        PublishedWebsiteRichtextContent GetActiveRichtextContentByWebsiteContentType(
            System.Guid websiteId, WebsiteRichtextContentType contentType);
    }
}
