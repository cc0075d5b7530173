/*
 * Data contracts for a list-view row and its display cells, with several members written under
 * short serialized names. ListViewRecord holds the row id, status flags, a chip, an icon and a
 * sequence of ListCardItem cells.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ListViewRecord
    {
        /// <summary>
        /// Serialized under the short names RIE and IRR, so clients must read those keys instead of
        /// the property names.
        /// </summary>
        [DataMember(Name = "RIE")]
        public bool RecordedInError { get; set; }
        [DataMember(Name = "IRR")]
        public bool IsRecordRestricted { get; set; }
        [DataMember]
        public Guid Id  { get; set; }
        [DataMember]
        public ListCardItem Chip { get; set; }
        [DataMember]
        public ListCardItem Icon { get; set; }
        [DataMember]
        public IEnumerable<ListCardItem> ListCardItems { get; set; }
    }

    [DataContract]
    public class ListCardItem:Interface.IDataGridColumn{
        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public string FieldName { get; set; }
        [DataMember(Name = "color")]
        public string FontColor { get; set; }
        [DataMember(Name = "bgcolor")]
        public string BackgroundColor { get; set; }
        [DataMember(Name = "bold")]
        public bool? Bold { get; set; }
        [DataMember(Name = "strikeout")]
        public bool? Strikeout { get; set; }
        [DataMember(Name = "icon")]
        public string Icon { get; set; }
        /// <summary>
        /// Kept out of serialized output. Only RuleType travels, under the name "rule".
        /// </summary>
        [IgnoreDataMember]
        public bool RuleApplied { get; set; }
        [DataMember(Name = "rule")]
        public int? RuleType { get; set; }

        

    }

    /// <summary>
    /// Text paired with the field it labels.
    /// </summary>
    [DataContract]
    public class ListViewItemLabel
    {
        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public string FieldName { get; set; }
    }
}
