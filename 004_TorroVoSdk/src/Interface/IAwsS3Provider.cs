/*
 * Reads files from Amazon S3 by bucket and file name as a Stream, exposes its S3 configuration,
 * and deletes or copies tenant folders.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.IO;

namespace TorroVo.Sdk.Interface
{
    public interface IAwsS3Provider
    {
        Stream Retrieve(string bucketName, string fileName);
        AwsS3Config AwsS3Config { get; }
        void DeleteTenantFolder();
        void CopyFolder(string sourceTenantName, Guid sourceTenantId, string businessObjectName);
    }
}
