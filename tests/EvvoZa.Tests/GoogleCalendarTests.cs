/*
 * Checks that Google Calendar tasks in the schedule and events on the calendar stay in step. A
 * task saved through the edit form becomes an event whose id the schedule keeps, an edit renames
 * and moves that event, and a delete removes it. Events put on the calendar then come into the
 * schedule once. Each step acts through the program's forms and HarmonogramBase and then reads the
 * calendar through one GoogleCalendarManager. The steps share that manager and one schedule
 * database, so they must run in this order.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.KontrolkiGlowne.Harmonogram;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Model;
using Xunit;

namespace EvvoZa.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection, here Google, never run in parallel with one another.
    /// </summary>
    [Collection("Google")]
    public class GoogleCalendarTests : IClassFixture<StartFixture>
    {
        private readonly StartFixture start;

        public GoogleCalendarTests(GoogleServerFixture fx, StartFixture start)
        {
            this.start = start;
        }

        /// <summary>
        /// Fails the test at once when GetCalendarService leaves no CalendarService, so later calls
        /// don't fail in a less clear way.
        /// </summary>
        private static async Task<GoogleCalendarManager> Manager()
        {
            var manager = new GoogleCalendarManager();
            await manager.GetCalendarService();
            Assert.NotNull(manager.CalendarService);
            return manager;
        }

        /// <summary>
        /// The Description ends in .pe6, the same ending the test later passes to GetGoogleEvents,
        /// and Date is the DateTime written as a string in the current culture.
        /// </summary>
        private static GoogleEvent Task(string name, DateTime date) =>
            new GoogleEvent { Name = name, Date = date.ToString(), Location = "Kraków, ul. Długa 1", Description = "Protokol_12.pe6" };

        /// <summary>
        /// With the calendar: a Google Calendar task added in the schedule becomes an event with
        /// its title, place and date and keeps the event's id; editing the task changes the event,
        /// deleting it removes the event; an event put on the calendar comes into the schedule once.
        /// </summary>
        [Fact]
        public void ScheduleTasksOfGoogleCalendarAreKeptOnTheCalendar()
        {
            // Blocks on the async setup because the Fact itself is synchronous.
            var manager = Manager().GetAwaiter().GetResult();
            using (ViewsTestProtocol p = new ViewsTestProtocol(start, false))
            {
                HarmonogramBase harmonogram = p.Harmonogram;
                // Emptying the schedule first means the single-row check at the end sees only rows
                // this test made.
                harmonogram.ClearDataBase();
                // A GUID keeps the name unique even on a calendar that still holds events from
                // earlier runs, so Single below matches exactly one event.
                string name = "Pomiary " + Guid.NewGuid().ToString("N");
                DateTime date = DateTime.Today.AddDays(14);
                using (frmEditTask frm = new frmEditTask())
                {
                    frm.SetData(HarmonogramBase.TaskTyp.GoogleCalendar, date, "", "Kraków, ul. Długa 1", name, "", "");
                    Assert.True(frm.SaveNew(harmonogram));
                }
                // The task's id is found again from the same type, date and name that the form
                // saved.
                long id = harmonogram.LocaliseTask(HarmonogramBase.TaskTyp.GoogleCalendar, date, "", "", name, "", "");
                var stored = manager.GetGoogleEvents(".pe6").Single(x => x.Name == name);
                Assert.Equal("Kraków, ul. Długa 1", stored.Location);
                Assert.Equal(date, DateTime.Parse(stored.Date));
                // The schedule must keep the calendar's id for the task, because the edit and
                // delete steps below look the event up by it.
                Assert.Equal(stored.Id, harmonogram.GetGoogleEventId(id));

                using (frmEditTask frm = new frmEditTask())
                {
                    frm.SetData(HarmonogramBase.TaskTyp.GoogleCalendar, date.AddDays(1), "", "Kraków, ul. Długa 1", name + " (zmieniony)", "", "");
                    // Saving under the existing id edits the task: it moves one day later and gets
                    // a new title.
                    Assert.True(frm.Save(harmonogram, id));
                }
                var updated = manager.GetEvent(stored.Id);
                Assert.Equal(name + " (zmieniony)", updated.Summary);
                Assert.Equal(date.AddDays(1), updated.Start.DateTime);

                using (frmHarmonogram window = new frmHarmonogram())
                {
                    Assert.True(window.DeleteTask(id, false));
                }
                Assert.False(manager.CheckGoogleEventExist(stored.Id));

                string fromCalendar = "Z kalendarza " + Guid.NewGuid().ToString("N");
                manager.UploadEvent(Task(fromCalendar, DateTime.Today.AddDays(20)));
                // One further ahead than the schedule reads back stays out (else it came in twice).
                manager.UploadEvent(Task(fromCalendar + " dalej", DateTime.Today.AddMonths(2)));
                // The test relies on building the window to pull calendar events into the
                // schedule, and doing it twice checks that a second pull adds no duplicate.
                new frmHarmonogram().Dispose();
                new frmHarmonogram().Dispose();
                // The further event's name begins with fromCalendar, so a name filter that matched
                // part of a name would catch it too, and Single passes only if that event stayed
                // out.
                DataTable tasks = harmonogram.GetHarmonogram(DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, HarmonogramBase.TaskTyp.All, "", "", fromCalendar, "", "");
                Assert.Single(tasks.Rows);
                Assert.Equal(DateTime.Today.AddDays(20), DateTime.Parse(tasks.Rows[0]["HAR_Date"].ToString()));
                Assert.Equal("Kraków, ul. Długa 1", tasks.Rows[0]["HAR_Adres"]);
            }
        }
    }
}
