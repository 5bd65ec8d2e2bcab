/*
 * An editor for one value, the "TAB_Rauvw" column, made of a label showing the column's unit, a
 * text box and an OK button. PrepareLabelParameter has to run first: it replaces the designer's
 * string Tag on the label with a ColumnSetup, and GetValue, GetValueAsString and SetValue all cast
 * that Tag. SetValue takes a base-unit value from a grid row and shows it in the column's prefix.
 * GetValue adds the unit to the typed text and parses it back to the base unit. OK stays disabled
 * until a key is pressed or a value is loaded, and clicking it calls UpdateValueInProtocol.
 */
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class tableR13WarunkiOgolne : warunkiOgolne
    {

        public tableR13WarunkiOgolne()
        {
            InitializeComponent();

            if (!designTime) // to jest potrzebne aby wczytywanie nie działało tylko podczas pracy w trybie projektowania
            {
                this.tableLayoutPanel1.BackColor = this.BackColor;

                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

                // OK is kept as acceptButton and starts disabled; only a key press or SetValue
                // enables it.
                this.acceptButton = buttonOk;

                if (this.acceptButton != null)
                    this.acceptButton.Enabled = false;
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Rauvw"))
            {
                // The Clone() result goes into Tag, and later methods read the caption, unit,
                // prefix and rounding from it. Without this key the Tag keeps the designer string,
                // and the later casts to ColumnSetup fail.
                this.labelRa.Tag = kolekcjaKolumns["TAB_Rauvw"].Clone();
                // The "%1%" placeholder in the translated label text is replaced by the column's
                // unit.
                this.labelRa.Text = Program.interfaceLang.ReadString("tableR13WarunkiOgolne", this.labelRa.Name, this.labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Rauvw"].getUnit);
            }
        }


        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            // The text and the unit are joined, so ParseToDefaultUnit can apply the unit's prefix
            // and return the base-unit number. If that fails, the dictionary comes back empty.
            string unitWithPrefix = this.textBoxRa.Text + ((ColumnSetup)(this.labelRa.Tag)).getUnit;
            if (BraroraUnit.ParseToDefaultUnit(unitWithPrefix, out decimal value))
                result.Add("TAB_Rauvw", value);
            return result;
        }

        internal override string GetValueAsString()
        {
            // Builds "caption = text unit, ", ending in a comma and a space.
            string styringText = "";
            styringText += ((ColumnSetup)(this.labelRa.Tag)).text;
            styringText += " = ";
            styringText += this.textBoxRa.Text;
            styringText += " " + ((ColumnSetup)(this.labelRa.Tag)).getUnit + ", ";
            return styringText;
        }

        internal override void SetValue(DataGridViewRow wiersz)
        {
            decimal value;
            object value1 = wiersz.Cells[("TAB_Rauvw")].Value;
            if (value1 is decimal valueDecimal)
            {
                value = valueDecimal;
            }
            else
            {
                string valueString = value1 as string;
                // A cell that is neither decimal nor string re-reads the text already in the box
                // with its prefixed unit, so it is reduced to the base unit; what does not parse
                // becomes 0.
                if (valueString != null)
                    value = Decimal.TryParse(valueString, out decimal valueD) ? valueD : 0m;
                else
                    BraroraUnit.ParseToDefaultUnit(this.textBoxRa.Text + ((ColumnSetup)(this.labelRa.Tag)).getUnit, out value);
            }

            // The base-unit value is converted from no prefix (EnumPrefix.NaN) to the column's
            // prefix and rounded. The box then shows the scale that GetValue parses back.
            this.textBoxRa.Text = BraroraUnit.ConvertFromTo(value, EnumPrefix.NaN, ((ColumnSetup)(this.labelRa.Tag)).prefix, ((ColumnSetup)(this.labelRa.Tag)).round).ToString();
            if (this.acceptButton != null)
                this.acceptButton.Enabled = true;
        }

        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            var result = new Dictionary<string, object>();

            // The raw cell object is passed on with no type check or unit conversion, unlike
            // SetValue.
            result.Add("TAB_Rauvw", wiersz.Cells["TAB_Rauvw"].Value);

            return result;
        }

        /// <summary>
        /// Any key press, even one that leaves the text as it was, enables OK, and nothing here
        /// disables it again.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.acceptButton != null)
                this.acceptButton.Enabled = true; // pierwszy wpis Ok - buttonOk odblokowany
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }

        /// <summary>
        /// The only column key this control reads and writes.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>() { "TAB_Rauvw" };
        }
    }
}
