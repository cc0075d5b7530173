/*
 * Setup data for a view: title, business object, page size, column definitions, and date and time
 * formats. TotalRecordsCount is nullable, and a null count is still written as a member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataViewSetupResponse
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public int? TotalRecordsCount { get; set; }

        [DataMember]
        public int PageSize { get; set; }

        [DataMember]
        public List<PortalViewColumn> Columns { get; set; }

        [DataMember]
        public string DateFormat { get; set; }

        [DataMember]
        public string TimeFormat { get; set; }
    }
}
