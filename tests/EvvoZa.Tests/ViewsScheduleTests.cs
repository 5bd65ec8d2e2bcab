/*
 * Tests the schedule database and its task dialogs: a task is saved through frmEditTask, found by
 * its field values, read back, changed and deleted through frmHarmonogram, and the date the dialog
 * proposes is checked. Most tests use the schedule in the program's data folder, cleared first;
 * one builds its own database with an older table layout in a temp folder. ShownTaskDate lets a
 * timer read the modal dialog's date picker and cancel it, so the modal call that opened it
 * returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.KontrolkiGlowne.Harmonogram;
using EvvoZa.KontrolkiGlowne.kontrolki;
using Xunit;

namespace EvvoZa.Tests
{
    // The schedule (Harmonogram.db5): tasks added, edited and deleted through its dialogs.
    public class ViewsScheduleTests : IClassFixture<StartFixture>
    {
        private readonly StartFixture fixture;

        public ViewsScheduleTests(StartFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TaskIsAddedEditedAndDeleted()
        {
            // Only the main window and the schedule are needed, so no protocol is built.
            using (ViewsTestProtocol p = new ViewsTestProtocol(fixture, false))
            {
                // Cleared so the lookups below see only this test's tasks.
                p.Harmonogram.ClearDataBase();
                DateTime next = new DateTime(2027, 5, 20);
                using (frmEditTask frm = new frmEditTask())
                {
                    frm.SetData(HarmonogramBase.TaskTyp.NewTestProtocol, next, "Owner", "Hall 2", "Protocol 12/2026", "", p.File);
                    Assert.True(frm.SaveNew(p.Harmonogram));
                }
                // LocaliseTask matches all seven values as saved; -1 means no match.
                long id = p.Harmonogram.LocaliseTask(HarmonogramBase.TaskTyp.NewTestProtocol, next, "Owner", "Hall 2", "Protocol 12/2026", "", p.File);
                Assert.True(id > -1);
                Assert.True(p.Harmonogram.AddTask(HarmonogramBase.TaskTyp.Other, DateTime.Today, "", "", "", "", ""));
                // The dialog opened with the current time must show today; ShownTaskDate keeps
                // only the date part, so the time of day does not matter.
                Assert.Equal(DateTime.Today, ShownTaskDate(() => frmEditTask.AddNewTask(p.Form, HarmonogramBase.TaskTyp.Other, DateTime.Now, "", "", "", "", "")));

                using (frmEditTask frm = new frmEditTask())
                {
                    frm.SetData(HarmonogramBase.TaskTyp.NewTestProtocol, next.AddDays(7), "Owner", "Hall 2", "Protocol 12/2026 (moved)", "", p.File);
                    // Save with an id overwrites that task: the date moves seven days later and
                    // the description changes.
                    Assert.True(frm.Save(p.Harmonogram, id));
                }
                Assert.True(p.Harmonogram.GetTask(id, out HarmonogramBase.TaskTyp typ, out DateTime data, out _, out _, out string description, out _, out _));
                Assert.Equal(HarmonogramBase.TaskTyp.NewTestProtocol, typ);
                // Only the day is compared, so any time part stored with the task is ignored.
                Assert.Equal(next.AddDays(7), data.Date);
                Assert.Equal("Protocol 12/2026 (moved)", description);

                using (frmHarmonogram harmonogram = new frmHarmonogram())
                {
                    harmonogram.Show();
                    // The id column exists in the grid but is hidden.
                    Assert.False(ViewsTestProtocol.Field<DataGridView>(harmonogram, "dataGridView").Columns["HARk_1_ID"].Visible);
                    Assert.True(harmonogram.DeleteTask(id, false));
                }
                // GetTask returns false once the id no longer exists.
                Assert.False(p.Harmonogram.GetTask(id, out _, out _, out _, out _, out _, out _, out _));
            }
        }

        /// <summary>A schedule of an older version, without the Google event column, opens and takes tasks.</summary>
        [Fact]
        public void ScheduleWithoutTheEventColumnOpensAndTakesTasks()
        {
            // A unique temp folder ending in a separator, since the file name is joined to it by
            // plain concatenation.
            string folder = Path.Combine(Path.GetTempPath(), "evvo-har-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            MetersImportTests.MakeDatabase(folder + "Harmonogram.db5",
                "CREATE TABLE `Harmonogram` (HARk_1_ID INTEGER PRIMARY KEY, HAR_Typ TEXT, HAR_Date DATE, HAR_User TEXT, HAR_Adres TEXT, HAR_Description TEXT, HAR_Comments TEXT, HAR_Path TEXT)");
            // Opened on that folder, the schedule must work with the table as created above.
            HarmonogramBase harmonogram = new HarmonogramBase(folder);
            try
            {
                Assert.True(harmonogram.AddTask(HarmonogramBase.TaskTyp.Other, DateTime.Today, "", "", "Przegląd", "", ""));
                Assert.True(harmonogram.LocaliseTask(HarmonogramBase.TaskTyp.Other, DateTime.Today, "", "", "Przegląd", "", "") > -1);
            }
            finally
            {
                // Disposed before the folder is deleted, so the database file is no longer held
                // open.
                harmonogram.Dispose();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The next-test date just typed in the definitions is the new task's date.</summary>
        [Fact]
        public void NextTestDateTypedInTheDefinitionsIsTheTaskDate()
        {
            // New builds the protocol through the program's own New, so its definitions window can
            // be opened.
            using (ViewsTestProtocol p = ViewsTestProtocol.New(fixture))
            {
                p.Harmonogram.ClearDataBase();
                p.Form.OpenDefinicionOfProtocol();
                // The date is only typed into the box, so the handler must read the text as it
                // stands.
                ViewsTestProtocol.Field<Control>(p.Form.kontrolkaChild.oknoDziecka, "textBoxDataKolejnychPomiarow").Text = "2027-06-01";
                // The handler is private and is invoked with a null sender, as Call does for
                // handlers.
                Assert.Equal(new DateTime(2027, 6, 1), ShownTaskDate(() => typeof(MainFormClass)
                    .GetMethod("buttonAddToHarmonogram_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Form, new object[] { null, EventArgs.Empty })));
            }
        }

        /// <summary>The date the task dialog opened by the action shows; the dialog is cancelled.</summary>
        private static DateTime? ShownTaskDate(Action open)
        {
            // Stays null if open returns before any visible task dialog is found.
            DateTime? shown = null;
            using (Timer close = new Timer { Interval = 100 })
            {
                close.Tick += (s, e) =>
                {
                    // Ticks keep coming during the dialog's modal loop; the first visible
                    // frmEditTask is taken.
                    frmEditTask task = Application.OpenForms.OfType<frmEditTask>().FirstOrDefault(f => f.Visible);
                    if (task == null)
                        return;
                    shown = ViewsTestProtocol.Field<DateTimePicker>(task, "dateTimePicker").Value.Date;
                    // Setting DialogResult closes the modal dialog, so open returns; later ticks
                    // find no visible dialog and do nothing.
                    task.DialogResult = DialogResult.Cancel;
                };
                close.Start();
                open();
            }
            return shown;
        }
    }
}
