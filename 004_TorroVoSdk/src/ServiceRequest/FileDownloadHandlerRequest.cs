/*
 * Data contract naming a download handler and its JSON payload; Validate passes only Handler to
 * ParameterHandler.ThrowIfEmpty, so JsonData is not checked.
 */
using Ionic.Zlib;
using LorvoVia.Foundation.Exceptions;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class FileDownloadHandlerRequest
    {
        [DataMember]
        public string Handler { get; set; }
        [DataMember]
        public string JsonData { get; set; }
        public void Validate()
        {
            ParameterHandler.ThrowIfEmpty(Handler, "Handler", "FileDownloadHandlerRequest");
        }
    }
}
