using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvvoZa.FileManager;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.Pomocnicze;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using GoogleMicrosoftWinFormsUI.GMWFU.Controls;
using Xunit;

namespace EvvoZa.Tests
{
    /// <summary>
    /// The protocol jobs on Google Drive through the main window, the location dialog, the Google
    /// strategy and the drive dialog, against the local Drive server.
    /// </summary>
    [Collection("Google")]
    public class GoogleProtocolTests : IClassFixture<StartFixture>, IDisposable
    {
        private readonly MainFormClass form;

        public GoogleProtocolTests(StartFixture start, GoogleServerFixture google)
        {
            form = ViewsTestProtocol.MainWindow();
        }

        public void Dispose()
        {
            Program.protokol?.Close();
            Program.protokol = null;
            form.Dispose();
        }

        /// <summary>A manager call, off the window's thread, waited for.</summary>
        private static T Run<T>(Func<System.Threading.Tasks.Task<T>> call) => System.Threading.Tasks.Task.Run(call).GetAwaiter().GetResult();

        /// <summary>Lets the window's queued work run until the condition holds (at most 10 s).</summary>
        private static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < 10)
            {
                // A message box means the job went wrong: it is closed, and the wait runs out.
                foreach (Form box in Application.OpenForms.OfType<MyKryptonMessageBox>().Where(f => f.Visible).ToList())
                    box.DialogResult = DialogResult.Cancel;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        private static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);

        /// <summary>
        /// Answers the dialogs of "New" and "Open": Google Drive in the location dialog, then the
        /// file name in the new-file dialog once its folders have loaded, or the file of that name
        /// in the Drive's root in the open dialog once its files have loaded.
        /// </summary>
        private static Timer ChooseGoogleDriveAndName(string name)
        {
            Timer timer = new Timer { Interval = 50 };
            Stopwatch watch = Stopwatch.StartNew();
            timer.Tick += (s, e) =>
            {
                // A message box (an error) or a dialog still open after 20 s ends the job here, so
                // the test fails instead of waiting.
                foreach (Form box in Application.OpenForms.OfType<MyKryptonMessageBox>().Where(f => f.Visible).ToList())
                    box.DialogResult = DialogResult.Cancel;
                if (watch.Elapsed.TotalSeconds > 20)
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        dialog.DialogResult = DialogResult.Cancel;
                    return;
                }
                var location = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f is FrmLocationDecision || f is FrmOpenProtocol));
                var drive = Application.OpenForms.OfType<frmCreateNewFileProtocol>().FirstOrDefault(f => f.Visible);
                var open = Application.OpenForms.OfType<frmOpenFileProtocol>().FirstOrDefault(f => f.Visible);
                if (drive != null)
                {
                    var control = Field<CreateNewFileProtocol>(drive, "createNewFileProtocol1");
                    if (control.kryptonComboBox1.Enabled && control.kryptonComboBox1.DataSource != null && control.textBoxNewFile.Text.Length == 0)
                    {
                        control.textBoxNewFile.Text = name;
                        control.buttonOK.PerformClick();
                    }
                }
                else if (open != null && open.Tag == null)
                {
                    var files = Field<ComponentFactory.Krypton.Toolkit.KryptonComboBox>(open, "comboBoxFile");
                    files.SelectedItem = (files.DataSource as System.Collections.IEnumerable)?.OfType<GoogleMicrosoftAPI.GMA.Model.GoogleDriveFile>().FirstOrDefault(x => x.Name == name);
                    if (files.SelectedItem != null)
                    {
                        open.Tag = "answered";
                        open.BeginInvoke((Action)Field<Button>(open, "buttonOK").PerformClick);
                    }
                }
                else if (location != null && location.Tag == null)
                {
                    location.Tag = "answered";
                    var decision = Field<GoogleMicrosoftWinFormsUI.Controls.LocationDecision>(location, "locationDecision1");
                    // Posted, so the drive dialog it opens doesn't run inside this tick.
                    location.BeginInvoke((Action)Field<Button>(decision, "buttonGoogleDrive").PerformClick);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// New, Save and Open on Drive: "New" on Google Drive makes the protocol and puts it into the chosen
        /// Drive folder; Save sends the edit over that Drive file; "Open" from Google Drive brings
        /// the edit back, and a save then goes over the same Drive file, whose copy the recent list
        /// opens.
        /// </summary>
        [Fact]
        public void NewProtocolOnDriveIsSavedOverAndOpenedFromDrive()
        {
            string name = "protokol_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pe6";
            using (Timer timer = ChooseGoogleDriveAndName(name))
            {
                typeof(MainFormClass).GetMethod("startMenuNew_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                timer.Stop();
            }

            Assert.NotNull(Program.protokol);
            Assert.Equal(FileLocationType.GoogleDrive, Program.protokol.FileLocationType);
            string id = Program.protokol.LastOpenFile.Id;
            var manager = Run(() => GoogleDriveManager.CreateGoogleDriveManager());
            var listed = Run(() => manager.GetFilesAndFoldersFromMyDrive("pe6")).Single(x => x.Name == name);
            Assert.Equal(id, listed.Id);

            Program.protokol.mainInformationData.TytulProtokolu = "zapisany na dysku";
            Program.protokol.isModified = true;
            Program.protokol.Save(Program.protokol.FileLocationType);
            Program.protokol.Close();
            Program.protokol = null;
            Assert.Single(Run(() => manager.GetAllFiles()), x => x.Name == name);

            File.Delete(Path.Combine(Path.GetTempPath(), name));
            using (Timer timer = ChooseGoogleDriveAndName(name))
            {
                form.startMenuOpen_Click(null, EventArgs.Empty);
            }
            Assert.Equal("zapisany na dysku", Program.protokol.mainInformationData.TytulProtokolu);

            Program.protokol.mainInformationData.TytulProtokolu = "zapisany ponownie";
            Program.protokol.isModified = true;
            Program.protokol.Save(Program.protokol.FileLocationType);
            Program.protokol.Close();
            Program.protokol = null;
            Assert.Equal(id, Run(() => manager.GetAllFiles()).Single(x => x.Name == name).Id);

            var recent = new ComponentFactory.Krypton.Ribbon.KryptonRibbonRecentDoc { Tag = Program.bazaDanych.LastOpenedLocalFiles[0] };
            typeof(MainFormClass).GetMethod("recentDocument_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { recent, EventArgs.Empty });
            Assert.Equal("zapisany ponownie", Program.protokol.mainInformationData.TytulProtokolu);

            // Save As on Drive puts the open protocol, with its edit, into a new Drive file and
            // goes on with that file.
            string copy = "kopia_" + name;
            Program.protokol.mainInformationData.TytulProtokolu = "kopia";
            using (Timer timer = ChooseGoogleDriveAndName(copy))
            {
                typeof(MainFormClass).GetMethod("buttonSaveAs_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal(copy, Path.GetFileName(Program.protokol.FileName));
            Assert.Equal(Program.protokol.LastOpenFile.Id, Run(() => manager.GetAllFiles()).Single(x => x.Name == copy).Id);
            Program.protokol.Close();
            Program.protokol = null;
            File.Delete(Path.Combine(Path.GetTempPath(), copy));
            using (Timer timer = ChooseGoogleDriveAndName(copy))
            {
                form.startMenuOpen_Click(null, EventArgs.Empty);
            }
            Assert.Equal("kopia", Program.protokol.mainInformationData.TytulProtokolu);
        }

        /// <summary>
        /// Backup on Drive: the backup of the program's data goes to Google Drive, and restoring takes
        /// it from there back over the data folder.
        /// </summary>
        [Fact]
        public void BackupGoesToDriveAndRestoreBringsTheDataBack()
        {
            string marker = Path.Combine(DastawcyDanych.bazaDanychClass.DataPath, "marker.txt");
            File.WriteAllText(marker, "backed up");
            var manager = Run(() => GoogleDriveManager.CreateGoogleDriveManager());

            new FileOperationManager().ExecuteOperationOnFile(FileLocationType.GoogleDrive, FileOperation.CreateFolder);
            Assert.True(WaitFor(() => Run(() => manager.GetFilesAndFoldersFromMyDrive("pe6db")).Any(x => x.Name.EndsWith(".pe6db"))));

            File.WriteAllText(marker, "changed later");
            new FileOperationManager().ExecuteOperationOnFile(FileLocationType.GoogleDrive, FileOperation.RestorFolder);
            Assert.True(WaitFor(() => File.ReadAllText(marker) == "backed up"));

            // A second backup replaces the first on Drive, and a restore brings the newer one back.
            File.WriteAllText(marker, "backed up again");
            new FileOperationManager().ExecuteOperationOnFile(FileLocationType.GoogleDrive, FileOperation.CreateFolder);
            Assert.True(WaitFor(() => Run(() => manager.GetFilesAndFoldersFromMyDrive("pe6db")).Sum(x => ((GoogleMicrosoftAPI.GMA.Model.GoogleDriveFile)x).Version) > 1));
            Assert.Single(Run(() => manager.GetFilesAndFoldersFromMyDrive("pe6db")));
            File.WriteAllText(marker, "changed later");
            new FileOperationManager().ExecuteOperationOnFile(FileLocationType.GoogleDrive, FileOperation.RestorFolder);
            Assert.True(WaitFor(() => File.ReadAllText(marker) == "backed up again"));
        }
    }
}
