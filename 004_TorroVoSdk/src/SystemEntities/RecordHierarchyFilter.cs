using TorroVo.Sdk.Enums;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Options for a record hierarchy fetch. Null creation dates leave that side of the date range
    /// open.
    /// </summary>
    public class RecordHierarchyFilter
    {
        public bool ExcludeInactiveRecords { get; set; }
        public bool ExcludeItemsWithNoRecords { get; set; }
        public bool Impersonate { get; set; }
        public DateTime? FromCreatedOnDate { get; set; }
        public DateTime? ToCreatedOnDate { get; set; }
        /// <summary>
        /// Applies Conceal and Hidden field security (FLS - Field Level Security)
        /// </summary>
        public bool ApplyFieldLevelSecurity { get; set; } 
    }
}
