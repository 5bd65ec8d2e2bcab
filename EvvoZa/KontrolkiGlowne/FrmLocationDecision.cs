using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.FileManager;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// Asks where a file operation works (this computer or Google Drive) and runs it there through
    /// FileOperationManager. Save means saving under a chosen location and name, i.e. Save As.
    /// </summary>
    public partial class FrmLocationDecision : KryptonForm
    {
        private readonly FileOperation _fileOperation;

        public FrmLocationDecision(FileOperation fileOperation)
        {
            InitializeComponent();
            _fileOperation = fileOperation == FileOperation.Save ? FileOperation.SaveAs : fileOperation;
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        private void locationDecision1_LocalFile()
        {
            Execute(FileLocationType.Local);
        }

        private void locationDecision1_GoogleDrive(FileLocationType fileLocationType)
        {
            Execute(fileLocationType);
        }

        private void Execute(FileLocationType fileLocationType)
        {
            new FileOperationManager().ExecuteOperationOnFile(fileLocationType, _fileOperation);
            DialogResult = DialogResult.OK;
        }
    }
}
