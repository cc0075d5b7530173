/*
 * Describes a record type for a timeline by its business object, label and icon, with a CanView
 * flag and internal links to metadata.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class TimelineRecordType
    {
        public string BusinessObjectName { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public Guid BusinessObjectId { get; set; }
        public bool CanView { get; set; }
        internal Guid? LabelId { get; set; }
        internal BusinessObject BusinessObject { get; set; }
    }
}
