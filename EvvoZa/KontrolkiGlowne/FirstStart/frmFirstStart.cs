using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne.FirstStart
{
    /// <summary>
    /// Welcome dialog: greets the user and offers to take over the data of the older program (PE5).
    /// </summary>
    public partial class frmFirstStart : KryptonForm
    {
        public frmFirstStart()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <summary>True when the user ticked the import of the PE5 data and closed with OK.</summary>
        internal bool ImportFromPE5 { get => DialogResult == DialogResult.OK && checkBoxImportFromPE5.Checked; }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
