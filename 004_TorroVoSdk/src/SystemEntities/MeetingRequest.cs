/*
 * Describes one meeting and turns it into iCalendar text through the internal ToInvite. Callers
 * fill in the organiser, attendees, dates and flags. ToInvite reads them once and writes a single
 * VEVENT inside a VCALENDAR, choosing METHOD REQUEST or CANCEL from the Cancellation flag. For
 * both the start and the end, the date and the time of day are joined and converted to UTC before
 * formatting.
 */
using LorvoVia.Foundation.Extensions;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Class to send a meeting invite.
    /// </summary>
    public class MeetingRequest
    {
        #region Construction and Initialization

        /// <summary>
        /// Attendees has a private setter, so callers add to this list rather than replace it.
        /// </summary>
        public MeetingRequest()
        {
            Attendees = new List<MeetingAttendee>();
        }
        #endregion

        #region Public Methods

        #endregion

        #region Public Fields
        #endregion

        #region Public Properties
        /// <summary>
        /// A unique id for the meeting
        /// </summary>
        public Guid Id { get; set; }
        public string OrganiserEmailAddress { get; set; }
        public string OrganiserName { get; set; }
        public List<MeetingAttendee> Attendees { get; private set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// ToInvite adds this to StartDate. A StartDate at midnight with StartTime 9:30 starts at
        /// 09:30, but a StartDate already at 10:00 would give 19:30.
        /// </summary>
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public bool ShowTimeAsFree { get; set; }
        /// <summary>
        /// Set the content category for calendar software. e.g. Social Event, Meeting, Court Hearing
        /// </summary>
        public string Category { get; set; }
        /// <summary>
        /// E.g. (GMT +0:00) Dublin, Edinburgh, Lisbon, London - Europe/London
        /// </summary>
        public string TimeZone { get; set; }
        /// <summary>
        /// Location address
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Indicates that this is for cancelling the meeting
        /// </summary>
        public bool Cancellation { get; set; }

        #endregion

        #region Internal Methods

        internal string ToInvite()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("BEGIN:VCALENDAR");
            str.AppendLine("PRODID:-//Schedule a Meeting");
            str.AppendLine("VERSION:2.0");
            // A cancellation only changes METHOD here and drops the alarm below. Under iCalendar
            // the UID must match the original request for clients to find the event.
            str.AppendLine("METHOD:{0}".FormatSelf(Cancellation ? "CANCEL" : "REQUEST"));
            str.AppendLine("BEGIN:VEVENT");

            if (Category.IsNotEmpty())
            {
                str.AppendLine("CATEGORIES: " + Category);
            }
            str.AppendLine("CLASS:PRIVATE");
            str.AppendLine("LOCATION:" + Location);
            // The plain-text DESCRIPTION is always written, with tags removed. The HTML variant
            // below is added only when there is text.
            str.AppendLine(string.Format("DESCRIPTION:{0}", Description.RemoveHtmlTags()));

            if (Description.IsNotEmpty())
            {
                // Newlines become <br> so that line breaks survive in the HTML body.
                str.AppendLine(string.Format("X-ALT-DESC;FMTTYPE=text/html:<html><body>{0}</body></html>", Description.Replace("\n", "<br>")));
            }

            // ToUniversalTime treats an Unspecified or Local value as server local time, and the
            // literal Z then marks the result as UTC. For example, 09:30 local at UTC+1 is written
            // as 083000Z.
            str.AppendLine("DTSTART:{0:yyyyMMddTHHmmssZ}".FormatSelf((StartDate.Add(StartTime)).ToUniversalTime()));
            str.AppendLine("DTEND:{0:yyyyMMddTHHmmssZ}".FormatSelf((EndDate.Add(EndTime)).ToUniversalTime()));
            str.AppendLine(string.Format("DTSTAMP:{0:yyyyMMddTHHmmssZ}", DateTime.UtcNow));
            str.AppendLine("SUMMARY:{0}".FormatSelf(Subject));
            str.AppendLine("UID:{0}".FormatSelf(Id));
            str.AppendLine("TRANSP:{0}".FormatSelf(ShowTimeAsFree ? "TRANSPARENT" : "OPAQUE"));
            str.AppendLine(string.Format("ORGANIZER;CN=\"{0}\":MAILTO:{1}", OrganiserName, OrganiserEmailAddress));
            foreach (var attendee in Attendees)
            {
                // Optional attendees get the role NON-PARTICIPANT and all others REQ-PARTICIPANT;
                // no reply is requested.
                str.AppendLine(string.Format("ATTENDEE;CN=\"{0}\";ROLE={1};RSVP=FALSE:mailto:{2}", attendee.Name, attendee.Optional ? "NON-PARTICIPANT" : "REQ-PARTICIPANT", attendee.EmailAddress));
            }
            // Only invites get a display reminder, fifteen minutes before the start.
            if (!Cancellation)
            {
                str.AppendLine("BEGIN:VALARM");
                str.AppendLine("TRIGGER:-PT15M");
                str.AppendLine("ACTION:DISPLAY");
                str.AppendLine("DESCRIPTION:Reminder");
                str.AppendLine("END:VALARM");
            }
            str.AppendLine("END:VEVENT");
            str.AppendLine("END:VCALENDAR");

            return str.ToString();
        }
        #endregion


    }
}
