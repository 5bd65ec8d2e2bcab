using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// General conditions of table R37: the limit touch voltage Ul (also the Ub limit the table
    /// grades against) and the earthing system.
    /// </summary>
    public partial class tableR37WarunkiOgolne : warunkiOgolne
    {
        public tableR37WarunkiOgolne()
        {
            InitializeComponent();
            if (!designTime)
            {
                tableLayoutPanel1.BackColor = this.BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                // OK stays disabled until a row is loaded or a value is changed.
                acceptButton = buttonOk;
                if (acceptButton != null)
                {
                    acceptButton.Enabled = false;
                }
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Ul"))
            {
                labelUl.Tag = kolekcjaKolumns["TAB_Ul"].Clone();
                labelUl.Text = Program.interfaceLang.ReadString("tableR37WarunkiOgolne", labelUl.Name, labelUl.Name).Replace("%1%", kolekcjaKolumns["TAB_Ul"].getUnit);
                // The same stored constant ProtocolTableR37 grades Ub against, 50 when none is saved.
                decimal domyslneUl = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR37, userProgramSettingClass.ConstansValue.Ul, 50);
                textBoxUl.Text = BraroraUnit.ConvertFromTo(domyslneUl, EnumPrefix.NaN, ((ColumnSetup)labelUl.Tag).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_TypSieci"))
            {
                labelTypSieci.Tag = kolekcjaKolumns["TAB_TypSieci"].Clone();
                labelTypSieci.Text = Program.interfaceLang.ReadString("tableR37WarunkiOgolne", labelTypSieci.Name, labelTypSieci.Name);
                // Defaults to the first entry, TN-S.
                comboBoxTypScieci.SelectedIndex = 0;
            }
        }

        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> value = new Dictionary<string, object>();
            decimal kwota;
            if (BraroraUnit.ParseToDefaultUnit(textBoxUl.Text + ((ColumnSetup)labelUl.Tag).getUnit, out kwota))
                value.Add("TAB_Ul", kwota);
            // The earthing system is stored as its display text.
            value.Add("TAB_TypSieci", comboBoxTypScieci.Text);
            return value;
        }

        internal override string GetValueAsString()
        {
            return ((ColumnSetup)labelUl.Tag).text + " = " + textBoxUl.Text + " " + ((ColumnSetup)labelUl.Tag).getUnit + ", "
                + ((ColumnSetup)labelTypSieci.Tag).text + " = " + comboBoxTypScieci.Text;
        }

        internal override void SetValue(DataGridViewRow wiersz)
        {
            textBoxUl.Text = getValueStringToTextBox(wiersz, "TAB_Ul", textBoxUl, (ColumnSetup)labelUl.Tag);
            // An empty cell leaves the earthing system as it is.
            object typSieci = wiersz.Cells["TAB_TypSieci"].Value;
            if (typSieci != null && typSieci.ToString() != "")
            {
                comboBoxTypScieci.Text = typSieci.ToString();
            }
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>()
            {
                { "TAB_Ul", wiersz.Cells["TAB_Ul"].Value },
                { "TAB_TypSieci", wiersz.Cells["TAB_TypSieci"].Value }
            };
        }

        protected override void SaveUserValue()
        {
            decimal setValue;
            if (Decimal.TryParse(textBoxUl.Text, out setValue))
            {
                // The typed number is in the grid column's prefix; the constant is stored absolute.
                setValue = BraroraUnit.ConvertFromTo(setValue, ((ColumnSetup)owner.dataGridView.Columns["TAB_Ul"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR37, userProgramSettingClass.ConstansValue.Ul, setValue);
            }
        }

        private void textBoxUl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        private void comboBoxTypScieci_TextChanged(object sender, EventArgs e)
        {
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }
    }
}
