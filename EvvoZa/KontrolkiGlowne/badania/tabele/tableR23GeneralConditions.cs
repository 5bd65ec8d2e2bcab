/*
 * Provides the R23 general-conditions panel: three input boxes for the Ra, Uiso and Un values,
 * with a shared helper that turns stored constants and grid cells into text shown in each box's
 * unit prefix. The constructor builds the list of entries that ties each column name to its label,
 * text box, settings key and default. PrepareLabelParameter must run before any method that casts
 * a label's Tag to ColumnSetup, because it replaces the designer's string Tag with the column
 * setup. Edits enable the OK button, and the saved user constants are converted back to the
 * unprefixed unit.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EvvoZa.KontrolkiGlowne.badania.tabele {




    /// <summary>
    /// Klasa przetwarza w jednym miejscu parametry dla tabel (protokołóW)
    /// </summary>
    public class TableParameters {
        /// <summary>
        /// Przygotowujemy Label oraz zmienną tele po której później poruszamy się szukając prefixu jednostki
        /// </summary>
        /// <param name="columnsCollection"></param>
        /// <param name="label"></param>
        /// <param name="textBox"></param>
        /// <param name="columnName"></param>
        /// <param name="section"></param>
        /// <param name="table"></param>
        /// <param name="constansValue"></param>
        /// <param name="defaultValue"></param>
        internal void PrepareLabel(Dictionary<string, ColumnSetup> columnsCollection, KryptonLabel label, KryptonTextBox textBox, string columnName, string section, TableAndElements table, userProgramSettingClass.ConstansValue constansValue, decimal defaultValue) {
            // The label is only retitled when the column is known; the "%1%" placeholder in the
            // translated text is replaced with the column's unit, and the label name is both the
            // lookup key and the fallback text.
            if (columnsCollection.ContainsKey(columnName)) {
                label.Tag = columnsCollection[columnName].Clone();
                label.Text = Program.interfaceLang.ReadString(section, label.Name, label.Name).Replace("%1%", columnsCollection[columnName].getUnit);
            }

            // The stored constant is returned in the unprefixed unit (EnumPrefix.NaN);
            // defaultValue applies when the setting is absent.
            decimal value = Program.bazaDanych.userProgramSetting.GetConstansValue(table, constansValue, defaultValue);

            // The conversion below reads the prefix from label.Tag, so it needs the ColumnSetup
            // assigned above, not the designer's string Tag.
            if (textBox != null) {
                textBox.Text = BraroraUnit.ConvertFromTo(value, EnumPrefix.NaN, ((ColumnSetup)label.Tag).prefix).ToString();
            }
        }

        /// <summary>
        /// Zapisanie wartości pojedynczego paramter przez uzytkownika. Zapisywana wartośc to bezwzględna np(uC, R, itd)
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="oldPrefix"></param>
        /// <param name="newPrefix"></param>
        /// <param name="table"></param>
        /// <param name="constansValue"></param>
        internal void SaveUserValue(KryptonTextBox textBox, EnumPrefix oldPrefix, EnumPrefix newPrefix, TableAndElements table, userProgramSettingClass.ConstansValue constansValue) {
            // Text that does not parse as a decimal in the current culture is ignored and the
            // stored constant stays as it was.
            if (decimal.TryParse(textBox.Text, out decimal value)) {
                value = BraroraUnit.ConvertFromTo(value, oldPrefix, newPrefix);
                Program.bazaDanych.userProgramSetting.SetConstansValue(table, constansValue, value);
            }
        }

       

        /// <summary>
        /// aktualizacja wartości w inputBoxcie
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="label"></param>
        /// <param name="row"></param>
        /// <param name="columnName"></param>
        internal void SetValue(KryptonTextBox textBox, KryptonLabel label, DataGridViewRow row, string columnName) {
            // The cell must hold a boxed decimal for this cast; the value is converted from the
            // unprefixed unit to the label's prefix and rounded with the column's round setting.
            textBox.Text = BraroraUnit.ConvertFromTo((decimal)row.Cells[columnName].Value, EnumPrefix.NaN, ((ColumnSetup)label.Tag).prefix, ((ColumnSetup)label.Tag).round).ToString();
        }
    }

    /// <summary>
    /// Warunki ogólne dla R23
    /// </summary>
    public class tableR23GeneralConditions : warunkiOgolne {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelRa;
        private KryptonLabel labelUiso;
        private KryptonTextBox textBoxRa;
        private KryptonTextBox textBoxUiso;
        private KryptonButton buttonOk;
        private KryptonLabel labelUn;
        private KryptonTextBox textBoxUn;
        /// <summary>
        /// One shared helper is enough because it keeps no state of its own.
        /// </summary>
        private TableParameters _tableParameters = new TableParameters();
        private List<TableManager.Table> _listOfGeneralConditions = new List<TableManager.Table>();

        public tableR23GeneralConditions() {
            InitializeComponent();
            // Must follow InitializeComponent, since the entries capture the label and text box
            // instances it creates; built earlier, they would hold nulls.
            _listOfGeneralConditions = CreateListOfGeneralConditions();

            if (!designTime) {
                tableLayoutPanel1.BackColor = this.BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                
                // The OK button stays disabled until values are loaded from a row or the user
                // types into a box.
                acceptButton = buttonOk;
                if (acceptButton != null) {
                    acceptButton.Enabled = false;
                }
            }
        }

       
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> columnsCollection) {
            _listOfGeneralConditions.ForEach(x => {
                // Every entry uses the same language section, so label texts are looked up under
                // this control's name.
                _tableParameters.PrepareLabel(columnsCollection, x.Label, x.TextBox, x.ColumnName, "tableR23GeneralConditions", x.MeasurementTable, x.Value, x.DefaultValue);
            });
        }

      

        internal override Dictionary<string, Object> GetValue() {
            var columns = new Dictionary<string, Object>();

            foreach (TableManager.Table item in _listOfGeneralConditions) {
                // The box text and the unit are joined before parsing, so "500" with unit "V" is
                // parsed as "500V"; entries that fail to parse are left out of the result instead
                // of raising an error.
                if (!BraroraUnit.ParseToDefaultUnit(item.TextBox.Text + ((ColumnSetup)item.Label.Tag).getUnit, out decimal value)) {
                    continue;
                }
                // Column names in the list are distinct, so Add cannot meet a duplicate key.
                columns.Add(item.ColumnName, value);
            }

            return columns;
        }

        internal override string GetValueAsString() {
            // Gives one "text = value unit" part per entry, joined by ", ", in the order of the
            // list.
            return string.Join(", ", _listOfGeneralConditions.Select(c => ((ColumnSetup)c.Label.Tag).text + " = " + c.TextBox.Text + " " + ((ColumnSetup)c.Label.Tag).getUnit));
        }

        internal override void SetValue(DataGridViewRow row) {
            // Each box is filled through the base class with the prefix of its label's column
            // setup; the OK button is then enabled so the loaded values can be confirmed.
            textBoxUn.Text = getValueStringToTextBox(row, "TAB_Un", textBoxUn, (ColumnSetup)labelUn.Tag);
            textBoxRa.Text = getValueStringToTextBox(row, "TAB_Ra", textBoxRa, (ColumnSetup)labelRa.Tag);
            textBoxUiso.Text = getValueStringToTextBox(row, "TAB_Uiso", textBoxUiso, (ColumnSetup)labelUiso.Tag);
            if (acceptButton != null) {
                acceptButton.Enabled = true;
            }
        }

        internal override Dictionary<string, Object> ParseDefaultValueFromRow(DataGridViewRow row) {
            // Raw cell values are returned with no unit or prefix conversion.
            return new Dictionary<string, Object>() {
                { "TAB_Ra", row.Cells["TAB_Ra"].Value },
                { "TAB_Uiso", row.Cells["TAB_Uiso"].Value },
                { "TAB_Un", row.Cells["TAB_Un"].Value },

            };
        }

        #region EventuHandler

        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e) {
            if (acceptButton != null) {
                acceptButton.Enabled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e) {
            UpdateValueInProtocol();
        }
        #endregion

        /// <summary>
        /// zapisanie domyślnej stałej przez użytkownika.
        /// </summary>
        protected override void SaveUserValue() {
            _listOfGeneralConditions.ForEach(x => {
                // The text is read in the prefix of the grid column, not the label, and stored in
                // the unprefixed unit, so owner and its dataGridView must be set and contain each
                // column.
                _tableParameters.SaveUserValue(
                    x.TextBox,
                    ((ColumnSetup)owner.dataGridView.Columns[x.ColumnName].Tag).prefix,
                    EnumPrefix.NaN,
                    x.MeasurementTable,
                    x.Value);
            });
        }

        /// <summary>
        /// Info o właściwościach kontrolek.
        /// </summary>
        /// <returns></returns>
        private List<TableManager.Table> CreateListOfGeneralConditions() {
            // The defaults are in the unprefixed unit and are used only when no user constant has
            // been saved; the list order sets the order of the values in GetValueAsString.
            return new List<TableManager.Table>() {
                new TableManager.Table() {
                    ColumnName= "TAB_Ra",
                    TextBox = textBoxRa,
                    Label = labelRa,
                    MeasurementTable = TableAndElements.TableR23,
                    Value =  userProgramSettingClass.ConstansValue.Ra,
                    DefaultValue = 1000000
                },
                new TableManager.Table() {
                    ColumnName= "TAB_Uiso",
                    TextBox = textBoxUiso,
                    Label = labelUiso,
                    MeasurementTable = TableAndElements.TableR23,
                    Value =  userProgramSettingClass.ConstansValue.Uiso,
                    DefaultValue = 500
                },
                new TableManager.Table() {
                    ColumnName= "TAB_Un",
                    TextBox = textBoxUn,
                    Label = labelUn,
                    MeasurementTable = TableAndElements.TableR23,
                    Value =  userProgramSettingClass.ConstansValue.Un,
                    DefaultValue = 24
                }
        };

        }


        /// <summary>
        /// zwraca liste nazw parametrów
        /// </summary>
        /// <returns></returns>
        internal static List<string> NameOfGeneralConditions() {
            // Must list the same column names as CreateListOfGeneralConditions, since callers get
            // the names from here without creating the control.
            return new List<string>() {
                    "TAB_Ra",
                    "TAB_Uiso",
                    "TAB_Un"
                };
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 4x2 grid: labels in row 0, boxes in row 1, and the OK button in column 3
        /// spanning both rows; the labels' string Tags are replaced later by PrepareLabel.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelRa = new KryptonLabel();
            this.labelUiso = new KryptonLabel();
            this.textBoxRa = new KryptonTextBox();
            this.textBoxUiso = new KryptonTextBox();
            this.buttonOk = new KryptonButton();
            this.labelUn = new KryptonLabel();
            this.textBoxUn = new KryptonTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textBoxUn, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelRa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUiso, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUiso, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUn, 2, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(333, 77);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // labelRa
            // 
            this.labelRa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelRa.Location = new Point(3, 3);
            this.labelRa.Name = "labelRa";
            this.labelRa.Size = new Size(50, 20);
            this.labelRa.TabIndex = 1;
            this.labelRa.Tag = "labelRa";
            this.labelRa.Values.Text = "labelRa";
            // 
            // labelUiso
            // 
            this.labelUiso.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelUiso.Location = new Point(97, 3);
            this.labelUiso.Name = "labelUiso";
            this.labelUiso.Size = new Size(60, 20);
            this.labelUiso.TabIndex = 6;
            this.labelUiso.Tag = "labelUiso";
            this.labelUiso.Values.Text = "labelUiso";
            // 
            // textBoxRa
            // 
            this.textBoxRa.Location = new Point(3, 29);
            this.textBoxRa.Name = "textBoxRa";
            this.textBoxRa.Size = new Size(88, 23);
            this.textBoxRa.TabIndex = 10;
            // 
            // textBoxUiso
            // 
            this.textBoxUiso.Location = new Point(97, 29);
            this.textBoxUiso.Name = "textBoxUiso";
            this.textBoxUiso.Size = new Size(88, 23);
            this.textBoxUiso.TabIndex = 11;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Left;
            this.buttonOk.AutoSize = true;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new Point(285, 19);
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.Size = new Size(38, 38);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // labelUn
            // 
            this.labelUn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelUn.Location = new Point(191, 3);
            this.labelUn.Name = "labelUn";
            this.labelUn.Size = new Size(52, 20);
            this.labelUn.TabIndex = 15;
            this.labelUn.Tag = "labelUn";
            this.labelUn.Values.Text = "labelUn";
            // 
            // textBoxUn
            // 
            this.textBoxUn.Location = new Point(191, 29);
            this.textBoxUn.Name = "textBoxUn";
            this.textBoxUn.Size = new Size(88, 23);
            this.textBoxUn.TabIndex = 11;
            // 
            // tableR23GeneralConditions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableR23GeneralConditions";
            this.Size = new Size(333, 77);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
