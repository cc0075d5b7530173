/*
 * One data view sent back to the client: its id and title, paging and privilege flags, the
 * business object name, and the record rows as PortalViewItem entries. Every member is always
 * written, false flags included.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataViewResponse
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public bool HasMoreRecords { get; set; }

        [DataMember]
        public bool HasCreatePrivilege { get; set; }

        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public bool IsSecure { get; set; }

        [DataMember]
        public bool DefaultView { get; set; }

        [DataMember]
        public List<PortalViewItem> Records { get; set; }
    }
}
