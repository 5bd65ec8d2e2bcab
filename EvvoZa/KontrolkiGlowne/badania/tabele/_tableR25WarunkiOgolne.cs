/*
 * Edits two general conditions of the R25 table, Ra and Uiso. PrepareLabelParameter copies each
 * column's setup into its label's Tag, sets the label text and fills the box from the stored user
 * constant. Later calls read the box text with that setup's unit, prefix and rounding: GetValue
 * turns it into base-unit decimals, SetValue loads a grid row, and SaveUserValue stores the text
 * back. The OK button stays disabled until a key press or SetValue, and its click calls the
 * inherited UpdateValueInProtocol.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class tableR25WarunkiOgolne : warunkiOgolne
    {
        public tableR25WarunkiOgolne()
        {
            InitializeComponent();
            // At design time there is no program state, so the language texts and the accept
            // button are set up only at run time.
            if (!designTime)
            {
                this.tableLayoutPanel1.BackColor = this.BackColor;
                // Control texts are loaded by the control's Name, which the designer sets to
                // "tableR18WarunkiOgolne".
                Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
                acceptButton = buttonOk;
                if (acceptButton != null)
                    acceptButton.Enabled = false;
            }
        }
        internal override bool ShowAcceptButton { set { base.ShowAcceptButton = value; } }
        /// <summary>
        /// przygotowanie labeli z warunkmi ogolnymi
        /// </summary>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            // Each condition is set up only if its column exists. GetValue, GetValueAsString and
            // SetValue cast the label Tags to ColumnSetup, so they need this method to have run
            // with both keys.
            if (kolekcjaKolumns.ContainsKey("TAB_Ra"))
            {
                // The label keeps its own copy of the column setup.
                labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                // The text is read by class and label name, falling back to the label name, and
                // %1% becomes the column unit.
                labelRa.Text = Program.interfaceLang.ReadString("tableR25WarunkiOgolne", labelRa.Name,
                    labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);

                // The stored constant is kept in the base unit, with 1000000 passed as the
                // fallback. It is shown converted from no prefix to the column's prefix.
                decimal Ra = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR25,
                    userProgramSettingClass.ConstansValue.Ra, 1000000);
                textBoxRa.Text = BraroraUnit.ConvertFromTo(Ra, EnumPrefix.NaN,
                    ((ColumnSetup)labelRa.Tag).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Uiso"))
            {
                labelUiso.Tag = kolekcjaKolumns["TAB_Uiso"].Clone();
                labelUiso.Text = Program.interfaceLang.ReadString("tableR25WarunkiOgolne", labelUiso.Name,
                    labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);

                // Same as Ra, with 500 as the fallback.
                decimal Uiso = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR25,
                    userProgramSettingClass.ConstansValue.Uiso, 500);
                textBoxUiso.Text = BraroraUnit.ConvertFromTo(Uiso, EnumPrefix.NaN,
                    ((ColumnSetup)labelUiso.Tag).prefix).ToString();
            }
        }
        /// <summary>
        /// pobiera wartosci warunków ogólnych w formie Dictionary
        /// </summary>
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> retD = new Dictionary<string, object>();
            decimal f;
            // The unit is added to the text so the parser can scale it to the default unit. A box
            // that does not parse is left out, so the result can have zero, one or two entries.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)labelRa.Tag).getUnit, out f))
                retD.Add("TAB_Ra", f);
            if (BraroraUnit.ParseToDefaultUnit(textBoxUiso.Text + ((ColumnSetup)labelUiso.Tag).getUnit, out f))
                retD.Add("TAB_Uiso", f);
            return retD;
        }
        /// <summary>
        /// pobiera wartosci warunków ogólnych jako tekst
        /// </summary>
        internal override string GetValueAsString()
        {
            string ret = "";
            // Each part ends with ", ", the last one included; e.g. Ra text with box "1" gives
            // "<text> = 1 <unit>, ".
            ret = ret + ((ColumnSetup)labelRa.Tag).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)labelRa.Tag).getUnit + ", ";
            ret = ret + ((ColumnSetup)labelUiso.Tag).text + " = " + textBoxUiso.Text + " " + ((ColumnSetup)labelUiso.Tag).getUnit + ", ";
            return ret;
        }
        /// <summary>
        /// wpisanie wartosci wiersza do warunkow ogólnych
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            decimal ra;
            object objRa = wiersz.Cells["TAB_Ra"].Value;//może być decimal albo string!!!
            // A decimal cell is taken to be in the base unit already.
            if (objRa is decimal rad)
                ra = rad;
            else
            {
                string ras = objRa as string;
                // A null or non-string cell falls back to the current text box, whose text is in the
                // column's prefix; text that does not parse gives zero.
                if (ras == null && decimal.TryParse(textBoxRa.Text, out decimal tb))
                    ra = BraroraUnit.ConvertFromTo(tb, ((ColumnSetup)labelRa.Tag).prefix, EnumPrefix.NaN);
                else
                    ra = decimal.TryParse(ras ?? textBoxRa.Text, out decimal t) ? t : decimal.Zero;
            }
            // The base value is shown in the column's prefix, rounded to the column setting; e.g.
            // a cell "abc" gives 0.
            textBoxRa.Text = BraroraUnit.ConvertFromTo(ra, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix,
                ((ColumnSetup)labelRa.Tag).round).ToString();

            decimal uiso;
            // The Uiso cell follows the same rules, reusing objRa.
            objRa = wiersz.Cells["TAB_Uiso"].Value;
            if (objRa is decimal isod)
                uiso = isod;
            else
            {
                string iso = objRa as string;
                if (iso == null && decimal.TryParse(textBoxUiso.Text, out decimal tbu))
                    uiso = BraroraUnit.ConvertFromTo(tbu, ((ColumnSetup)labelUiso.Tag).prefix, EnumPrefix.NaN);
                else
                    uiso = decimal.TryParse(iso ?? textBoxUiso.Text, out decimal tu) ? tu : decimal.Zero;
            }
            textBoxUiso.Text = BraroraUnit.ConvertFromTo(uiso, EnumPrefix.NaN,
                ((ColumnSetup)labelUiso.Tag).prefix, ((ColumnSetup)labelUiso.Tag).round).ToString();

            // Loading a row counts as an edit, so OK becomes clickable.
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            // Cell values are passed through as they are, so each may be a decimal, a string or
            // null.
            return new Dictionary<string, object>
            {
                { "TAB_Ra", wiersz.Cells["TAB_Ra"].Value },
                { "TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value }
            };
        }
        /// <summary>
        /// Both text boxes share this handler, so any key press in either one enables OK.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }
        //aktualizacji wartosci
        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }
        /// <summary>
        /// zapisanie ustawienia
        /// </summary>
        protected override void SaveUserValue()
        {
            // Text that does not parse is skipped, so the stored constant keeps its old value.
            decimal wartosc;
            if (decimal.TryParse(textBoxRa.Text, out wartosc))
            {
                // The prefix comes from the owner grid's column Tag, not the label's copy, so
                // owner must be set and the column must exist.
                wartosc = BraroraUnit.ConvertFromTo(wartosc, ((ColumnSetup)owner.dataGridView.Columns["TAB_Ra"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR25,
                    userProgramSettingClass.ConstansValue.Ra, wartosc);
            }

            if (decimal.TryParse(textBoxUiso.Text, out wartosc))
            {
                wartosc = BraroraUnit.ConvertFromTo(wartosc, ((ColumnSetup)owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR25,
                    userProgramSettingClass.ConstansValue.Uiso, wartosc);
            }
        }
        /// <summary>
        /// These are the same keys that GetValue and ParseDefaultValueFromRow use.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>() { "TAB_Ra", "TAB_Uiso" };
        }
        /// <summary>
        /// Enables OK in the same way as the key-press handler.
        /// </summary>
        private void label1F_CheckedChanged(object sender, EventArgs e)
        {
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }
    }
}
