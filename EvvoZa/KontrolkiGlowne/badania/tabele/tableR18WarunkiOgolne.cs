/*
 * Edits the two general conditions of the R18 table, Ra and Uiso, showing each in the unit prefix
 * of its table column while saved settings and protocol values use the base unit.
 * PrepareLabelParameter must run first: it puts a ColumnSetup clone in each label's Tag, and the
 * later methods cast that Tag. It also fills the boxes from saved user constants. Typing enables
 * the accept button, and clicking it calls the base UpdateValueInProtocol. SaveUserValue writes
 * the parsed box values back to the user settings in the base unit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.Protocol;
using System.Security.Cryptography;
using EvvoZa.Properties;
using static EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Warunki ogólne pomiaru rezystancji
    /// </summary>
    public partial class tableR18WarunkiOgolne :warunkiOgolne
    {
        public tableR18WarunkiOgolne()
        {
            InitializeComponent();
            
            // Language loading and the accept-button wiring are skipped while the control is open
            // in the designer.
            if (designTime == false)
            {
                tableLayoutPanel1.BackColor = BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(
                    this.Controls,
                    false,
                    this.Name);

                acceptButton = buttonOk;
                // The button stays disabled until a key press or SetValue enables it.
                if (acceptButton != null) acceptButton.Enabled = false;
            }
        }

        internal override bool ShowAcceptButton
        {
            set
            {
                base.ShowAcceptButton = value;
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            // A missing key leaves that label's Tag as the designer string, so the cast to
            // ColumnSetup in GetValue, GetValueAsString and SetValue would throw.
            if (kolekcjaKolumns.ContainsKey("TAB_Ra"))
            {
                labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                labelRa.Text = Program.interfaceLang.ReadString("tableR18WarunkiOgolne", labelRa.Name, labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);

                // Saved constants are held in the base unit, and 1000000 is used when none is
                // saved; the next step rescales the value to the column's prefix for display.
                decimal ra = Program.bazaDanych.userProgramSetting.GetConstansValue(
                    TableAndElements.TableR18, 
                    ConstansValue.Ra, 
                    1000000);

                textBoxRa.Text = BraroraUnit.ConvertFromTo(
                    ra,
                    EnumPrefix.NaN,
                    ((ColumnSetup)labelRa.Tag).prefix).ToString();

            }

            if (kolekcjaKolumns.ContainsKey("TAB_Uiso"))
            {
                // Same steps as for Ra, with 500 as the default when no constant is saved.
                labelUiso.Tag = kolekcjaKolumns["TAB_Uiso"].Clone();
                labelUiso.Text = Program.interfaceLang.ReadString("tableR18WarunkiOgolne", labelUiso.Name, labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);

                decimal uiso = Program.bazaDanych.userProgramSetting.GetConstansValue(
                    TableAndElements.TableR18, 
                    ConstansValue.Uiso, 
                    500);

                textBoxUiso.Text = BraroraUnit.ConvertFromTo(
                    uiso,
                    EnumPrefix.NaN,
                    ((ColumnSetup)labelUiso.Tag).prefix).ToString();

            }

        }

        /// <summary>
        /// od razu do protokołu
        /// </summary>
        /// <returns></returns>
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> kolumnyIWartosciN = new Dictionary<string, object>();

            decimal wartoscBazowaDlugoscN;
            // The column's unit text is appended so that ParseToDefaultUnit can read the prefix
            // and scale the number to the base unit. Text that fails to parse leaves its key out,
            // so the result can be empty.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)labelRa.Tag).getUnit, out wartoscBazowaDlugoscN))
                kolumnyIWartosciN.Add("TAB_Ra", wartoscBazowaDlugoscN);

            if (BraroraUnit.ParseToDefaultUnit(textBoxUiso.Text + ((ColumnSetup)labelUiso.Tag).getUnit, out wartoscBazowaDlugoscN))
                kolumnyIWartosciN.Add("TAB_Uiso", wartoscBazowaDlugoscN);

            return kolumnyIWartosciN;
        }


        internal override string GetValueAsString()
        {
            string wynik = "";

            // Each entry has the form "text = value unit, ", including the last one, and shows the
            // box text without unit conversion.
            wynik += ((ColumnSetup)labelRa.Tag).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)labelRa.Tag).getUnit + ", ";            
            wynik += ((ColumnSetup)labelUiso.Tag).text + " = " + textBoxUiso.Text + " " + ((ColumnSetup)labelUiso.Tag).getUnit + ", ";            

            return wynik;
        }

        internal override void SetValue(DataGridViewRow wiersz)
        {
            decimal ra;
            
            object temp_Rx = wiersz.Cells["TAB_Ra"].Value;

            // A decimal cell is taken as already being in the base unit.
            if (temp_Rx is decimal)
            {
                decimal rx = (decimal)temp_Rx;
                ra= rx;
            }
            else
            {
                string rxString = temp_Rx as string;               
                // A string cell is parsed and used without conversion. A null or DBNull cell gives
                // no string, so the current box text, which is in the column's prefix, is parsed
                // and converted to the base unit. If parsing fails, the saved constant is used.
                // For example, a cell holding "abc" yields the saved Ra, or 1000000 if none is
                // saved.
                ra = decimal.TryParse(rxString?? textBoxRa.Text, out decimal rx) ? (rxString == null ? BraroraUnit.ConvertFromTo(rx, ((ColumnSetup)labelRa.Tag).prefix, EnumPrefix.NaN) : rx) : Program.bazaDanych.userProgramSetting.GetConstansValue(
                    TableAndElements.TableR18,
                    ConstansValue.Ra,
                    1000000);

            }
            textBoxRa.Text = BraroraUnit.ConvertFromTo(ra,
            EnumPrefix.NaN,
            ((ColumnSetup)labelRa.Tag).prefix, ((ColumnSetup)labelRa.Tag).round).ToString();
            decimal uiso;

            temp_Rx = wiersz.Cells["TAB_Uiso"].Value;

            if (temp_Rx is decimal)
            {
                decimal rx = (decimal)temp_Rx;
                uiso= rx;
            }
            else
            {
                string rxString = temp_Rx as string;
                // Unlike Ra, a value that cannot be parsed falls back to 0 here rather than to a
                // saved constant.
                uiso= decimal.TryParse(rxString ?? textBoxUiso.Text, out decimal rx) ? (rxString == null ? BraroraUnit.ConvertFromTo(rx, ((ColumnSetup)labelUiso.Tag).prefix, EnumPrefix.NaN) : rx) : 0;

            }
            textBoxUiso.Text = BraroraUnit.ConvertFromTo(uiso,
            EnumPrefix.NaN,
            ((ColumnSetup)labelUiso.Tag).prefix, ((ColumnSetup)labelUiso.Tag).round).ToString();

            // A value loaded from a row counts as a change that can be accepted.
            if (acceptButton != null) acceptButton.Enabled = true;
        }

        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            // Raw cell values are returned unconverted, so they can be a decimal, a string or
            // DBNull.
            return new Dictionary<string, object>()
            {
                { "TAB_Ra", wiersz.Cells["TAB_Ra"].Value },
                { "TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value  }
            };
        }

        /// <summary>
        /// The designer wires this to the KeyPress of textBoxRa and textBoxUiso.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        { 
            // Any key press counts as an edit, even one that leaves the text unchanged.
            if (acceptButton != null) acceptButton.Enabled = true;
        }



        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }

        protected override void SaveUserValue()
        {
            decimal wartosc;
            // Text that fails to parse leaves the stored constant unchanged. The prefix comes from
            // the owner grid's column Tag rather than from the label, so owner must be set.
            if (decimal.TryParse(textBoxRa.Text, out wartosc))
            {
                wartosc = BraroraUnit.ConvertFromTo(
                    wartosc,
                    ((ColumnSetup)owner.dataGridView.Columns["TAB_Ra"].Tag).prefix,
                    EnumPrefix.NaN);

                Program.bazaDanych.userProgramSetting.SetConstansValue(
                    TableAndElements.TableR18,
                    ConstansValue.Ra,
                    wartosc);
            }

            if (decimal.TryParse(textBoxUiso.Text, out wartosc))
            {
                wartosc = BraroraUnit.ConvertFromTo(
                    wartosc,
                    ((ColumnSetup)owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix,
                    EnumPrefix.NaN);

                Program.bazaDanych.userProgramSetting.SetConstansValue(
                    TableAndElements.TableR18,
                    ConstansValue.Uiso,
                    wartosc);
            }

        }

        /// <summary>
        /// These names match the dictionary keys used by GetValue and ParseDefaultValueFromRow.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>() { 
                "TAB_Ra",
                "TAB_Uiso"
            };
        }

        private void label1F_CheckedChanged(object sender, EventArgs e)
        {
            if (acceptButton != null) acceptButton.Enabled = true;
        }
    }
}
