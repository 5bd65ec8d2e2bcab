/*
 * Edits two general test conditions for a measurement table, a required resistance and a test
 * voltage. PrepareLabelParameter must run first: it puts a cloned ColumnSetup into each label's
 * Tag, and GetValue, GetValueAsString and SetValue cast that Tag to read unit, prefix and
 * rounding. Stored user settings in the base unit are shown in the column prefix, GetValue hands
 * them back in the base unit, and the OK button passes them on through UpdateValueInProtocol.
 * SaveUserValue writes the box text back to the settings. Typing in a box or loading a row with
 * SetValue enables OK.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Input panel for table R07: required insulation resistance and test voltage, both shown in
    /// the prefix of their grid column.
    /// </summary>
    public class tableR07WarunkiOgolne : warunkiOgolne
    {
        private IContainer components;
        private KryptonLabel labelRa;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelUiso;
        private KryptonTextBox textBoxRa;
        private KryptonTextBox textBoxUiso;
        private KryptonButton buttonOk;

        public tableR07WarunkiOgolne()
        {
            InitializeComponent();
            // Translation and the accept button are set up only at run time, not while the control
            // is open in the designer.
            if (!this.designTime)
            {
                this.tableLayoutPanel1.BackColor = this.BackColor;
                // nałożenie lub wczytanie tłumaczeń
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                // Unlike R05, the button is not disabled here; it relies on the designer setting
                // Enabled to false.
                this.acceptButton = this.buttonOk;
            }
        }

        /// <summary>
        /// Przygotowuje informacje o kolumnach Paramets
        /// </summary>
        /// <param name="kolekcjaKolumns"></param>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            // Each column is set up only if the caller passes it, but the other methods cast the
            // label Tags to ColumnSetup, so they expect both keys to have been present.
            if (kolekcjaKolumns.ContainsKey("TAB_Ra"))
            {
                this.labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                // The translated text is looked up by the label's name, which is also the
                // fallback, and %1% in it is replaced with the column's unit.
                this.labelRa.Text = Program.interfaceLang.ReadString("tableR07WarunkiOgolne", this.labelRa.Name, this.labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);

                // Defaults are 1000000 for Ra and 500 for Uiso in the base unit; with a mega
                // prefix the first would show as 1.
                decimal valToSet = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR07, userProgramSettingClass.ConstansValue.Ra, 1000000);
                this.textBoxRa.Text = BraroraUnit.ConvertFromTo(valToSet, EnumPrefix.NaN, ((ColumnSetup)this.labelRa.Tag).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Uiso"))
            {
                this.labelUiso.Tag = kolekcjaKolumns["TAB_Uiso"].Clone();
                this.labelUiso.Text = Program.interfaceLang.ReadString("tableR07WarunkiOgolne", this.labelUiso.Name, this.labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);

                decimal valToSet = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR07, userProgramSettingClass.ConstansValue.Uiso, 500);
                this.textBoxUiso.Text = BraroraUnit.ConvertFromTo(valToSet, EnumPrefix.NaN, ((ColumnSetup)this.labelUiso.Tag).prefix).ToString();
            }
        }

        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> retDict = new Dictionary<string, object>();
            decimal valToSet;
            // Appending the column unit lets the parser apply the prefix and return base-unit
            // values, matching the base unit of the stored defaults.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)labelRa.Tag).getUnit, out valToSet))
                retDict.Add("TAB_Ra", valToSet);
            // A box that does not parse leaves its key out, so the dictionary can hold zero, one
            // or two entries.
            if (BraroraUnit.ParseToDefaultUnit(textBoxUiso.Text + ((ColumnSetup)labelUiso.Tag).getUnit, out valToSet))
                retDict.Add("TAB_Uiso", (valToSet));
            return retDict;
        }

        internal override string GetValueAsString()
        {
            string valToRet = "";
            // Both parts end with a comma and space, so the result ends with a trailing separator.
            valToRet += ((ColumnSetup)this.labelRa.Tag).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)this.labelRa.Tag).getUnit + ", ";
            valToRet += ((ColumnSetup)this.labelUiso.Tag).text + " = " + textBoxUiso.Text + " " + ((ColumnSetup)this.labelUiso.Tag).getUnit + ", ";
            return valToRet;
        }
        internal override void SetValue(DataGridViewRow wiersz)
        {
            object objectValue = wiersz.Cells["TAB_Ra"].Value;
            // A decimal cell is used directly; a string cell is parsed, and a null or other cell
            // value falls back to the box text, read in the column's prefix, then to 0.
            decimal x = objectValue is decimal ? (decimal)objectValue : objectValue as string != null ? (Decimal.TryParse(objectValue as string, out decimal d) ? d : 0) : (Decimal.TryParse(this.textBoxRa.Text, out decimal dBox) ? BraroraUnit.ConvertFromTo(dBox, ((ColumnSetup)labelRa.Tag).prefix, EnumPrefix.NaN) : 0);
            // x is in the base unit; with a mega prefix a cell holding 2000000 shows as 2 in the
            // box.
            this.textBoxRa.Text = BraroraUnit.ConvertFromTo(x, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix, ((ColumnSetup)labelRa.Tag).round).ToString();
            // For a null cell the fallback converts the box text from the prefix to the base unit
            // and the next conversion turns it back, so the box keeps its value apart from
            // rounding.
            objectValue = wiersz.Cells["TAB_Uiso"].Value;
            decimal y = objectValue is decimal ? (decimal)objectValue : objectValue as string != null ? (Decimal.TryParse(objectValue as string, out decimal d1) ? d1 : 0) : (Decimal.TryParse(this.textBoxUiso.Text, out decimal d1Box) ? BraroraUnit.ConvertFromTo(d1Box, ((ColumnSetup)labelUiso.Tag).prefix, EnumPrefix.NaN) : 0);
            // Values are rounded with the column's round setting while being converted into the
            // display prefix.
            this.textBoxUiso.Text = BraroraUnit.ConvertFromTo(y, EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix, ((ColumnSetup)labelUiso.Tag).round).ToString();
            // OK is enabled after loading a row, so the loaded values can be confirmed without
            // editing them.
            if (this.acceptButton != null)
                this.acceptButton.Enabled = true;
        }

        /// <summary>
        /// The raw cell values are returned without any unit conversion and may be null.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>
            {
                {"TAB_Ra", wiersz.Cells["TAB_Ra"].Value },
                {"TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value }
            };
        }

        /// <summary>
        /// Both boxes are wired to this handler, so any character typed in either one enables OK;
        /// the text itself is not checked here.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.acceptButton != null)
                this.acceptButton.Enabled = true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.UpdateValueInProtocol();
        }

        protected override void SaveUserValue()
        {
            decimal setValue;
            if (Decimal.TryParse(this.textBoxRa.Text, out setValue))
            {
                // The typed number is treated as being in the grid column's prefix and converted
                // back to the base unit before saving; text that is not a plain number is not
                // saved.
                setValue = BraroraUnit.ConvertFromTo(setValue, ((ColumnSetup)this.owner.dataGridView.Columns["TAB_Ra"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR07, userProgramSettingClass.ConstansValue.Ra, setValue);
            }
            if (Decimal.TryParse(this.textBoxUiso.Text, out setValue))
            {
                // Same conversion as for Ra; e.g. with a mega prefix on the grid column, 1 typed
                // into the Ra box is saved as 1000000, the Ra default.
                setValue = BraroraUnit.ConvertFromTo(setValue, ((ColumnSetup)this.owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR07, userProgramSettingClass.ConstansValue.Uiso, setValue);
            }
        }

        /// <summary>
        /// Column names handled by this panel, matching the keys of GetValue and
        /// ParseDefaultValueFromRow.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>()
            {
                "TAB_Ra",
                "TAB_Uiso"
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit in row 0 and text boxes in row 1, with the OK button in column 2 spanning
        /// both rows; the button starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRa = new KryptonLabel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelUiso = new KryptonLabel();
            this.textBoxRa = new KryptonTextBox();
            this.textBoxUiso = new KryptonTextBox();
            this.buttonOk = new KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRa
            // 
            this.labelRa.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelRa.Location = new System.Drawing.Point(3, 3);
            this.labelRa.Name = "labelRa";
            this.labelRa.Size = new System.Drawing.Size(50, 20);
            this.labelRa.TabIndex = 1;
            this.labelRa.Tag = "labelRa";
            this.labelRa.Values.Text = "labelRa";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.labelRa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUiso, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUiso, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(232, 69);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelUiso
            // 
            this.labelUiso.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelUiso.Location = new System.Drawing.Point(97, 3);
            this.labelUiso.Name = "labelUiso";
            this.labelUiso.Size = new System.Drawing.Size(60, 20);
            this.labelUiso.TabIndex = 6;
            this.labelUiso.Tag = "labelUiso";
            this.labelUiso.Values.Text = "labelUiso";
            // 
            // textBoxRa
            // 
            this.textBoxRa.Location = new System.Drawing.Point(3, 29);
            this.textBoxRa.Name = "textBoxRa";
            this.textBoxRa.Size = new System.Drawing.Size(88, 23);
            this.textBoxRa.TabIndex = 10;
            this.textBoxRa.KeyPress += new KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // textBoxUiso
            // 
            this.textBoxUiso.Location = new System.Drawing.Point(97, 29);
            this.textBoxUiso.Name = "textBoxUiso";
            this.textBoxUiso.Size = new System.Drawing.Size(88, 23);
            this.textBoxUiso.TabIndex = 11;
            this.textBoxUiso.KeyPress += new KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Left;
            this.buttonOk.AutoSize = true;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(191, 15);
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.Size = new System.Drawing.Size(38, 38);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // tableR07WarunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableR07WarunkiOgolne";
            this.Size = new System.Drawing.Size(238, 75);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
