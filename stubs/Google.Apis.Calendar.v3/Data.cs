// Stand-in for Google.Apis.Calendar.v3 (Google Calendar v3 client): the data classes EvvoZa uses.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Google.Apis.Calendar.v3.Data
{
    /// <summary>
    /// Only these members are defined, so fields the real Event has, such as Status, ETag and
    /// HtmlLink, are not read from responses.
    /// </summary>
    public class Event
    {
        [JsonProperty("id")] public virtual string Id { get; set; }
        [JsonProperty("summary")] public virtual string Summary { get; set; }
        [JsonProperty("description")] public virtual string Description { get; set; }
        [JsonProperty("location")] public virtual string Location { get; set; }
        [JsonProperty("start")] public virtual EventDateTime Start { get; set; }
        [JsonProperty("end")] public virtual EventDateTime End { get; set; }
        [JsonProperty("attendees")] public virtual IList<EventAttendee> Attendees { get; set; }
        [JsonProperty("attachments")] public virtual IList<EventAttachment> Attachments { get; set; }
        [JsonProperty("reminders")] public virtual RemindersData Reminders { get; set; }
        [JsonProperty("recurrence")] public virtual IList<string> Recurrence { get; set; }
        [JsonProperty("recurringEventId")] public virtual string RecurringEventId { get; set; }

        public class RemindersData
        {
            [JsonProperty("useDefault")] public virtual bool? UseDefault { get; set; }
            [JsonProperty("overrides")] public virtual IList<EventReminder> Overrides { get; set; }
        }
    }

    public class EventDateTime
    {
        [JsonProperty("date")] public virtual string Date { get; set; }
        [JsonProperty("dateTime")] public virtual System.DateTime? DateTime { get; set; }
        [JsonProperty("timeZone")] public virtual string TimeZone { get; set; }
    }

    public class EventAttendee
    {
        [JsonProperty("email")] public virtual string Email { get; set; }
    }

    public class EventAttachment
    {
        [JsonProperty("fileId")] public virtual string FileId { get; set; }
        [JsonProperty("fileUrl")] public virtual string FileUrl { get; set; }
        [JsonProperty("title")] public virtual string Title { get; set; }
    }

    public class EventReminder
    {
        [JsonProperty("method")] public virtual string Method { get; set; }
        [JsonProperty("minutes")] public virtual int? Minutes { get; set; }
    }

    /// <summary>
    /// There is no NextPageToken, which the real Events class has, so a later page cannot be
    /// requested.
    /// </summary>
    public class Events
    {
        [JsonProperty("items")] public virtual IList<Event> Items { get; set; }
    }

    public class CalendarListEntry
    {
        [JsonProperty("id")] public virtual string Id { get; set; }
        [JsonProperty("summary")] public virtual string Summary { get; set; }
    }

    public class CalendarList
    {
        [JsonProperty("items")] public virtual IList<CalendarListEntry> Items { get; set; }
    }
}
