/*
 * Shows two editable values, under the column keys TAB_Ra and TAB_Uiso, and moves them between
 * stored user constants, a grid row, a dictionary in the default unit and a one-line summary.
 * PrepareLabelParameter must run first: it replaces each label's designer Tag, a plain string,
 * with a cloned ColumnSetup, and every later method casts that Tag to ColumnSetup for its unit,
 * prefix, rounding or text. Values are held as EnumPrefix.NaN amounts and shown converted to the
 * column's prefix. The OK button stays disabled until a key press or SetValue, and its click hands
 * the values on through UpdateValueInProtocol.
 */
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele {
    public partial class tableR29WarunkiOgolne : warunkiOgolne {
        public tableR29WarunkiOgolne() {
            InitializeComponent();
            // The set-up below runs only when designTime is false.
            if (!designTime) {
                tableLayoutPanel1.BackColor = this.BackColor;

                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

                // acceptButton is the base class's field; pointing it at buttonOk lets the
                // key-press handler and SetValue enable the button.
                acceptButton = buttonOk;
                if (acceptButton != null) acceptButton.Enabled = false;
            }
        }
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns) {
            if (kolekcjaKolumns.ContainsKey("TAB_Ra")) {
                // Each later cast of labelRa.Tag reads this clone, so a missing TAB_Ra key leaves
                // the Tag a string and those casts fail.
                labelRa.Tag = (ColumnSetup)kolekcjaKolumns["TAB_Ra"].Clone();
                labelRa.Text = Program.interfaceLang.ReadString("tableR29WarunkiOgolne", labelRa.Name, labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);
                //ustawienie domyslnych jezeli nie ma zapisanych wcześniej wartosci
                decimal value = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR29, userProgramSettingClass.ConstansValue.Ra, 1000000);
                // The fallback 1000000 is used only when no Ra constant is stored; the stored or
                // fallback NaN amount is converted to the column's prefix for display.
                textBoxRa.Text = BraroraUnit.ConvertFromTo(value, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Uiso")) {
                labelUiso.Tag = (ColumnSetup)kolekcjaKolumns["TAB_Uiso"].Clone();
                labelUiso.Text = Program.interfaceLang.ReadString("tableR29WarunkiOgolne", labelUiso.Name, labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);
                //ustawienie domyslnych jezeli nie ma zapisanych wcześniej wartosci
                decimal value = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR29, userProgramSettingClass.ConstansValue.Uiso, 500);
                // Same as for Ra, with 500 as the fallback.
                textBoxUiso.Text = BraroraUnit.ConvertFromTo(value, EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix).ToString();
            }
        }
        internal override Dictionary<string, object> GetValue() {
            Dictionary<string, object> newRowColumn = new Dictionary<string, object>();
            decimal value;
            // The column's unit is appended to the text so ParseToDefaultUnit can read the pair; a
            // field that fails to parse is simply left out, so the result may hold one key or
            // none.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)labelRa.Tag).getUnit, out value))
                newRowColumn.Add("TAB_Ra", value);
            if (BraroraUnit.ParseToDefaultUnit(textBoxUiso.Text + ((ColumnSetup)labelUiso.Tag).getUnit, out value))
                newRowColumn.Add("TAB_Uiso", value);
            return (newRowColumn);
        }
        internal override string GetValueAsString() {
            string result = "";
            // Every entry ends with ", ", including the last one.
            result += ((ColumnSetup)labelRa.Tag).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)labelRa.Tag).getUnit + ", ";
            result += ((ColumnSetup)labelUiso.Tag).text + " = " + textBoxUiso.Text + " " + ((ColumnSetup)labelUiso.Tag).getUnit + ", ";
            return (result);
        }
        internal override void SetValue(DataGridViewRow wiersz) {
            decimal Ra, Uiso;
            object columnValue = wiersz.Cells["TAB_Ra"].Value;
            // A decimal cell is taken as is; a string is parsed, with 0 if that fails; any other
            // value, such as null, falls back to the current text box converted back to NaN, or 0
            // if the text is not a number.
            if (columnValue is decimal) Ra = (decimal)columnValue;
            else if (columnValue is string) Ra = decimal.TryParse((string)columnValue, out decimal outValue) ? outValue : 0;
            else Ra = decimal.TryParse(textBoxRa.Text, out decimal textValue) ? BraroraUnit.ConvertFromTo(textValue, ((ColumnSetup)labelRa.Tag).prefix, EnumPrefix.NaN) : 0;
            // Converted to the column's prefix and rounded with the column's round setting before
            // display.
            textBoxRa.Text = BraroraUnit.ConvertFromTo(Ra, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix, ((ColumnSetup)labelRa.Tag).round).ToString();
            columnValue = wiersz.Cells["TAB_Uiso"].Value;
            if (columnValue is decimal) Uiso = (decimal)columnValue;
            else if (columnValue is string) Uiso = decimal.TryParse((string)columnValue, out decimal outValue) ? outValue : 0;
            else Uiso = decimal.TryParse(textBoxUiso.Text, out decimal textValue) ? BraroraUnit.ConvertFromTo(textValue, ((ColumnSetup)labelUiso.Tag).prefix, EnumPrefix.NaN) : 0;
            textBoxUiso.Text = BraroraUnit.ConvertFromTo(Uiso, EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix, ((ColumnSetup)labelUiso.Tag).round).ToString();
            // Loading a row counts as an edit, so OK becomes available.
            if (acceptButton != null) acceptButton.Enabled = true;
        }
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz) {
            // The cells are passed through raw, with no parsing or unit conversion.
            return new Dictionary<string, object>() { { "TAB_Ra", wiersz.Cells["TAB_Ra"].Value }, { "TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value } };
        }

        /// <summary>
        /// Shared by both text boxes; any key, even one that changes nothing, enables OK.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e) {
            if (acceptButton != null) acceptButton.Enabled = true;
        }
        private void buttonOk_Click(object sender, EventArgs e) {
            UpdateValueInProtocol();
        }

        protected override void SaveUserValue() {
            // Text that is not a plain decimal leaves the stored constant unchanged.
            if (decimal.TryParse(textBoxRa.Text, out decimal value)) {
                // Stored in the base unit, converted with the label's copy of the prefix that was
                // used to fill the text box, so the stored value converts back the same way
                // when the panel is next filled.
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)labelRa.Tag).prefix, EnumPrefix.NaN);//w pamieci zawsze zapisuje sie w pierwotnej jednostce
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR29, userProgramSettingClass.ConstansValue.Ra, value);
            }
            if (decimal.TryParse(textBoxUiso.Text, out value)) {
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)labelUiso.Tag).prefix, EnumPrefix.NaN);//w pamieci zawsze zapisuje sie w pierwotnej jednostce
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR29, userProgramSettingClass.ConstansValue.Uiso, value);
            }
        }
        /// <summary>Zwraca listę nazw kolumn</summary>
        internal static List<string> warunkiOgolneNazwy() {
            // The same two keys are used by GetValue and ParseDefaultValueFromRow.
            return new List<string> { "TAB_Ra", "TAB_Uiso" };
        }
    }
}
