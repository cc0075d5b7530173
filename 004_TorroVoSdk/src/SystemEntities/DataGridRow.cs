/*
 * Carries one row of grid data, with its cell columns and per-row display styling, as a data
 * contract; the DataMember names give the short serialized keys such as "bgcolor" and "cols".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DataGridRow
    {
        
        [DataMember]
        public Guid Id { get; set; }
        
        [DataMember(Name = "errored")]
        public bool? RecordedInError { get; set; }
        
        [DataMember(Name = "restricted")]
        public bool? IsRecordRestricted { get; set; }
        
        [DataMember]
        public string Owner { get; set; }

        [DataMember(Name = "color")]
        public string FontColor { get; set; }

        [DataMember(Name = "bgcolor")]
        public string BackgroundColor { get; set; }

        [DataMember(Name = "bold")]
        public bool? Bold { get; set; }

        [DataMember(Name = "strikeout")]
        public bool? Strikeout { get; set; }
        
        [DataMember(Name = "cols")]
        public List<DataGridColumn> Columns { get; set; }
        
        /// <summary>
        /// Because it has no DataMember attribute, this flag is left out when the DataContract
        /// serializer writes the row.
        /// </summary>
        public bool RuleApplied { get; set; }
        
    }
}
