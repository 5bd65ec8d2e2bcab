/*
 * Edits the single general-condition value TAB_Ra for table R19. PrepareLabelParameter has to run
 * first. It stores the column's ColumnSetup in labelRa.Tag, and GetValue, GetValueAsString and
 * SetValue cast that Tag for its unit, prefix and rounding. SetValue loads a grid row into the
 * text box, any key press enables the OK button, and OK passes the edit to the base
 * UpdateValueInProtocol.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class tableR19WarunkiOgolne : warunkiOgolne
    {
        public tableR19WarunkiOgolne()
        {
            InitializeComponent();
            if (!designTime)
            {
                this.tableLayoutPanel1.BackColor = this.BackColor;

                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                acceptButton = buttonOk;
                // The OK button stays disabled until a row is loaded through SetValue or the user
                // types in the box.
                if (acceptButton != null) acceptButton.Enabled = false;
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Ra") == true)
            {
                // Until this runs, Tag still holds the designer's string "labelRa", so the
                // ColumnSetup casts in the other methods would throw InvalidCastException.
                this.labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                // The translated label text carries a "%1%" placeholder, which is replaced by the
                // column's unit.
                this.labelRa.Text = Program.interfaceLang.ReadString("tableR19WarunkiOgolne", this.labelRa.Name, this.labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);
            }
        }

        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> ret = new Dictionary<string, object>();

            decimal lVal;

            // The text box value is in the column's prefix, so the unit is appended before parsing
            // back to the default unit.
            if (BraroraUnit.ParseToDefaultUnit(this.textBoxRa.Text + ((ColumnSetup)this.labelRa.Tag).getUnit, out lVal))
                ret.Add("TAB_Ra", lVal);

            // If the text does not parse, the dictionary comes back empty instead of holding a
            // TAB_Ra entry.
            return ret;
        }

        internal override string GetValueAsString()
        {
            string ret = "";

            // The output has the form "<column text> = <box text> <unit>, ". It keeps the trailing
            // comma, and the box text is used as typed, without parsing.
            ret = ret + ((ColumnSetup)this.labelRa.Tag).text + " = " + this.textBoxRa.Text + " " + ((ColumnSetup)this.labelRa.Tag).getUnit + ", ";

            return ret;
        }

        internal override void SetValue(DataGridViewRow wiersz)
        {
            decimal lValueUn;

            // The cell may hold a decimal, a string or neither, and each case is handled
            // separately below.
            object lval = wiersz.Cells["TAB_Ra"].Value;

            if (lval is decimal)
            {
                decimal lValueDec = (decimal)lval;
                lValueUn = lValueDec;
            }
            else
            {
                string lValueStr = lval as string;
                decimal lValueDec;
                if (lValueStr != null)
                {
                    // A string that does not parse becomes zero, so the box then shows 0.
                    lValueUn = decimal.TryParse(lValueStr, out lValueDec) == true ? lValueDec : decimal.Zero;
                }
                else
                {
                    // The text box holds the value in the column's prefix, so it is parsed back to the default unit.
                    BraroraUnit.ParseToDefaultUnit(this.textBoxRa.Text + ((ColumnSetup)this.labelRa.Tag).getUnit, out lValueUn);
                }
            }

            // The value is held in the default unit (EnumPrefix.NaN), converted to the column's
            // prefix and rounded by the column's round setting for display.
            this.textBoxRa.Text = BraroraUnit.ConvertFromTo(lValueUn, EnumPrefix.NaN, ((ColumnSetup)this.labelRa.Tag).prefix, ((ColumnSetup)this.labelRa.Tag).round).ToString();


            if (acceptButton != null) acceptButton.Enabled = true;
        }

        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            // The raw cell object is returned with no parsing or unit conversion.
            return new Dictionary<string, object>()
            {
                { "TAB_Ra", wiersz.Cells["TAB_Ra"].Value },
            };
        }

        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null) acceptButton.Enabled = true;
        }
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            this.UpdateValueInProtocol();
        }


        /// <summary>
        /// Lists the same condition keys that GetValue and ParseDefaultValueFromRow use.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>()
            {
                "TAB_Ra",
            };
        }
    }
}
