/*
 * Extends AuthRequest with a PinId Guid and a Pin string. Both are always serialized.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PinAuthRequest : AuthRequest
    {
        [DataMember]
        public Guid PinId { get; set; }

        [DataMember]
        public string Pin { get; set; }
    }
}
