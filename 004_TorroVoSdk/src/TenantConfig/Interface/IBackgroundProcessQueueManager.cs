/*
 * Tracks background processes. Create returns the new id, which SetMessage and SetFinished need
 * afterwards. tenantId defaults to null for processes with no tenant.
 */
using TorroVo.Sdk.TenantConfig.Enums;
using System;

namespace TorroVo.Sdk.TenantConfig.Interface
{
    public interface IBackgroundProcessQueueManager
    {
        Guid Create(string processName, string message, BackgroundProcessType handlerId, Guid? tenantId = null);
        void SetMessage(Guid id, string message);
        void SetFinished(Guid id, string message, string log);
    }
}
