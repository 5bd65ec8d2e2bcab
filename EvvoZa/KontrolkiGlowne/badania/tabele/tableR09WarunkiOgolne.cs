/*
 * Edits the seven general-condition values of an R09 table and moves them between stored user
 * defaults, a grid row and the caller. PrepareLabelParameter has to run first, because it puts a
 * cloned ColumnSetup into each label's Tag and fills the boxes from saved defaults. GetValue,
 * GetValueAsString and SetValue then read the unit, prefix, rounding or caption from those Tags.
 * SetValue loads a DataGridViewRow into the boxes, GetValue and GetValueAsString read them back
 * out, and the OK button passes control to the inherited UpdateValueInProtocol. Ra and Uiso are
 * held in the base unit everywhere except in their text boxes, which show them scaled to the
 * column's prefix.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Panel for the general conditions of one R09 measurement table; seven fields, each keyed by a
    /// TAB_ column name that GetValue, SetValue and ParseDefaultValueFromRow all use.
    /// </summary>
    public class tableR09WarunkiOgolne : warunkiOgolne
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Holds designer components for disposal; InitializeComponent here never assigns it, so
        /// Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each label's Tag starts as the designer's name string and becomes the field's
        /// ColumnSetup once PrepareLabelParameter finds its column.
        /// </summary>
        private KryptonLabel labelRa;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Shows Ra in the column's prefix, not the base unit; GetValue, SetValue and SaveUserValue
        /// each convert to or from the base unit.
        /// </summary>
        private KryptonTextBox textBoxRa;
        /// <summary>
        /// Becomes the inherited acceptButton at run time and spans both layout rows at the right
        /// edge.
        /// </summary>
        private KryptonButton buttonOk;
        private KryptonLabel labelIzolacja;
        private KryptonLabel labelS;
        private KryptonLabel labell;
        private KryptonLabel labelT;
        private KryptonLabel labelK20;
        private KryptonLabel labelUiso;
        private KryptonTextBox textBoxIzolacja;
        private KryptonTextBox textBoxS;
        private KryptonTextBox textBoxL;
        private KryptonTextBox textBoxT;
        private KryptonTextBox textBoxK20;
        private KryptonTextBox textBoxUiso;

        /// <summary>
        /// The designer controls must exist before anything below touches them, so
        /// InitializeComponent comes first.
        /// </summary>
        public tableR09WarunkiOgolne()
        {
            InitializeComponent();
            // Skipped in the designer, where Program's language and database objects are not
            // available.
            if(designTime == false)
            {
                // The layout panel fills the whole control, so it takes the control's own
                // background colour.
                tableLayoutPanel1.BackColor = BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
                acceptButton = buttonOk;
                // Stays disabled until a key press or a loaded row gives something to accept.
                if(acceptButton != null) acceptButton.Enabled = false;
            }
        }

        /// <summary>
        /// Each field is filled only when its column exists; a missing key leaves that label's Tag
        /// as the designer string, and later casts of Tag to ColumnSetup would then throw.
        /// </summary>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if(kolekcjaKolumns.ContainsKey("TAB_Izolacja"))
            {
                // Clone keeps later changes to the label's settings from reaching the shared
                // column setup.
                labelIzolacja.Tag = kolekcjaKolumns["TAB_Izolacja"].Clone();
                // The label's Name serves both as the lookup key and as the third argument of
                // ReadString.
                labelIzolacja.Text = Program.interfaceLang.ReadString("tableR09WarunkiOgolne", labelIzolacja.Name, labelIzolacja.Name);
                // Insulation is free text, so its default is a string rather than a number.
                textBoxIzolacja.Text = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.izolacja, "Inne");
            }
            if(kolekcjaKolumns.ContainsKey("TAB_s"))
            {
                labelS.Tag = kolekcjaKolumns["TAB_s"].Clone();
                labelS.Text = Program.interfaceLang.ReadString("tableR09WarunkiOgolne", labelS.Name, labelS.Name);
                // The cast to decimal picks the decimal overload so the default of 2 reads back as
                // a number, not text.
                decimal value = (decimal)Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.s, 2);
                textBoxS.Text = value.ToString();
            }
            if(kolekcjaKolumns.ContainsKey("TAB_l"))
            {
                labell.Tag = kolekcjaKolumns["TAB_l"].Clone();
                labell.Text = Program.interfaceLang.ReadString("tableR09WarunkiOgolne", labell.Name, labell.Name);
                decimal value = (decimal)Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.l, 2);
                textBoxL.Text = value.ToString();
            }
            if(kolekcjaKolumns.ContainsKey("TAB_t"))
            {
                labelT.Tag = kolekcjaKolumns["TAB_t"].Clone();
                labelT.Text = Program.interfaceLang.ReadString("tableR09WarunkiOgolne", labelT.Name, labelT.Name);
                // Here the default is already a decimal literal, so the result needs no cast,
                // unlike the s and l fields.
                decimal value = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.temp, (decimal)21);
                textBoxT.Text = value.ToString();
            }
            if(kolekcjaKolumns.ContainsKey("TAB_K20"))
            {
                labelK20.Tag = kolekcjaKolumns["TAB_K20"].Clone();
                labelK20.Text = Program.interfaceLang.ReadString("tableR09WarunkiOgolne", labelK20.Name, labelK20.Name);
                // K20 follows the same pattern as temperature, with a default of 1.
                decimal value = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.Kg, (decimal)1);
                textBoxK20.Text = value.ToString();
            }
            if(kolekcjaKolumns.ContainsKey("TAB_Ra"))
            {
                labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                // The %1% placeholder in the translated label is replaced by the column unit.
                labelRa.Text = Program.interfaceLang.ReadString("tableR09WarunkiOgolne", labelRa.Name, labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);
                decimal value = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR09,
                    userProgramSettingClass.ConstansValue.Ra, (decimal)1000000);
                // The stored default is kept in the base unit; with a default of 1000000 and a
                // mega prefix the box shows 1.
                textBoxRa.Text = BraroraUnit.ConvertFromTo(value, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix).ToString();
            }
            // Uiso mirrors Ra: the label takes the unit into its %1% placeholder, and the stored
            // default of 240 in the base unit is scaled to the column prefix for display.
            if(kolekcjaKolumns.ContainsKey("TAB_Uiso"))
            {
                labelUiso.Tag = kolekcjaKolumns["TAB_Uiso"].Clone();
                labelUiso.Text = Program.interfaceLang.ReadString("tableR09WarunkiOgolne", labelUiso.Name, labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);
                decimal value = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR09,
                    userProgramSettingClass.ConstansValue.Uiso, (decimal)240);
                textBoxUiso.Text = BraroraUnit.ConvertFromTo(value, EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix).ToString();
            }
        }

        /// <summary>
        /// Returns the five plain fields as the raw box text without validation, and Ra and Uiso as
        /// decimals in the base unit. If a parse fails, that key is left out, so the caller can get
        /// fewer than seven entries.
        /// </summary>
        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> list = new Dictionary<string, object>{{"TAB_Izolacja", textBoxIzolacja.Text}, {"TAB_s", textBoxS.Text}, {"TAB_l", textBoxL.Text}, {"TAB_t", textBoxT.Text}, {"TAB_K20", textBoxK20.Text}};
            
            decimal Ra;
            // The column unit is appended so the parser reads the typed prefix and returns Ra in
            // the base unit.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup) labelRa.Tag).getUnit, out Ra))
                list.Add("TAB_Ra", Ra);
            decimal Uiso;
            // Like Ra, Uiso is parsed with the column unit and goes back in the base unit.
            if (BraroraUnit.ParseToDefaultUnit(textBoxUiso.Text + ((ColumnSetup) labelUiso.Tag).getUnit, out Uiso))
                list.Add("TAB_Uiso", Uiso);
            // Holds five to seven entries, depending on whether Ra and Uiso parsed.
            return list;
        }

        /// <summary>
        /// Builds "caption = value" pairs joined by ", ", with no trailing separator; only Ra and
        /// Uiso add a space and their unit after the value. The value is the box text as typed,
        /// without conversion.
        /// </summary>
        internal override string GetValueAsString()
        {
            string stringValue = "";
            // Every label Tag must already hold a ColumnSetup, so PrepareLabelParameter must run
            // first with all seven columns.
            stringValue += ((ColumnSetup) labelIzolacja.Tag).text + " = " + textBoxIzolacja.Text + ", ";
            stringValue += ((ColumnSetup) labelS.Tag).text + " = " + textBoxS.Text + ", ";
            stringValue += ((ColumnSetup) labell.Tag).text + " = " + textBoxL.Text + ", ";
            stringValue += ((ColumnSetup) labelT.Tag).text + " = " + textBoxT.Text + ", ";
            stringValue += ((ColumnSetup) labelK20.Tag).text + " = " + textBoxK20.Text + ", ";
            stringValue += ((ColumnSetup) labelRa.Tag).text + " = " + textBoxRa.Text + " " + ((ColumnSetup) labelRa.Tag).getUnit + ", ";
            stringValue += ((ColumnSetup) labelUiso.Tag).text + " = " + textBoxUiso.Text + " " + ((ColumnSetup) labelUiso.Tag).getUnit;
            return stringValue;
        }

        /// <summary>
        /// Cells are looked up by column name, so the grid must have all seven TAB_ columns or the
        /// indexer throws.
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            // Assumes every cell holds a value; a null cell throws on ToString.
            textBoxIzolacja.Text = wiersz.Cells["TAB_Izolacja"].Value.ToString();
            textBoxS.Text = wiersz.Cells["TAB_s"].Value.ToString();
            textBoxL.Text = wiersz.Cells["TAB_l"].Value.ToString();
            textBoxT.Text = wiersz.Cells["TAB_t"].Value.ToString();
            textBoxK20.Text = wiersz.Cells["TAB_K20"].Value.ToString();

            decimal Ra;
            var cellRa = wiersz.Cells["TAB_Ra"].Value;
            decimal parsedRa;
            // A decimal cell is used as is. A string cell is parsed with the current culture, and
            // text that does not parse becomes 0. Any other value, null or DBNull included, falls
            // back to re-reading what textBoxRa already shows, so after the conversion below the
            // box keeps its value, rounded.
            if(cellRa is decimal)
            {
                Ra = (decimal) cellRa;
            }
            else if(cellRa is string textRa) Ra = Decimal.TryParse(textRa, out parsedRa) ? parsedRa : 0.0M;
            else BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup) labelRa.Tag).getUnit, out Ra);
            // Ra arrives in the base unit (prefix NaN) and is shown in the column's prefix,
            // rounded to the column's round setting; SaveUserValue converts back the other way.
            textBoxRa.Text = BraroraUnit.ConvertFromTo(Ra, EnumPrefix.NaN, ((ColumnSetup) labelRa.Tag).prefix, ((ColumnSetup)labelRa.Tag).round).ToString();
            decimal Uiso;
            var cellUiso = wiersz.Cells["TAB_Uiso"].Value;
            decimal parsedUiso;
            // Uiso takes the same three branches as Ra: decimal as is, string parsed or 0,
            // otherwise the current box text re-read with the unit.
            if(cellUiso is decimal)
            {
                Uiso = (decimal) cellUiso;
            }
            else if(cellUiso is string textUiso) Uiso = Decimal.TryParse(textUiso, out parsedUiso) ? parsedUiso : 0.0M;
            else BraroraUnit.ParseToDefaultUnit(textBoxUiso.Text + ((ColumnSetup) labelUiso.Tag).getUnit, out Uiso);
            textBoxUiso.Text = BraroraUnit.ConvertFromTo(Uiso, EnumPrefix.NaN,
                ((ColumnSetup) labelUiso.Tag).prefix, ((ColumnSetup)labelUiso.Tag).round).ToString();
            // Loading a row counts as an edit, so the accept button is enabled.
            if(acceptButton != null) acceptButton.Enabled = true;
        }

        /// <summary>
        /// Returns the seven cell values untouched: no ToString, no unit conversion and no null
        /// check. Ra and Uiso therefore stay in whatever form the cell holds, unlike in SetValue.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            return new Dictionary<string, object>()
            {
                {"TAB_Izolacja", wiersz.Cells["TAB_Izolacja"].Value}, {"TAB_s", wiersz.Cells["TAB_s"].Value}, {"TAB_l", wiersz.Cells["TAB_l"].Value}, {"TAB_t", wiersz.Cells["TAB_t"].Value}, {"TAB_K20", wiersz.Cells["TAB_K20"].Value}, {"TAB_Ra", wiersz.Cells["TAB_Ra"].Value}, {"TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value}
            };
        }

        /// <summary>
        /// Shared KeyPress handler; any typed key enables accepting.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // InitializeComponent wires this only to textBoxRa's KeyPress; it enables the button
            // but does not check the key or the text.
            if(acceptButton != null) acceptButton.Enabled = true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Everything after the click happens in the inherited UpdateValueInProtocol.
            UpdateValueInProtocol();
        }

        /// <summary>
        /// The five plain fields are stored as the text typed, with no parsing. Ra and Uiso are
        /// converted back to the base unit first, so what PrepareLabelParameter later reads is in
        /// the same unit it scales from. Reads owner.dataGridView, so owner must be set before this
        /// runs.
        /// </summary>
        protected override void SaveUserValue()
        {
            Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.izolacja, textBoxIzolacja.Text);
            Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.s, textBoxS.Text);
            Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.l, textBoxL.Text);
            Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.temp, textBoxT.Text);
            Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.Kg, textBoxK20.Text);
            decimal parsedRa;
            // Text that does not parse leaves the stored Ra default unchanged instead of saving
            // zero.
            if(Decimal.TryParse(textBoxRa.Text, out parsedRa))
            {
                decimal dana2 = parsedRa;
                // The prefix comes from the owner's grid column, not from labelRa.Tag; both must
                // agree or the saved default is scaled wrongly.
                dana2 = BraroraUnit.ConvertFromTo(dana2, ((ColumnSetup) owner.dataGridView.Columns["TAB_Ra"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.Ra, dana2);
            }
            decimal parsedUiso;
            // Uiso follows the Ra steps: parse the bare text, scale from the grid column's prefix
            // to the base unit, then store it.
            if(Decimal.TryParse(textBoxUiso.Text, out parsedUiso))
            {
                decimal dana2 = parsedUiso;
                dana2 = BraroraUnit.ConvertFromTo(dana2, ((ColumnSetup) owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix, EnumPrefix.NaN);
                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR09, userProgramSettingClass.ConstansValue.Uiso, dana2);
            }
        }

        /// <summary>
        /// Column keys this panel fills, in the same order as the layout.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            // These are the same seven keys that GetValue, SetValue and ParseDefaultValueFromRow
            // use.
            return new List<string>() {"TAB_Izolacja", "TAB_s", "TAB_l", "TAB_t", "TAB_K20", "TAB_Ra", "TAB_Uiso"};
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed teardown path releases components; the base class then disposes the
            // child controls.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out an 8-column, 2-row table: the captions sit in row 0, columns 0 to 6, with their
        /// boxes in the same columns of row 1, and the OK button is in column 7 across both rows.
        /// The Tag and Text strings set here are placeholders that the constructor and
        /// PrepareLabelParameter replace.
        /// </summary>
        private void InitializeComponent()
        {
            labelRa = new KryptonLabel();
            tableLayoutPanel1 = new TableLayoutPanel();
            textBoxRa = new KryptonTextBox();
            buttonOk = new KryptonButton();
            labelIzolacja = new KryptonLabel();
            labelS = new KryptonLabel();
            labell = new KryptonLabel();
            labelT = new KryptonLabel();
            labelK20 = new KryptonLabel();
            labelUiso = new KryptonLabel();
            textBoxIzolacja = new KryptonTextBox();
            textBoxS = new KryptonTextBox();
            textBoxL = new KryptonTextBox();
            textBoxT = new KryptonTextBox();
            textBoxK20 = new KryptonTextBox();
            textBoxUiso = new KryptonTextBox();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelRa
            // 
            labelRa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelRa.Location = new System.Drawing.Point(451, 4);
            labelRa.Margin = new System.Windows.Forms.Padding(4);
            labelRa.Name = "labelRa";
            labelRa.Size = new System.Drawing.Size(61, 24);
            labelRa.TabIndex = 1;
            labelRa.Tag = "labelRa";
            labelRa.Values.Text = "labelRa";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 8;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelIzolacja, 0, 0);
            tableLayoutPanel1.Controls.Add(labelS, 1, 0);
            tableLayoutPanel1.Controls.Add(labell, 2, 0);
            tableLayoutPanel1.Controls.Add(labelT, 3, 0);
            tableLayoutPanel1.Controls.Add(labelK20, 4, 0);
            tableLayoutPanel1.Controls.Add(labelRa, 5, 0);
            tableLayoutPanel1.Controls.Add(labelUiso, 6, 0);
            tableLayoutPanel1.Controls.Add(buttonOk, 7, 0);
            tableLayoutPanel1.Controls.Add(textBoxIzolacja, 0, 1);
            tableLayoutPanel1.Controls.Add(textBoxS, 1, 1);
            tableLayoutPanel1.Controls.Add(textBoxL, 2, 1);
            tableLayoutPanel1.Controls.Add(textBoxT, 3, 1);
            tableLayoutPanel1.Controls.Add(textBoxK20, 4, 1);
            tableLayoutPanel1.Controls.Add(textBoxRa, 5, 1);
            tableLayoutPanel1.Controls.Add(textBoxUiso, 6, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(661, 78);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // textBoxRa
            // 
            textBoxRa.Location = new System.Drawing.Point(451, 36);
            textBoxRa.Margin = new System.Windows.Forms.Padding(4);
            textBoxRa.Name = "textBoxRa";
            textBoxRa.Size = new System.Drawing.Size(117, 27);
            textBoxRa.TabIndex = 10;
            textBoxRa.KeyPress += textBoxUn_KeyPress;
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Left;
            buttonOk.AutoSize = true;
            buttonOk.Enabled = false;
            buttonOk.Location = new System.Drawing.Point(576, 20);
            buttonOk.Margin = new System.Windows.Forms.Padding(4);
            buttonOk.Name = "buttonOk";
            tableLayoutPanel1.SetRowSpan(buttonOk, 2);
            buttonOk.Size = new System.Drawing.Size(38, 38);
            buttonOk.TabIndex = 14;
            buttonOk.Values.Image = Properties.Resources.ok_32;
            buttonOk.Values.Text = "";
            buttonOk.Click += buttonOk_Click;
            // 
            // labelIzolacja
            // 
            labelIzolacja.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelIzolacja.Location = new System.Drawing.Point(4, 4);
            labelIzolacja.Margin = new System.Windows.Forms.Padding(4);
            labelIzolacja.Name = "labelIzolacja";
            labelIzolacja.Size = new System.Drawing.Size(94, 24);
            labelIzolacja.TabIndex = 15;
            labelIzolacja.Tag = "labelIzolacja";
            labelIzolacja.Values.Text = "labelIzolacja";
            // 
            // labelS
            // 
            labelS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelS.Location = new System.Drawing.Point(145, 4);
            labelS.Margin = new System.Windows.Forms.Padding(4);
            labelS.Name = "labelS";
            labelS.Size = new System.Drawing.Size(52, 24);
            labelS.TabIndex = 16;
            labelS.Tag = "labelS";
            labelS.Values.Text = "labelS";
            // 
            // labell
            // 
            labell.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labell.Location = new System.Drawing.Point(222, 4);
            labell.Margin = new System.Windows.Forms.Padding(4);
            labell.Name = "labell";
            labell.Size = new System.Drawing.Size(48, 24);
            labell.TabIndex = 17;
            labell.Tag = "labell";
            labell.Values.Text = "labell";
            // 
            // labelT
            // 
            labelT.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelT.Location = new System.Drawing.Point(302, 4);
            labelT.Margin = new System.Windows.Forms.Padding(4);
            labelT.Name = "labelT";
            labelT.Size = new System.Drawing.Size(52, 24);
            labelT.TabIndex = 18;
            labelT.Tag = "labelT";
            labelT.Values.Text = "labelT";
            // 
            // labelK20
            // 
            labelK20.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelK20.CausesValidation = false;
            labelK20.Location = new System.Drawing.Point(367, 4);
            labelK20.Margin = new System.Windows.Forms.Padding(4);
            labelK20.Name = "labelK20";
            labelK20.Size = new System.Drawing.Size(70, 24);
            labelK20.TabIndex = 19;
            labelK20.Tag = "labelK20";
            labelK20.Values.Text = "labelK20";
            // 
            // labelUiso
            // 
            labelUiso.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelUiso.CausesValidation = false;
            labelUiso.Location = new System.Drawing.Point(367, 4);
            labelUiso.Margin = new System.Windows.Forms.Padding(4);
            labelUiso.Name = "labelUiso";
            labelUiso.Size = new System.Drawing.Size(70, 24);
            labelUiso.TabIndex = 19;
            labelUiso.Tag = "labelUiso";
            labelUiso.Values.Text = "labelUiso";
            // 
            // textBoxIzolacja
            // 
            textBoxIzolacja.Location = new System.Drawing.Point(4, 36);
            textBoxIzolacja.Margin = new System.Windows.Forms.Padding(4);
            textBoxIzolacja.Name = "textBoxIzolacja";
            textBoxIzolacja.Size = new System.Drawing.Size(133, 27);
            textBoxIzolacja.TabIndex = 20;
            // 
            // textBoxS
            // 
            textBoxS.Location = new System.Drawing.Point(145, 36);
            textBoxS.Margin = new System.Windows.Forms.Padding(4);
            textBoxS.Name = "textBoxS";
            textBoxS.Size = new System.Drawing.Size(69, 27);
            textBoxS.TabIndex = 21;
            // 
            // textBoxL
            // 
            textBoxL.Location = new System.Drawing.Point(222, 36);
            textBoxL.Margin = new System.Windows.Forms.Padding(4);
            textBoxL.Name = "textBoxL";
            textBoxL.Size = new System.Drawing.Size(72, 27);
            textBoxL.TabIndex = 22;
            // 
            // textBoxT
            // 
            textBoxT.Location = new System.Drawing.Point(302, 36);
            textBoxT.Margin = new System.Windows.Forms.Padding(4);
            textBoxT.Name = "textBoxT";
            textBoxT.Size = new System.Drawing.Size(57, 27);
            textBoxT.TabIndex = 23;
            // 
            // textBoxK20
            // 
            textBoxK20.Location = new System.Drawing.Point(367, 36);
            textBoxK20.Margin = new System.Windows.Forms.Padding(4);
            textBoxK20.Name = "textBoxK20";
            textBoxK20.Size = new System.Drawing.Size(76, 27);
            textBoxK20.TabIndex = 24;
            // 
            // textBoxUiso
            // 
            textBoxUiso.Location = new System.Drawing.Point(407, 36);
            textBoxUiso.Margin = new System.Windows.Forms.Padding(4);
            textBoxUiso.Name = "textBoxUiso";
            textBoxUiso.Size = new System.Drawing.Size(76, 27);
            // 
            // tableR09WarunkiOgolne
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Margin = new System.Windows.Forms.Padding(5);
            Name = "tableR09WarunkiOgolne";
            Size = new System.Drawing.Size(661, 78);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
