/*
 * Paging request carrying a PastAppointments flag and a PageNumber; both are always written.
 */
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalHealthAppointmentRequest
    {
        [DataMember]
        public bool PastAppointments { get; set; }

        [DataMember]
        public int PageNumber { get; set; }
    }
}
