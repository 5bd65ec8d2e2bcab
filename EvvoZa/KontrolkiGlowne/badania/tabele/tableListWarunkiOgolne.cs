using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// General conditions whose fields are a list of text boxes (TableManager.Table), as in
    /// tableR24GeneralConditions; a panel built on it gives only its designer and its list
    /// (tableRaWarunkiOgolne, tableR21WarunkiOgolne). The lang section is the class name.
    /// </summary>
    public class tableListWarunkiOgolne : warunkiOgolne
    {
        private TableParameters _tableParameters = new TableParameters();
        private List<TableManager.Table> _listOfGeneralConditions = new List<TableManager.Table>();

        /// <summary>
        /// Called after InitializeComponent, since the list holds the control instances.
        /// </summary>
        private protected void SetListOfGeneralConditions(List<TableManager.Table> listOfGeneralConditions, TableLayoutPanel tableLayoutPanel1, KryptonButton buttonOk)
        {
            _listOfGeneralConditions = listOfGeneralConditions;
            if (!designTime)
            {
                tableLayoutPanel1.BackColor = this.BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                // OK stays disabled until a row is loaded or a key is typed.
                acceptButton = buttonOk;
                if (acceptButton != null)
                {
                    acceptButton.Enabled = false;
                }
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> columnsCollection)
        {
            _listOfGeneralConditions.ForEach(x => _tableParameters.PrepareLabel(columnsCollection, x.Label, x.TextBox, x.ColumnName, GetType().Name, x.MeasurementTable, x.Value, x.DefaultValue));
        }

        internal override Dictionary<string, object> GetValue()
        {
            var values = new Dictionary<string, object>();
            foreach (TableManager.Table item in _listOfGeneralConditions)
            {
                // The column unit is appended so the typed number is read in the column's prefix
                // and returned in the default unit.
                if (BraroraUnit.ParseToDefaultUnit(item.TextBox.Text + ((ColumnSetup)item.Label.Tag).getUnit, out decimal value))
                    values.Add(item.ColumnName, value);
            }
            return values;
        }

        internal override string GetValueAsString()
        {
            return string.Join(", ", _listOfGeneralConditions.Select(c => ((ColumnSetup)c.Label.Tag).text + " = " + c.TextBox.Text + " " + ((ColumnSetup)c.Label.Tag).getUnit));
        }

        internal override void SetValue(DataGridViewRow row)
        {
            foreach (TableManager.Table item in _listOfGeneralConditions)
            {
                item.TextBox.Text = getValueStringToTextBox(row, item.ColumnName, item.TextBox, (ColumnSetup)item.Label.Tag);
            }
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        /// <summary>
        /// Raw cell values, without unit conversion.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow row)
        {
            return _listOfGeneralConditions.ToDictionary(x => x.ColumnName, x => row.Cells[x.ColumnName].Value);
        }

        private protected void textBoxRa_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        private protected void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }

        /// <summary>
        /// Stores the typed values as the user's defaults, converted from the grid column's prefix
        /// to the absolute value PrepareLabel reads back.
        /// </summary>
        protected override void SaveUserValue()
        {
            _listOfGeneralConditions.ForEach(x => _tableParameters.SaveUserValue(x.TextBox, ((ColumnSetup)owner.dataGridView.Columns[x.ColumnName].Tag).prefix, EnumPrefix.NaN, x.MeasurementTable, x.Value));
        }
    }
}
