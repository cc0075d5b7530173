/*
 * Uploads a file for a record field from a stream with its size and name. Reads it back as bytes,
 * or deletes it, by file id and business object name.
 */
using System;
using System.IO;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface ITenantConfigFileManager
    {
        void Upload(Guid recordId, string recordType, string fieldName, Stream fileStream, int fileSize, string fileName);
        void Delete(Guid fileId, string businessObjectName);
        byte[] Get(Guid fileId, string businessObjectName);
    }
}
