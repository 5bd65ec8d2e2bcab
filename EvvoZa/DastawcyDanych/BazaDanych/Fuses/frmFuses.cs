using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses.Import;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.Fuses
{
    /// <summary>
    /// The fuse database window: one controlFusesTable a fuse type. Opened to edit the database,
    /// or to pick one fuse for a table cell (ShowGetFuse), with the trip time ta for the latter.
    /// </summary>
    public partial class frmFuses : KryptonForm
    {
        private readonly bool trybWyboru;
        private Fuse wybranyBezpiecznik;

        private frmFuses(bool wybor, bool acceptRCD, bool acceptPrzetezeniowe)
        {
            trybWyboru = wybor;
            InitializeComponent();
            if (!acceptRCD) navigator.Pages.Remove(pageRCD);
            if (!acceptPrzetezeniowe) navigator.Pages.Remove(pagePrzetezeniowe);
            if (wybor) navigator.Pages.Remove(pageCharakterystyki);
            comboBoxTa.DataSource = new BindingSource(GetTaList(), null);
            comboBoxTa.DisplayMember = "Value";
            comboBoxTa.ValueMember = "Key";
            panelWybor.Visible = trybWyboru;
            Program.interfaceLang?.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <summary>
        /// The trip times with the text shown for each, for the ta pickers of the tables.
        /// </summary>
        internal static Dictionary<bazaFuses.taValueEnum, string> GetTaList()
        {
            Dictionary<bazaFuses.taValueEnum, string> lista = new Dictionary<bazaFuses.taValueEnum, string>();
            foreach (bazaFuses.taValueEnum ta in Enum.GetValues(typeof(bazaFuses.taValueEnum)))
            {
                lista.Add(ta, bazaFuses.taEnumvalueToString(ta));
            }
            return lista;
        }

        /// <summary>
        /// Shows the database for editing.
        /// </summary>
        internal static void ShowFuseList()
        {
            using (frmFuses frm = new frmFuses(false, true, true))
            {
                frm.ShowDialog(Program.mainForm);
            }
        }

        /// <summary>
        /// Lets the user pick a fuse next to the cell; null when cancelled.
        /// </summary>
        internal static Fuse ShowGetFuse(Fuse oldFuse, Rectangle cellRectangle, bool acceptRCD, bool acceptPrzetezeniowe)
        {
            using (frmFuses frm = new frmFuses(true, acceptRCD, acceptPrzetezeniowe))
            {
                if (!cellRectangle.IsEmpty)
                {
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.Location = new Point(cellRectangle.Left, cellRectangle.Bottom);
                    frm.Shown += (s, e) => Program.FixDisplay(frm);
                }
                // Without an earlier ta the picker starts at the default ta of the tables (R01 setting, 0.4 s).
                frm.comboBoxTa.SelectedValue = oldFuse != null && oldFuse.ta != bazaFuses.taValueEnum.taValue_NaN ? oldFuse.ta
                    : (bazaFuses.taValueEnum)BraroraUnit.ConvertFromTo(Program.bazaDanych.userProgramSetting.GetConstansValue(Protocol.TableAndElements.TableR01, UniwersalData.userProgramSettingClass.ConstansValue.ta, 0.4m), EnumPrefix.NaN, EnumPrefix.m);
                if (oldFuse != null)
                {
                    if (oldFuse.Typ == FuseType.RCD && frm.navigator.Pages.Contains(frm.pageRCD))
                        frm.navigator.SelectedPage = frm.pageRCD;
                }
                return frm.ShowDialog(Program.mainForm) == DialogResult.OK ? frm.wybranyBezpiecznik : null;
            }
        }

        private controlFusesTable AktualnaTabela
        {
            get { return navigator.SelectedPage == pageRCD ? controlRCD : controlPrzetezeniowe; }
        }

        private void control_selectedFuseChange(FuseType typ, string FuseName, string charName, decimal In)
        {
            if (typ == FuseType.NaN)
            {
                wybranyBezpiecznik = null;
                return;
            }
            wybranyBezpiecznik = new Fuse { Typ = typ, Name = FuseName, Characteristic = charName, In = In };
            if (typ == FuseType.RCD)
                wybranyBezpiecznik.Idn = In;
        }

        /// <summary>
        /// Confirms the choice: the fuse with the chosen ta and its Ia.
        /// </summary>
        internal void buttonOK_Click(object sender, EventArgs e)
        {
            if (!trybWyboru)
            {
                Close();
                return;
            }
            if (wybranyBezpiecznik == null)
                return;
            wybranyBezpiecznik.ta = comboBoxTa.SelectedValue is bazaFuses.taValueEnum ta ? ta : bazaFuses.taValueEnum.taValue_NaN;
            wybranyBezpiecznik.Ia = AktualnaTabela.Ia(wybranyBezpiecznik.ta);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Enter in the rating list closes the window with the current choice.
        /// </summary>
        internal void CloseAndSelect()
        {
            buttonOK_Click(null, null);
        }

        private void buttonImportPE5_Click(object sender, EventArgs e)
        {
            ImportFusesFromPE5 import = new ImportFusesFromPE5(this);
            import.StartImportFromPE5ToPE6();
            // A picked file that is no fuse database is refused without importing; the user is told so.
            if (import.DialogResult == DialogResult.OK && !import.FileCheckedResult)
                Pomocnicze.MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "importWrongFile", "importWrongFile"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            controlRCD.UpdateFuseView();
            controlPrzetezeniowe.UpdateFuseView();
        }
    }
}
