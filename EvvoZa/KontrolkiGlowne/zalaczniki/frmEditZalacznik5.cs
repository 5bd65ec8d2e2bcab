using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Edits one row of attachment 5: the checked item, its evaluation and the remarks.
    /// </summary>
    public partial class frmEditZalacznik5 : KryptonForm
    {
        public frmEditZalacznik5()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // The evaluations are the same list the attachment's evaluation column shows.
            comboBoxOcena.DataSource = Program.bazaDanych.LoadFunctionDataToComboBoxColumn("ControlZalacznik5", new SpecificColumnNameClass(TableAndElements.ZalacznikE).ColumnOcena);
            comboBoxOcena.ValueMember = "Key";
            comboBoxOcena.DisplayMember = "Value";
        }

        /// <summary>
        /// Shows the row's values; on OK they are handed back through the references and true is
        /// returned.
        /// </summary>
        internal static bool ShowDialog(IWin32Window owner, ref string text, ref long ocena, ref string uwagi)
        {
            using (frmEditZalacznik5 frm = new frmEditZalacznik5())
            {
                frm.textBoxNazwa.Text = text;
                frm.comboBoxOcena.SelectedValue = ocena.ToString();
                frm.textBoxUwagi.Text = uwagi;
                if (frm.ShowDialog(owner) != DialogResult.OK)
                    return false;
                text = frm.textBoxNazwa.Text;
                if (frm.comboBoxOcena.SelectedValue != null)
                    long.TryParse(frm.comboBoxOcena.SelectedValue.ToString(), out ocena);
                uwagi = frm.textBoxUwagi.Text;
                return true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
    }
}
