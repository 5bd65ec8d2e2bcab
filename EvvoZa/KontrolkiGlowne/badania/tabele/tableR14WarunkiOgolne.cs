/*
 * A single-value editor for the "TAB_Rauvw" column: a unit-labelled text box with an OK button.
 * The label's Tag starts as a string from the designer, and PrepareLabelParameter must turn it
 * into a ColumnSetup before GetValue, GetValueAsString or SetValue cast it. Values move in the
 * base unit. SetValue scales a grid cell into the column's prefix for display, and GetValue parses
 * the typed text with its unit back to the base unit. OK is enabled by typing or by loading a
 * value, and clicking it calls UpdateValueInProtocol.
 */
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class tableR14WarunkiOgolne : warunkiOgolne
    {
        public tableR14WarunkiOgolne()
        {
            InitializeComponent();

            if (!designTime) // to jest potrzebne aby wczytywanie nie działało tylko podczas pracy w trybie projektowania
            {
                this.tableLayoutPanel1.BackColor = this.BackColor;

                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

                // The OK button is kept as acceptButton and stays disabled until SetValue runs or
                // a key is pressed.
                this.acceptButton = buttonOk;

                if (this.acceptButton != null)
                    this.acceptButton.Enabled = false;
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Rauvw"))
            {
                // The Tag now holds the Clone() of the column setup, which is the source of the
                // caption, unit, prefix and rounding. If the key is missing, the Tag stays a
                // string.
                this.labelRa.Tag = kolekcjaKolumns["TAB_Rauvw"].Clone();
                // The column's unit is put in place of "%1%" in the translated label text.
                this.labelRa.Text = Program.interfaceLang.ReadString("tableR14WarunkiOgolne", this.labelRa.Name, this.labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Rauvw"].getUnit);
            }

        }


        internal override Dictionary<string, object> GetValue()
        {
           Dictionary<string, object> result = new Dictionary<string, object>();
            // The prefixed unit is added to the text so that the parser can scale the number to
            // the base unit. A parse failure leaves the result empty.
            string unitWithPrefix = this.textBoxRa.Text + ((ColumnSetup)(this.labelRa.Tag)).getUnit;
            if (BraroraUnit.ParseToDefaultUnit(unitWithPrefix, out decimal value))
                result.Add("TAB_Rauvw", value);
            return result;
        }

        internal override string GetValueAsString()
        {
            // The output has the form "caption = text unit, ", with a trailing comma and space.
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

            // The value goes from base (EnumPrefix.NaN) to the column's prefix and is rounded to
            // its setting. A loaded value enables OK just as typing does.
            this.textBoxRa.Text = BraroraUnit.ConvertFromTo(value, EnumPrefix.NaN, ((ColumnSetup)(this.labelRa.Tag)).prefix, ((ColumnSetup)(this.labelRa.Tag)).round).ToString();
            if (this.acceptButton != null)
                this.acceptButton.Enabled = true;
        }

        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            var result = new Dictionary<string, object>();

            // The cell value is copied as it is, without the conversion or parsing that SetValue
            // applies.
            result.Add("TAB_Rauvw", wiersz.Cells["TAB_Rauvw"].Value);

            return result;
        }

        /// <summary>
        /// Every key press enables OK, whether or not it changes the text.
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

        internal static List<string> warunkiOgolneNazwy()
        {
            // The one column key that every method of this control uses.
            return new List<string>() { "TAB_Rauvw" };
        }
    }
}
