/*
 * Wraps the Google Calendar API for one calendar, chosen by CalendarId, and maps its results to
 * GoogleCalendar and GoogleEvent models. GetCalendarService must be awaited first to set
 * CalendarService. Some methods guard against a null service and then return nothing or do
 * nothing, but GetGoogleCalendars, GetEvents and GetRecurringEvents use it directly. Reads go
 * through GetEvents, which covers a fixed window of time and returns at most 50 events. Because of
 * that, CheckGoogleEventExist, DeleteEvent and GetRecurringEvents only see events inside that
 * window. Writes build Event objects with CreateEvent or patch a fetched event, then execute
 * insert, update or delete requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Authentication;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using System.Threading.Tasks;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Helpers;
using Event = Google.Apis.Calendar.v3.Data.Event;
using EventReminder = Google.Apis.Calendar.v3.Data.EventReminder;

namespace GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager
{
    /// <summary>
    /// Manager třída pro práci z Google Kalendářem
    /// </summary>
    public class GoogleCalendarManager
    {
        /// <summary>
        /// The field is static, so every manager instance gets its service from this one shared
        /// authentication object.
        /// </summary>
        public static GoogleCalendarAuthentication GoogleCalendarAuthentication = new GoogleCalendarAuthentication();

        public CalendarService CalendarService { get; set; }

        /// <summary>
        /// "primary" selects the signed-in user's main calendar. Set another calendar Id here
        /// before calling the event methods.
        /// </summary>
        public string CalendarId { get; set; } = "primary";

        /// <summary>
        /// Asynchronní metoda pro inicializaci uživatele 
        /// </summary>
        /// <returns></returns>
        public async Task  GetCalendarService()
        {
            // Every other method depends on this assignment, so await it before calling them.
            CalendarService = await GoogleCalendarAuthentication.GetCalendarService();
        }

        public GoogleCalendar GetGoogleCalendar()
        {
            // Gives null when the account lists no calendars. Only the first item is taken, but
            // the list request still runs in full.
            return GetGoogleCalendars().FirstOrDefault();
        }

        public IEnumerable<GoogleCalendar> GetGoogleCalendars()
        {
            // This is an iterator, so the request runs when enumeration starts, not when the
            // method is called.
            var calendarsList = CalendarService.CalendarList.List().Execute().Items;
            
            foreach (var calendar in calendarsList)
            {
                yield return new GoogleCalendar()
                {
                    Id = calendar.Id,
                    Name = calendar.Summary,
                    FileLocationType = FileLocationType.GoogleDrive
                };
            }
        }

        /// <summary>
        /// Metoda pro získání všech akcí kalendáře 
        /// </summary>
        /// <returns></returns>
        public Events GetEvents()
        {
            // Lists events from one month before today to three months after. SingleEvents expands
            // recurring series into separate instances, which are then ordered by start time.
            // Anything past the first 50 is not returned.
            EventsResource.ListRequest request = CalendarService.Events.List(CalendarId);

            request.TimeMin = DateTime.Today.AddMonths(-1);
            request.TimeMax = DateTime.Today.AddMonths(3);
            request.ShowDeleted = false;
            request.SingleEvents = true;
            request.MaxResults = 50;
            request.OrderBy = EventsResource.ListRequest.OrderByEnum.StartTime;

            return request.Execute();
        }

        /// <summary>
        /// Metoda pro získání všech Events
        /// </summary>
        /// <param name="fileExtension">Přípona souboru, pro filtrování podle typu souboru to jsou 
        /// .pe6 pokud je to google drive
        /// .drive pokud je to local
        /// </param>
        /// <returns></returns>
        public IEnumerable<GoogleEvent> GetGoogleEvents(string fileExtension)
        {
            // Because this is an iterator, the null check and the request both run only when the
            // caller enumerates the result.
            if (CalendarService == null)
                yield break;

            var events = GetEvents();

            // A null or empty Items list yields an empty sequence.
            if (events.Items != null)
            {
                //there are no events
                if (!events.Items.Any())
                    yield break;
                    
                foreach (var item in events.Items)
                {
                    // For timed events, Start.DateTime is set. For all-day events it is null, its
                    // ToString gives "", and Start.Date is used instead. Reminders stays null when
                    // the event has no overrides. Attachments are kept only when their title ends
                    // with fileExtension.
                    yield return new GoogleEvent
                    {
                        Id = item.Id,
                        Name = item.Summary,
                        Date = !string.IsNullOrEmpty(item.Start.DateTime.ToString()) ? item.Start.DateTime.ToString() : item.Start.Date,
                        Location = item.Location,
                        Reminders = item.Reminders.Overrides?.Select(x => new Reminder
                        {
                            TypeOfReminder = x.Method,
                            Minutes = x.Minutes
                        }).ToList(),
                        FileLocationType = FileLocationType.GoogleDrive,
                        GoogleEventAttachments = item.Attachments != null
                            ? item.Attachments?.Where(y => y.Title.EndsWith(fileExtension)).Select(x => new GoogleEventAttachment
                            { FileId = x.FileId, Name = x.Title, FileUrl = x.FileUrl }).ToList()
                            : new List<GoogleEventAttachment>()
                    };
                }
            }
            
        }

        /// <summary>
        /// Metoda pro získání konkrétního eventu
        /// </summary>
        /// <param name="eventId">Id konkrétního eventu</param>
        /// <returns>Konkrétní event</returns>
        public Event GetEvent(string eventId)
        {
            // Returns null when the service is not initialised.
            return CalendarService?.Events.Get(CalendarId, eventId).Execute();
        }

        /// <summary>
        /// Metoda pro vytvoření nového eventu který reprezentuje soubor
        /// </summary>
        /// <param name="googleEvent"></param>
        /// <param name="email"></param>
        /// <returns></returns>
        public Event CreateEvent(GoogleEvent googleEvent, string email = "")
        {
            // The end is always one day after the start, so a start at 09:00 ends at 09:00 the
            // next day. The date string must be parsable by DateTime.Parse, or this throws.
            Event newEvent = new Event
            {
                Summary = googleEvent.Name,
                Start = new EventDateTime
                {
                    DateTime = DateTime.Parse(googleEvent.Date),
                    TimeZone = "Europe/Warsaw"
                },
                End = new EventDateTime()
                {
                    DateTime = DateTime.Parse(googleEvent.Date).AddDays(1),
                    TimeZone = "Europe/Warsaw"
                },
                Location = googleEvent.Location,
                Description = googleEvent.Description
            };

            // Without an email, the event has no attendees and its Reminders are left unset.
            if (string.IsNullOrEmpty(email))
                return newEvent;


            newEvent.Attendees = new EventAttendee[]
            {
                new EventAttendee() {Email = email},
            };

            // The email reminder takes its minutes from the first reminder in googleEvent. If
            // there are no reminders, its Minutes is null and the Where drops it, which leaves
            // only the 10-minute popup.
            newEvent.Reminders = new Event.RemindersData
            {
                UseDefault = false,
                Overrides = new EventReminder[]
                {
                    new EventReminder() {Method = "email", Minutes = googleEvent.Reminders?.FirstOrDefault()?.Minutes},
                    new EventReminder() {Method = "popup", Minutes = 10},
                }.Where(r => r.Minutes != null).ToArray()
            };

            return newEvent;
        }

        /// <summary>
        /// Metoda pro kontrolu zda event existuje
        /// </summary>
        /// <param name="eventId">id akce</param>
        /// <returns></returns>  
        public bool CheckGoogleEventExist(string eventId)
        {
            // The ".pe6" argument only filters attachments, not events. Every event in the
            // GetEvents window is compared by Id, so an event outside that window counts as
            // missing.
            var events = GetGoogleEvents(".pe6").ToList();
            return events.Any(x => x.Id == eventId);
        }

        /// <summary>
        /// Metoda pro nahrání Event nového Eventu
        /// </summary>
        /// <param name="googleEvent">Event coby reprezentuje, že je nahraný soubor</param>
        /// <param name="email">Email pro poslání notifikace</param>
        public void UploadEvent(GoogleEvent googleEvent, string email = "")
        {
            if (CalendarService == null) 
                return;

            // An invalid email becomes "", so the event is created without an attendee or
            // reminders, and no notification is sent.
            email = Helpers.IsValidEmail(email) ? email : "";

            var newEvent = CreateEvent(googleEvent, email);

            EventsResource.InsertRequest request = CalendarService.Events.Insert(newEvent, CalendarId);
            if (!string.IsNullOrEmpty(email))
                request.SendNotifications = true;

            request.Execute();
        }

        /// <summary>
        /// Metoda pro aktualizaci Eventu
        /// </summary>
        /// <param name="googleEvent">Event coby reprezentuje, že je nahraný soubor</param>
        public void UpdateEvent(GoogleEvent googleEvent)
        {
            if (CalendarService == null) 
                return;

            // The stored event is fetched first so that fields not set below, such as attendees
            // and reminders, are sent back unchanged with the full update.
            var eventToUpdate = GetEvent(googleEvent.Id);

            eventToUpdate.Summary = googleEvent.Name;
            eventToUpdate.Location = googleEvent.Location;
            eventToUpdate.Description = googleEvent.Description;
            eventToUpdate.Start = new EventDateTime()
            {
                DateTime = DateTime.Parse(googleEvent.Date),
                TimeZone = "Europe/Warsaw"
            };
            // As in CreateEvent, the end is set one day after the start.
            eventToUpdate.End = new EventDateTime()
            {
                DateTime = DateTime.Parse(googleEvent.Date).AddDays(1),
                TimeZone = "Europe/Warsaw"
            };

            CalendarService.Events.Update(eventToUpdate, CalendarId, googleEvent.Id).Execute();
        }

        /// <summary>
        /// Metoda pro vymazání eventu z kalenářáe
        /// </summary>
        /// <param name="googleEvent">Event coby reprezentuje, že je nahraný soubor</param>
        public void DeleteEvent(GoogleEvent googleEvent)
        {
            if (CalendarService == null) 
                return;

            var eventToDelete = GetEvent(googleEvent.Id);
            // Deletion is skipped for events outside the GetEvents window, because the existence
            // check only searches that window.
            if (!CheckGoogleEventExist(googleEvent.Id))
                return;

            CalendarService?.Events.Delete(CalendarId, googleEvent.Id).Execute();
        }

        /// <summary>
        /// Metoda pro kontrolu zda je event pravidelný
        /// </summary>
        /// <param name="eventId">Id eventu</param>
        /// <returns></returns>
        public bool CheckRecurringEvent(string eventId)
        {
            if (CalendarService == null) 
                return false;

            var eventToCheck = GetEvent(eventId);

            if (eventToCheck == null)
                return false;

            // The event counts as recurring when the API returns at least one instance for its Id.
            var response = CalendarService.Events.Instances(CalendarId, eventToCheck.Id).Execute();

            return response.Items.Any();
        }

        /// <summary>
        /// Metoda pro vytáhnutí všech pravidelných Eventů
        /// </summary>
        /// <param name="eventId"></param>
        /// <returns></returns>
        public List<Event> GetRecurringEvents(string eventId)
        {
            // Only events from the GetEvents window are searched for members of the series.
            var events = GetEvents().Items;
            var eventRecurring = GetEvent(eventId);

            // An event with Recurrence rules is the series master, so its own Id is used. For an
            // instance, RecurringEventId points to the master. For a one-off event, both are null.
            var recurringEventId = eventRecurring?.Recurrence != null ? eventRecurring?.Id : eventRecurring?.RecurringEventId;
            // Keeps the part before the first underscore, so "abc_x1" becomes "abc".
            recurringEventId = recurringEventId?.Split('_')[0];

            if (events == null) 
                return new List<Event>();

            // Returns the listed events whose RecurringEventId contains the series Id. When no
            // series Id was found, the list is empty.
            return events.Where(x => 
                recurringEventId != null 
                && (x.RecurringEventId != null && x.RecurringEventId.Contains(recurringEventId))).ToList();
        }

        /// <summary>
        /// Metoda pro vytvoření eventu na základě inputu
        /// příklad: quickAddEvent("DEMO - Event created quick with #quickAdd")
        /// </summary>
        /// <param name="title">Název eventu</param>
        public void QuickAddEvent(string title)
        {
            // Google parses the free text into an event. Nothing happens when the service is not
            // initialised.
            CalendarService?.Events.QuickAdd(CalendarId, title).Execute();
        }
    }
}
