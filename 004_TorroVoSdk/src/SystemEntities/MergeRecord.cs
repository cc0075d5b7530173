/*
 * Describes one record offered in a merge: its id and title, plus three lists of name, label and
 * value entries grouped as identity, not-editable and other fields.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System.Collections.Generic;
    using LorvoVia.Foundation.Enums;
    using System;

    public class MergeRecordField
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public string Value { get; set; }
    }

    public class MergeRecord
    {
        /// <summary>
        /// Starts all three lists empty so callers can add entries without a null check; assigning
        /// null through a setter later removes that guarantee.
        /// </summary>
        public MergeRecord()
        {
            this.IdentityFields = new List<MergeRecordField>();
            this.NotEditableFields = new List<MergeRecordField>();
            this.Fields = new List<MergeRecordField>();
        }

        public Guid SubordinateRecordId { get; set; }
        public string Title { get; set; }
        public List<MergeRecordField> IdentityFields { get; set; }
        public List<MergeRecordField> NotEditableFields { get; set; }
        public List<MergeRecordField> Fields { get; set; }
    }

}
