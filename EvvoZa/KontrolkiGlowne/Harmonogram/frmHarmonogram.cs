/*
 * Lists every schedule task in a read-only grid, first bringing calendar events into the database
 * so they appear in the first load. LoadData rebuilds the grid from the database each time: it
 * adds a readable type column, hides the key, numeric type and event id columns, and puts the type
 * text first. Adding and editing go through frmEditTask's static helpers, and the grid reloads
 * only when they report a change. SelectedTaskId reads the current row's HARk_1_ID, the key shared
 * by edit and delete, and returns -1 when nothing usable is selected. Deleting a task also deletes
 * its calendar event, and calendar failures are logged, not shown to the user.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.Extension;
using EvvoZa.Models;
using EvvoZa.Pomocnicze;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;

namespace EvvoZa.KontrolkiGlowne.Harmonogram
{
    /// <summary>
    /// The schedule: every task of Harmonogram.db5 by date (next tests of protocols, meter
    /// legalisations, expiring permissions, others), with adding, editing, deleting and opening the
    /// protocol a task belongs to. Overdue tasks are marked red.
    /// </summary>
    public partial class frmHarmonogram : KryptonForm
    {
        public frmHarmonogram()
        {
            // The controls must exist before WczytajAutoDlaKontenera walks this.Controls to apply
            // interface texts.
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // The import runs before the Load handler calls LoadData, so imported tasks are
            // already in the first fill.
            AddGoogleCalendarEvents();
            // Under Mono the grid makes its columns from the data only once it is shown.
            Load += (s, e) => LoadData();
        }

        /// <summary>
        /// Events on the calendar up to a month ahead (the window GetAllGoogleEvent reads back)
        /// that the schedule doesn't hold (by event id) come in as Google Calendar tasks; failures
        /// are logged.
        /// </summary>
        internal void AddGoogleCalendarEvents()
        {
            try
            {
                GoogleCalendarManager calendar = frmEditTask.GoogleCalendar();
                // A null manager ends the import quietly, with nothing added and nothing logged.
                if (calendar == null)
                    return;
                HarmonogramBase harmonogram = Program.bazaDanych.Harmonogram;
                // Only an upper bound is applied, so past events are kept too, and an event
                // exactly one month from today is left out because the comparison is strict. A
                // date that DateTime.Parse cannot read throws, which ends the whole import in the
                // catch below.
                var events = calendar.GetGoogleEvents(".pe6").Select(x => new GoogleEventDto { Id = x.Id, Name = x.Name ?? "", Date = DateTime.Parse(x.Date), FileLocationType = x.Location ?? "" }).Where(x => x.Date < DateTime.Today.AddMonths(1)).ToList();
                // Each new task is stored with its event id, which lets the next import skip it.
                foreach (GoogleEventDto item in events.ExceptList(harmonogram.GetAllGoogleEvent().Select(x => x.Id)))
                    harmonogram.AddTask(HarmonogramBase.TaskTyp.GoogleCalendar, item.Date, "", item.FileLocationType, item.Name, "", "", item.Id);
            }
            catch (Exception ex)
            {
                Logger.WriteError("frmHarmonogram.AddGoogleCalendarEvents: " + ex.Message, true);
            }
        }

        /// <summary>Reads all tasks; the type is shown as text.</summary>
        internal void LoadData()
        {
            DataTable tabela = Program.bazaDanych.Harmonogram.GetHarmonogram(DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, HarmonogramBase.TaskTyp.All, "", "", "", "", "");
            tabela.Columns.Add("TypText", typeof(string));
            foreach (DataRow row in tabela.Rows)
            {
                // A row whose HAR_Typ is not a number keeps an empty TypText.
                if (long.TryParse(row["HAR_Typ"].ToString(), out long typ))
                    row["TypText"] = frmEditTask.TaskTypText((HarmonogramBase.TaskTyp)typ);
            }
            dataGridView.DataSource = tabela;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                column.HeaderText = Program.interfaceLang.ReadString(this.Name, column.Name, column.Name);
                // Hidden columns are still bound, so SelectedTaskId, RowPrePaint and DeleteTask
                // can still read them through DataRowView.
                column.Visible = column.Name != "HARk_1_ID" && column.Name != "HAR_Typ" && column.Name != "HAR_GoogleEventId";
            }
            // The check avoids an exception when the grid has not yet generated its columns.
            if (dataGridView.Columns.Contains("TypText"))
                dataGridView.Columns["TypText"].DisplayIndex = 0;
        }

        internal long SelectedTaskId
        {
            get
            {
                if (dataGridView.CurrentRow?.DataBoundItem is DataRowView row && long.TryParse(row["HARk_1_ID"].ToString(), out long id))
                    return id;
                return -1;
            }
        }

        private void dataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // A task dated today already counts as overdue, because only the date parts are
            // compared with <=.
            if (dataGridView.Rows[e.RowIndex].DataBoundItem is DataRowView row && DateTime.TryParse(row["HAR_Date"].ToString(), out DateTime data) && data.Date <= DateTime.Now.Date)
                dataGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (frmEditTask.AddNewTask(this, HarmonogramBase.TaskTyp.Other, DateTime.Now, "", "", "", "", ""))
                LoadData();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            long id = SelectedTaskId;
            // Returns early when no row is selected. The grid reloads only when the editor reports
            // a saved change.
            if (id > -1 && frmEditTask.EditTask(this, id))
                LoadData();
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row has RowIndex -1 and is ignored.
            if (e.RowIndex > -1)
                buttonEdit_Click(sender, e);
        }

        /// <summary>Deletes the task after the user confirms (ask false: without asking).</summary>
        internal bool DeleteTask(long id, bool ask)
        {
            if (id < 0)
                return false;
            if (ask && MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "confirmDelete", "confirmDelete"), this.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return false;
            // The event id is read before the delete, because it can no longer be looked up once
            // the row is gone.
            string googleEventId = Program.bazaDanych.Harmonogram.GetGoogleEventId(id);
            bool deleted = Program.bazaDanych.Harmonogram.DeleteTask(id);
            if (deleted && googleEventId.Length > 0)
            {
                // The task's calendar event goes with it.
                try
                {
                    frmEditTask.GoogleCalendar()?.DeleteEvent(new GoogleMicrosoftAPI.GMA.Model.GoogleEvent { Id = googleEventId });
                }
                catch (Exception ex)
                {
                    Logger.WriteError("frmHarmonogram.DeleteTask: " + ex.Message, true);
                }
            }
            // Reloads even when the delete failed, so the grid shows what the database actually
            // holds.
            LoadData();
            return deleted;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteTask(SelectedTaskId, true);
        }

        /// <summary>Opens the protocol file the task belongs to, when it still exists.</summary>
        private void buttonOpenProtocol_Click(object sender, EventArgs e)
        {
            if (!(dataGridView.CurrentRow?.DataBoundItem is DataRowView row))
                return;
            string path = row["HAR_Path"].ToString();
            // A missing or empty path is reported to the user instead of being passed to the
            // shell.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "fileNotExists", "fileNotExists"), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // UseShellExecute opens the file with its associated program rather than trying to
                // run it as an executable.
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Logger.WriteError("frmHarmonogram.buttonOpenProtocol_Click: " + ex.Message, true);
            }
        }
    }
}
