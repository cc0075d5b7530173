/*
 * Reports success and an error text for deleting an EDRMS file, without deriving from a base
 * response.
 */
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class DeleteEDRMSFileResponse
    {
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
