/*
 * Adds a nullable result type for an assign request to the base service response; the value stays
 * null when the producer does not set it.
 */
using TorroVo.Sdk.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class AssignResponse : BaseServiceResponse
    {
        [DataMember]
        public AssignDataRestrictionResponseType? ResponseType { get; set; }
    }
}
