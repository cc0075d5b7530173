/*
 * Ties a tenant, by id and name, to the S3 bucket name recorded for it.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class AwsS3Config
    {
        public Guid TenantId { get; set; }
        public string TenantName { get; set; }
        public string BucketName { get; set; }
    }
}
