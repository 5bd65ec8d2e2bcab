/*
 * Edits the two general conditions of table R05, a voltage Ul and a duration ta, in a small panel
 * with two text boxes and an OK button. PrepareLabelParameter must run first: it stores a cloned
 * ColumnSetup in each label's Tag and fills the boxes from saved settings, and GetValue,
 * GetValueAsString and SetValue all read those Tags. Ul is shown in its column's prefix, while ta
 * is shown in milliseconds and kept in seconds, so ta is scaled by 1000 each time it moves between
 * box and value. A keypress in either box or a call to SetValue enables OK, whose click hands over
 * to the inherited UpdateValueInProtocol.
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
    public class tableR05WarunkiOgolne : warunkiOgolne
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelUl;
        private KryptonTextBox textBoxUl;
        private KryptonButton buttonOk;
        private KryptonLabel labelta;
        private KryptonTextBox textBoxta;

        public tableR05WarunkiOgolne()
        {
            InitializeComponent();
            if (!this.designTime)
            {
                //ustawienie koloru
                this.tableLayoutPanel1.BackColor = this.BackColor;
                // nałożenie lub wczytanie tłumaczeń
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                // OK starts disabled and is enabled only by a keypress in either box or by
                // SetValue, so it cannot be clicked until the user edits or loads a row.
                this.acceptButton = this.buttonOk;
                if (this.acceptButton != null)
                    this.acceptButton.Enabled = false;

            }
        }

        /// <summary>
        /// Przygotowuje informacje o kolumnach Paramets
        /// </summary>
        /// <param name="kolekcjaKolumns"></param>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {

            //parametry dla napięcia Un
            if (kolekcjaKolumns.ContainsKey("TAB_Ul"))
            {
                // Later methods cast this Tag to ColumnSetup; without the TAB_Ul key the Tag keeps
                // the designer string "labelUl" and those casts throw.
                this.labelUl.Tag = kolekcjaKolumns["TAB_Ul"].Clone();
                this.labelUl.Text = Program.interfaceLang.ReadString("tableR05WarunkiOgolne", this.labelUl.Name, this.labelUl.Name).Replace("%1%", kolekcjaKolumns["TAB_Ul"].getUnit);
                // 50 is passed as the fallback when nothing is saved; the base-unit value is then
                // converted into the column's prefix for display.
                decimal valToSet = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR05, userProgramSettingClass.ConstansValue.Ul, 50);
                this.textBoxUl.Text = BraroraUnit.ConvertFromTo(valToSet, EnumPrefix.NaN, ((ColumnSetup)this.labelUl.Tag).prefix).ToString();
            }
            //parametry dla czasu trwania
            if (kolekcjaKolumns.ContainsKey("TAB_Ta"))
            {
                this.labelta.Tag = kolekcjaKolumns["TAB_Ta"].Clone();
                this.labelta.Text = Program.interfaceLang.ReadString("tableR05WarunkiOgolne", this.labelta.Name, this.labelta.Name);
                // The saved duration is in seconds with 0.04 as the fallback; converting it to the
                // milli prefix gives the millisecond figure the box shows.
                decimal valToSet = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR05, userProgramSettingClass.ConstansValue.ta, 0.04M);
                valToSet = BraroraUnit.ConvertFromTo(valToSet, EnumPrefix.NaN, EnumPrefix.m);
                this.textBoxta.Text = valToSet.ToString();
            }
        }

        internal override Dictionary<string, object> GetValue()
        {
            // A key is added only when its box parses, so an empty or invalid box leaves the key
            // out rather than adding 0.
            Dictionary<string, object> retDict = new Dictionary<string, object>();
            decimal valToSet;
            // The column unit is appended so the parser reads the typed number in the column's
            // unit and returns it in the base unit.
            if (BraroraUnit.ParseToDefaultUnit(textBoxUl.Text + ((ColumnSetup)labelUl.Tag).getUnit, out valToSet))
                retDict.Add("TAB_Ul", valToSet);
            // ta is parsed without a unit because the box holds milliseconds, so a box value read
            // as 40 is stored as 0.04.
            if (BraroraUnit.ParseToDefaultUnit(textBoxta.Text, out valToSet))
                retDict.Add("TAB_Ta", valToSet / 1000); //czas trwania pomiaru jest zawsze prezentowany jako ms, ale w rzeczywistości przypisywanych jest mu wymagana jednostka = s
            return retDict;
        }

        internal override string GetValueAsString()
        {
            string valToRet = "";
            // Both Tags must already hold ColumnSetup from PrepareLabelParameter. ta is written
            // without a unit even though its box shows milliseconds.
            valToRet += ((ColumnSetup)this.labelUl.Tag).text + " = " + textBoxUl.Text + " " + ((ColumnSetup)this.labelUl.Tag).getUnit + ", ";
            valToRet += ((ColumnSetup)this.labelta.Tag).text + " = " + textBoxta.Text;
            return valToRet;
        }
        internal override void SetValue(DataGridViewRow wiersz)
        {
            // A cell may hold a decimal or a string; anything else falls back to the current box
            // text, read in the box's prefix (ta in ms). What does not parse gives 0.
            object objectValue = wiersz.Cells["TAB_Ul"].Value;
            decimal x;
            if (objectValue is decimal)
                x = (decimal)objectValue;
            else
            {
                string s = objectValue as string;
                if (s != null)
                    x = Decimal.TryParse(s, out decimal d) ? d : 0;
                else
                    BraroraUnit.ParseToDefaultUnit(this.textBoxUl.Text + ((ColumnSetup)labelUl.Tag).getUnit, out x);
            }
            // Row values are in the base unit, so they are converted to the column prefix and
            // rounded by the column's round setting before display.
            textBoxUl.Text = BraroraUnit.ConvertFromTo(x, EnumPrefix.NaN, ((ColumnSetup)labelUl.Tag).prefix, ((ColumnSetup)labelUl.Tag).round).ToString();
            // Any exception while reading or converting ta is swallowed and the box keeps its
            // previous text. OK is still enabled below.
            try
            {
                objectValue = wiersz.Cells["TAB_Ta"].Value;
                // Uses the same fallback order as Ul. The box fallback divides by 1000 because the
                // box holds milliseconds and y must be in seconds before it is converted back to
                // the milli prefix.
                decimal y = objectValue is decimal ? (decimal)objectValue : objectValue as string != null ? (Decimal.TryParse(objectValue as string, out decimal d) ? d : 0) : (Decimal.TryParse(this.textBoxta.Text, out decimal dBox) ? dBox / 1000 : 0);
                y = BraroraUnit.ConvertFromTo(y, EnumPrefix.NaN, EnumPrefix.m, ((ColumnSetup)labelta.Tag).decimalPlace);
                textBoxta.Text = y.ToString();
            }
            catch (Exception)
            {
            }
            if (this.acceptButton != null)
                this.acceptButton.Enabled = true;
        }

        /// <summary>
        /// Returns the raw cell values without parsing or unit conversion. The Cells indexer throws
        /// if the grid has no column of either name.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>
            {
                {"TAB_Ul", wiersz.Cells["TAB_Ul"].Value },
                {"TAB_Ta", wiersz.Cells["TAB_Ta"].Value }
            };
        }

        /// <summary>
        /// Both text boxes share this handler, so any keypress enables OK, even one that leaves the
        /// text unchanged.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.acceptButton != null)
                this.acceptButton.Enabled = true;
        }

        protected override void SaveUserValue()
        {
            //zapamiętywanie wartości Ta
            decimal setValue;
            // The plain parse only decides whether to save. The stored value comes from
            // ParseToDefaultUnit and is divided by 1000 so it is kept in seconds.
            if (Decimal.TryParse(this.textBoxta.Text, out setValue))
            {
                if (BraroraUnit.ParseToDefaultUnit(this.textBoxta.Text, out setValue))
                {
                    setValue /= 1000;
                    Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR05, userProgramSettingClass.ConstansValue.ta, setValue);
                }
            }
            //zapamiętywanie wartości Ul
            if (Decimal.TryParse(this.textBoxUl.Text, out setValue))
            {
                // The prefix comes from the owner grid's TAB_Ul column Tag rather than from
                // labelUl.Tag, so that column and its ColumnSetup Tag must exist.
                setValue = BraroraUnit.ConvertFromTo(setValue, ((ColumnSetup)this.owner.dataGridView.Columns["TAB_Ul"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR05, userProgramSettingClass.ConstansValue.Ul, setValue);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.UpdateValueInProtocol();
        }

        /// <summary>
        /// Lists the same two keys that GetValue and ParseDefaultValueFromRow use.
        /// </summary>
        internal static List<string> warunkiOgolneNazw()
        {
            return new List<string>()
            {
                "TAB_Ul",
                "TAB_Ta",
            };
        }
        private void textBoxta_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.acceptButton != null)
                this.acceptButton.Enabled = true;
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
        /// Places the labels in row 0 and the boxes in row 1 of columns 0 and 1, with OK spanning
        /// both rows in column 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelUl = new KryptonLabel();
            this.textBoxUl = new KryptonTextBox();
            this.buttonOk = new KryptonButton();
            this.labelta = new KryptonLabel();
            this.textBoxta = new KryptonTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelUl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelta, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxta, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(271, 75);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelUl
            // 
            this.labelUl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelUl.Location = new System.Drawing.Point(3, 3);
            this.labelUl.Name = "labelUl";
            this.labelUl.Size = new System.Drawing.Size(48, 20);
            this.labelUl.TabIndex = 7;
            this.labelUl.Tag = "labelUl";
            this.labelUl.Values.Text = "labelUl";
            // 
            // textBoxUl
            // 
            this.textBoxUl.Location = new System.Drawing.Point(3, 29);
            this.textBoxUl.Name = "textBoxUl";
            this.textBoxUl.Size = new System.Drawing.Size(88, 23);
            this.textBoxUl.TabIndex = 12;
            this.textBoxUl.KeyPress += new KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.buttonOk.AutoSize = true;
            this.buttonOk.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(191, 3);
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.Size = new System.Drawing.Size(38, 49);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // labelta
            // 
            this.labelta.Location = new System.Drawing.Point(97, 3);
            this.labelta.Name = "labelta";
            this.labelta.Size = new System.Drawing.Size(47, 20);
            this.labelta.TabIndex = 15;
            this.labelta.Values.Text = "labelta";
            // 
            // textBoxta
            // 
            this.textBoxta.Location = new System.Drawing.Point(97, 29);
            this.textBoxta.Name = "textBoxta";
            this.textBoxta.Size = new System.Drawing.Size(88, 23);
            this.textBoxta.TabIndex = 17;
            this.textBoxta.KeyPress += new KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // tableR05WarunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableR05WarunkiOgolne";
            this.Size = new System.Drawing.Size(277, 81);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
