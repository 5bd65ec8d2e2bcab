using System;
using System.Linq;
using System.Threading.Tasks;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Model;
using Xunit;

namespace EvvoZa.Tests
{
    [Collection("Google")]
    public class GoogleCalendarTests
    {
        public GoogleCalendarTests(GoogleServerFixture fx) { }

        private static async Task<GoogleCalendarManager> Manager()
        {
            var manager = new GoogleCalendarManager();
            await manager.GetCalendarService();
            Assert.NotNull(manager.CalendarService);
            return manager;
        }

        private static GoogleEvent Task(string name, DateTime date) =>
            new GoogleEvent { Name = name, Date = date.ToString(), Location = "Kraków, ul. Długa 1", Description = "Protokol_12.pe6" };

        /// <summary>
        /// J48: a schedule task (next measurement date) goes to the calendar and comes back in the
        /// manager's listing with its name, place and date.
        /// </summary>
        [Fact]
        public async Task ScheduleTaskReachesTheCalendarAndComesBack()
        {
            var manager = await Manager();
            string name = "Pomiary " + Guid.NewGuid().ToString("N");
            DateTime date = DateTime.Today.AddDays(14).AddHours(9);

            manager.UploadEvent(Task(name, date));

            var back = manager.GetGoogleEvents(".pe6").Where(x => x.Name == name).ToList();
            Assert.Single(back);
            Assert.Equal("Kraków, ul. Długa 1", back[0].Location);
            Assert.Equal(date, DateTime.Parse(back[0].Date));
            Assert.True(manager.CheckGoogleEventExist(back[0].Id));
        }

        /// <summary>
        /// A valid e-mail makes the address an attendee with e-mail and pop-up reminders; an invalid
        /// one is dropped and the calendar's default reminders apply.
        /// </summary>
        [Fact]
        public async Task OnlyAValidEmailBecomesAnAttendeeWithReminders()
        {
            var manager = await Manager();
            string valid = "Valid " + Guid.NewGuid().ToString("N"), invalid = "Invalid " + Guid.NewGuid().ToString("N");
            var withReminder = Task(valid, DateTime.Today.AddDays(3));
            withReminder.Reminders = new System.Collections.Generic.List<Reminder> { new Reminder { TypeOfReminder = "email", Minutes = 1440 } };

            manager.UploadEvent(withReminder, "inspektor@example.com");
            manager.UploadEvent(Task(invalid, DateTime.Today.AddDays(3)), "not an address");

            var events = manager.GetEvents().Items;
            var a = events.Single(x => x.Summary == valid);
            var b = events.Single(x => x.Summary == invalid);
            Assert.Equal("inspektor@example.com", a.Attendees.Single().Email);
            Assert.False(a.Reminders.UseDefault);
            Assert.Equal(new int?[] { 1440, 10 }, a.Reminders.Overrides.Select(r => r.Minutes).ToArray());
            Assert.Null(b.Attendees);
            Assert.True(b.Reminders.UseDefault);
        }

        /// <summary>
        /// Editing a task rewrites the event's name and date; deleting it removes it from the
        /// calendar.
        /// </summary>
        [Fact]
        public async Task EditedTaskIsUpdatedAndDeletedTaskIsGone()
        {
            var manager = await Manager();
            string name = "Edit " + Guid.NewGuid().ToString("N");
            manager.UploadEvent(Task(name, DateTime.Today.AddDays(5)));
            var stored = manager.GetGoogleEvents(".pe6").Single(x => x.Name == name);

            stored.Name = name + " (zmieniony)";
            stored.Date = DateTime.Today.AddDays(6).ToString();
            stored.Description = "Protokol_13.pe6";
            manager.UpdateEvent(stored);

            var updated = manager.GetEvent(stored.Id);
            Assert.Equal(name + " (zmieniony)", updated.Summary);
            Assert.Equal(DateTime.Today.AddDays(6), updated.Start.DateTime);
            Assert.Equal("Kraków, ul. Długa 1", updated.Location);

            manager.DeleteEvent(stored);
            Assert.False(manager.CheckGoogleEventExist(stored.Id));
            Assert.DoesNotContain(manager.GetGoogleEvents(".pe6"), x => x.Id == stored.Id);
        }

        /// <summary>
        /// The listing covers one month back to three months ahead; a task further away is not
        /// listed.
        /// </summary>
        [Fact]
        public async Task TasksOutsideTheListedWindowAreNotListed()
        {
            var manager = await Manager();
            string far = "Far " + Guid.NewGuid().ToString("N"), near = "Near " + Guid.NewGuid().ToString("N");
            manager.UploadEvent(Task(far, DateTime.Today.AddMonths(4)));
            manager.UploadEvent(Task(near, DateTime.Today.AddMonths(2)));

            var names = manager.GetGoogleEvents(".pe6").Select(x => x.Name).ToList();
            Assert.Contains(near, names);
            Assert.DoesNotContain(far, names);
        }
    }
}
