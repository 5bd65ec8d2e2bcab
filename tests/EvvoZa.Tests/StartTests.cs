/*
 * Exercises the main window through the start screen, the ribbon and the protocol file commands,
 * with one shared fixture for the whole class. The fixture points the database's private data path
 * at a temp folder and then builds the program's static state (database, translator, registration)
 * in the same order as program start. xUnit makes a new StartTests object for every test, so each
 * test gets its own ViewsTestProtocol and window while the database stays shared. Tests call
 * handlers through Click or reflection and check Program.protokol, the window's controls and the
 * bytes on disk. Tests that close or exit a protocol set protokol.Answer first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.KontrolkiGlowne.kontrolki;
using EvvoZa.Pomocnicze;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Xunit;
using static EvvoZa.Tests.ViewsTestProtocol;

namespace EvvoZa.Tests
{
    /// <summary>
    /// The program's data folder, translator and registration, made once as Program.Main makes
    /// them, with the data folder in a temp folder.
    /// </summary>
    public class StartFixture : IDisposable
    {
        /// <summary>
        /// The name is made unique with a GUID in "N" form (32 hex digits, no dashes), so parallel
        /// or leftover runs never share a folder.
        /// </summary>
        internal readonly string Folder = Path.Combine(Path.GetTempPath(), "evvoza-start-" + Guid.NewGuid().ToString("N"));

        public StartFixture()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "data"));
            Directory.CreateDirectory(Path.Combine(Folder, "files"));
            // The private static dataPath is set by reflection before the database object is made
            // on the next line and before the backup runs, so both use the temp folder; a trailing
            // separator is added because the path is stored as a folder prefix.
            typeof(bazaDanychClass).GetField("dataPath", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Path.Combine(Folder, "data") + Path.DirectorySeparatorChar);
            Program.bazaDanych = new bazaDanychClass();
            bazaDanychClass.CreateAutoBackup();
            // The translator is built from the language saved in the database settings, so the
            // database must exist first; the data for that language is loaded right after from the
            // language the translator read.
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
            // The tests below expect the unregistered outcome of this check: the window title
            // carries "DEMO !!!" and Save leaves the file alone.
            Registration2.CheckRegistration();
        }

        public void Dispose()
        {
            // Only IOException is swallowed, so a file still held open does not fail the run;
            // other exceptions such as UnauthorizedAccessException still propagate.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    // The start of the program and the protocol-file jobs of the start screen and the ribbon.
    public class StartTests : IClassFixture<StartFixture>, IDisposable
    {
        private readonly StartFixture fixture;
        private readonly ViewsTestProtocol protokol;
        private readonly MainFormClass form;

        public StartTests(StartFixture fixture)
        {
            this.fixture = fixture;
            // A fresh helper and window for each test, built on the shared fixture.
            protokol = new ViewsTestProtocol(fixture, false);
            form = protokol.Form;
        }

        public void Dispose()
        {
            // Disposed after every test, so the next test starts from a new window.
            protokol.Dispose();
        }

        private string NewFile()
        {
            // Only a path is made here; the file is created by CreateNew. A new GUID name keeps
            // tests from seeing each other's files.
            return Path.Combine(fixture.Folder, "files", Guid.NewGuid().ToString("N") + ".pe6");
        }

        private string CreateEdited(string title)
        {
            // The new protocol is written to disk first, so the file holds the unedited content.
            string file = NewFile();
            Assert.True(form.CreateNew(file, FileLocationType.None));
            // The title is changed in memory and isModified is set by hand, so the close and save
            // paths see unsaved work while the file is still unchanged.
            Program.protokol.mainInformationData.TytulProtokolu = title;
            Program.protokol.isModified = true;
            return file;
        }

        [Fact]
        public void StartShowsTheMainWindowWithTheStartScreenAndTheDemoTitle()
        {
            Assert.True(form.Controls.ContainsKey("startControlClass"));
            Assert.Null(Program.protokol);
            Assert.Contains("DEMO !!!", form.Text);
            // The week's backup of the data folder lies beside it.
            Assert.Single(Directory.GetFiles(fixture.Folder, "auto_backup_*.pe6db", SearchOption.AllDirectories));
        }

        [Fact]
        public void StartAnnouncesOverdueTasksWithTheirCounts()
        {
            // The existing schedule is reused if the database has one; otherwise one is made on
            // the data path and stored back, so the window made below reads these tasks.
            HarmonogramBase harmonogram = Program.bazaDanych.Harmonogram ?? (Program.bazaDanych.Harmonogram = new HarmonogramBase(bazaDanychClass.DataPath));
            // Three tasks: 3 days late, 2 days ahead and 30 days ahead. The expected "11" is the
            // label's digits joined, one overdue count of 1 and one coming count of 1; the 30-day
            // task adds nothing.
            Assert.True(harmonogram.AddTask(HarmonogramBase.TaskTyp.Other, DateTime.Today.AddDays(-3), "", "", "late", "", ""));
            Assert.True(harmonogram.AddTask(HarmonogramBase.TaskTyp.Other, DateTime.Today.AddDays(2), "", "", "soon", "", ""));
            Assert.True(harmonogram.AddTask(HarmonogramBase.TaskTyp.Other, DateTime.Today.AddDays(30), "", "", "later", "", ""));
            MainFormClass start = null;
            try
            {
                // A second window is made because the class's window was built before these tasks
                // existed.
                start = ViewsTestProtocol.MainWindow();
                frmHarmonogramNotification tip = null;
                // Polls up to 100 times at 50 ms, about 5 seconds, pumping messages so the
                // notification form can open.
                for (int i = 0; i < 100 && tip == null; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                    tip = Application.OpenForms.OfType<frmHarmonogramNotification>().FirstOrDefault();
                }
                Assert.NotNull(tip);
                // One overdue, then one in the coming week (the one a month ahead is not counted).
                string counts = ViewsTestProtocol.Field<Control>(tip, "labelList").Text;
                Assert.Equal("11", new string(counts.Where(char.IsDigit).ToArray()));
            }
            finally
            {
                // The tasks, notification forms and extra window are removed even on failure,
                // since the database is shared with later tests.
                harmonogram.ClearDataBase();
                // ToList takes a copy because closing a form changes OpenForms while it is being
                // walked.
                foreach (Form tip in Application.OpenForms.OfType<frmHarmonogramNotification>().ToList()) tip.Close();
                start?.Dispose();
            }
        }

        [Fact]
        public void Mpi530GroupShowsOnTheDefinitionWhenTheOptionIsTicked()
        {
            Assert.True(form.CreateNew(NewFile(), FileLocationType.None));
            TreeView tree = (TreeView)form.Controls.Find("treeView", true).Single();
            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup group = ViewsTestProtocol.Field<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup>(form, "groupMPI530");
            try
            {
                // The setting lives in the shared database, so the finally block turns it off
                // again.
                Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 = true;
                // Selecting a node runs the window's selection handling; the group shows only with
                // the option on and the first node selected.
                tree.SelectedNode = tree.Nodes[0];
                Assert.True(group.Visible);
                tree.SelectedNode = tree.Nodes[1];
                Assert.False(group.Visible);

                Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 = false;
                tree.SelectedNode = tree.Nodes[0];
                Assert.False(group.Visible);
            }
            finally
            {
                Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 = false;
            }
        }

        [Fact]
        public void ImportDataOpensAFileDialogForPE5Files()
        {
            string filter = null;
            // Click blocks while the modal dialog is open, but this timer still ticks on the
            // dialog's message loop, so it can read and cancel the dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The dialog is found by its type name containing "CommonDialog" and by being
                // visible.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("CommonDialog") && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    // The filter text is read before the dialog is cancelled, while its controls
                    // still exist.
                    filter = FilterText(dialog);
                    // Setting DialogResult on a modal form closes it, so Click returns.
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();

            Click(form, "startMenuImportData_Click");
            timer.Dispose();

            Assert.Contains("*.pe5", filter);
            // A cancelled import leaves no protocol open.
            Assert.Null(Program.protokol);
        }

        /// <summary>
        /// Depth-first search for the first ComboBox whose text contains "*."; returns null when
        /// none is found.
        /// </summary>
        private static string FilterText(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is ComboBox combo && combo.Text.Contains("*.")) return combo.Text;
                string found = FilterText(c);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void NewProtocolCreatesTheFileAndReplacesTheStartScreen()
        {
            string file = NewFile();

            Assert.True(form.CreateNew(file, FileLocationType.None));

            Assert.True(File.Exists(file));
            Assert.NotNull(Program.protokol);
            Assert.False(form.Controls.ContainsKey("startControlClass"));
            Assert.Contains(Program.bazaDanych.LastOpenedLocalFiles, f => f.Path == file);
        }

        [Fact]
        public void TableButtonsDoNothingWithoutATableOpen()
        {
            Assert.True(form.CreateNew(NewFile(), FileLocationType.None));

            // Each handler is clicked with a protocol open but no table open; none of them may
            // open a table form.
            Click(form, "buttonAddTitleOnEnd_Click");
            Click(form, "buttonAddTitleBefore_Click");
            Click(form, "buttonAddTitleAfter_Click");
            Click(form, "autoSymbolFillButton_Click");

            Assert.Null(form.FormaZTabela);
        }

        [Fact]
        public void SaveWithoutRegistrationLeavesTheFileUnchanged()
        {
            string file = CreateEdited("not saved");
            byte[] before = File.ReadAllBytes(file);

            // In the demo state the save is refused, so the file bytes stay the same and
            // isModified stays set.
            Click(form, "buttonSave_Click");

            Assert.True(Program.protokol.isModified);
            Assert.Equal(before, File.ReadAllBytes(file));
        }

        [Fact]
        public void CloseAnsweredYesSavesAndOpenReadsTheEditBack()
        {
            string file = CreateEdited("saved title");

            // Yes to the question about unsaved changes, so closing writes the edited title to the
            // file.
            protokol.Answer = DialogResult.Yes;
            Click(form, "buttonCloseProtocol_Click");

            Assert.Null(Program.protokol);
            Assert.True(form.Controls.ContainsKey("startControlClass"));

            // Opening the file again shows what the close actually wrote.
            Assert.True(form.OtworzProtokol(file, FileLocationType.None));
            Assert.Equal("saved title", Program.protokol.mainInformationData.TytulProtokolu);
        }

        [Fact]
        public void CloseAnsweredNoDropsTheEdit()
        {
            string file = CreateEdited("dropped title");

            // No to the question, so the edit in memory is thrown away.
            protokol.Answer = DialogResult.No;
            Click(form, "buttonCloseProtocol_Click");
            Assert.Null(Program.protokol);
            // The working copy beside the file goes with the edit.
            Assert.False(File.Exists(file + "_"));

            Assert.True(form.OtworzProtokol(file, FileLocationType.None));
            Assert.NotEqual("dropped title", Program.protokol.mainInformationData.TytulProtokolu);
        }

        [Fact]
        public void ExitAnsweredCancelKeepsTheWindowAndTheProtocol()
        {
            CreateEdited("kept");
            // Choosing object "1" opens that object's view; DoEvents lets it show before the
            // window is closed.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = "1";
            Application.DoEvents();

            protokol.Answer = DialogResult.Cancel;
            // Close asks about unsaved work, and Cancel stops the window from closing.
            form.Close();
            Application.DoEvents();

            Assert.False(form.IsDisposed);
            Assert.NotNull(Program.protokol);
            // The object's view, closed before the question, is shown again.
            Assert.IsType<KontrolkiGlowne.badania.mainObiectBadania>(form.kontrolkaChild.oknoDziecka);
        }

        [Fact]
        public void RecentDocumentOnTheStartScreenOpensTheProtocol()
        {
            string file = NewFile();
            Assert.True(form.CreateNew(file, FileLocationType.None));
            // A new protocol may already count as modified; the answer No lets the close go on
            // without saving.
            if (Program.protokol.isModified)
            {
                protokol.Answer = DialogResult.No;
            }
            Click(form, "buttonCloseProtocol_Click");

            startControlClass start = (startControlClass)form.Controls["startControlClass"];
            Button recent = null;
            // Each recent button carries its LastOpenFile in Tag; the button whose path matches
            // this file is kept, the last match winning.
            foreach (Control c in start.Controls.Find("panelRecent", true)[0].Controls)
            {
                if ((c.Tag as LastOpenFile)?.Path == file) recent = c as Button;
            }
            Assert.NotNull(recent);
            recent.PerformClick();
            Application.DoEvents();

            Assert.NotNull(Program.protokol);
            Assert.Equal(file, Program.protokol.FileName);
        }

        [Fact]
        public void AutosaveWritesAModifiedProtocolToItsFile()
        {
            // The autosave interval is set to 1 so the timer tick below counts as due.
            Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.AutoSaveInterval, 1);
            try
            {
                string file = CreateEdited("autosaved");
                byte[] before = File.ReadAllBytes(file);

                // The private tick handler is called directly instead of waiting for the timer.
                typeof(MainFormClass).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                // The save waits for the message loop to go idle.
                Application.RaiseIdle(EventArgs.Empty);

                Assert.False(Program.protokol.isModified);
                Assert.NotEqual(before, File.ReadAllBytes(file));
            }
            finally
            {
                // The interval is put back to -1 because the setting is shared with later tests.
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.AutoSaveInterval, -1);
            }
        }

        [Fact]
        public void LanguageMenuListsPLAndChoosingItReloadsTheTexts()
        {
            // The private language menu is read by reflection; Single fails if there is no "PL"
            // item or more than one.
            KryptonContextMenuItems items = (KryptonContextMenuItems)typeof(MainFormClass)
                .GetField("ItemsLangMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            KryptonContextMenuItem pl = items.Items.OfType<KryptonContextMenuItem>().Single(i => i.Text == "PL");
            myLang3 before = Program.interfaceLang;

            // The handler is called with the PL item as sender, just as a menu click would call
            // it.
            typeof(MainFormClass).GetMethod("LangItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { pl, EventArgs.Empty });

            // A new translator object shows the texts were loaded again, not just the setting
            // changed.
            Assert.NotSame(before, Program.interfaceLang);
            Assert.Equal("PL", Program.bazaDanych.userProgramSetting.interfaceLang);
            Assert.Contains("DEMO !!!", form.Text);
        }
    }
}
