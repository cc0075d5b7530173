/*
 * Returns a retrieved file's contents as raw bytes, along with the shared error state.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class RetrieveEDRMSFileResponse : BaseServiceResponse
    {
        [DataMember]
        public byte[] Data { get; set; }
    }
}
