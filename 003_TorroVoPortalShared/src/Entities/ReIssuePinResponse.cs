/*
 * Response to a PIN reissue, adding a nullable PIN id to MessageResponse.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ReIssuePinResponse : MessageResponse
    {
        [DataMember]
        public Guid? PinId { get; set; }     
    }
}
