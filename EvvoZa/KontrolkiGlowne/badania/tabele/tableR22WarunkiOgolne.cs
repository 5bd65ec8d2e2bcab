/*
 * Edits the general conditions of table R22: four numeric fields (Un, Uo, Ul, Ko), a ta value
 * picked from a bound list and a network type. The constructor binds the ta list and disables the
 * accept button. PrepareLabelParameter must run before GetValue, GetValueAsString or SetValue,
 * because those cast each label's Tag to ColumnSetup while the designer leaves a plain string
 * there. Any edit or selection change re-enables the button, and clicking it calls
 * UpdateValueInProtocol.
 */
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.Fuses;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class tableR22WarunkiOgolne : warunkiOgolne
    {
        public tableR22WarunkiOgolne()
        {
            InitializeComponent();

            // Runtime setup depends on Program's language and data objects, so it is skipped when
            // the control is hosted in the designer.
            if (!designTime)
            {
                tableLayoutPanel1.BackColor = this.BackColor;

                Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, this.Name);


                // The accept button starts disabled, so a freshly shown control offers nothing to
                // save until a field changes.
                this.acceptButton = buttonOk;
                if (this.acceptButton != null)
                    this.acceptButton.Enabled = false;


                // Binding through DisplayMember "Value" and ValueMember "Key" means SelectedValue
                // holds an item's Key, which PrepareLabelParameter and SetValue assign to choose
                // an entry.
                textBoxta.DataSource = new BindingSource(frmFuses.GetTaList(), null);
                textBoxta.DisplayMember = "Value";
                textBoxta.ValueMember = "Key";

               
            }
        }

        /// <summary>
        /// For each column key that is present, a clone of its ColumnSetup goes into the label's
        /// Tag, the caption is read from the language file, and a stored setting is shown as the
        /// field's value. A key missing here leaves the designer's string Tag in place, so the
        /// later casts in GetValue, GetValueAsString and SetValue throw InvalidCastException.
        /// </summary>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Un"))
            {
               labelUn.Tag = kolekcjaKolumns["TAB_Un"].Clone();
               // "%1%" in the translated caption is replaced by the column's unit. Ko and ta
               // captions get no unit.
               labelUn.Text = Program.interfaceLang.ReadString("tableR22WarunkiOgolne", labelUn.Name, labelUn.Name).Replace("%1%", kolekcjaKolumns["TAB_Un"].getUnit);
               // The last argument (230 here, 230 for Uo, 50 for Ul, 1 for Ko) is passed to
               // GetConstansValue with the table and constant id. The result is converted from
               // EnumPrefix.NaN to the column's prefix before display.
               decimal wart = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR22, userProgramSettingClass.ConstansValue.Un, 230);
               textBoxUn.Text = (BraroraUnit.ConvertFromTo(wart, EnumPrefix.NaN, ((ColumnSetup)labelUn.Tag).prefix).ToString());
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Uo"))
            {
                labelUo.Tag = kolekcjaKolumns["TAB_Uo"].Clone();
                labelUo.Text = Program.interfaceLang.ReadString("tableR22WarunkiOgolne", labelUo.Name, labelUo.Name).Replace("%1%", kolekcjaKolumns["TAB_Uo"].getUnit);
                decimal wart = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR22, userProgramSettingClass.ConstansValue.Uo, 230);
                textBoxUo.Text = (BraroraUnit.ConvertFromTo(wart, EnumPrefix.NaN, ((ColumnSetup)labelUo.Tag).prefix).ToString());
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Ul"))
            {
                labelUl.Tag = kolekcjaKolumns["TAB_Ul"].Clone();
                labelUl.Text = Program.interfaceLang.ReadString("tableR22WarunkiOgolne", labelUl.Name, labelUl.Name).Replace("%1%", kolekcjaKolumns["TAB_Ul"].getUnit);
                decimal wart = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR22, userProgramSettingClass.ConstansValue.Ul, 50);
                textBoxUl.Text = (BraroraUnit.ConvertFromTo(wart, EnumPrefix.NaN, ((ColumnSetup)labelUl.Tag).prefix).ToString());
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Ko"))
            {
                labelKo.Tag = kolekcjaKolumns["TAB_Ko"].Clone();
                labelKo.Text = Program.interfaceLang.ReadString("tableR22WarunkiOgolne", labelKo.Name, labelKo.Name);
                decimal wart = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR22, userProgramSettingClass.ConstansValue.Ko, 1);
                textBoxKo.Text = (BraroraUnit.ConvertFromTo(wart, EnumPrefix.NaN, ((ColumnSetup)labelKo.Tag).prefix).ToString());
            }
            if (kolekcjaKolumns.ContainsKey("TAB_ta"))
            {
                labelta.Tag = kolekcjaKolumns["TAB_ta"].Clone();
                // The ta caption and stored value come from the tableR01 section and TableR01
                // settings, not from R22.
                labelta.Text = Program.interfaceLang.ReadString("tableR01WarunkiOgolne", labelta.Name, labelta.Name);
                decimal wart = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR01, userProgramSettingClass.ConstansValue.ta, 0.4m);
                // The value is converted to the m prefix and then cast to int, which truncates any
                // fraction before the int is used as a taValueEnum to select the list entry.
                wart = BraroraUnit.ConvertFromTo(wart, EnumPrefix.NaN, EnumPrefix.m);
                textBoxta.SelectedValue = (bazaFuses.taValueEnum)((int)wart);
            }
            if (kolekcjaKolumns.ContainsKey("TAB_TypSieci"))
            {
                labelTypSieci.Tag = kolekcjaKolumns["TAB_TypSieci"].Clone();
                labelTypSieci.Text = Program.interfaceLang.ReadString("tableR22WarunkiOgolne", labelTypSieci.Name, labelTypSieci.Name);
                // Selecting the first designer item ("TN-S") fires SelectedIndexChanged if the
                // selection changes, and that handler enables the accept button.
                comboBoxTypScieci.SelectedIndex = 0;
            }
           



            

        }

        /// <summary>
        /// A field whose text does not parse is simply left out of the result. The network type is
        /// always added, even as an empty string.
        /// </summary>
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();

            decimal wynik;
            // Each field is parsed as text plus the column's prefix and unit, so the protocol
            // receives the value in the default unit whatever prefix the column displays.
            if (BraroraUnit.ParseToDefaultUnit(textBoxUn.Text + ((ColumnSetup)labelUn.Tag).prefix.ToString() + ((ColumnSetup)labelUn.Tag).unit.ToString(), out wynik))
                dict.Add("TAB_Un", wynik);

            if (BraroraUnit.ParseToDefaultUnit(textBoxUo.Text + ((ColumnSetup)labelUo.Tag).prefix.ToString() + ((ColumnSetup)labelUo.Tag).unit.ToString(), out wynik))
                dict.Add("TAB_Uo", wynik);

            if (BraroraUnit.ParseToDefaultUnit(textBoxUl.Text + ((ColumnSetup)labelUl.Tag).prefix.ToString() + ((ColumnSetup)labelUl.Tag).unit.ToString(), out wynik))
                dict.Add("TAB_Ul", wynik);

            if (BraroraUnit.ParseToDefaultUnit(textBoxKo.Text + ((ColumnSetup)labelKo.Tag).prefix.ToString() + ((ColumnSetup)labelKo.Tag).unit.ToString(), out wynik))
                dict.Add("TAB_Ko", wynik);

            // The ta text is parsed alone, with no prefix or unit appended, so the entry's display
            // text must be parseable by itself.
            if (BraroraUnit.ParseToDefaultUnit(textBoxta.Text, out wynik))
                dict.Add("TAB_ta", wynik);

            dict.Add("TAB_TypSieci", comboBoxTypScieci.Text);
           

            return dict;
        }

        /// <summary>
        /// Builds one line of "caption = value unit" pairs separated by ", " in a fixed order. The
        /// ta and network type entries carry no unit.
        /// </summary>
        internal override string GetValueAsString()
        {
            string text = "";
            text += ((ColumnSetup)labelUn.Tag).text + " = " + textBoxUn.Text + " " + ((ColumnSetup)labelUn.Tag).getUnit + ", ";
            text += ((ColumnSetup)labelUo.Tag).text + " = " + textBoxUo.Text + " " + ((ColumnSetup)labelUo.Tag).getUnit + ", ";
            text += ((ColumnSetup)labelUl.Tag).text + " = " + textBoxUl.Text + " " + ((ColumnSetup)labelUl.Tag).getUnit + ", ";
            text += ((ColumnSetup)labelKo.Tag).text + " = " + textBoxKo.Text + " " + ((ColumnSetup)labelKo.Tag).getUnit + ", ";
            text += ((ColumnSetup)labelta.Tag).text + " = " + textBoxta.Text + ", ";
            text += ((ColumnSetup)labelTypSieci.Tag).text + " = " + comboBoxTypScieci.Text;

            return text;
        }

        /// <summary>
        /// Fields are filled in order from the grid row through the inherited helpers. Any
        /// exception is swallowed, so fields set before the failure keep their new text and the
        /// accept button is enabled only when every step succeeds.
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            try
            {
                
                textBoxUn.Text = getValueStringToTextBox(wiersz, "TAB_Un", textBoxUn, (ColumnSetup)labelUn.Tag);
                textBoxUo.Text = getValueStringToTextBox(wiersz, "TAB_Uo", textBoxUo, (ColumnSetup)labelUo.Tag);
                textBoxUl.Text = getValueStringToTextBox(wiersz, "TAB_Ul", textBoxUl, (ColumnSetup)labelUl.Tag);
                textBoxKo.Text = getValueStringToTextBox(wiersz, "TAB_Ko", textBoxKo, (ColumnSetup)labelKo.Tag);
                textBoxta.SelectedValue = getValueStringToTa(wiersz, "TAB_Ta", textBoxta, (ColumnSetup)labelKo.Tag);
                comboBoxTypScieci.Text = getStringValue(wiersz, "TAB_TypSieci");
                if (acceptButton != null)
                    acceptButton.Enabled = true;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Returns the raw cell values unconverted. The DataGridView cell indexer throws if any of
        /// the six named columns is missing from the row.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>() { { "TAB_Un", wiersz.Cells["TAB_Un"].Value }, { "TAB_Uo", wiersz.Cells["TAB_Uo"].Value }, { "TAB_Ul", wiersz.Cells["TAB_Ul"].Value }, { "TAB_Ko", wiersz.Cells["TAB_Ko"].Value }, {"TAB_ta", wiersz.Cells["TAB_ta"].Value } , { "TAB_TypSieci", wiersz.Cells["TAB_TypSieci"].Value } };
        }

        /// <summary>
        /// Shared by the Un, Uo, Ul and Ko boxes. It does not check the key, so any character
        /// keypress enables the button.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }

        /// <summary>
        /// Saving is left to the inherited UpdateValueInProtocol.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }

        /// <summary>
        /// Wired to both SelectedIndexChanged and TextChanged of the network type box, so either
        /// event enables the button.
        /// </summary>
        private void comboBoxTypScieci_TextChanged(object sender, EventArgs e)
        {
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }

        /// <summary>
        /// Lists the six column keys in the same order GetValue adds them. Being static, it can be
        /// called without an instance.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>() { "TAB_Un", "TAB_Uo", "TAB_Ul", "TAB_Ko", "TAB_ta", "TAB_TypSieci" };
        }

        /// <summary>
        /// Also fires when PrepareLabelParameter or SetValue assigns SelectedValue, so programmatic
        /// loading can enable the button.
        /// </summary>
        private void textBoxta_SelectedValueChanged(object sender, EventArgs e)
        {
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }

        /// <summary>
        /// Typing in Ul enables the button through the shared KeyPress handler. This TextChanged
        /// handler does nothing.
        /// </summary>
        private void textBoxUl_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
