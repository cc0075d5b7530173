/*
 * Plain class pairing an id with uploaded bytes, without data contract attributes.
 */
using System;

namespace TorroVo.Sdk.ServiceRequest
{
    public class UploadHandlerRequest
    {
        public Guid Id { get; set; }
        public byte[] Data { get; set; }
    }
}
