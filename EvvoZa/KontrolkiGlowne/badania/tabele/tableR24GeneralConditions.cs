/*
 * A WinForms input panel for the two general conditions of measurement table R24, Ra and Uiso,
 * each typed into a text box under a Krypton label. The constructor builds one list of Table
 * entries that binds each column name to its text box, label, saved setting and default.
 * PrepareLabelParameter, GetValue, GetValueAsString and SaveUserValue all walk that same list. The
 * value and string readers and SetValue cast each label's Tag to ColumnSetup, which the designer's
 * string Tag is not, so the labels must be prepared first. The OK button stays disabled until
 * SetValue loads a grid row, and clicking it hands off to the base UpdateValueInProtocol.
 */
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using EvvoZa.KontrolkiGlowne.badania.tabele.TableManager;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public class tableR24GeneralConditions : warunkiOgolne
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonButton buttonOk;
        private KryptonLabel labelRa;
        private KryptonTextBox textBoxRa;
        private KryptonLabel labelUiso;
        private KryptonTextBox textBoxUiso;
        /// <summary>
        /// Shared helper used both to prepare the labels and to save what the user typed.
        /// </summary>
        private TableParameters _tableParameters = new TableParameters();
        /// <summary>
        /// This empty list is replaced in the constructor once the controls exist.
        /// </summary>
        private List<EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.Table> _listOfGeneralConditions = new List<KontrolkiGlowne.badania.tabele.TableManager.Table>();

        public tableR24GeneralConditions()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because each entry captures the text box and label
            // references, which are still null before it runs.
            _listOfGeneralConditions = CreateListOfGeneralConditions();
            // Localization and button wiring run only outside the designer.
            if (!designTime)
            {
                tableLayoutPanel1.BackColor = this.BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                // The OK button becomes the base class's accept button and starts disabled, so
                // nothing can be sent before a row is loaded.
                acceptButton = buttonOk;
                if (acceptButton != null)
                {
                    acceptButton.Enabled = false;
                }
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> columnsCollection)
        {
            // Each entry passes its label, box, column, table, saved setting and default, with
            // this class's name as the owner key.
            _listOfGeneralConditions.ForEach(x => _tableParameters.PrepareLabel(columnsCollection, x.Label, x.TextBox, x.ColumnName, nameof(tableR24GeneralConditions), x.MeasurementTable, x.Value, x.DefaultValue));
        }

        internal override Dictionary<string, object> GetValue()
        {
            var values = new Dictionary<string, object>();

            decimal tempValue;

            foreach (var position in _listOfGeneralConditions)
            {
                // The label's Tag must already hold a ColumnSetup (set by PrepareLabelParameter),
                // or this cast fails; the designer Tag is only a string. The column unit is
                // appended so the typed number is read in that unit and converted to the default
                // unit; text that does not parse leaves the column out.
                if (!BraroraUnit.ParseToDefaultUnit(position.TextBox.Text + ((ColumnSetup)position.Label.Tag).getUnit, out tempValue))
                    continue;

                // Add throws on a repeated key, so column names in the list must stay distinct.
                values.Add(position.ColumnName, tempValue);
            }

            return values;
        }

        internal override string GetValueAsString()
        {
            // Builds text such as "<label text> = <typed text> <unit>" for each condition, joined
            // by ", " in list order; the typed text is used as is, without parsing.
            return string.Join(", ", _listOfGeneralConditions.Select(c => ((ColumnSetup)c.Label.Tag).text + " = " + c.TextBox.Text + " " + ((ColumnSetup)c.Label.Tag).getUnit));
        }

        internal override void SetValue(DataGridViewRow row)
        {
            // Column names here must match the entries built in CreateListOfGeneralConditions.
            textBoxRa.Text = getValueStringToTextBox(row, "TAB_Ra", textBoxRa, (ColumnSetup)labelRa.Tag);
            textBoxUiso.Text = getValueStringToTextBox(row, "TAB_Uiso", textBoxUiso, (ColumnSetup)labelUiso.Tag);

            if (acceptButton != null)
            {
                // Loading a row enables OK even if the row leaves the values unchanged.
                acceptButton.Enabled = true;
            }
        }

        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow row)
        {
            // Raw cell values, with no unit conversion; an unknown column name makes the Cells
            // indexer throw.
            return new Dictionary<string, object>
            {
                { "TAB_Ra", row.Cells["TAB_Ra"].Value },
                { "TAB_Uiso", row.Cells["TAB_Uiso"].Value }
            };
        }

        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // All saving and protocol updates happen in the base class.
            UpdateValueInProtocol();
        }

        protected override void SaveUserValue()
        {
            // The prefix is read from the owner's grid column Tag, not from the label, so owner
            // must be set and its grid must hold columns with these names.
            _listOfGeneralConditions.ForEach(x => _tableParameters.SaveUserValue(x.TextBox, ((ColumnSetup)owner.dataGridView.Columns[x.ColumnName].Tag).prefix, EnumPrefix.NaN, x.MeasurementTable,x.Value ));
        }

        private List<EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.Table> CreateListOfGeneralConditions()
        {
            return new List<EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.Table>
            {
                    new EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.Table
                    {
                        // Value carries the saved user setting, and DefaultValue is passed on to
                        // PrepareLabel.
                        ColumnName = "TAB_Ra",
                        TextBox = textBoxRa,
                        Label = labelRa,
                        MeasurementTable = TableAndElements.TableR24,
                        Value = userProgramSettingClass.ConstansValue.Ra,
                        DefaultValue = 1000000
                    },
                    new EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.Table
                    {
                        ColumnName = "TAB_Uiso",
                        TextBox = textBoxUiso,
                        Label = labelUiso,
                        MeasurementTable = TableAndElements.TableR24,
                        Value = userProgramSettingClass.ConstansValue.Uiso,
                        DefaultValue = 500
                    }   
            };
        }

        /// <summary>
        /// A separate copy of the column names, so adding a condition means updating both this list
        /// and CreateListOfGeneralConditions.
        /// </summary>
        internal static List<string> NameOfGeneralConditions()
        {
            return new List<string>()
            {
                "TAB_Ra",
                "TAB_Uiso"
            };
        }


        #region Kod generowany przez projektanta składników

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            buttonOk = new KryptonButton();
            labelRa = new KryptonLabel();
            textBoxRa = new KryptonTextBox();
            labelUiso = new KryptonLabel();
            textBoxUiso = new KryptonTextBox();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(buttonOk, 2, 0);
            tableLayoutPanel1.Controls.Add(labelRa, 0, 0);
            tableLayoutPanel1.Controls.Add(textBoxRa, 0, 1);
            tableLayoutPanel1.Controls.Add(labelUiso, 1, 0);
            tableLayoutPanel1.Controls.Add(textBoxUiso, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(232, 55);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Left;
            buttonOk.AutoSize = true;
            buttonOk.Enabled = false;
            buttonOk.Location = new System.Drawing.Point(191, 8);
            buttonOk.Name = "buttonOk";
            tableLayoutPanel1.SetRowSpan(buttonOk, 2);
            buttonOk.Size = new System.Drawing.Size(38, 38);
            buttonOk.TabIndex = 14;
            buttonOk.Values.Image = Properties.Resources.ok_32;
            buttonOk.Values.Text = "";
            buttonOk.Click += buttonOk_Click;
            // 
            // labelRa
            // 
            labelRa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelRa.Location = new System.Drawing.Point(3, 3);
            labelRa.Name = "labelRa";
            labelRa.Size = new System.Drawing.Size(50, 20);
            labelRa.TabIndex = 1;
            labelRa.Tag = "labelRa";
            labelRa.Values.Text = "labelRa";
            // 
            // textBoxRa
            // 
            textBoxRa.Location = new System.Drawing.Point(3, 29);
            textBoxRa.Name = "textBoxRa";
            textBoxRa.Size = new System.Drawing.Size(88, 23);
            textBoxRa.TabIndex = 10;
            // 
            // labelUiso
            // 
            labelUiso.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelUiso.Location = new System.Drawing.Point(97, 3);
            labelUiso.Name = "labelUiso";
            labelUiso.Size = new System.Drawing.Size(60, 20);
            labelUiso.TabIndex = 15;
            labelUiso.Tag = "labelUiso";
            labelUiso.Values.Text = "labelUiso";
            // 
            // textBoxUiso
            // 
            textBoxUiso.Location = new System.Drawing.Point(97, 29);
            textBoxUiso.Name = "textBoxUiso";
            textBoxUiso.Size = new System.Drawing.Size(88, 23);
            textBoxUiso.TabIndex = 16;
            // 
            // tableR24GeneralConditions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Name = "tableR24GeneralConditions";
            Size = new System.Drawing.Size(232, 55);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #endregion
    }
}
