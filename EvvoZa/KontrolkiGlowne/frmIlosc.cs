using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using System;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne
{
    /// <summary>
    /// Asks for a number of rows. With the doubling options shown, the two choices for doubling
    /// rows are read from and saved to the user settings.
    /// </summary>
    public partial class frmIlosc : KryptonForm
    {
        public frmIlosc()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <summary>
        /// Shows the dialog with the value of ilosc; returns true and the chosen number on OK.
        /// </summary>
        internal static bool SetIlosc(ref int ilosc, string title, bool showDoubleRowOptions = false)
        {
            using (frmIlosc frm = new frmIlosc())
            {
                frm.Text = title;
                frm.numericUpDownIlosc.Value = Math.Max(frm.numericUpDownIlosc.Minimum, Math.Min(frm.numericUpDownIlosc.Maximum, ilosc));
                frm.checkBoxAsNewRow.Visible = frm.checkBoxOnlyEmptyCell.Visible = showDoubleRowOptions;
                if (showDoubleRowOptions)
                {
                    frm.checkBoxAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, true);
                    frm.checkBoxOnlyEmptyCell.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, true);
                    frm.checkBoxOnlyEmptyCell.Enabled = !frm.checkBoxAsNewRow.Checked;
                }
                if (frm.ShowDialog(Program.mainForm) != DialogResult.OK)
                    return false;
                ilosc = (int)frm.numericUpDownIlosc.Value;
                if (showDoubleRowOptions)
                {
                    Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, frm.checkBoxAsNewRow.Checked);
                    Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, frm.checkBoxOnlyEmptyCell.Checked);
                }
                return true;
            }
        }

        private void checkBoxAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxOnlyEmptyCell.Enabled = !checkBoxAsNewRow.Checked;
        }
    }
}
