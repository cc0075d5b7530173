/*
 * A tab on a data form: label, visibility and name, plus tab columns that each hold sections.
 * Columns starts empty and is always written, while the other members are dropped when they hold
 * their defaults.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataFormTab
    {
        public PortalDataFormTab()
        {
            Columns = new List<PortalDataFormTabColumn>();
        }

        [DataMember(EmitDefaultValue = false)]
        public string Label { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool ShowLabel { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool Visible { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember]
        public List<PortalDataFormTabColumn> Columns { get; set; }
    }
}
