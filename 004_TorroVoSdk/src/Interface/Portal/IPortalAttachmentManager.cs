using TorroVo.Portal.Shared.Entities;
using System;

namespace TorroVo.Sdk.Interface.Portal
{
    /// <summary>
    /// Attachment handling for portal uploads, including per-website upload limits.
    /// </summary>
    public interface IPortalAttachmentManager
    {
        // Validates the file upload for an anonymous record attachment
        bool ValidateUpload(string boName, Guid websiteId, string extension, int? fileSize, Guid? id);

        // Checks the upload quota of the website
        bool CheckUploadLimit(Guid websiteId);

        // Creates the attachment record for an anonymous upload
        Guid CreateAttachmentRecord(CreatePortalAttachmentRequest request);

        // Updates the upload limit of the website
        Guid UpdateAttachmentLimit(Guid websiteId);

        // Gets the attachment information for this attachment id
        PortalAttachmentInfo GetAttachmentInfo(Guid websiteId, string boName, Guid? attachmentId);

        /// <summary>
        /// Checks whether the current portal user may download this file.
        /// </summary>
        bool CanDownload(Guid websiteId, string boName, Guid fileId);
    }
}
