/*
 * A column inside a form section, sized by ColumnSize and holding its fields in list order. Both
 * members are always written, and Fields starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataFormSectionColumn
    {
        public PortalDataFormSectionColumn()
        {
            Fields = new List<PortalDataFormField>();
        }

        [DataMember]
        public int ColumnSize { get; set; }

        [DataMember]
        public List<PortalDataFormField> Fields { get; set; }
    }
}
