/*
 * Top of a data form's shape: form-wide flags and text, the shared Settings, and Tabs. Each tab
 * holds tab columns, each column holds sections, each section holds section columns, and those
 * hold the fields. The constructor starts Tabs empty, so callers can add tabs without a null
 * check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PortalDataForm
    {
        public PortalDataForm()
        {
            Tabs = new List<PortalDataFormTab>();
        }

        /// <summary>
        /// Because EmitDefaultValue is false, a Guid.Empty id is left out of the output, since it
        /// equals the default.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Guid DataFormId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool IsRobotDefenceEnabled { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Label { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool ShowInstructions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool ShowLabel { get; set; }

        /// <summary>
        /// The form instructions
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Instructions { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Guid? RecordId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string BusinessObjectName { get; set; }

        /// <summary>
        /// If true, the data form should render its values securely
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool IsSecure { get; set; }

        /// <summary>
        /// Same settings type that each field's GetHtml takes when it builds its markup.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public PortalDataFormSetting Settings { get; set; }

        /// <summary>
        /// EmitDefaultValue false omits only a null list. The empty list from the constructor is
        /// still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public List<PortalDataFormTab> Tabs { get; set; }
    }
}
