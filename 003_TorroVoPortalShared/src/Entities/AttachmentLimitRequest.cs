/*
 * A plain data holder with no logic of its own; Hours can be set only from inside its own
 * assembly, because its setter is internal.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Portal.Shared.Entities
{
    public class AttachmentLimitRequest
    {
        public int Limit { get; set; }
        public Guid WebsiteUserId { get; set; }
        public List<DateTime> LimitDates { get; set; }
        public DateTime Now { get; set; }

        public TimeSpan TSpan { get; set; }
        public int Hours { get; internal set; }
    }
}
