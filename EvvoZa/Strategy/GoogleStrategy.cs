/*
 * Implements the file strategy for the cloud location. New files and Save As go through the base
 * class's NewOrSaveAs with the cloud location type. Backups are written to the temp folder and
 * handed to the base-class CreateBackup. Restores download a backup file from the drive before the
 * base-class RestoreBackup reads it. Each drive call builds its own GoogleDriveManager through
 * CreateGoogleDriveManager(false), so no drive connection is kept between calls.
 */
using System;
using System.Threading.Tasks;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using EvvoZa.Abstract;
using System.IO;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Newtonsoft.Json;
using EvvoZa.Interfaces;
using EvvoZa.Pomocnicze;

namespace EvvoZa.Strategy
{
    public class GoogleStrategy : AbstractFileOperation,IStrategy
    {
        public void New()
        {
            NewOrSaveAs(FileLocationType.Cloud, FileOperation.CREATE, "labelNewFileGoogleDrive");
        }

        public void SaveAs()
        {
            NewOrSaveAs(FileLocationType.Cloud, FileOperation.SAVE_AS, "labelSaveAsGoogleDrive");
        }

        public void CreateBackup()
        {
            // The backup goes to a fixed file name in the user's temp folder instead of a location
            // chosen by the user.
            string path = Path.GetTempPath() + "\\BackupEvvoZa.pe6db";
            CreateBackup(path);
        }

        /// <summary>
        /// async void: errors from the drive calls are logged here, not returned to the caller.
        /// Restores the first listed file whose name ends in ".pe6db", from the path it was
        /// downloaded to.
        /// </summary>
        public async void RestoreBackup()
        {
            try
            {
                GoogleDriveManager googleDriveManager = await GoogleDriveManager.CreateGoogleDriveManager(false);
                var backups = await googleDriveManager.GetFilesAndFoldersFromMyDrive("pe6db");
                var backup = backups.Find(x => x.Name.EndsWith(".pe6db"));
                if (backup != null)
                {
                    // DownloadFile gets only the Id and returns the local path, which is then
                    // passed to the base-class restore.
                    string path = await googleDriveManager.DownloadFile(new GoogleDriveFile() { Id = backup.Id });
                    RestoreBackup(path);
                }
                else
                {
                    MyKryptonMessageBox.Show(Program.interfaceLang.ReadString("Other", "FileBackupNotExist", "FileBackupNotExist"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e.Message);
            }
        }


        /// <summary>
        /// Treats element as a drive file id, downloads the file and returns its local path. A null
        /// id returns null without contacting the drive, and any exception is logged and also gives
        /// null.
        /// </summary>
        public async Task<string> Execute(string element)
        {
            if (element == null)
            {
                return null;
            }
            try
            {
                GoogleDriveManager googleDriveManager =
                    await GoogleDriveManager.CreateGoogleDriveManager(false);
                var file = await googleDriveManager.DownloadFile(new GoogleDriveFile() {Id = element});
                return file;
            }
            catch (Exception e)
            {
                Logger.LogError(e.Message);
                return null;
            }
        }

        public override void UploadBackupFile(string zipFile)
        {
            UploadFile(zipFile);
        }

        /// <summary>
        /// Uploads the given file to the drive's main catalogue and passes the current local time
        /// along with it.
        /// </summary>
        public async Task UploadFile(string zipFile)
        {
            GoogleDriveManager googleDriveManager = await GoogleDriveManager.CreateGoogleDriveManager(false);
            await googleDriveManager.UploadFileToMainCatalogue(zipFile, DateTime.Now);
        }
    }
}
