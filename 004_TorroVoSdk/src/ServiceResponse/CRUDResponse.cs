/*
 * Groups the results of single and multiple create, update and delete calls. Each slot is a
 * separate response with its own error state, and nothing creates them by default, so unused slots
 * stay null.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class CRUDResponse : BaseServiceResponse
    {
        [DataMember]
        public CreateResponse CreateResponse { get; set; }
        [DataMember]
        public UpdateResponse UpdateResponse { get; set; }
        [DataMember]
        public DeleteResponse DeleteResponse { get; set; }

        [DataMember]
        public CreateMultipleResponse CreateMultipleResponse { get; set; }
        [DataMember]
        public UpdateMultipleResponse UpdateMultipleResponse { get; set; }
        [DataMember]
        public DeleteMultipleResponse DeleteMultipleResponse { get; set; }
    }
}
