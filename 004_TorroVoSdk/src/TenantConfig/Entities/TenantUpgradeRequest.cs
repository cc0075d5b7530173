/*
 * Names the tenant ids to upgrade, with the schedule date kept as text.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    public class TenantUpgradeRequest
    {
        public List<Guid> Ids { get; set; }
        public string ScheduleDate { get; set; }
    }
}
