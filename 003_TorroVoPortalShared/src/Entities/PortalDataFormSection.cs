/*
 * A section inside a tab column of a data form. It holds section columns, which in turn hold
 * fields, and the constructor starts Columns empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataFormSection
    {
        public PortalDataFormSection()
        {
            Columns = new List<PortalDataFormSectionColumn>();
        }

        [DataMember(EmitDefaultValue = false)]
        public string Label { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool ShowLabel { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool Visible { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool ShowInstructions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Instructions { get; set; }

        /// <summary>
        /// Always written, even when empty, unlike the optional members above.
        /// </summary>
        [DataMember]
        public List<PortalDataFormSectionColumn> Columns { get; set; }

        /// <summary>
        /// Same hidden-style fragment as on fields. Visible false adds an inline display:none style
        /// with a leading space, and Visible true adds nothing.
        /// </summary>
        public string AppendHidden => !this.Visible ? " style=\"display:none;\"" : String.Empty;
    }
}
