/*
 * Edits two general-condition values for the R08 table, TAB_Ra and TAB_Uiso, in two text boxes.
 * PrepareLabelParameter must run first: it replaces each label's Tag with a ColumnSetup, and every
 * other method reads its unit, prefix and rounding from that Tag. Defaults come from the user
 * settings in the main unit and are shown in the column prefix; SaveUserValue writes them back.
 * The boxes are filled from a grid row by SetValue and read back by GetValue. A key press or a
 * loaded row enables the OK button, which pushes the values into the protocol.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class tableR08WarunkiOgolne : warunkiOgolne
    {
        public tableR08WarunkiOgolne()
        {
            InitializeComponent();
            // In the designer the constructor stops after InitializeComponent, so no language
            // texts are loaded and no accept button is set.
            if (!designTime)
            {
                tableLayoutPanel1.BackColor = base.BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
                // buttonOk becomes acceptButton and starts disabled. Only a key press in either
                // box or a SetValue call enables it.
                this.acceptButton = this.buttonOk;
                if (this.acceptButton != null)
                {
                    this.acceptButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The designer leaves a string in each label's Tag. The later casts to ColumnSetup throw
        /// InvalidCastException for any key missing here. The label text comes from the language
        /// resources with %1% replaced by the column unit.
        /// </summary>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Ra"))
            {
                labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                labelRa.Text = Program.interfaceLang.ReadString("tableR08WarunkiOgolne", labelRa.Name, labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);
                // The stored setting is in the main unit (EnumPrefix.NaN) and is converted to the
                // column's prefix for display; the Uiso block below does the same.
                decimal defaultValueInMainUnit = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Ra, 1000000);
                this.textBoxRa.Text = BraroraUnit.ConvertFromTo(defaultValueInMainUnit, EnumPrefix.NaN, ((ColumnSetup)(this.labelRa.Tag)).prefix).ToString();
            }

            if (kolekcjaKolumns.ContainsKey("TAB_Uiso"))
            {
                labelUiso.Tag = kolekcjaKolumns["TAB_Uiso"].Clone();
                labelUiso.Text = Program.interfaceLang.ReadString("tableR08WarunkiOgolne", labelUiso.Name, labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);
                decimal defaultValueInMainUnit = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Uiso, 500);
                this.textBoxUiso.Text = BraroraUnit.ConvertFromTo(defaultValueInMainUnit, EnumPrefix.NaN, ((ColumnSetup)(this.labelUiso.Tag)).prefix).ToString();
            }
        }

        /// <summary>
        /// Only boxes that parse are added, so bad or empty Ra text leaves out TAB_Ra. If both
        /// boxes fail, the dictionary is empty.
        /// </summary>
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> value = new Dictionary<string, object>();
            decimal result;
            // The unit is appended so the parser can resolve the typed number against the column's
            // unit and prefix.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)(labelRa.Tag)).getUnit, out result))
                value.Add("TAB_Ra", result);
            if (BraroraUnit.ParseToDefaultUnit(textBoxUiso.Text + ((ColumnSetup)(labelUiso.Tag)).getUnit, out result))
                value.Add("TAB_Uiso", result);
            return value;
        }

        /// <summary>
        /// Uses the raw box text without parsing and always ends with ", ". For example, column
        /// text T, box text 2 and unit U give "T = 2 U, ", followed by the Uiso part.
        /// </summary>
        internal override string GetValueAsString()
        {
            string text = "";
            text += ((ColumnSetup)(labelRa.Tag)).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)(labelRa.Tag)).getUnit + ", ";
            text += ((ColumnSetup)(labelUiso.Tag)).text + " = " + textBoxUiso.Text + " " + ((ColumnSetup)(labelUiso.Tag)).getUnit + ", ";
            return text;
        }

        /// <summary>
        /// The Uiso block repeats the Ra logic with the variables shifted, so result2 ends up
        /// holding the Uiso value. A DBNull cell is neither decimal nor string, so it takes the
        /// box-text path.
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            decimal result;
            object value = wiersz.Cells["TAB_Ra"].Value;
            decimal result2;
            // A decimal cell is used as is. A string cell is parsed. Any other value, including
            // null, falls back to the text already in the box, which is in the display prefix and
            // is brought back to the main unit. Text that cannot be parsed gives 0. The result is
            // converted to the display prefix with the column's rounding.
            if (value is decimal)
            {
                result2 = (decimal)value;
                result = result2;
            }
            else
            {
                string text = value as string;
                result = decimal.TryParse(text == null ? textBoxRa.Text : text, out result2) ? result2 : 0m;
                if (text == null) result = BraroraUnit.ConvertFromTo(result, ((ColumnSetup)(labelRa.Tag)).prefix, EnumPrefix.NaN);
            }
            textBoxRa.Text = BraroraUnit.ConvertFromTo(result, EnumPrefix.NaN, ((ColumnSetup)(labelRa.Tag)).prefix, ((ColumnSetup)(labelRa.Tag)).round).ToString();
            value = wiersz.Cells["TAB_Uiso"].Value;
            decimal result3;
            if (value is decimal)
            {
                result3 = (decimal)value;
                result2 = result3;
            }
            else
            {
                string text2 = value as string;
                result2 = decimal.TryParse(text2 == null ? textBoxUiso.Text : text2, out result3) ? result3 : 0m;
                if (text2 == null) result2 = BraroraUnit.ConvertFromTo(result2, ((ColumnSetup)(labelUiso.Tag)).prefix, EnumPrefix.NaN);
            }
            textBoxUiso.Text = BraroraUnit.ConvertFromTo(result2, EnumPrefix.NaN, ((ColumnSetup)(labelUiso.Tag)).prefix, ((ColumnSetup)(labelUiso.Tag)).round).ToString();
            // Loading a row enables OK even though no key was pressed.
            if (this.acceptButton != null)
            {
                this.acceptButton.Enabled = true;
            }
        }

        /// <summary>
        /// Returns both cells exactly as stored, with no parsing or unit conversion; null or DBNull
        /// values are passed through unchanged.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>
            {
                { "TAB_Ra", wiersz.Cells["TAB_Ra"].Value },
                { "TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value }
            };
        }

        /// <summary>
        /// Any KeyPress enables OK, including characters that leave the text unchanged, such as
        /// Backspace in an empty box.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.acceptButton != null)
            {
                this.acceptButton.Enabled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }

        /// <summary>
        /// The prefix is read from the owner grid's column Tag rather than the label Tag, so owner
        /// must already be set. When a box's text does not parse, SetConstansValue is not called
        /// for that value.
        /// </summary>
        protected override void SaveUserValue()
        {
            decimal value;
            if (decimal.TryParse(textBoxRa.Text, out value))
            {
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)this.owner.dataGridView.Columns["TAB_Ra"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Ra, value);
            }
            if (decimal.TryParse(textBoxUiso.Text, out value))
            {
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)this.owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Uiso, value);
            }
        }

        /// <summary>
        /// Lists the two column keys that every method in this class reads and writes.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>
            {
                "TAB_Ra",
                "TAB_Uiso"
            };
        }
    }
}
