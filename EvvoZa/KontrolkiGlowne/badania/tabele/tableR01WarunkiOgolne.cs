/*
 * A user control for editing a protocol table's general measurement conditions: Un, Ul, Ko, a ta
 * value picked from a list, and optionally the earthing system. PrepareLabelParameter has to run
 * before the other members. It swaps each label's designer-set string Tag for a cloned ColumnSetup
 * and fills the fields with saved defaults. GetValue, GetValueAsString and SetValue cast those
 * Tags, so calling them earlier throws. Any edit enables the OK button, and clicking it hands the
 * values to UpdateValueInProtocol.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;


namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Ustawienia warunków ogólnych pomiarów
    /// </summary>
    public partial class tableR01WarunkiOgolne : EvvoZa.KontrolkiGlowne.badania.tabele.warunkiOgolne
    {
        /// <summary>
        /// Konstruktor dla kontrolki tableR01WarunkiOgolne
        /// </summary>
        public tableR01WarunkiOgolne()
        {
            this.DoubleBuffered = true;
            InitializeComponent();
            // A subclass (R02) reads its texts from its own lang section.
            Name = GetType().Name;
         

            if (!designTime)
            {
                tableLayoutPanel1.BackColor = this.BackColor;
                // Name must already hold the runtime type name here, because it selects the
                // language section the control texts are read from.
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                //wymusza aktualizację button i za parametrów , wylaczenie ok 
                acceptButton = buttonOk;
                if (acceptButton != null)
                {
                    // OK starts disabled and is re-enabled only by an edit or by SetValue.
                    acceptButton.Enabled = false;
                }

                // SelectedValue is each entry's Key, while the display text is its Value.
                // PrepareLabelParameter selects by a taValueEnum, so a default matches an entry
                // only when the keys are of that enum type.
                textBoxta.DataSource = new BindingSource(EvvoZa.DastawcyDanych.BazaDanych.Fuses.frmFuses.GetTaList(), null);
                textBoxta.DisplayMember = "Value";
                textBoxta.ValueMember = "Key";
            }
        }

        /// <summary>
        /// Table whose saved defaults the fields start with.
        /// </summary>
        private protected virtual TableAndElements tabela => TableAndElements.TableR01;

        /// <summary>
        /// Each column present in the collection gets a cloned ColumnSetup in its label's Tag and a
        /// field filled from the user's saved default. The hard-coded fallbacks are 230, 50, 1 and
        /// 0.4. Un and Ul replace %1% in their label text with the column's unit.
        /// </summary>
        internal override void PrepareLabelParameter(Dictionary<string, EvvoZa.DastawcyDanych.Protocol.ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Un"))
            {
                labelUn.Tag = kolekcjaKolumns["TAB_Un"].Clone();
                labelUn.Text = Program.interfaceLang.ReadString(GetType().Name, labelUn.Name, labelUn.Name).Replace("%1%", kolekcjaKolumns["TAB_Un"].getUnit);
                decimal domyslneUn = Program.bazaDanych.userProgramSetting.GetConstansValue(tabela, userProgramSettingClass.ConstansValue.Un, 230);
                // The stored default has no prefix, so it is converted to the column's prefix
                // before being shown.
                textBoxUn.Text = BraroraUnit.ConvertFromTo(domyslneUn, EnumPrefix.NaN, ((ColumnSetup)labelUn.Tag).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Ul"))
            {
                labelUl.Tag = kolekcjaKolumns["TAB_Ul"].Clone();
                labelUl.Text = Program.interfaceLang.ReadString(GetType().Name, labelUl.Name, labelUl.Name).Replace("%1%", kolekcjaKolumns["TAB_Ul"].getUnit);
                decimal domyslneUn = Program.bazaDanych.userProgramSetting.GetConstansValue(tabela, userProgramSettingClass.ConstansValue.Ul, 50);
                textBoxUl.Text = BraroraUnit.ConvertFromTo(domyslneUn, EnumPrefix.NaN, ((ColumnSetup)labelUl.Tag).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Ko"))
            {
                labelKo.Tag = kolekcjaKolumns["TAB_Ko"].Clone();
                labelKo.Text = Program.interfaceLang.ReadString(GetType().Name, labelKo.Name, labelKo.Name);
                decimal domyslneKo = Program.bazaDanych.userProgramSetting.GetConstansValue(tabela, userProgramSettingClass.ConstansValue.Ko, 1m);
                textBoxKo.Text = BraroraUnit.ConvertFromTo(domyslneKo, EnumPrefix.NaN, ((ColumnSetup)labelKo.Tag).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Ta"))
            {
                labelta.Tag = kolekcjaKolumns["TAB_Ta"].Clone();
                labelta.Text = Program.interfaceLang.ReadString(GetType().Name, labelta.Name, labelta.Name);
                decimal domyslneTa = Program.bazaDanych.userProgramSetting.GetConstansValue(tabela, userProgramSettingClass.ConstansValue.ta, 0.4m);
                // The ta default is turned into the milli-prefixed number and then rounded by
                // Convert.ToInt32 to cast it to taValueEnum. If no list key equals that enum
                // value, the selection does not match any entry.
                domyslneTa = BraroraUnit.ConvertFromTo(domyslneTa, EnumPrefix.NaN, EnumPrefix.m);
                textBoxta.SelectedValue = (EvvoZa.DastawcyDanych.BazaDanych.bazaFuses.taValueEnum)Convert.ToInt32(domyslneTa);
            }
            if (kolekcjaKolumns.ContainsKey("TAB_TypSieci"))
            {
                labelTypSieci.Tag = kolekcjaKolumns["TAB_TypSieci"].Clone();
                labelTypSieci.Text = Program.interfaceLang.ReadString(GetType().Name, labelTypSieci.Name, labelTypSieci.Name);
                // The first item, TN-S, is the starting earthing system.
                comboBoxTypScieci.SelectedIndex = 0;
            }
            else
            {
                // A table without the column (R02) shows no earthing-system field.
                labelTypSieci.Visible = comboBoxTypScieci.Visible = false;
            }
        }

        /// <summary>
        /// Returns values in default units keyed by column name. A field whose text does not parse
        /// is left out rather than stored as zero or null.
        /// </summary>
        internal override Dictionary<string, object> GetValue()
        {

            Dictionary<string, object> value = new Dictionary<string, object>();

            decimal kwota;
            // The typed number gets the column's prefix and unit symbol appended, so
            // ParseToDefaultUnit can scale it; the text shown is taken to be in the column's
            // prefix.
            if (BraroraUnit.ParseToDefaultUnit(textBoxUn.Text + ((ColumnSetup)labelUn.Tag).prefix.ToString() + ((ColumnSetup)labelUn.Tag).unit.ToString(), out kwota))
                value.Add("TAB_Un", kwota);


            if (BraroraUnit.ParseToDefaultUnit(textBoxUl.Text + ((ColumnSetup)labelUl.Tag).prefix.ToString() + ((ColumnSetup)labelUl.Tag).unit.ToString(), out kwota))
                value.Add("TAB_Ul", kwota);

            if (BraroraUnit.ParseToDefaultUnit(textBoxKo.Text + ((ColumnSetup)labelKo.Tag).prefix.ToString() + ((ColumnSetup)labelKo.Tag).unit.ToString(), out kwota))
                value.Add("TAB_Ko", kwota);

            // Only the selected entry's display text is parsed, with no prefix or unit appended,
            // so that text alone must carry whatever ParseToDefaultUnit needs.
            if (BraroraUnit.ParseToDefaultUnit((textBoxta.Text), out kwota))
                value.Add("TAB_Ta", kwota);

            // The earthing system is stored as its display text. Its label holds a ColumnSetup
            // only when the table has the column.
            if (labelTypSieci.Tag is ColumnSetup)
                value.Add("TAB_TypSieci", comboBoxTypScieci.Text);

            return value;
        }

        /// <summary>
        /// Builds a comma-separated "text = value unit" summary in field order. ta is written as
        /// its display text with no unit, and the earthing system is appended only when the table
        /// has that column.
        /// </summary>
        internal override string GetValueAsString()
        {
            string output = "";
            output = output + ((ColumnSetup)labelUn.Tag).text + " = " + textBoxUn.Text + " " + ((ColumnSetup)labelUn.Tag).getUnit + ", ";
            output = output + ((ColumnSetup)labelUl.Tag).text + " = " + textBoxUl.Text + " " + ((ColumnSetup)labelUl.Tag).getUnit + ", ";
            output = output + ((ColumnSetup)labelKo.Tag).text + " = " + textBoxKo.Text + " " + ((ColumnSetup)labelKo.Tag).getUnit + ", ";
            output = output + ((ColumnSetup)labelta.Tag).text + " = " + textBoxta.Text;
            if (labelTypSieci.Tag is ColumnSetup)
                output = output + ", " + ((ColumnSetup)labelTypSieci.Tag).text + " = " + comboBoxTypScieci.Text;
            return output;
        }

        /// <summary>
        /// Loads a grid row into the fields. Any exception is swallowed: fields set before the
        /// failure keep their new values and OK stays as it was.
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            try
            {
                textBoxUn.Text = getValueStringToTextBox(wiersz, "TAB_Un", textBoxUn, (ColumnSetup)labelUn.Tag);
                textBoxUl.Text = getValueStringToTextBox(wiersz, "TAB_Ul", textBoxUl, (ColumnSetup)labelUl.Tag);
                // Ko is copied as the cell's plain string, with no prefix conversion, unlike Un
                // and Ul.
                textBoxKo.Text = getStringValue(wiersz, "TAB_Ko");

                textBoxta.SelectedValue = getValueStringToTa(wiersz, "TAB_Ta", textBoxta, (ColumnSetup)labelKo.Tag);

                if (labelTypSieci.Tag is ColumnSetup)
                    comboBoxTypScieci.Text = getStringValue(wiersz, "TAB_TypSieci");

                if (acceptButton != null)
                {
                    // Loading a row counts as a change, so it can be confirmed at once.
                    acceptButton.Enabled = true;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Copies the raw cell objects without parsing. Reading a column name the grid lacks
        /// throws, which is why the earthing-system cell is read only when that column is
        /// configured.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            Dictionary<string, object> value = new Dictionary<string, object>() { { "TAB_Un", wiersz.Cells["TAB_Un"].Value }, { "TAB_Ul", wiersz.Cells["TAB_Ul"].Value }, { "TAB_Ko", wiersz.Cells["TAB_Ko"].Value }, { "TAB_Ta", wiersz.Cells["TAB_Ta"].Value } };
            if (labelTypSieci.Tag is ColumnSetup)
                value.Add("TAB_TypSieci", wiersz.Cells["TAB_TypSieci"].Value);
            return value;
        }
        /// <summary>
        /// Włącza przycisk akceptacji po zmianie wartości w kontrolce
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {

            // The three text boxes and the ta list share this handler, so any character typed in
            // them enables OK.
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }

        /// <summary>
        /// Wired to both SelectedIndexChanged and TextChanged, so a change through either path
        /// enables OK.
        /// </summary>
        private void comboBoxTypScieci_TextChanged(object sender, EventArgs e)
        {
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        internal static List<string> warunkiOgolneNazwy()
        {
            // Always includes TAB_TypSieci, even for tables whose label never received a
            // ColumnSetup for it.
            return new List<string>() { "TAB_Un", "TAB_Ul", "TAB_Ko", "TAB_Ta", "TAB_TypSieci" };
        }

        private void textBoxta_SelectedValueChanged(object sender, EventArgs e)
        {
            // Also fires when PrepareLabelParameter or SetValue selects a value in code, which can
            // re-enable OK right after the constructor disabled it.
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }
    }
}
