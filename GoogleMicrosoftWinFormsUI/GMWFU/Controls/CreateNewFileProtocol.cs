/*
 * Lets the user save a protocol file to Google Drive. The owner fills the folder list through
 * InitializeFolder, which also stores the drive manager that both buttons need. OK completes the
 * name, checks for a clash, has the owner write the file under the temp path through
 * CreateFileOnTemp, uploads it and reports it for the recent list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GoogleMicrosoftAPI.GMA.Dictionary;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;

namespace GoogleMicrosoftWinFormsUI.GMWFU.Controls
{
    /// <summary>
    /// Picks a drive folder and a file name, has the owner make the protocol file in the temp folder
    /// (a new one, or for Save As the open one) and uploads it into that folder.
    /// </summary>
    public partial class CreateNewFileProtocol : UserControl
    {
        public delegate string EventHandlerFileElement();
        /// <summary>
        /// Inside this class EventHandler names this delegate, so the Click and TextChanged wiring
        /// spells out System.EventHandler.
        /// </summary>
        public delegate void EventHandler(string filePath, FileLocationType fileLocationType);
        public delegate void EventHandlerRecentList(string path, string id, string webUrl, FileLocationType fileLocationType, Microsoft.Graph.Models.DriveItem folder);
        public delegate bool EventHandlerCheckFile();
        public delegate void EventHandlerFolderCreated(GoogleDriveFile folder);

        public event EventHandlerFileElement GetApplicationName;
        public event EventHandlerFileElement GetFileName;
        public event EventHandler CreateFileOnTemp;
        public event EventHandlerRecentList AddFileToRecentFileList;
        public event EventHandlerCheckFile CheckFileExist;
        public event EventHandlerFolderCreated FolderCreated;

        public FileLocationType FileLocationType { get; set; }
        public FileOperation FileOperation { get; set; }

        private GoogleDriveManager _googleDriveManager;

        public CreateNewFileProtocol()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The drive's folders, the drive itself first. With no drive service the source has no
        /// data.
        /// </summary>
        public async Task<BindingSource> InitializeFolder(FileLocationType fileLocationType, GoogleDriveManager googleDriveManager)
        {
            // A passed-in manager is reused, otherwise a new one is created; either way it is kept
            // for both buttons.
            _googleDriveManager = googleDriveManager ?? await GoogleDriveManager.CreateGoogleDriveManager();
            if (_googleDriveManager.DriveService == null)
                return new BindingSource();
            return new BindingSource { DataSource = await DriveFolders(_googleDriveManager, fileLocationType) };
        }

        /// <summary>The drive's folders, the drive itself first.</summary>
        public static async Task<List<GoogleDriveFile>> DriveFolders(GoogleDriveManager googleDriveManager, FileLocationType fileLocationType)
        {
            // Id "root" is the Drive API alias for the top folder, so picking this first entry
            // uploads to the drive's top level.
            var folders = new List<GoogleDriveFile>
            {
                new GoogleDriveFile { Id = "root", Name = GoogleMicrosoftApiDictionary.GetFileLocation(fileLocationType), FileLocationType = fileLocationType, IsFolder = true }
            };
            folders.AddRange(await googleDriveManager.GetFolders());
            return folders;
        }

        private string FileExtension()
        {
            // With no handler or a name that does not parse, TryParse leaves applicationName at
            // the enum default, and the extension is looked up for that.
            Enum.TryParse(GetApplicationName?.Invoke(), out ApplicationName applicationName);
            return GoogleMicrosoftApiDictionary.GetExtensionForProtocolFile(applicationName);
        }

        private void textBoxNewFile_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = textBoxNewFile.Text.Trim().Length > 0 && kryptonComboBox1.SelectedValue != null;
        }

        private async void buttonOK_Click(object sender, EventArgs e)
        {
            string folderId = kryptonComboBox1.SelectedValue as string;
            string name = textBoxNewFile.Text.Trim();
            if (folderId == null || name.Length == 0 || _googleDriveManager == null)
                return;
            string extension = FileExtension();
            // E.g. with extension xyz, Report becomes Report.xyz, report.XYZ stays as is, and an
            // empty extension adds nothing.
            if (extension.Length > 0 && !name.EndsWith("." + extension, StringComparison.OrdinalIgnoreCase))
                name += "." + extension;

            var filesInFolder = await _googleDriveManager.GetFilesAndFoldersByParentId(extension, folderId);
            // A same-named file (exact, case-sensitive match, folders ignored) cancels only when a
            // CheckFileExist handler is attached and returns false; with no handler the upload
            // goes ahead.
            if (filesInFolder.Any(x => !x.IsFolder && x.Name == name) && CheckFileExist != null && !CheckFileExist())
                return;

            string path = Path.Combine(Path.GetTempPath(), name);
            // For Save As the owner writes the open protocol there and goes on with that file.
            CreateFileOnTemp?.Invoke(path, FileLocationType);
            // If the owner wrote nothing at the path, the click ends without uploading.
            if (!File.Exists(path))
                return;

            await _googleDriveManager.UploadFileToSelectedFolder(folderId, path);
            // CreatedFileId and WebUrl are read only after the upload completes, so they describe
            // this file; no Graph DriveItem applies, so null is passed.
            AddFileToRecentFileList?.Invoke(path, _googleDriveManager.CreatedFileId, _googleDriveManager.WebUrl, FileLocationType, null);
            // Setting DialogResult closes the hosting form when it is shown modally.
            if (ParentForm != null)
                ParentForm.DialogResult = DialogResult.OK;
        }

        private async void buttonCreateFolder_Click(object sender, EventArgs e)
        {
            string folderId = kryptonComboBox1.SelectedValue as string;
            string name = textBoxNewFile.Text.Trim();
            // The typed name becomes the new folder's name under the selected folder, and
            // FolderCreated is raised only when a folder comes back.
            if (folderId == null || name.Length == 0 || _googleDriveManager?.DriveService == null)
                return;
            var folder = await _googleDriveManager.CreateFolder(name, folderId);
            if (folder != null)
                FolderCreated?.Invoke(folder);
        }
    }
}
