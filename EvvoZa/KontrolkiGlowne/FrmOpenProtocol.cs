using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// Asks where the protocol to open lies; for this computer the main window's open dialog
    /// follows (OtworzProtokol without a file name), for Google Drive the Drive's file dialog.
    /// </summary>
    public partial class FrmOpenProtocol : KryptonForm
    {
        public FrmOpenProtocol()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        private void locationDecision1_LocalFile()
        {
            Hide();
            Program.mainForm.OtworzProtokol(null, FileLocationType.Local);
            DialogResult = DialogResult.OK;
        }

        private void locationDecision1_GoogleDrive(FileLocationType fileLocationType)
        {
            Hide();
            using (frmOpenFileProtocol frm = new frmOpenFileProtocol())
            {
                frm.ShowDialog(Program.mainForm);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
