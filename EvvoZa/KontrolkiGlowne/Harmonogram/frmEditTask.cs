using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.Pomocnicze;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Model;

namespace EvvoZa.KontrolkiGlowne.Harmonogram
{
    /// <summary>
    /// Adds or edits one task of the schedule (Harmonogram.db5): its type, date, person, address
    /// (object), title, comments and the protocol file it belongs to.
    /// </summary>
    public partial class frmEditTask : KryptonForm
    {
        public frmEditTask()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            foreach (HarmonogramBase.TaskTyp typ in Enum.GetValues(typeof(HarmonogramBase.TaskTyp)))
            {
                if (typ == HarmonogramBase.TaskTyp.All)
                    continue;
                comboBoxTyp.Items.Add(new TypItem(typ));
            }
        }

        /// <summary>A task type in the list, shown with its text from the language file.</summary>
        private class TypItem
        {
            internal readonly HarmonogramBase.TaskTyp typ;

            internal TypItem(HarmonogramBase.TaskTyp typ)
            {
                this.typ = typ;
            }

            public override string ToString()
            {
                return TaskTypText(typ);
            }
        }

        internal static string TaskTypText(HarmonogramBase.TaskTyp typ)
        {
            return Program.interfaceLang.ReadString("frmHarmonogram", "TaskTyp_" + typ.ToString(), typ.ToString());
        }

        internal HarmonogramBase.TaskTyp Typ
        {
            get => comboBoxTyp.SelectedItem is TypItem item ? item.typ : HarmonogramBase.TaskTyp.Other;
            set
            {
                foreach (TypItem item in comboBoxTyp.Items)
                    if (item.typ == value)
                        comboBoxTyp.SelectedItem = item;
            }
        }

        internal void SetData(HarmonogramBase.TaskTyp typ, DateTime data, string user, string adres, string description, string comments, string path)
        {
            Typ = typ;
            dateTimePicker.Value = data.Date;
            textBoxUser.Text = user;
            textBoxAdres.Text = adres;
            textBoxDescription.Text = description;
            textBoxComments.Text = comments;
            textBoxPath.Text = path;
        }

        /// <summary>
        /// Adds to the schedule the next test of a protocol (or of one of its objects), after the
        /// user has checked the task. A task already there with the same data is not added twice.
        /// </summary>
        internal static bool AddNewTaskProtocolTest(IWin32Window owner, DateTime date, string user, string adres, string description, string comments, string path)
        {
            if (Program.bazaDanych.Harmonogram.LocaliseTask(HarmonogramBase.TaskTyp.NewTestProtocol, date, user ?? "", adres ?? "", description ?? "", comments ?? "", path ?? "") > -1)
            {
                MyKryptonMessageBox.Show(owner, Program.interfaceLang.ReadString("frmEditTask", "taskExists", "taskExists"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return AddNewTask(owner, HarmonogramBase.TaskTyp.NewTestProtocol, date, user, adres, description, comments, path);
        }

        internal static bool AddNewTask(IWin32Window owner, HarmonogramBase.TaskTyp typ, DateTime date, string user, string adres, string description, string comments, string path)
        {
            HarmonogramBase harmonogram = Program.bazaDanych.Harmonogram;
            using (frmEditTask frm = new frmEditTask())
            {
                frm.SetData(typ, date, user, adres, description, comments, path);
                if (frm.ShowDialog(owner) != DialogResult.OK)
                    return false;
                return frm.SaveNew(harmonogram);
            }
        }

        /// <summary>Edits the task of the given id; true when it was changed.</summary>
        internal static bool EditTask(IWin32Window owner, long id)
        {
            HarmonogramBase harmonogram = Program.bazaDanych.Harmonogram;
            if (!harmonogram.GetTask(id, out HarmonogramBase.TaskTyp typ, out DateTime data, out string user, out string adres, out string description, out string comments, out string path))
                return false;
            using (frmEditTask frm = new frmEditTask())
            {
                frm.SetData(typ, data, user, adres, description, comments, path);
                if (frm.ShowDialog(owner) != DialogResult.OK)
                    return false;
                return frm.Save(harmonogram, id);
            }
        }

        /// <summary>A Google Calendar task is made as a calendar event too, and keeps its id.</summary>
        internal bool SaveNew(HarmonogramBase harmonogram)
        {
            string googleEventId = Typ == HarmonogramBase.TaskTyp.GoogleCalendar ? SendToCalendar("") : "";
            return harmonogram.AddTask(Typ, dateTimePicker.Value.Date, textBoxUser.Text, textBoxAdres.Text, textBoxDescription.Text, textBoxComments.Text, textBoxPath.Text, googleEventId);
        }

        /// <summary>A Google Calendar task that has its event changes that event too.</summary>
        internal bool Save(HarmonogramBase harmonogram, long id)
        {
            string googleEventId = harmonogram.GetGoogleEventId(id);
            if (Typ == HarmonogramBase.TaskTyp.GoogleCalendar && googleEventId.Length > 0)
                SendToCalendar(googleEventId);
            return harmonogram.EditTask(id, Typ, dateTimePicker.Value.Date, textBoxUser.Text, textBoxAdres.Text, textBoxDescription.Text, textBoxComments.Text, textBoxPath.Text);
        }

        /// <summary>The calendar signed in, or null without a calendar service.</summary>
        internal static GoogleCalendarManager GoogleCalendar()
        {
            GoogleCalendarManager calendar = new GoogleCalendarManager();
            calendar.GetCalendarService().GetAwaiter().GetResult();
            return calendar.CalendarService == null ? null : calendar;
        }

        /// <summary>
        /// Creates the task's event (no id) or updates the event of that id: the title is its name,
        /// the address its place, the comments its description. Gives the event's id; "" when the
        /// calendar can't be reached (logged).
        /// </summary>
        private string SendToCalendar(string googleEventId)
        {
            GoogleEvent googleEvent = new GoogleEvent { Id = googleEventId, Name = textBoxDescription.Text, Date = dateTimePicker.Value.Date.ToString(), Location = textBoxAdres.Text, Description = textBoxComments.Text };
            try
            {
                GoogleCalendarManager calendar = GoogleCalendar();
                if (calendar == null)
                    return "";
                if (googleEventId.Length == 0)
                    return calendar.CalendarService.Events.Insert(calendar.CreateEvent(googleEvent), calendar.CalendarId).Execute().Id;
                if (calendar.CheckGoogleEventExist(googleEventId))
                    calendar.UpdateEvent(googleEvent);
            }
            catch (Exception ex)
            {
                Logger.WriteError("frmEditTask.SendToCalendar: " + ex.Message, true);
                return "";
            }
            return googleEventId;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A task needs a title; the date always has a value.
            if (string.IsNullOrWhiteSpace(textBoxDescription.Text))
            {
                MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "noDescription", "noDescription"), this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
