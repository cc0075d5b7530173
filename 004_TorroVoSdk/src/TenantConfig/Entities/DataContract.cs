/*
 * Holds plain request and response shapes for tenant upgrade scheduling, tenant module activation,
 * upgrade timeslots and pin checks. None of them has logic beyond storing properties, so any rules
 * on their values live in the code that fills and reads them.
 */
using System;
using TorroVo.Sdk.TenantConfig.Enums;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    /// <summary>
    /// Input parameters for ScheduleUpgradeActivity
    /// </summary>
    public class ScheduleUpgradeRequest
    {
        public bool IgnoreBatchSchedule { get; set; }
        public string BatchName { get; set; }
        /// <summary>
        /// Nullable, so a request can leave the date unset, while IgnoreBatchSchedule and BatchName
        /// travel alongside it unchanged.
        /// </summary>
        public DateTime? ScheduleDate { get; set; }
    }

    /// <summary>
    /// Input parameters for ChangeTenantBusinessModuleStatus
    /// </summary>
    public class ChangeTenantBusinessModuleStatusRequest
    {
        public Guid TenantId { get; set; }
        public Guid ModuleId { get; set; }
        public bool Activate { get; set; }
    }

    /// <summary>
    /// Output parameters for ScheduleUpgradeActivity
    /// </summary>
    public class TenantUpgradeResponse
    {
        /// <summary>
        /// The empty constructor lets a response be built property by property, while the full one
        /// sets all five properties in one call.
        /// </summary>
        public TenantUpgradeResponse() { }

        public TenantUpgradeResponse(Guid tenantId, string tenantName, TenantUpgradeStatus status, string message, string error)
        {
            TenantId = tenantId;
            TenantName = tenantName;
            Status = status;
            Message = message;
            Error = error;
        }

        public Guid TenantId { get; set; }
        public string TenantName { get; set; }
        public TenantUpgradeStatus Status { get; set; }
        public string Message { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// Output parameters for GetUpgradeTimeslotActivity
    /// </summary>
    public class UpgradeSlot
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
        public int Allocations { get; set; }
    }
    
    /// <summary>
    /// Input parameters for ValidatePinActivity
    /// </summary>
    public class ValidatePinRequest
    {
        public Guid PinId { get; set; }
        public string Pin { get; set; }
    }
}
