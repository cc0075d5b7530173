/*
 * Collects one delete result per record in a list that starts empty. It has no success or error
 * counters.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class DeleteMultipleResponse : BaseServiceResponse
    {
        public DeleteMultipleResponse()
        {
            DeleteResponses = new List<DeleteResponse>();
        }

        [DataMember]
        public List<DeleteResponse> DeleteResponses { get; set; }
    }
}
