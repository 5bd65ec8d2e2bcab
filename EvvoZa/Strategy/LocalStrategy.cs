/*
 * Implements the file strategy for the local disk. Each operation asks for a path with a WinForms
 * dialog and does nothing if the user cancels. The path then goes to the main form, the open
 * protocol or the base-class backup methods.
 */
using System.Threading.Tasks;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using EvvoZa;
using EvvoZa.Abstract;
using System.IO;
using EvvoZa.Interfaces;

namespace EvvoZa.Strategy
{
    public class LocalStrategy : AbstractFileOperation,IStrategy
    {
        public void New()
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "EvvoZa (*.pe6)|*.pe6";
            saveFileDialog.DefaultExt = "pe6";
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // After CreateNew the protocol is flagged as modified, so the newly created
                // document is marked as changed.
                Program.mainForm.CreateNew(saveFileDialog.FileName, FileLocationType.Local);
                Program.protokol.isModified = true;
            }

            saveFileDialog.Dispose();
        }

        public void SaveAs()
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "EvvoZa (*.pe6)|*.pe6";
            saveFileDialog.DefaultExt = "pe6";
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                Program.protokol.SaveAs(saveFileDialog.FileName, FileLocationType.Local);
                // Records program-wide that the document now lives on the local disk.
                Program.fileLocationType = FileLocationType.Local;
                Program.protokol.isModified = true;
            }

            saveFileDialog.Dispose();
        }

        public void CreateBackup()
        {
            System.Windows.Forms.FolderBrowserDialog folder = new System.Windows.Forms.FolderBrowserDialog();
            if (folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The backup file name is fixed, so the backup is placed in the chosen folder
                // under that name.
                string path = folder.SelectedPath + "\\BackupEvvoZa.pe6db";
                CreateBackup(path);
            }
        }

        public void RestoreBackup()
        {
            System.Windows.Forms.OpenFileDialog file = new System.Windows.Forms.OpenFileDialog();
            file.Filter = "PE6db |*.pe6db";
            if (file.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = file.FileName;
                RestoreBackup(path);

            }
        }

        /// <summary>
        /// Treats element as a local file path and returns it unchanged when the file exists.
        /// Otherwise the task completes with null; this includes a null or empty path, for which
        /// File.Exists returns false.
        /// </summary>
        public Task<string > Execute(string element)
        {
            if (File.Exists(element))
            {
                return Task.FromResult(element);
            }
            return Task.FromResult<string>(null);
        }
        

        /// <summary>
        /// Empty: for the local location no upload step is performed.
        /// </summary>
        public override void UploadBackupFile(string zipFile)
        {
        }
    }
}
