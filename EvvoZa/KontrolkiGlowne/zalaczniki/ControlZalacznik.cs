using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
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

        /// <summary>The table BeginRows lays the attachment's labelled fields out in.</summary>
        private TableLayoutPanel rows;

        /// <summary>
        /// Starts the layout the attachments of labelled fields share: a table of two columns (the
        /// labels 280 wide, the fields the rest) that fills the control and scrolls, its first row
        /// the bold title labelTitle. The Add methods add the rows in order, each control under its
        /// name, with the name as its text until the language file gives one, and the next tab
        /// index; EndRows puts the table in the control.
        /// </summary>
        protected void BeginRows()
        {
            this.rows = new TableLayoutPanel();
            this.rows.SuspendLayout();
            this.SuspendLayout();
            this.rows.AutoScroll = true;
            this.rows.ColumnCount = 2;
            this.rows.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280F));
            this.rows.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.rows.Dock = DockStyle.Fill;
            this.rows.Name = "tableLayoutPanel1";
            AddHeader("labelTitle");
        }

        /// <summary>A row of one control across both columns.</summary>
        protected T AddRow<T>(T control) where T : Control
        {
            AddCell(control, 0);
            this.rows.SetColumnSpan(control, 2);
            return control;
        }

        /// <summary>A row of the label of that name (none for null) and the field, which fills its cell.</summary>
        protected T AddRow<T>(string label, T field) where T : Control
        {
            if (label != null)
                AddCell(new KryptonLabel { Name = label, Text = label }, 0);
            field.Dock = DockStyle.Fill;
            return AddCell(field, 1, label == null);
        }

        /// <summary>A bold label across both columns, over the rows of its part.</summary>
        protected void AddHeader(string name)
        {
            AddRow(new KryptonLabel { Name = name, Text = name, LabelStyle = LabelStyle.BoldControl });
        }

        /// <summary>A grid across both columns, its columns filling its width.</summary>
        protected KryptonDataGridView AddGrid(string name)
        {
            return AddRow(new KryptonDataGridView { AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Dock = DockStyle.Fill, Name = name, Size = new Size(600, 200) });
        }

        /// <summary>A row of a button in the first column, as wide as its text.</summary>
        protected void AddButton(string name, EventHandler click)
        {
            AddCell(new KryptonButton { AutoSize = true, Name = name, Text = name }, 0).Click += click;
        }

        private T AddCell<T>(T control, int column, bool newRow = true) where T : Control
        {
            if (newRow)
            {
                this.rows.RowCount++;
                this.rows.RowStyles.Add(new RowStyle());
            }
            this.rows.Controls.Add(control, column, this.rows.RowCount - 1);
            control.TabIndex = this.rows.Controls.Count - 1;
            return control;
        }

        /// <summary>
        /// Ends the layout BeginRows started: the table fills the control, 5 from its edges. The
        /// control is named as its class, whose section of the language file gives its texts and lists.
        /// </summary>
        protected void EndRows()
        {
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.rows);
            this.Name = GetType().Name;
            this.Padding = new Padding(5);
            this.Size = new Size(760, 500);
            this.rows.ResumeLayout(false);
            this.rows.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>The overall evaluations of the language file (MainOverride); the index is stored.</summary>
        protected void FillEvaluation(KryptonComboBox combo)
        {
            foreach (DataRow row in Program.bazaDanych.LoadFunctionDataToComboBoxColumn(this.Name, "MainOverride").Rows)
                combo.Items.Add(row["Value"].ToString());
            // With nothing stored the second evaluation is chosen, as in the visual inspection.
            if (combo.Items.Count > 1)
                combo.SelectedIndex = 1;
        }

        /// <summary>Ends the constructor: the texts, the colour and place of the panel, then the stored data.</summary>
        protected void ShowAttachment()
        {
            this.ReloadLang();
            this.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            this.Location = new Point(5, 5);
            this.LoadData();
        }
    }
}
