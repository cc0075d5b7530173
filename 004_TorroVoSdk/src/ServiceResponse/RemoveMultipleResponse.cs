/*
 * Collects one RemoveResponse for each removal, alongside the base service response state.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RemoveMultipleResponse : BaseServiceResponse
    {
        [DataMember]
        public List<RemoveResponse> RemoveResponses { get; set; }

        /// <summary>
        /// Starts the list empty, but DataContractSerializer skips constructors, so a deserialized
        /// instance can hold null.
        /// </summary>
        public RemoveMultipleResponse()
        {
            RemoveResponses = new List<RemoveResponse>();
        }

    }
}
