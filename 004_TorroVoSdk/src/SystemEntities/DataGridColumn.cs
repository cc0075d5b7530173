/*
 * Describes how one grid cell is shown: its text plus optional styling, icon, rule and id values,
 * serialized under short contract names such as IPF, EXT, color and bgcolor.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System;
    using System.Runtime.Serialization;
    using Interface;

    [DataContract]
    public class DataGridColumn : IDataGridColumn
    {
        [DataMember]
        public String Text { get; set; }

        [DataMember(Name = "IPF")]
        public bool? IsPrimaryField { get; set; }

        [DataMember(Name = "EXT")]
        public String FileExtenstion { get; set; }

        [DataMember(Name = "color")]
        public String FontColor { get; set; }

        [DataMember(Name = "bgcolor")]
        public String BackgroundColor { get; set; }

        [DataMember(Name = "bold")]
        public bool? Bold { get; set; }

        [DataMember(Name = "strikeout")]
        public bool? Strikeout { get; set; }

        [DataMember(Name = "icon")]
        public String Icon { get; set; }

        [DataMember(Name = "rule")]
        public int? RuleType { get; set; }

        [DataMember(Name = "id")]
        public Guid? Id { get; set; }

        /// <summary>
        /// RuleApplied is left out of the data contract, so it lives only on the in-memory object
        /// and is lost when the column is serialized and read back.
        /// </summary>
        [IgnoreDataMember]
        public bool RuleApplied { get; set; }
    }
}
