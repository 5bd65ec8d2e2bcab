using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Data.SQLite;
using EvvoZa.DastawcyDanych.Protocol;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.Pomocnicze;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Xunit;

namespace EvvoZa.Tests
{
    /// <summary>
    /// The main window and (withProtocol) a new protocol in the fixture's temp folder, built by the
    /// protocol's own parts, as the views find them when the user works on a protocol.
    /// </summary>
    internal sealed class ViewsTestProtocol : IDisposable
    {
        internal readonly MainFormClass Form;
        internal readonly string File;

        private readonly Timer answer = new Timer { Interval = 100 };

        /// <summary>The answer given to the program's questions (message boxes).</summary>
        internal DialogResult Answer = DialogResult.Cancel;

        internal ViewsTestProtocol(StartFixture fixture, bool withProtocol = true)
        {
            // A message box the program shows unexpectedly is closed, so the test fails on its
            // checks instead of waiting for an answer.
            answer.Tick += (s, e) =>
            {
                MyKryptonMessageBox box = Application.OpenForms.OfType<MyKryptonMessageBox>().FirstOrDefault(f => f.Visible);
                if (box != null)
                    box.DialogResult = Answer;
            };
            answer.Start();
            Form = MainWindow();
            File = Path.Combine(fixture.Folder, "files", Guid.NewGuid().ToString("N") + ".pe6");
            if (withProtocol)
            {
                // The protocol's parts are built by the data layer on a new file, with the default
                // tree (one object) and the default settings.
                Program.protokol = new classProtokol(File);
                SQLiteConnection connection = new SQLiteConnection("Data Source=\"" + File + "\";Version=3;", true);
                connection.Open();
                typeof(classProtokol).GetMethod("CreateProtocolElement", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Program.protokol, new object[] { connection, true, true, true });
            }
        }

        /// <summary>The main window as the program's start shows it, in the regional settings of its users.</summary>
        internal static MainFormClass MainWindow()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
            MainFormClass.splash = new frmSplash();
            MainFormClass form = new MainFormClass();
            form.startArguments = new string[0];
            Program.mainForm = form;
            Program.kryptonManager = form.kryptonManager;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>The main window with a new protocol made by the program's New.</summary>
        internal static ViewsTestProtocol New(StartFixture fixture)
        {
            ViewsTestProtocol protokol = new ViewsTestProtocol(fixture, false);
            Assert.True(protokol.Form.CreateNew(protokol.File, FileLocationType.None));
            return protokol;
        }

        /// <summary>The schedule database in the fixture's data folder.</summary>
        internal HarmonogramBase Harmonogram
        {
            get
            {
                if (Program.bazaDanych.Harmonogram == null)
                    Program.bazaDanych.Harmonogram = new HarmonogramBase(DastawcyDanych.bazaDanychClass.DataPath);
                return Program.bazaDanych.Harmonogram;
            }
        }

        /// <summary>Shows the control in a window, as the program shows it, so it handles its events.</summary>
        internal static T Shown<T>(T control) where T : Control
        {
            Form okno = new Form();
            control.Dock = DockStyle.Fill;
            okno.Controls.Add(control);
            okno.Show();
            Application.DoEvents();
            return control;
        }

        /// <summary>A field of a form that only its designer part names.</summary>
        internal static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            FieldInfo field = null;
            while (field == null && type != null)
            {
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                type = type.BaseType;
            }
            return (T)field.GetValue(owner);
        }

        /// <summary>A control of the window by its name, however deep it lies.</summary>
        internal static Control Find(Control parent, string name) => parent.Controls.Find(name, true).First();

        /// <summary>Runs a method the window keeps to itself: a handler as its control runs it, or one without parameters.</summary>
        internal static void Call(object target, string method)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }

        /// <summary>The window's handler, as its button runs it, and the window updated after it.</summary>
        internal static void Click(object target, string handler)
        {
            Call(target, handler);
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action; the first shown modal T it opens (once ready, when ready is given) is handed
        /// to onDialog. A modal window still open after 20 s is cancelled, so no test waits on it.
        /// </summary>
        internal static void WithDialog<T>(Action<T> onDialog, Action action, Func<T, bool> ready = null) where T : Form
        {
            bool widziany = false;
            DateTime koniec = DateTime.Now.AddSeconds(20);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal && (ready == null || ready(f)));
                if (dialog != null)
                {
                    timer.Stop();
                    widziany = true;
                    onDialog(dialog);
                }
                else if (DateTime.Now > koniec)
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            Assert.True(widziany, typeof(T).Name + " not shown");
        }

        /// <summary>Runs the action answering "Yes" to every question the program asks meanwhile.</summary>
        internal static void AnsweringYes(Action action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    dialog.DialogResult = DialogResult.Yes;
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public void Dispose()
        {
            answer.Stop();
            answer.Dispose();
            Program.protokol?.Close();
            Program.protokol = null;
            Form.Dispose();
        }
    }
}
