/*
 * Carries the settings of one file upload: name, extension, optional id and size, the business
 * object record, table and field it belongs to, its FileType and two boolean flags.
 */
using LorvoVia.Foundation.Enums;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IUploadFileRequest
    {
        Guid? Id { get; set; }
        string Name { get; set; }
        string Extension { get; set; }
        int? FileSize { get; set; }
        Guid? BusinessObjectRecordId { get; set; }
        string BusinessObjectTableName { get; set; }
        string BusinessObjectFieldName { get; set; }
        FileType FileType { get; set; }
        bool Impersonate { get; set; }
        bool ExcludeExtensionChecks { get; set; }
    }
}
