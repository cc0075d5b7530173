/*
 * A portal message: id, optional RegardingId, text, read flag, creation time, From and To names,
 * and an IsFromMessage flag. All members are always written, and a null RegardingId is written as
 * a null member.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalMessage
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid? RegardingId { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public bool Read { get; set; }

        [DataMember]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        public bool IsFromMessage { get; set; }

        [DataMember]
        public string From { get; set; }

        [DataMember]
        public string To { get; set; }
    }
}
