/*
 * Plain data holders for Calendar data: an event with its reminders and attachments, and a
 * calendar, each tagged with the FileLocationType it belongs to.
 */
using System.Collections.Generic;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;

namespace GoogleMicrosoftAPI.GMA.Model
{
    /// <summary>
    /// A Google Calendar event; Date is the start as text.
    /// </summary>
    public class GoogleEvent
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Date { get; set; }
        public string Location { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Both lists may be null, since nothing here creates them.
        /// </summary>
        public List<Reminder> Reminders { get; set; }
        public FileLocationType FileLocationType { get; set; }
        public List<GoogleEventAttachment> GoogleEventAttachments { get; set; }
    }

    public class Reminder
    {
        public string TypeOfReminder { get; set; }
        /// <summary>
        /// Nullable, so a reminder with no minute count stays apart from one set to zero.
        /// </summary>
        public int? Minutes { get; set; }
    }

    public class GoogleEventAttachment
    {
        public string FileId { get; set; }
        public string Name { get; set; }
        public string FileUrl { get; set; }
    }

    public class GoogleCalendar
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public FileLocationType FileLocationType { get; set; }
    }
}
