/*
 * Declares the WCF contract for stored files: upload, download, metadata lookup, deletion, and
 * getting pre-signed URLs for download or upload. Every operation takes a request object or
 * identifiers followed by a token string.
 */
using System;
using System.ServiceModel;

using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.Contracts
{
    [ServiceContract(Namespace = "http://schemas.vendor.example/", ConfigurationName = "IFileDataService")]
    public interface IFileDataService
    {
        [OperationContract]
        UploadFileResponse UploadFile(UploadFileRequest request, string token);

        [OperationContract]
        RetrieveFileResponse DownloadFile(RetrieveFileRequest request, string token);

        [OperationContract]
        RetrieveFileResponse GetFileMetadata(RetrieveFileRequest request, string token);

        /// <summary>
        /// Deletion takes the file Guid with a FileType enum value, whereas the download URL
        /// operation takes its type as a plain string.
        /// </summary>
        [OperationContract]
        DeleteResponse DeleteFile(Guid fileId, FileType type, string token);

        [OperationContract]
        RetrieveResponse<string> GetPreSignedUrlForDownload(string type, Guid fileId, string token);

        [OperationContract]
        RetrieveResponse<string> GetPreSignedUrlForUpload(PreSignedUrlForUploadRequest request, string token);
    }
}
