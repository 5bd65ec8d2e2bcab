using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Base of the attachment controls (Załączniki). Each derived control sets its type, loads its
    /// record from Program.protokol.Zalaczniki and saves it back there.
    /// </summary>
    internal class ControlZalacznik : childUserControl
    {
        /// <summary>True while the form designer, not the program, creates the control.</summary>
        internal static bool designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        /// <summary>Type of this attachment; decides the keys it is stored under.</summary>
        protected ZalcznikiType _TypZalacznika = ZalcznikiType.Empty;

        /// <summary>Values of the named fields, loaded and saved as one dictionary.</summary>
        protected Dictionary<string, string> dane = new Dictionary<string, string>();

        internal ZalcznikiType TypZalacznika { get => _TypZalacznika; }

        /// <summary>Saves with an undo point, as the main form does on Save.</summary>
        internal void SaveData()
        {
            SaveData(true);
        }

        /// <summary>Fills empty tables from the saved defaults; number 0 means all tables.</summary>
        internal virtual void LoadDefaultData(int number)
        {
        }

        /// <summary>
        /// Gives every combo-box column of the grid its list from the language file: the section is
        /// the control's name and the key the column's name, values in the order they are listed.
        /// </summary>
        internal void ConfigureColumnInComoBox(DataGridView dataGridView)
        {
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (column is DataGridViewComboBoxColumn comboColumn)
                {
                    comboColumn.DataSource = Program.bazaDanych.LoadFunctionDataToComboBoxColumn(this.Name, column.Name);
                    comboColumn.ValueMember = "Key";
                    comboColumn.DisplayMember = "Value";
                }
            }
        }

        /// <summary>
        /// Shows the stored values in the fields of the container: every text box, check box, combo
        /// box, number box and date whose Tag names its key in the dictionary. A fixed-list combo
        /// box keeps the index of the choice, an editable one its text. Any edit marks the control
        /// modified.
        /// </summary>
        protected void LoadFields(Control kontener)
        {
            foreach (Control kontrolka in kontener.Controls)
            {
                string key = kontrolka.Tag as string;
                if (!string.IsNullOrEmpty(key) && IsField(kontrolka))
                {
                    if (dane.TryGetValue(key, out string value))
                        SetFieldValue(kontrolka, value);
                    WatchField(kontrolka);
                }
                else if (kontrolka.HasChildren)
                {
                    LoadFields(kontrolka);
                }
            }
        }

        /// <summary>Puts the values of the container's fields into the dictionary, under their keys.</summary>
        protected void SaveFields(Control kontener)
        {
            foreach (Control kontrolka in kontener.Controls)
            {
                string key = kontrolka.Tag as string;
                if (!string.IsNullOrEmpty(key) && IsField(kontrolka))
                    dane[key] = GetFieldValue(kontrolka);
                else if (kontrolka.HasChildren)
                    SaveFields(kontrolka);
            }
        }

        private static bool IsField(Control kontrolka)
        {
            return kontrolka is KryptonTextBox || kontrolka is KryptonCheckBox || kontrolka is KryptonComboBox
                || kontrolka is KryptonNumericUpDown || kontrolka is DateTimePicker;
        }

        private static void SetFieldValue(Control kontrolka, string value)
        {
            switch (kontrolka)
            {
                case KryptonCheckBox checkBox:
                    checkBox.Checked = value == bool.TrueString;
                    break;
                case KryptonComboBox comboBox when comboBox.DropDownStyle == ComboBoxStyle.DropDownList:
                    if (int.TryParse(value, out int index) && index > -1 && index < comboBox.Items.Count)
                        comboBox.SelectedIndex = index;
                    break;
                case KryptonNumericUpDown numeric:
                    if (decimal.TryParse(value, out decimal number) && number >= numeric.Minimum && number <= numeric.Maximum)
                        numeric.Value = number;
                    break;
                case DateTimePicker date:
                    if (DateTime.TryParse(value, out DateTime data))
                        date.Value = data;
                    break;
                default:
                    kontrolka.Text = value;
                    break;
            }
        }

        private static string GetFieldValue(Control kontrolka)
        {
            switch (kontrolka)
            {
                case KryptonCheckBox checkBox:
                    return checkBox.Checked.ToString();
                case KryptonComboBox comboBox when comboBox.DropDownStyle == ComboBoxStyle.DropDownList:
                    return comboBox.SelectedIndex.ToString();
                case KryptonNumericUpDown numeric:
                    return numeric.Value.ToString();
                case DateTimePicker date:
                    return date.Value.ToString("yyyy-MM-dd");
                default:
                    return kontrolka.Text;
            }
        }

        private void WatchField(Control kontrolka)
        {
            kontrolka.TextChanged -= Field_Changed;
            kontrolka.TextChanged += Field_Changed;
            if (kontrolka is KryptonCheckBox checkBox)
            {
                checkBox.CheckedChanged -= Field_Changed;
                checkBox.CheckedChanged += Field_Changed;
            }
            else if (kontrolka is KryptonNumericUpDown numeric)
            {
                numeric.ValueChanged -= Field_Changed;
                numeric.ValueChanged += Field_Changed;
            }
            else if (kontrolka is DateTimePicker date)
            {
                date.ValueChanged -= Field_Changed;
                date.ValueChanged += Field_Changed;
            }
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            isModified = true;
        }

        /// <summary>
        /// Builds the grid's columns from the program's column definitions (the section
        /// columnsSection, texts from this control's section) and shows the stored table.
        /// </summary>
        protected void LoadTable(KryptonDataGridView dataGridView, string columnsSection, string tableName)
        {
            if (dataGridView.Columns.Count == 0)
            {
                Program.bazaDanych.WczytajKolumny(ref dataGridView, columnsSection, this.Name);
                ConfigureColumnInComoBox(dataGridView);
            }
            dataGridView.DataSource = Program.protokol.Zalaczniki.LoadAttachmentDataTable(TypZalacznika, GetTreeID, tableName);
            dataGridView.CellValueChanged -= Field_Changed;
            dataGridView.CellValueChanged += Field_Changed;
            dataGridView.UserDeletedRow -= Field_Changed;
            dataGridView.UserDeletedRow += Field_Changed;
        }

        /// <summary>Stores the grid's rows as the attachment table of that name.</summary>
        protected void SaveTable(KryptonDataGridView dataGridView, string tableName)
        {
            dataGridView.EndEdit();
            Program.protokol.Zalaczniki.SaveAttachmentDataTable(TypZalacznika, GetTreeID, tableName, dataGridView.DataSource as DataTable);
        }

        /// <summary>Opens the undo point a save of the attachment (its tables and fields) falls under.</summary>
        protected void BeginSave(bool AutoCreateUndo)
        {
            if (AutoCreateUndo)
                Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "EditAttachment", "EditAttachment") + this._label);
        }

        /// <summary>Writes the dictionary of fields; the attachment is then unmodified.</summary>
        protected void SaveDictionary()
        {
            Program.protokol.Zalaczniki.SaveAttachmentDictionary(TypZalacznika, GetTreeID, dane);
            isModified = false;
        }
    }
}
