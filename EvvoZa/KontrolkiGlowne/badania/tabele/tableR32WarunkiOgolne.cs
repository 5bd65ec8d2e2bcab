/*
 * Provides a panel for editing two general test conditions of table R32, Ra for PV and Uiso,
 * converting between values stored without a prefix and the prefix of each grid column.
 * PrepareLabelParameter must run first: it puts each column's ColumnSetup into the matching
 * label's Tag. GetValue, GetValueAsString, SetValue and SaveUserValue all cast those Tags, or the
 * owner grid's column Tags, to ColumnSetup to get the unit, prefix, rounding and caption. The OK
 * button starts disabled and is enabled by a key press in either box or by SetValue. Clicking it
 * calls UpdateValueInProtocol, and SaveUserValue writes the typed values back to the user settings
 * for TableR32.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    #region tableR32WarunkiOgolne

    public class tableR32WarunkiOgolne : warunkiOgolne
    {
        #region private
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRaPV;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUiso;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUiso;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        #endregion

        #region public

        /// <summary>
        /// Outside design time, this gives the layout panel this control's background colour and
        /// loads localized texts for the child controls under this control's Name. It also
        /// registers buttonOk as the accept button and disables it, so a change has to happen
        /// before the button can be used.
        /// </summary>
        public tableR32WarunkiOgolne() :
          base()
        {
            InitializeComponent();
            if (!designTime)
            {
                var klasa = Program.interfaceLang;
                tableLayoutPanel1.BackColor = this.BackColor;
                klasa.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                this.acceptButton = buttonOk;
                if (this.acceptButton != null) this.acceptButton.Enabled = false;
            }
        }


        #endregion

        #region warunkiOgolne

        /// <summary>
        /// Each block runs only if its key is present in the collection. The other methods later
        /// cast the label Tags to ColumnSetup, so both "TAB_RaPV" and "TAB_Uiso" must be supplied
        /// before they are called.
        /// </summary>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            #region labelRaPV
            // Ra dla PV
            if (kolekcjaKolumns.ContainsKey("TAB_RaPV"))
            {
                // From here on, the Tag holds this column's setup, which gives the unit, prefix
                // and rounding for parsing and display.
                labelRaPV.Tag = kolekcjaKolumns["TAB_RaPV"].Clone();
                // The localized caption carries a %1% marker, which is replaced with the column's
                // unit.
                labelRaPV.Text = Program.interfaceLang.ReadString("tableR32WarunkiOgolne", labelRaPV.Name, labelRaPV.Name).Replace("%1%", kolekcjaKolumns["TAB_RaPV"].getUnit);
                // Reads the saved Ra constant for TableR32, passing 1000000 as the default
                // argument. The value is in the unprefixed unit (EnumPrefix.NaN) and is converted
                // to the column's prefix for display.
                decimal RaPV = Program.bazaDanych.userProgramSetting.GetConstansValue(EvvoZa.DastawcyDanych.Protocol.TableAndElements.TableR32, EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Ra, 1000000);
                textBoxRa.Text = BraroraUnit.ConvertFromTo(RaPV, EnumPrefix.NaN, ((ColumnSetup)labelRaPV.Tag).prefix).ToString();
            }
            #endregion

            #region labelUiso
            // Uiso
            if (kolekcjaKolumns.ContainsKey("TAB_Uiso"))
            {
                labelUiso.Tag = kolekcjaKolumns["TAB_Uiso"].Clone();
                labelUiso.Text = Program.interfaceLang.ReadString("tableR32WarunkiOgolne", labelUiso.Name, labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);

                // Same as for Ra, with 500 passed as the default for the saved Uiso constant.
                decimal Uiso = Program.bazaDanych.userProgramSetting.GetConstansValue(EvvoZa.DastawcyDanych.Protocol.TableAndElements.TableR32, EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Uiso, 500);
                textBoxUiso.Text = BraroraUnit.ConvertFromTo(Uiso, EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix).ToString();
            }
            #endregion
        }

        /// <summary>
        /// For each box, the column's unit is appended to the typed text, so ParseToDefaultUnit can
        /// read the value together with its unit. A box that fails to parse is left out, so the
        /// dictionary can hold two, one or no entries.
        /// </summary>
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            decimal tmpDecimal;

            if (BraroraUnit.ParseToDefaultUnit(this.textBoxRa.Text + ((EvvoZa.DastawcyDanych.Protocol.ColumnSetup)this.labelRaPV.Tag).getUnit, out tmpDecimal))
                result.Add("TAB_RaPV", tmpDecimal);
            if (BraroraUnit.ParseToDefaultUnit(this.textBoxUiso.Text + ((EvvoZa.DastawcyDanych.Protocol.ColumnSetup)this.labelUiso.Tag).getUnit, out tmpDecimal))
                result.Add("TAB_Uiso", tmpDecimal);

            return result;
        }

        internal override string GetValueAsString()
        {
            string text = "";
            // Each entry is written as "caption = text unit, " using the raw box text without
            // conversion. A trailing ", " is left after the last entry as well.
            text = text + ((EvvoZa.DastawcyDanych.Protocol.ColumnSetup)this.labelRaPV.Tag).text + " = " + this.textBoxRa.Text + " " + ((EvvoZa.DastawcyDanych.Protocol.ColumnSetup)this.labelRaPV.Tag).getUnit + ", ";
            text = text + ((EvvoZa.DastawcyDanych.Protocol.ColumnSetup)this.labelUiso.Tag).text + " = " + this.textBoxUiso.Text + " " + ((EvvoZa.DastawcyDanych.Protocol.ColumnSetup)this.labelUiso.Tag).getUnit + ", ";
            return text;
        }

        /// <summary>
        /// Loads the row's values into the text boxes. A cell that is neither decimal nor string
        /// falls back to parsing the current text box in its column's unit and prefix.
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            decimal newRaTmp;
            #region Ra
            // A decimal cell is taken as an unprefixed value. A string cell goes through
            // decimal.TryParse, and on failure newRaTmp is 0. Any other value, such as null, falls
            // back to reparsing the current box. The result is then converted to the column's
            // prefix and rounded for display.
            object valueRa = wiersz.Cells["TAB_RaPV"].Value;
            if (valueRa is decimal)
                newRaTmp = (decimal)valueRa;
            else if (valueRa is string)
                decimal.TryParse((string)valueRa, out newRaTmp);
            else
                BraroraUnit.ParseToDefaultUnit(this.textBoxRa.Text + ((ColumnSetup)this.labelRaPV.Tag).getUnit, out newRaTmp);

            this.textBoxRa.Text = BraroraUnit.ConvertFromTo(newRaTmp, EnumPrefix.NaN, ((ColumnSetup)this.labelRaPV.Tag).prefix, ((ColumnSetup)this.labelRaPV.Tag).round).ToString();
            #endregion

            #region Uiso
            // The valueRa and newRaTmp variables are reused here for the Uiso cell.
            valueRa = wiersz.Cells["TAB_Uiso"].Value;
            if (valueRa is decimal)
                newRaTmp = (decimal)valueRa;
            else if (valueRa is string)
                decimal.TryParse((string)valueRa, out newRaTmp);
            else
                BraroraUnit.ParseToDefaultUnit(this.textBoxUiso.Text + ((ColumnSetup)this.labelUiso.Tag).getUnit, out newRaTmp);

            this.textBoxUiso.Text = BraroraUnit.ConvertFromTo(newRaTmp, EnumPrefix.NaN, ((ColumnSetup)this.labelUiso.Tag).prefix, ((ColumnSetup)this.labelUiso.Tag).round).ToString();
            #endregion

            // Loading a row counts as a change, so OK becomes clickable right away.
            if (this.acceptButton != null) this.acceptButton.Enabled = true;
        }

        /// <summary>
        /// Returns the two cell values as they are, without parsing or unit conversion.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>()
                            {
                                {"TAB_RaPV",wiersz.Cells["TAB_RaPV"].Value},
                                {"TAB_Uiso",wiersz.Cells["TAB_Uiso"].Value}
                            };
        }

        #endregion

        #region klawisz OK

        /// <summary>
        /// This handler is attached to the KeyPress event of both text boxes. Any key, valid or
        /// not, enables OK; no check is made on the input.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null) acceptButton.Enabled = true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }

        /// <summary>
        /// This method takes prefixes from the owner grid's column Tags rather than from the label
        /// Tags. It uses plain decimal.TryParse, so text that includes a unit fails to parse and
        /// that constant is left unchanged. A value that parses is converted from the column prefix
        /// back to the unprefixed unit before it is stored.
        /// </summary>
        protected override void SaveUserValue()
        {
            decimal wartosc;
            if (decimal.TryParse(textBoxRa.Text, out wartosc))
            {
                #region Ra
                wartosc = BraroraUnit.ConvertFromTo(wartosc, ((ColumnSetup)owner.dataGridView.Columns["TAB_RaPV"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(EvvoZa.DastawcyDanych.Protocol.TableAndElements.TableR32, EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Ra, wartosc);
                #endregion
            }

            if (decimal.TryParse(textBoxUiso.Text, out wartosc))
            {
                #region Uiso
                wartosc = BraroraUnit.ConvertFromTo(wartosc, ((ColumnSetup)owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(EvvoZa.DastawcyDanych.Protocol.TableAndElements.TableR32, EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Uiso, wartosc);
                #endregion
            }
        }
        #endregion
        #region statyczne

        /// <summary>
        /// Lists the column keys this control reads and writes, which are the same keys used in
        /// GetValue and ParseDefaultValueFromRow.
        /// </summary>
        static internal List<string> warunkiOgolneNazwy()
        {
            return new List<string>() { "TAB_RaPV", "TAB_Uiso" };
        }

        #endregion

        #region Windows Form Designer generated code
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

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRaPV = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelUiso = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxUiso = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRaPV
            // 
            this.labelRaPV.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelRaPV.Location = new System.Drawing.Point(3, 3);
            this.labelRaPV.Name = "labelRaPV";
            this.labelRaPV.Size = new System.Drawing.Size(50, 20);
            this.labelRaPV.TabIndex = 1;
            this.labelRaPV.Tag = "labelRaPV";
            this.labelRaPV.Values.Text = "labelRaPV";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.labelRaPV, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUiso, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUiso, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(232, 69);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelUiso
            // 
            this.labelUiso.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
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
            this.textBoxRa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // textBoxUiso
            // 
            this.textBoxUiso.Location = new System.Drawing.Point(97, 29);
            this.textBoxUiso.Name = "textBoxUiso";
            this.textBoxUiso.Size = new System.Drawing.Size(88, 23);
            this.textBoxUiso.TabIndex = 11;
            this.textBoxUiso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonOk.AutoSize = true;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(191, 15);
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.Size = new System.Drawing.Size(38, 38);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // tableR33WarunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableR33WarunkiOgolne";
            this.Size = new System.Drawing.Size(238, 75);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
