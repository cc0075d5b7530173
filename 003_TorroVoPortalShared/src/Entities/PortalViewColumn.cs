/*
 * Defines one column of a data view: id, label, field type, and whether it can be sorted or
 * edited. PortalDataViewSetupResponse carries a list of these.
 */
using TorroVo.Portal.Shared.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalViewColumn
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public PortalBusinessObjectFieldType Type { get; set; }

        [DataMember]
        public bool Sortable { get; set; }

        [DataMember]
        public bool Editable { get; set; }
    }
}
