/*
 * One column of a form tab, with a ColumnSize and its sections in list order. Both members are
 * always written, and Sections starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataFormTabColumn
    {
        public PortalDataFormTabColumn()
        {
            Sections = new List<PortalDataFormSection>();
        }

        [DataMember]
        public int ColumnSize { get; set; }

        [DataMember]
        public List<PortalDataFormSection> Sections { get; set; }
    }
}
