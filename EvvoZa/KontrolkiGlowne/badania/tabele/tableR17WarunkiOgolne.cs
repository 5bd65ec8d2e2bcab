/*
 * A panel of four editable values for table R17: temperature, wetness and a lower and upper Ra,
 * each in a labelled text box. PrepareLabelParameter must run first, because it swaps each label's
 * Tag for a cloned ColumnSetup. GetValue, GetValueAsString and SetValue read units and prefixes
 * from those Tags, and a Tag still holding its string gives null through the `as` casts. Ra values
 * are kept in the plain base unit and shown scaled to the column's prefix, while temperature and
 * wetness pass through as text. Any key press or a loaded row enables the OK button, and clicking
 * it calls UpdateValueInProtocol.
 */
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class tableR17WarunkiOgolne : warunkiOgolne
    {
        public tableR17WarunkiOgolne()
        {
            InitializeComponent();
            {
                // At design time the colour sync and the text loading are skipped. The accept
                // button starts disabled, so OK stays unavailable until the user types or a row is
                // loaded.
                if (!designTime) {
                    tableLayoutPanel1.BackColor = this.BackColor;
                    Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                    acceptButton = buttonOk;
                    if (acceptButton != null) { acceptButton.Enabled = false; }
                }
            }
        }



        /// <summary>
        /// Each of the four keys is handled on its own. A key absent from the collection leaves
        /// that label's designer Tag and text and leaves its box empty.
        /// </summary>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Temp")) {
                labelTemp.Tag = kolekcjaKolumns["TAB_Temp"].Clone();
                // The localized label text carries a "%1%" placeholder, which is replaced with the
                // column's unit.
                labelTemp.Text = Program.interfaceLang.ReadString("tableR17WarunkiOgolne", labelTemp.Name, labelTemp.Name).Replace("%1%", kolekcjaKolumns["TAB_Temp"].getUnit);

                // The stored TableR17 temperature constant is read with 21 passed as the last
                // argument. The wetness and Ra reads below pass 75, 500000 and 1000000.
                decimal val= Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR17, userProgramSettingClass.ConstansValue.temp, 21);
                textBoxTemp.Text = val.ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Wetness")) {
                labelWilg.Tag = kolekcjaKolumns["TAB_Wetness"].Clone();
                labelWilg.Text = Program.interfaceLang.ReadString("tableR17WarunkiOgolne", labelWilg.Name, labelWilg.Name).Replace("%1%", kolekcjaKolumns["TAB_Wetness"].getUnit);

                decimal val = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR17, userProgramSettingClass.ConstansValue.wilg, 75);
                textBoxWilg.Text = val.ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_RaMIN")) {
                labelRaMIN.Tag = kolekcjaKolumns["TAB_RaMIN"].Clone();
                labelRaMIN.Text = Program.interfaceLang.ReadString("tableR17WarunkiOgolne", labelRaMIN.Name, labelRaMIN.Name).Replace("%1%", kolekcjaKolumns["TAB_RaMIN"].getUnit);

                // The stored Ra value is in the base unit, given as EnumPrefix.NaN, and is scaled
                // to the column's prefix for display. GetValue reverses this by appending the unit
                // before parsing.
                decimal val = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR17, userProgramSettingClass.ConstansValue.Ra, 500000);

                textBoxRaMIN.Text = BraroraUnit.ConvertFromTo(val, EnumPrefix.NaN, (labelRaMIN.Tag as ColumnSetup).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_RaMAX")) {
                labelRaMAX.Tag = kolekcjaKolumns["TAB_RaMAX"].Clone();
                labelRaMAX.Text = Program.interfaceLang.ReadString("tableR17WarunkiOgolne", labelRaMAX.Name, labelRaMAX.Name).Replace("%1%", kolekcjaKolumns["TAB_RaMAX"].getUnit);

                decimal val = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR17, userProgramSettingClass.ConstansValue.Ra1, 1000000);
                textBoxRaMAX.Text = BraroraUnit.ConvertFromTo(val, EnumPrefix.NaN, (labelRaMAX.Tag as ColumnSetup).prefix).ToString();
            }
        }


        /// <summary>
        /// Temperature and wetness go back as raw strings. Ra entries are decimals in the base unit
        /// and are added only when parsing succeeds, so bad input drops that key instead of storing
        /// it.
        /// </summary>
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> wartosci = new Dictionary<string, object> {
                { "TAB_Temp",textBoxTemp.Text},
                { "TAB_Wetness",textBoxWilg.Text},
            };

            decimal temp;
            // The unit text is appended so ParseToDefaultUnit can scale the number from the
            // column's prefix back to the base unit.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRaMIN.Text + (labelRaMIN.Tag as ColumnSetup).getUnit, out temp))
                wartosci.Add("TAB_RaMIN", temp);

            if (BraroraUnit.ParseToDefaultUnit(textBoxRaMAX.Text + (labelRaMAX.Tag as ColumnSetup).getUnit, out temp))
                wartosci.Add("TAB_RaMAX", temp);

            return wartosci;
        }

        /// <summary>
        /// Builds "name = value, " for all four fields, with a space and the unit after each Ra
        /// value. The trailing ", " is left on the result.
        /// </summary>
        internal override string GetValueAsString()
        {
            string tab = "";

            tab += (labelTemp.Tag as ColumnSetup).text + " = " + textBoxTemp.Text + ", ";
            tab += (labelWilg.Tag as ColumnSetup).text + " = " + textBoxWilg.Text + ", ";
            tab += (labelRaMIN.Tag as ColumnSetup).text + " = " + textBoxRaMIN.Text + " " + (labelRaMIN.Tag as ColumnSetup).getUnit + ", ";
            tab += (labelRaMAX.Tag as ColumnSetup).text + " = " + textBoxRaMAX.Text + " " + (labelRaMAX.Tag as ColumnSetup).getUnit + ", ";
            return tab;
        }

        /// <summary>
        /// A decimal Ra cell is taken as base units. A string cell is parsed, and a failed parse
        /// leaves d at 0. Any other value, null included, re-parses the current box text, so the
        /// displayed number survives a round trip.
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            decimal d;
            object val = wiersz.Cells["TAB_RaMIN"].Value;
            if (val is decimal rn) {
                d = rn;
            } else if (val is string sn) {
                decimal.TryParse(sn, out d);
            } else {
                BraroraUnit.ParseToDefaultUnit(textBoxRaMIN.Text + (labelRaMIN.Tag as ColumnSetup).getUnit, out d);
            }
            textBoxTemp.Text = wiersz.Cells["TAB_Temp"].Value.ToString();
            textBoxWilg.Text = wiersz.Cells["TAB_Wetness"].Value.ToString();
            // Unlike PrepareLabelParameter, this conversion also applies the column's rounding.
            textBoxRaMIN.Text = BraroraUnit.ConvertFromTo(d, EnumPrefix.NaN, (labelRaMIN.Tag as ColumnSetup).prefix, (labelRaMIN.Tag as ColumnSetup).round).ToString();
            // Any exception while reading the upper Ra, such as a row without a TAB_RaMAX column,
            // is swallowed, and that box keeps its previous text.
            try {
                val = wiersz.Cells["TAB_RaMAX"].Value;
                if (val is decimal rm) {
                    d = rm;
                } else if (val is string sm) {
                    decimal.TryParse(sm, out d);
                } else {
                    BraroraUnit.ParseToDefaultUnit(textBoxRaMAX.Text + (labelRaMAX.Tag as ColumnSetup).getUnit, out d);
                }
                textBoxRaMAX.Text = BraroraUnit.ConvertFromTo(d, EnumPrefix.NaN, (labelRaMAX.Tag as ColumnSetup).prefix, (labelRaMAX.Tag as ColumnSetup).round).ToString();
            } catch (System.Exception) { }
            if (acceptButton != null) { acceptButton.Enabled = true; }
        }

        /// <summary>
        /// Cell values are returned exactly as stored, with no prefix conversion.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object> {
                { "TAB_Temp", wiersz.Cells["TAB_Temp"].Value},
                { "TAB_Wetness",wiersz.Cells["TAB_Wetness"].Value},
                { "TAB_RaMIN", wiersz.Cells["TAB_RaMIN"].Value},
                { "TAB_RaMAX",wiersz.Cells["TAB_RaMAX"].Value }
                };
        }


        /// <summary>
        /// Any key press enables OK, even one that leaves the text unchanged.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null) { acceptButton.Enabled = true; }
        }

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            UpdateValueInProtocol();
        }

        private void comboBoxTypScieci_TextChanged(object sender, System.EventArgs e)
        {
            if (acceptButton != null) { acceptButton.Enabled = true; }
        }

        /// <summary>
        /// These are the same four column keys that PrepareLabelParameter, GetValue and
        /// ParseDefaultValueFromRow use.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string> {
                "TAB_Temp",
                "TAB_Wetness",
                "TAB_RaMIN",
                "TAB_RaMAX"};
        }
    }


}
