/*
 * Holds the operation of one audited change together with two lists of field details: the fields
 * that changed and the fields that are always displayed.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    public class TimelineDetails
    {
        /// <summary>
        /// Chains to the parameterless constructor so both lists exist before Action is set.
        /// </summary>
        public TimelineDetails(AuditOperation action)
            : this()
        {
            this.Action = action;
        }

        public TimelineDetails()
        {
            this.ChangedFields = new List<TimelineFieldDetails>();
            this.AlwaysDisplayFields = new List<TimelineFieldDetails>();
        }

        public AuditOperation Action { get; set; }
        public List<TimelineFieldDetails> ChangedFields { get; set; }
        public List<TimelineFieldDetails> AlwaysDisplayFields { get; set; }
    }
}
