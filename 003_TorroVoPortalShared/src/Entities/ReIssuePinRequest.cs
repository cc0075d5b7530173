/*
 * Data contract asking for a PIN to be reissued, naming the PIN id and the website id.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class ReIssuePinRequest
    {
        [DataMember]
        public Guid PinId { get; set; }

        [DataMember]
        public Guid WebsiteId { get; set; }
    }
}
