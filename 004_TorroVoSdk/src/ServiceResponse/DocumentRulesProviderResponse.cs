/*
 * Returns an id and HTML from a rules provider; the second constructor carries error state over
 * from a BaseServiceResponse.
 */
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DocumentRulesProviderResponse : BaseApiResponse
    {
        public DocumentRulesProviderResponse() { }

        /// <summary>
        /// Sets Success to !HasErrors and, on errors, copies Exception.Message into Error, so
        /// Exception must be set whenever HasErrors is true.
        /// </summary>
        public DocumentRulesProviderResponse(BaseServiceResponse response)
        {
            Success = !response.HasErrors;
            if (response.HasErrors)
            {
                Error = response.Exception.Message;
            }
        }
        [DataMember]
        public Guid ReturnId { get; set; }
        [DataMember]
        public string Html { get; set; }
    }
}
