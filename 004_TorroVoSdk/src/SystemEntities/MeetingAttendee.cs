using System;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// This meeting attendee - either an internal user or an external invitee
    /// </summary>
    public class MeetingAttendee
    {
        /// <summary>
        /// System user id if the attendee is an internal user. Leave NULL if the attendee is external
        /// </summary>
        public Guid? Id { get; set; }
        public string EmailAddress { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// True if attendance is optional
        /// </summary>
        public bool Optional { get; set; }
    }
}
