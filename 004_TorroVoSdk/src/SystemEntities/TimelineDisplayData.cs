/*
 * Carries one timeline entry shaped for display: who made the change and when, the record and its
 * object labels, and two field lists. The constructor creates both lists, so callers can add to
 * them without checking for null.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    public class TimelineDisplayData
    {
        public TimelineDisplayData()
        {
            this.AlwaysDisplayFields = new List<TimelineChangedFieldsDisplayData>();
            this.ChangedFields = new List<TimelineChangedFieldsDisplayData>();
        }
        public Guid Id { get; set; }
        public bool IsRecordRestricted { get; set; }
        public Guid? RecordId { get; set; }
        public Guid? RecordBOId { get; set; }
        public string IconName { get; set; }
        public string RecordBOName { get; set; }
        public string RecordBODisplayName { get; set; }
        public string ChangedBy { get; set; }
        public string ChangedOnString { get; set; }
        public string ResponsibleTeam { get; set; }

        /// <summary>
        /// ChangedOn and ChangedOnString are stored separately, and neither is derived from the
        /// other here.
        /// </summary>
        public DateTime ChangedOn { get; set; }
        public AuditOperation Action { get; set; }
        public List<TimelineChangedFieldsDisplayData> AlwaysDisplayFields { get; set; }
        public List<TimelineChangedFieldsDisplayData> ChangedFields { get; set; }
        internal BusinessObject BusinessObject { get; set; }
    }
}
