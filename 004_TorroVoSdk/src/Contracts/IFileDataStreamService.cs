/*
 * Declares a WCF contract for uploading and downloading files through stream request and response
 * types; unlike the file data service contract, neither operation takes a separate token argument.
 */
using System.ServiceModel;

using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Contracts
{
    [ServiceContract(Namespace = "http://schemas.vendor.example/", ConfigurationName = "IFileDataStreamService")]
    public interface IFileDataStreamService
    {
        [OperationContract]
        UploadFileStreamResponse UploadFile(UploadFileStreamRequest request);

        [OperationContract]
        RetrieveFileStreamResponse DownloadFile(RetrieveFileStreamRequest request);
    }
}
