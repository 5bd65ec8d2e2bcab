using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.OpcjeTabel
{
    /// <summary>
    /// Edits the options of one table column: its name in the header, whether it is shown and printed, with
    /// a legend, its width and its number format. The lock status of the column limits what can
    /// be changed: from 2 the header, from 3 also the width and the format.
    /// </summary>
    public partial class columnOptionsControl : UserControl
    {
        private readonly ColumnSetup opcje;
        private readonly Action<bool> onModify;
        private bool loading;

        /// <summary>True once the user changed any option.</summary>
        internal bool modify { get; private set; }

        public columnOptionsControl()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        internal columnOptionsControl(ColumnSetup kolumna, Action<bool> onModify) : this()
        {
            opcje = kolumna;
            this.onModify = onModify;
            loading = true;
            textBoxHeader.Text = kolumna.text;
            textBoxHint.Text = kolumna.hint;
            checkBoxVisible.Checked = kolumna.visible;
            checkBoxPrint.Checked = kolumna.print;
            checkBoxLegend.Checked = kolumna.printLegend;
            numericWidth.Value = Math.Max(numericWidth.Minimum, Math.Min(numericWidth.Maximum, kolumna.width));
            textBoxFormat.Text = kolumna.round;
            textBoxHeader.Enabled = textBoxHint.Enabled = kolumna.lockStatus >= 2;
            numericWidth.Enabled = textBoxFormat.Enabled = kolumna.lockStatus >= 3;
            loading = false;
        }

        /// <summary>
        /// The column's options with the user's changes applied.
        /// </summary>
        internal ColumnSetup GetOpcje()
        {
            opcje.text = textBoxHeader.Text;
            opcje.hint = textBoxHint.Text;
            opcje.visible = checkBoxVisible.Checked;
            opcje.print = checkBoxPrint.Checked;
            opcje.printLegend = checkBoxLegend.Checked;
            opcje.width = (int)numericWidth.Value;
            opcje.round = textBoxFormat.Text;
            return opcje;
        }

        private void option_Changed(object sender, EventArgs e)
        {
            if (loading)
                return;
            modify = true;
            onModify?.Invoke(true);
        }
    }
}
