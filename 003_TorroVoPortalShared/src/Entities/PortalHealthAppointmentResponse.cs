/*
 * Returns a list of PortalHealthAppointment items with a HasMoreRecords flag. Both are always
 * serialized, the list even when null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalHealthAppointmentResponse
    {
        [DataMember]
        public List<PortalHealthAppointment> PortalHealthAppointments { get; set; }

        [DataMember]
        public bool HasMoreRecords { get; set; }
    }
}
