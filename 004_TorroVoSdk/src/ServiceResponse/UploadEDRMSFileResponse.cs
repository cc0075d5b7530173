/*
 * Returns an ExternalSystemId string for an uploaded file, along with the shared error state.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class UploadEDRMSFileResponse : BaseServiceResponse
    {
        [DataMember]
        public string ExternalSystemId { get; set; }
    }
}
