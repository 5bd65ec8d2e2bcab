using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.FileManager;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using GoogleMicrosoftWinFormsUI.GMWFU.Controls;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// Opens a protocol from Google Drive: a Drive folder, then one of its protocol files, which is
    /// downloaded and opened as a Drive protocol, so later saves update that file.
    /// </summary>
    public partial class frmOpenFileProtocol : KryptonForm
    {
        private GoogleDriveManager _googleDriveManager;

        public frmOpenFileProtocol()
        {
            InitializeComponent();
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        /// <summary>
        /// The Drive's folders as the new-file dialog lists them. Failures
        /// are logged.
        /// </summary>
        private async void frmOpenFileProtocol_Load(object sender, EventArgs e)
        {
            try
            {
                _googleDriveManager = await GoogleDriveManager.CreateGoogleDriveManager();
                comboBoxFolder.DisplayMember = "Name";
                comboBoxFolder.ValueMember = "Id";
                comboBoxFolder.DataSource = await CreateNewFileProtocol.DriveFolders(_googleDriveManager, FileLocationType.GoogleDrive);
            }
            catch (Exception ex)
            {
                Logger.LogError("frmOpenFileProtocol Load " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>The protocol files lying directly in the chosen folder.</summary>
        private async void comboBoxFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(comboBoxFolder.SelectedValue is string folderId) || _googleDriveManager == null)
                return;
            try
            {
                var files = await _googleDriveManager.GetFilesAndFoldersByParentId(GoogleDriveManager.FileExtension, folderId);
                comboBoxFile.DisplayMember = "Name";
                comboBoxFile.DataSource = files.OfType<GoogleDriveFile>().Where(x => !x.IsFolder).ToList();
            }
            catch (Exception ex)
            {
                Logger.LogError("frmOpenFileProtocol comboBoxFolder_SelectedIndexChanged " + ex.Message);
            }
        }

        private async void buttonOK_Click(object sender, EventArgs e)
        {
            if (!(comboBoxFile.SelectedItem is GoogleDriveFile file))
                return;
            Hide();
            await OpenFromDrive(new LastOpenFile { Id = file.Id, FileName = file.Name, WebUrl = file.WebUrl, FileLocationType = FileLocationType.GoogleDrive });
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Downloads the entry's Drive file into the temp folder and opens it there with the entry,
        /// so saves go back to the file of that id; false when nothing could be downloaded.
        /// </summary>
        internal static async Task<bool> OpenFromDrive(LastOpenFile lastOpenFile)
        {
            string path = await new FileOperationManager().InitializeFileOperationManager(FileLocationType.GoogleDrive).Execute(lastOpenFile.Id);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return false;
            lastOpenFile.Path = path;
            lastOpenFile.ModificationDate = File.GetLastAccessTime(path).ToString();
            return Program.mainForm.OtworzProtokol(path, FileLocationType.GoogleDrive, lastOpenFile);
        }
    }
}
