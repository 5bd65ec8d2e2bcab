/*
 * Edits the three general conditions of table R03: Uo, Ul and ta. PrepareLabelParameter stores a
 * cloned ColumnSetup in each label's Tag and fills the boxes with defaults from the user settings.
 * GetValue, GetValueAsString and SetValue all read those Tags, so PrepareLabelParameter must have
 * run for each of the three keys first, or the Tag casts fail. The OK button starts disabled. A
 * key press in the Ul box, a new ta selection or a SetValue call enables it, and a click sends the
 * values on through UpdateValueInProtocol.
 */
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.DastawcyDanych.BazaDanych.Fuses;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class tableR03WarunkiOgolne : EvvoZa.KontrolkiGlowne.badania.tabele.warunkiOgolne
    {
        public tableR03WarunkiOgolne()
        {
            InitializeComponent();
            // In the designer, nothing from Program or the database is touched, so only the
            // generated layout is built.
            if (!designTime)
            {
                tableLayoutPanel1.BackColor = this.BackColor;

                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

                acceptButton = buttonOk;
                if (acceptButton != null)
                    acceptButton.Enabled = false;

                // The ta combo shows each pair's Value, and its SelectedValue is the pair's Key.
                textBoxta.DataSource = new BindingSource(frmFuses.GetTaList(), null);
                textBoxta.DisplayMember = "Value";
                textBoxta.ValueMember = "Key";
            }
        }

        /// <summary>
        /// A key missing from the collection leaves that label, its Tag and its box untouched.
        /// </summary>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Uo"))
            {
                labelUo.Tag = kolekcjaKolumns["TAB_Uo"].Clone();
                labelUo.Text = Program.interfaceLang.ReadString("tableR02WarunkiOgolne",
                    labelUo.Name, labelUo.Name);
                labelUo.Text = labelUo.Text.Replace("%1%", kolekcjaKolumns["TAB_Uo"].getUnit);

                // The default Uo comes from the user settings for TableR02, or 230 if none is set.
                // It is held in the base unit (NaN prefix) and converted to the column's prefix
                // for display.
                decimal defaultValue = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR02, userProgramSettingClass.ConstansValue.Uo, 230);
                textBoxUo.Text = BraroraUnit.ConvertFromTo(defaultValue, EnumPrefix.NaN, ((ColumnSetup)labelUo.Tag).prefix).ToString();
            }

            if (kolekcjaKolumns.ContainsKey("TAB_Ul"))
            {
                labelUl.Tag = kolekcjaKolumns["TAB_Ul"].Clone();
                labelUl.Text = Program.interfaceLang.ReadString("tableR02WarunkiOgolne",
                    labelUl.Name, labelUl.Name).Replace("%1%", kolekcjaKolumns["TAB_Ul"].getUnit);

                decimal defaultValue = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR02, userProgramSettingClass.ConstansValue.Ul, 50);
                textBoxUl.Text = BraroraUnit.ConvertFromTo(defaultValue, EnumPrefix.NaN, ((ColumnSetup)labelUl.Tag).prefix).ToString();
            }

            if (kolekcjaKolumns.ContainsKey("TAB_Ta"))
            {
                labelta.Tag = kolekcjaKolumns["TAB_Ta"].Clone();
                labelta.Text = Program.interfaceLang.ReadString("tableR01WarunkiOgolne",
                    labelta.Name, labelta.Name);

                decimal defaultValue = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR01, userProgramSettingClass.ConstansValue.ta, 0.4m);
                defaultValue = BraroraUnit.ConvertFromTo(defaultValue, EnumPrefix.NaN, EnumPrefix.m);
                // The explicit decimal-to-enum cast drops any fraction and does not check that the
                // number names a defined member. The selection works only if the converted default
                // matches one of the combo's keys.
                textBoxta.SelectedValue = (bazaFuses.taValueEnum)defaultValue;
            }
        }

        /// <summary>
        /// Text fields get the column unit appended before parsing, so the values come back in the
        /// default unit. A field that does not parse is left out.
        /// </summary>
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> returnVal = new Dictionary<string, object>();
            decimal val;


            if (BraroraUnit.ParseToDefaultUnit(textBoxUo.Text + ((ColumnSetup)labelUo.Tag).getUnit, out val))
                returnVal.Add("TAB_Uo", val);

            if (BraroraUnit.ParseToDefaultUnit(textBoxUl.Text + ((ColumnSetup)labelUl.Tag).getUnit, out val))
                returnVal.Add("TAB_Ul", val);

            // The ta text is parsed as it appears in the combo, with no unit appended, so it must
            // already carry its unit. Any of the three keys can be missing from the result, so it
            // may hold zero to three entries.
            if (BraroraUnit.ParseToDefaultUnit(textBoxta.Text, out val))
                returnVal.Add("TAB_Ta", val);

            return returnVal;
        }

        /// <summary>
        /// Produces "text = value unit, " for Uo and Ul, then "text = value" for ta using the
        /// combo's display text. For example, with texts Uo, Ul and ta, box values 230 and 50, and
        /// unit V for both, the result is "Uo = 230 V, Ul = 50 V, ta = " followed by the ta text.
        /// </summary>
        internal override string GetValueAsString()
        {
            string valString = "";

            valString += ((ColumnSetup)labelUo.Tag).text + " = " + textBoxUo.Text + " " + ((ColumnSetup)labelUo.Tag).getUnit + ", ";
            valString += ((ColumnSetup)labelUl.Tag).text + " = " + textBoxUl.Text + " " + ((ColumnSetup)labelUl.Tag).getUnit + ", ";
            valString += ((ColumnSetup)labelta.Tag).text + " = " + textBoxta.Text;

            return valString;
        }

        /// <summary>
        /// Cells that are not decimal are parsed as strings. A null cell falls back to the current
        /// box text, read in its column's prefix (ta from its "ms" text), and an unparsable value
        /// becomes zero.
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            decimal valUo, valUl, valta;

            // Trace for Uo: a decimal cell is used as it is. A string cell "230" parses to 230
            // with no prefix conversion. A null cell, with "230" in the box, reads 230 in the
            // column's prefix and converts it to the base unit. decimal.TryParse follows the
            // current culture.
            if (!(wiersz.Cells["TAB_Uo"].Value is decimal)) valUo = wiersz.Cells["TAB_Uo"].Value is string ? (!decimal.TryParse((string)wiersz.Cells["TAB_Uo"].Value, out decimal parsed_Uo) ? decimal.Zero : parsed_Uo) : (!decimal.TryParse(textBoxUo.Text, out decimal box_Uo) ? decimal.Zero : BraroraUnit.ConvertFromTo(box_Uo, ((ColumnSetup)labelUo.Tag).prefix, EnumPrefix.NaN)); else valUo = (decimal)wiersz.Cells["TAB_Uo"].Value;

            if (!(wiersz.Cells["TAB_Ul"].Value is decimal)) valUl = wiersz.Cells["TAB_Ul"].Value is string ? (!decimal.TryParse((string)wiersz.Cells["TAB_Ul"].Value, out decimal parsed_Ul) ? decimal.Zero : parsed_Ul) : (!decimal.TryParse(textBoxUl.Text, out decimal box_Ul) ? decimal.Zero : BraroraUnit.ConvertFromTo(box_Ul, ((ColumnSetup)labelUl.Tag).prefix, EnumPrefix.NaN)); else valUl = (decimal)wiersz.Cells["TAB_Ul"].Value;

            // Unlike Uo and Ul, the ta box fallback goes through ParseToDefaultUnit on the combo
            // text rather than a prefix conversion.
            if (!(wiersz.Cells["TAB_Ta"].Value is decimal)) valta = wiersz.Cells["TAB_Ta"].Value is string ? (!decimal.TryParse((string)wiersz.Cells["TAB_Ta"].Value, out decimal parsed_ta) ? decimal.Zero : parsed_ta) : (!BraroraUnit.ParseToDefaultUnit(textBoxta.Text, out decimal box_ta) ? decimal.Zero : box_ta); else valta = (decimal)wiersz.Cells["TAB_Ta"].Value;

            textBoxUo.Text = BraroraUnit.ConvertFromTo(valUo, EnumPrefix.NaN, ((ColumnSetup)labelUo.Tag).prefix, ((ColumnSetup)labelUo.Tag).round).ToString();
            textBoxUl.Text = BraroraUnit.ConvertFromTo(valUl, EnumPrefix.NaN, ((ColumnSetup)labelUl.Tag).prefix, ((ColumnSetup)labelUl.Tag).round).ToString();
            // ta is converted into the m prefix and rounded to the column's decimalPlace, then
            // cast to the enum to pick the combo item. Uo and Ul are rounded with the column's
            // round setting instead.
            decimal valtaConvert = BraroraUnit.ConvertFromTo(valta, EnumPrefix.NaN, EnumPrefix.m, ((ColumnSetup)labelta.Tag).decimalPlace);
            textBoxta.SelectedValue = (bazaFuses.taValueEnum)valtaConvert;

            // Loading a row enables OK even when the user has edited nothing.
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }

        /// <summary>
        /// Returns the raw cell values unchanged, nulls included, under the same three keys as
        /// warunkiOgolneNazwy.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object> { { "TAB_Uo", wiersz.Cells["TAB_Uo"].Value }, { "TAB_Ul", wiersz.Cells["TAB_Ul"].Value }, { "TAB_Ta", wiersz.Cells["TAB_Ta"].Value } };
        }

        /// <summary>
        /// Any key press counts, including one that leaves the text unparsable. GetValue then
        /// simply omits that key.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }

        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string> { "TAB_Uo", "TAB_Ul", "TAB_Ta" };
        }
        
        private void textBoxta_SelectedValueChanged(object sender, EventArgs e)
        {
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The combo's data source is cleared before base disposal, whether or not disposing is
            // true.
            if ( textBoxta != null ) { textBoxta.DataSource = null; }
            base.Dispose(disposing);
        }


    }
}
