using EvvoZa.Backup;
using EvvoZa.DastawcyDanych;
using EvvoZa.KontrolkiGlowne;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using ICSharpCode.SharpZipLib.Zip;

namespace EvvoZa.Abstract
{
    /// <summary>
    /// What the file strategies share: the backup of the program's data folder (a zip, *.pe6db)
    /// and the dialog that creates or saves a protocol on a drive.
    /// </summary>
    public abstract class AbstractFileOperation
    {
        /// <summary>
        /// Sends the finished backup file where the strategy keeps backups.
        /// </summary>
        public abstract void UploadBackupFile(string zipFile);

        public void CreateBackup(string path)
        {
            new BackupFiles().CreateZipFile(bazaDanychClass.DataPath, path);
            UploadBackupFile(path);
        }

        public void RestoreBackup(string path)
        {
            new FastZip().ExtractZip(path, bazaDanychClass.DataPath, null);
        }

        /// <summary>
        /// Opens the drive dialog that picks a folder and a name; Save As passes the open protocol.
        /// </summary>
        protected void NewOrSaveAs(FileLocationType fileLocationType, FileOperation fileOperation, string label)
        {
            using (frmCreateNewFileProtocol frm = fileOperation == FileOperation.SaveAs && Program.protokol != null
                ? new frmCreateNewFileProtocol(fileLocationType, fileOperation, Program.protokol.plik, null)
                : new frmCreateNewFileProtocol(fileLocationType, fileOperation))
            {
                frm.Text = Program.interfaceLang.ReadString("frmCreateNewFileProtocol", label, label);
                frm.ShowDialog();
            }
        }
    }
}
