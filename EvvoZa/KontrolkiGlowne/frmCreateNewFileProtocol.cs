/*
 * A dialog that hosts a CreateNewFileProtocol control and answers its events to create a protocol
 * file or to save the open one under a new name. The constructors set the location and operation
 * on the control, then start an asynchronous fill of its folder combo; the combo and OK stay
 * disabled while this runs. The control then calls back through events to get the application name
 * and file name, ask before overwriting, create the file and record it among recent files. Shared
 * state is in the Program statics protokol, fileLocationType, mainForm and bazaDanych.
 */
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using GoogleMicrosoftWinFormsUI.GMWFU.Controls;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Pomocnicze;
using System;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne
{
    using ComponentFactory.Krypton.Toolkit;
    using System.IO;

    public partial class frmCreateNewFileProtocol : KryptonForm
    {
        /// <summary>
        /// The file name given to the control through GetFileName; it stays null when the first
        /// overloaded constructor is used.
        /// </summary>
        private string _file;
        /// <summary>
        /// The drive manager from the constructors, passed on to the control's folder loading; null
        /// by default.
        /// </summary>
        private GoogleDriveManager _googleDriveManager;
        private BindingSource folders = new BindingSource();

        public frmCreateNewFileProtocol()
        {
            InitializeComponent();
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            // Runs after InitializeComponent so the controls exist when interfaceLang goes through
            // them.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
        }

        public frmCreateNewFileProtocol(FileLocationType fileLocationType, FileOperation fileOperation, GoogleDriveManager googleDriveManager = null) : this()
        {
            createNewFileProtocol1.FileLocationType = fileLocationType;
            createNewFileProtocol1.FileOperation = fileOperation;
            _googleDriveManager = googleDriveManager;
            CreateNewFileProtocolInitialize(fileLocationType, googleDriveManager);
        }

        public frmCreateNewFileProtocol(FileLocationType fileLocationType, FileOperation fileOperation, string file, GoogleDriveManager googleDriveManager) : this()
        {
            createNewFileProtocol1.FileLocationType = fileLocationType;
            createNewFileProtocol1.FileOperation = fileOperation;
            _file = file;
            _googleDriveManager = googleDriveManager;
            CreateNewFileProtocolInitialize(fileLocationType, googleDriveManager);
        }

        /// <summary>
        /// Runs fire-and-forget from the constructors, which return before the folders arrive.
        /// Being async void, it has no task to report errors, so they are caught and logged here.
        /// </summary>
        private async void CreateNewFileProtocolInitialize(FileLocationType fileLocationType, GoogleDriveManager googleDriveManager = null)
        {
            try
            {
                createNewFileProtocol1.kryptonComboBox1.Enabled = false;
                createNewFileProtocol1.buttonOK.Enabled = false;
                // This local hides the field of the same name.
                BindingSource folders = await createNewFileProtocol1.InitializeFolder(fileLocationType, googleDriveManager);
                if (folders != null)
                {
                    createNewFileProtocol1.kryptonComboBox1.Enabled = true;
                }

                // A list without a DataSource leaves the combo unbound, OK disabled and the button
                // handlers below unattached.
                if (folders.DataSource == null)
                {
                    Logger.LogInfo("frmCreateNewFileProtocol CreateNewFileProtocolInitialize folders.DataSource is null");
                    return;
                }

                // DisplayMember and ValueMember are set before DataSource, so the combo shows each
                // folder's Name and yields its Id.
                createNewFileProtocol1.kryptonComboBox1.BindingContext = BindingContext;
                createNewFileProtocol1.kryptonComboBox1.DisplayMember = "Name";
                createNewFileProtocol1.kryptonComboBox1.ValueMember = "Id";
                createNewFileProtocol1.kryptonComboBox1.DataSource = folders;

                // The first folder is selected by default.
                if (folders != null && folders.Count > 0)
                {
                    createNewFileProtocol1.kryptonComboBox1.SelectedIndex = 0;
                }

                // These handlers are attached only after a successful load.
                createNewFileProtocol1.buttonOK.MouseDown += ButtonOK_MouseDown;
                createNewFileProtocol1.buttonCreateFolder.MouseDown += ButtonCreateFolder_MouseDown;
                createNewFileProtocol1.FolderCreated += CreateNewFileProtocol1_FolderCreated;

                // OK stays disabled here, and nothing in this form enables it.
                createNewFileProtocol1.buttonOK.Enabled = false;
            }
            catch (Exception ex)
            {
                Logger.LogError("frmCreateNewFileProtocol CreateNewFileProtocolInitialize " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Appends the new folder to the combo's BindingSource so it shows up without a reload,
        /// then clears the name box and resets the wait cursor set on mouse down.
        /// </summary>
        private void CreateNewFileProtocol1_FolderCreated(GoogleDriveFile folder)
        {
            createNewFileProtocol1.textBoxNewFile.Clear();
            Cursor.Current = Cursors.Default;
            (createNewFileProtocol1.kryptonComboBox1.DataSource as BindingSource).Add(folder);
        }

        /// <summary>
        /// Runs on mouse down, before the control's click makes and uploads the file (through
        /// createNewFileProtocol1_CreateFileOnTemp); it only shows the wait cursor meanwhile.
        /// </summary>
        private void ButtonOK_MouseDown(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Shows the wait cursor while the folder is created; CreateNewFileProtocol1_FolderCreated
        /// resets it.
        /// </summary>
        private void ButtonCreateFolder_MouseDown(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Save As writes the open protocol to the path and goes on with it there. Otherwise any file
        /// already at the path is deleted first so that the new protocol starts empty.
        /// Failures are logged.
        /// </summary>
        private void createNewFileProtocol1_CreateFileOnTemp(string filePath, FileLocationType fileLocalType)
        {
            try
            {
                // When no protocol is open, SaveAs falls through and creates a new, empty protocol
                // instead.
                if (createNewFileProtocol1.FileOperation == FileOperation.SaveAs && Program.protokol != null)
                {
                    Program.protokol.SaveAs(filePath, fileLocalType);
                    Program.fileLocationType = fileLocalType;
                    return;
                }
                if (File.Exists(filePath) == true)
                {
                    File.Delete(filePath);
                }
                // The main form creates and opens the new protocol at the path with its location
                // type.
                Program.mainForm.CreateNew(filePath, fileLocalType);
            }
            catch (Exception ex)
            {
                Logger.LogError("frmCreateNewFileProtocol createNewFileProtocol1_CreateFileOnTemp " + ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Answers the control's GetApplicationName event with the product name.
        /// </summary>
        private string createNewFileProtocol1_GetApplicationName()
        {
            return Application.ProductName;
        }

        private FileLocationType createNewFileProtocol1_GetFileLocationType()
        {
            return createNewFileProtocol1.FileLocationType;
        }

        private bool createNewFileProtocol1_OpenFile()
        {
            return true;
        }

        private string createNewFileProtocol1_GetFileName()
        {
            return _file;
        }

        /// <summary>
        /// Records the created file as the protocol's last open file and adds it to the
        /// recent-files list in bazaDanych. If no protocol is loaded, one is built from the path
        /// first so that its protocol number can be read. ModificationDate holds the file's last
        /// access time as text in the current culture.
        /// </summary>
        private void createNewFileProtocol1_AddFileToRecentFileList(string path, string id, string webUrl, FileLocationType fileLocationType, Microsoft.Graph.Models.DriveItem folder)
        {
            try
            {
                if (Program.protokol == null)
                {
                    Program.protokol = new classProtokol(path);
                }
                Program.protokol.LastOpenFile = new LastOpenFile()
                {
                    ProtocolNumber = Program.protokol.mainInformationData.NumerProtokoluValue,
                    Path = path,
                    FileName = Path.GetFileName(path),
                    ModificationDate = File.GetLastAccessTime(path).ToString(),
                    FileLocationType = fileLocationType,
                    Id = id,
                    WebUrl = webUrl,
                };
                // Stores the chosen folder's DriveItem on the protocol alongside the file details.
                Program.protokol.Folder = folder;
                Program.bazaDanych.AddFileToRecentOpenFilesList(path, fileLocationType, Program.protokol.LastOpenFile);
            }
            catch (Exception ex)
            {
                Logger.LogError("frmCreateNewFileProtocol.createNewFileProtocol1_AddFileToRecentFileList " + ex.Message);
            }
        }

        /// <summary>
        /// Asks whether to overwrite an existing file and returns true only for Yes; the prompt
        /// text comes from the Other section of interfaceLang.
        /// </summary>
        private bool createNewFileProtocol1_CheckFileExist_1()
        {
            return MyKryptonMessageBox.Show(Program.interfaceLang.ReadString("Other", "FileExistContent", "FileExistContent"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
    }
}
