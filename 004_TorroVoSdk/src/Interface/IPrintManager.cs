/*
 * Single-document calls return CreateFileResponse, while GetMailMerge and PrintMultipleDocuments
 * return PrintResponse. PrintMultipleDocuments takes a list of PrintDocumentRequest.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Provides mail merge operations.
    /// </summary>
    public interface IPrintManager
    {
        CreateFileResponse CreateMailMerge(MailMergeRequest request);

        PrintResponse GetMailMerge(MailMergeRequest request);

        CreateFileResponse PrintDocument(PrintDocumentRequest request);

        PrintResponse PrintMultipleDocuments(List<PrintDocumentRequest> request);
    }
}
