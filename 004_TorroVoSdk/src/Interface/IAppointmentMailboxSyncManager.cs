/*
 * Sends meeting requests for mailbox sync; IsActive reports whether that sync is on.
 */
namespace TorroVo.Sdk.Interface
{
    public interface IAppointmentMailboxSyncManager
    {
        void Send(SystemEntities.MeetingRequest request);

        bool IsActive();
    }
}
