/*
 * Two WinForms controls for the R12 table: a panel where four general test conditions are typed
 * and confirmed, and a table form that hosts it. The form's ID constructor creates the protocol
 * table, places the panel and a next-date control in its upper panel, then calls initialiseControl
 * and ReloadLang. On the panel, PrepareLabelParameter stores each column setup in a label's Tag
 * and shows the saved defaults. GetValue, GetValueAsString and SetValue all read those Tags, so
 * they depend on it having run. Values move between the grid row and the protocol in no-prefix
 * units and are shown in each column's prefix. acceptButton starts disabled, is enabled by typing
 * or by SetValue, and its click hands the values to the base class.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Panel of four general test conditions for the R12 table, keyed TAB_Roa, TAB_Rpoa, TAB_Rra
    /// and TAB_Rpea, the same four names that warunkiOgolneNazwy returns.
    /// </summary>
    public class tableR12WarunkiOgolne : warunkiOgolne
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each label is paired with the text box in the same layout column below it, and its Tag
        /// is what ties that box to a column setup.
        /// </summary>
        private KryptonLabel labelRoa;
        private TableLayoutPanel tableLayoutPanel;
        private KryptonTextBox textBoxRoa;
        private KryptonButton buttonOk;
        private KryptonLabel labelRpea;
        private KryptonLabel labelRpoa;
        private KryptonLabel labelRra;
        private KryptonTextBox textBoxRpoa;
        private KryptonTextBox textBoxRra;
        private KryptonTextBox textBoxRpea;

        public tableR12WarunkiOgolne()
        {
            // InitializeComponent creates tableLayoutPanel and buttonOk, so it has to come before
            // the block below that uses them.
            InitializeComponent();

            // Setup that touches Program state is skipped in the designer, which builds the
            // control without the running program.
            if (!designTime)
            {
                tableLayoutPanel.BackColor = BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
                // Pointing acceptButton at buttonOk is what lets the KeyPress handler and SetValue
                // enable the confirm button.
                acceptButton = buttonOk;

                // Confirm stays disabled until the user types into the first box or a row is
                // loaded through SetValue.
                if (acceptButton != null) acceptButton.Enabled = false;
            }
        }


        /// <summary>
        /// Each label's Tag is replaced by a clone of its column setup, and GetValue,
        /// GetValueAsString and SetValue cast that Tag back. A key missing from the collection
        /// leaves the designer string in Tag, so those casts fail at run time.
        /// </summary>
        internal override void PrepareLabelParameter(
            Dictionary<string, DastawcyDanych.Protocol.ColumnSetup> kolekcjaKolumns)
        {

            // The four blocks below repeat the same steps for one key each, so a change to one
            // block usually belongs in all four.
            if (kolekcjaKolumns.ContainsKey("TAB_Roa"))
            {
                labelRoa.Tag = kolekcjaKolumns["TAB_Roa"].Clone();
                // The "%1%" placeholder in the localized label text is replaced with the column's
                // unit.
                labelRoa.Text =
                    Program.interfaceLang.ReadString("tableR12WarunkiOgolne", labelRoa.Name, labelRoa.Name)
                        .Replace("%1%", kolekcjaKolumns["TAB_Roa"].getUnit);
                // The saved setting falls back to 2e6 when none is stored. The value is converted
                // from no prefix to the column's prefix before display, so with a mega prefix 2e6
                // would show as 2.
                var wart = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR12, DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Roa, 2e6m);
                // decimal.ToString here and decimal.TryParse in ZTekstuPola both use the current
                // culture, so text written here can be read back there.
                textBoxRoa.Text = BraroraUnit.ConvertFromTo(wart,
                   EnumPrefix.NaN,
                   ((DastawcyDanych.Protocol.ColumnSetup)labelRoa.Tag).prefix
                   ).ToString();

            }

            if (kolekcjaKolumns.ContainsKey("TAB_Rpoa"))
            {
                labelRpoa.Tag = kolekcjaKolumns["TAB_Rpoa"].Clone();
                labelRpoa.Text =
                   Program.interfaceLang.ReadString("tableR12WarunkiOgolne", labelRpoa.Name, labelRpoa.Name)
                       .Replace("%1%", kolekcjaKolumns["TAB_Rpoa"].getUnit);
                // Rpoa falls back to the same 2e6 default as Roa; each of the four settings has
                // its own stored value.
                var wart = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR12, DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Rpoa, 2e6m);
                textBoxRpoa.Text = BraroraUnit.ConvertFromTo(wart,
                   EnumPrefix.NaN,
                   ((DastawcyDanych.Protocol.ColumnSetup)labelRpoa.Tag).prefix
                   ).ToString();
            }

            if (kolekcjaKolumns.ContainsKey("TAB_Rra"))
            {
                labelRra.Tag = kolekcjaKolumns["TAB_Rra"].Clone();
                labelRra.Text =
                    Program.interfaceLang.ReadString("tableR12WarunkiOgolne", labelRra.Name, labelRra.Name)
                        .Replace("%1%", kolekcjaKolumns["TAB_Rra"].getUnit);
                var wart = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR12, DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Rra, 2e6m);
                textBoxRra.Text = BraroraUnit.ConvertFromTo(wart,
                 EnumPrefix.NaN,
                 ((DastawcyDanych.Protocol.ColumnSetup)labelRra.Tag).prefix
                 ).ToString();
            }

            if (kolekcjaKolumns.ContainsKey("TAB_Rpea"))
            {
                labelRpea.Tag = kolekcjaKolumns["TAB_Rpea"].Clone();
                labelRpea.Text =
                   Program.interfaceLang.ReadString("tableR12WarunkiOgolne", labelRpea.Name, labelRpea.Name)
                       .Replace("%1%", kolekcjaKolumns["TAB_Rpea"].getUnit);
                var wart = Program.bazaDanych.userProgramSetting.GetConstansValue(DastawcyDanych.Protocol.TableAndElements.TableR12, DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Rpea, 2e6m);
                textBoxRpea.Text = BraroraUnit.ConvertFromTo(wart,
                 EnumPrefix.NaN,
                 ((DastawcyDanych.Protocol.ColumnSetup)labelRpea.Tag).prefix
                 ).ToString();
            }
        }


        /// <summary>
        /// Each box's text has the column unit appended and is parsed back to the default unit; a
        /// box that does not parse is left out.
        /// </summary>
        internal override Dictionary<string, object> GetValue()
        {
            // The result may hold fewer than four keys, and the keys it does hold match
            // warunkiOgolneNazwy.
            Dictionary<string, object> outString = new Dictionary<string, object>();
            decimal wart;
            // The box holds only a number, so the column's unit text is appended to give
            // ParseToDefaultUnit a number with its unit. An empty box becomes just the unit and is
            // left out. Each call writes wart afresh, and the value is added only on success.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRoa.Text + ((DastawcyDanych.Protocol.ColumnSetup)labelRoa.Tag).getUnit, out wart))
                outString.Add("TAB_Roa", wart);
            if (BraroraUnit.ParseToDefaultUnit(textBoxRpoa.Text + ((DastawcyDanych.Protocol.ColumnSetup)labelRpoa.Tag).getUnit, out wart))
                outString.Add("TAB_Rpoa", wart);
            if (BraroraUnit.ParseToDefaultUnit(textBoxRra.Text + ((DastawcyDanych.Protocol.ColumnSetup)labelRra.Tag).getUnit, out wart))
                outString.Add("TAB_Rra", wart);
            if (BraroraUnit.ParseToDefaultUnit(textBoxRpea.Text + ((DastawcyDanych.Protocol.ColumnSetup)labelRpea.Tag).getUnit, out wart))
                outString.Add("TAB_Rpea", wart);
            return outString;
        }


        /// <summary>
        /// Produces "text = value unit, " for each of the four fields, so the result always ends
        /// with a trailing ", ".
        /// </summary>
        internal override string GetValueAsString()
        {
            // The box text is copied exactly as typed, with no parsing or rounding, so invalid
            // text appears in the string unchanged.
            string outString = "";
            outString += ((DastawcyDanych.Protocol.ColumnSetup)labelRoa.Tag).text + " = " + textBoxRoa.Text + " " + ((DastawcyDanych.Protocol.ColumnSetup)labelRoa.Tag).getUnit + ", ";
            outString += ((DastawcyDanych.Protocol.ColumnSetup)labelRpoa.Tag).text + " = " + textBoxRpoa.Text + " " +  ((DastawcyDanych.Protocol.ColumnSetup)labelRpoa.Tag).getUnit + ", ";
            outString += ((DastawcyDanych.Protocol.ColumnSetup)labelRra.Tag).text + " = " + textBoxRra.Text + " " + ((DastawcyDanych.Protocol.ColumnSetup)labelRra.Tag).getUnit + ", ";
            outString += ((DastawcyDanych.Protocol.ColumnSetup)labelRpea.Tag).text + " = " + textBoxRpea.Text + " " + ((DastawcyDanych.Protocol.ColumnSetup)labelRpea.Tag).getUnit + ", ";
            return outString;
        }

        /// <summary>
        /// A cell holding a decimal is used as it is. A string cell is parsed. A null cell falls
        /// back to the text already in the box. Anything else, or a failed parse, gives 0.
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            // The name indexer throws if the row's grid lacks one of the four columns. Decimal and
            // string cells are treated as no-prefix values. A null cell goes through ZTekstuPola
            // so the box keeps its value: with a mega prefix and box "2", ZTekstuPola gives 2e6,
            // which the conversion below turns back into 2. Note that wart3 belongs to Roa and
            // wart to Rpoa, so the names do not follow the column order.
            decimal wart3 = wiersz.Cells["TAB_Roa"].Value is decimal ? (decimal)wiersz.Cells["TAB_Roa"].Value : (wiersz.Cells["TAB_Roa"].Value as string) != null ? (decimal.TryParse((string)wiersz.Cells["TAB_Roa"].Value, out var resultRoa) ? resultRoa : 0m) : ZTekstuPola(textBoxRoa.Text, (DastawcyDanych.Protocol.ColumnSetup)labelRoa.Tag);
            decimal wart = wiersz.Cells["TAB_Rpoa"].Value is decimal ? (decimal)wiersz.Cells["TAB_Rpoa"].Value : (wiersz.Cells["TAB_Rpoa"].Value as string) != null ? (decimal.TryParse((string)wiersz.Cells["TAB_Rpoa"].Value, out var resultRpoa) ? resultRpoa : 0m) : ZTekstuPola(textBoxRpoa.Text, (DastawcyDanych.Protocol.ColumnSetup)labelRpoa.Tag);
            decimal wart2 = wiersz.Cells["TAB_Rra"].Value is decimal ? (decimal)wiersz.Cells["TAB_Rra"].Value : (wiersz.Cells["TAB_Rra"].Value as string) != null ? (decimal.TryParse((string)wiersz.Cells["TAB_Rra"].Value, out var resultRra) ? resultRra : 0m) : ZTekstuPola(textBoxRra.Text, (DastawcyDanych.Protocol.ColumnSetup)labelRra.Tag);
            decimal wart4 = wiersz.Cells["TAB_Rpea"].Value is decimal ? (decimal)wiersz.Cells["TAB_Rpea"].Value : (wiersz.Cells["TAB_Rpea"].Value as string) != null ? (decimal.TryParse((string)wiersz.Cells["TAB_Rpea"].Value, out var resultRpea) ? resultRpea : 0m) : ZTekstuPola(textBoxRpea.Text, (DastawcyDanych.Protocol.ColumnSetup)labelRpea.Tag);

            // Unlike PrepareLabelParameter, this conversion also applies the column's rounding.
            textBoxRoa.Text = BraroraUnit.ConvertFromTo(wart3,
                            EnumPrefix.NaN,
                           ((DastawcyDanych.Protocol.ColumnSetup)labelRoa.Tag).prefix,
                           ((DastawcyDanych.Protocol.ColumnSetup)labelRoa.Tag).round
                           ).ToString();

            textBoxRpoa.Text = BraroraUnit.ConvertFromTo(wart,
                               EnumPrefix.NaN,
                              ((DastawcyDanych.Protocol.ColumnSetup)labelRpoa.Tag).prefix,
                              ((DastawcyDanych.Protocol.ColumnSetup)labelRpoa.Tag).round
                              ).ToString();

            textBoxRra.Text = BraroraUnit.ConvertFromTo(wart2,
                            EnumPrefix.NaN,
                           ((DastawcyDanych.Protocol.ColumnSetup)labelRra.Tag).prefix,
                           ((DastawcyDanych.Protocol.ColumnSetup)labelRra.Tag).round
                           ).ToString();

            textBoxRpea.Text = BraroraUnit.ConvertFromTo(wart4,
                EnumPrefix.NaN,
               ((DastawcyDanych.Protocol.ColumnSetup)labelRpea.Tag).prefix,
               ((DastawcyDanych.Protocol.ColumnSetup)labelRpea.Tag).round
               ).ToString();
            // Loading a row counts as a change, so the values can be confirmed straight away.
            if (acceptButton != null) acceptButton.Enabled = true;

        }

        /// <summary>
        /// Box text is in the column's prefix, so it is converted back to no prefix.
        /// </summary>
        private static decimal ZTekstuPola(string tekst, DastawcyDanych.Protocol.ColumnSetup kolumna)
        {
            // Text that does not parse, such as an empty box, gives 0, which SetValue then writes
            // back into the box.
            return decimal.TryParse(tekst, out var wynik) ? BraroraUnit.ConvertFromTo(wynik, kolumna.prefix, EnumPrefix.NaN) : 0m;
        }

        /// <summary>
        /// Cell values are returned raw, with no conversion or parsing.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            // Null cells and string cells come back as they are, so callers must handle values
            // that are not decimal.
            return new Dictionary<string, object> { { "TAB_Roa", wiersz.Cells["TAB_Roa"].Value }, { "TAB_Rpoa", wiersz.Cells["TAB_Rpoa"].Value }, { "TAB_Rra", wiersz.Cells["TAB_Rra"].Value }, { "TAB_Rpea", wiersz.Cells["TAB_Rpea"].Value } };
        }


        /// <summary>
        /// Only textBoxRoa has this handler, so typing in the other three boxes alone does not
        /// enable confirm.
        /// </summary>
        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press counts, including ones that leave the text unchanged.
            if (acceptButton != null) acceptButton.Enabled = true;
        }


        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // The base class writes the values into the protocol.
            UpdateValueInProtocol();
        }


        /// <summary>
        /// A new list is built on each call, so a caller may change it without affecting others.
        /// The order matches the columns of tableLayoutPanel from left to right.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string> { "TAB_Roa", "TAB_Rpoa", "TAB_Rra", "TAB_Rpea" };
        }

        /// <summary>
        /// Only the container is disposed here, and the child controls are released by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout has five columns: the labels sit in row 0, the boxes in row 1 of columns 0 to
        /// 3, and buttonOk spans both rows in column 4. The labels' designer Tag strings stay in
        /// place until PrepareLabelParameter replaces them, and buttonOk starts disabled here as
        /// well as in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            labelRoa = new KryptonLabel();
            tableLayoutPanel = new TableLayoutPanel();
            textBoxRoa = new KryptonTextBox();
            buttonOk = new KryptonButton();
            labelRpea = new KryptonLabel();
            labelRpoa = new KryptonLabel();
            labelRra = new KryptonLabel();
            textBoxRpoa = new KryptonTextBox();
            textBoxRra = new KryptonTextBox();
            textBoxRpea = new KryptonTextBox();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // labelRoa
            // 
            labelRoa.AllowDrop = true;
            labelRoa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelRoa.CausesValidation = false;
            labelRoa.Location = new System.Drawing.Point(3, 3);
            labelRoa.Name = "labelRoa";
            labelRoa.Size = new System.Drawing.Size(57, 20);
            labelRoa.TabIndex = 1;
            labelRoa.Tag = "labelRoa";
            labelRoa.Values.Text = "labelRoa";
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.ColumnCount = 5;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Controls.Add(labelRoa, 0, 0);
            tableLayoutPanel.Controls.Add(textBoxRoa, 0, 1);
            tableLayoutPanel.Controls.Add(buttonOk, 4, 0);
            tableLayoutPanel.Controls.Add(labelRpea, 3, 0);
            tableLayoutPanel.Controls.Add(labelRpoa, 1, 0);
            tableLayoutPanel.Controls.Add(labelRra, 2, 0);
            tableLayoutPanel.Controls.Add(textBoxRpoa, 1, 1);
            tableLayoutPanel.Controls.Add(textBoxRra, 2, 1);
            tableLayoutPanel.Controls.Add(textBoxRpea, 3, 1);
            tableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new System.Drawing.Size(420, 56);
            tableLayoutPanel.TabIndex = 2;
            // 
            // textBoxRoa
            // 
            textBoxRoa.Anchor = AnchorStyles.Left;
            textBoxRoa.Location = new System.Drawing.Point(3, 29);
            textBoxRoa.Name = "textBoxRoa";
            textBoxRoa.Size = new System.Drawing.Size(88, 23);
            textBoxRoa.TabIndex = 10;
            textBoxRoa.KeyPress += new KeyPressEventHandler(textBoxUn_KeyPress);
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Left;
            buttonOk.AutoSize = true;
            buttonOk.Enabled = false;
            buttonOk.Location = new System.Drawing.Point(379, 9);
            buttonOk.Name = "buttonOk";
            tableLayoutPanel.SetRowSpan(buttonOk, 2);
            buttonOk.Size = new System.Drawing.Size(38, 38);
            buttonOk.TabIndex = 14;
            buttonOk.Values.Image = Properties.Resources.ok_32;
            buttonOk.Values.Text = "";
            buttonOk.Click += new System.EventHandler(buttonOk_Click);
            // 
            // labelRpea
            // 
            labelRpea.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelRpea.Location = new System.Drawing.Point(285, 3);
            labelRpea.Name = "labelRpea";
            labelRpea.Size = new System.Drawing.Size(64, 20);
            labelRpea.TabIndex = 15;
            labelRpea.Tag = "labelRpea";
            labelRpea.Values.Text = "labelRpea";
            // 
            // labelRpoa
            // 
            labelRpoa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelRpoa.Location = new System.Drawing.Point(97, 3);
            labelRpoa.Name = "labelRpoa";
            labelRpoa.Size = new System.Drawing.Size(65, 20);
            labelRpoa.TabIndex = 17;
            labelRpoa.Tag = "labelRpoa";
            labelRpoa.Values.Text = "labelRpoa";
            // 
            // labelRra
            // 
            labelRra.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelRra.Location = new System.Drawing.Point(191, 3);
            labelRra.Name = "labelRra";
            labelRra.Size = new System.Drawing.Size(54, 20);
            labelRra.TabIndex = 18;
            labelRra.Tag = "labelRra";
            labelRra.Values.Text = "labelRra";
            // 
            // textBoxRpoa
            // 
            textBoxRpoa.Anchor = AnchorStyles.None;
            textBoxRpoa.Location = new System.Drawing.Point(97, 29);
            textBoxRpoa.Name = "textBoxRpoa";
            textBoxRpoa.Size = new System.Drawing.Size(88, 23);
            textBoxRpoa.TabIndex = 19;
            // 
            // textBoxRra
            // 
            textBoxRra.Anchor = AnchorStyles.None;
            textBoxRra.Location = new System.Drawing.Point(191, 29);
            textBoxRra.Name = "textBoxRra";
            textBoxRra.Size = new System.Drawing.Size(88, 23);
            textBoxRra.TabIndex = 20;
            // 
            // textBoxRpea
            // 
            textBoxRpea.Anchor = AnchorStyles.None;
            textBoxRpea.Location = new System.Drawing.Point(285, 29);
            textBoxRpea.Name = "textBoxRpea";
            textBoxRpea.Size = new System.Drawing.Size(88, 23);
            textBoxRpea.TabIndex = 21;
            // 
            // tableR12WarunkiOgolne
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel);
            Name = "tableR12WarunkiOgolne";
            Size = new System.Drawing.Size(426, 62);
            Tag = "tableR12WarunkiOgolne";
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// A table form for R12 protocols that puts the general-conditions panel and a next-test-date
    /// control in the upper panel of the base form.
    /// </summary>
    internal class tableR12Form : parentTableForm
    {
        private System.ComponentModel.IContainer components;
        private tableR12WarunkiOgolne tableR12WarunkiOgolne;
        private tableNextTextDateControl tableNextTextDateControl1;
        /// <summary>
        /// The flow panel is created when the form is constructed, so PreperateControls can fill it
        /// without creating it.
        /// </summary>
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// The base class works through kontrolkaDatyKolejnegoBadania and
        /// kontrolkaWarunkowOgolnych, so both are set before any protocol is loaded.
        /// </summary>
        public tableR12Form()
        {
            InitializeComponent();
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = tableR12WarunkiOgolne;
            // The conditions panel gets a reference back to this form through owner.
            kontrolkaWarunkowOgolnych.owner = this;
            // The upper panel's own save and cancel buttons are hidden, and the conditions are
            // confirmed through the panel's OK button.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // Every measurement point is listed, without filtering.
            filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;

        }

        /// <summary>
        /// Controls are placed before initialiseControl and ReloadLang run, so those steps find the
        /// panel already in the upper panel.
        /// </summary>
        public tableR12Form(long TREk_1_ID)
            : this()
        {

            // The table is built from the given ID before the three setup calls, which run against
            // it through the base class.
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR12(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();
        }
        /// <summary>
        /// The two child controls are moved into the flow panel here. Only the ID constructor calls
        /// this method, so the parameterless constructor alone never places them on screen.
        /// </summary>
        private void PreperateControls()
        {
            // With AutoSize on, the flow panel grows to fit its content rather than staying at the
            // set height.
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(tableR12WarunkiOgolne);
            _flowLayoutPanel.Controls.Add(tableNextTextDateControl1);
            // The flow panel fills the upper panel, and the conditions panel and the date control
            // flow side by side inside it.
            _flowLayoutPanel.Dock = DockStyle.Fill;
            // The flow panel is added to the content area of PanelGorny and not to the form's own
            // Controls.
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two child controls are created and sized here but not added to any container;
        /// PreperateControls does that. The save and cancel images are still assigned even though
        /// the constructor hides those buttons.
        /// </summary>
        private void InitializeComponent()
        {
            tableR12WarunkiOgolne = new tableR12WarunkiOgolne();
            tableNextTextDateControl1 = new tableNextTextDateControl();
            SuspendLayout();
            // 
            // buttonSaveChangePanelGorny
            // 
            buttonSaveChangePanelGorny.Image = Properties.Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            buttonCancelChangePanelGorny.Image = Properties.Resources.cancel_16;
            // 
            // tableR12WarunkiOgolne
            // 
            tableR12WarunkiOgolne.AutoSize = true;
            tableR12WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            tableR12WarunkiOgolne.Name = "tableR12WarunkiOgolne";
            tableR12WarunkiOgolne.Size = new System.Drawing.Size(458, 77);
            tableR12WarunkiOgolne.TabIndex = 0;
            tableR12WarunkiOgolne.Tag = "tableR10WarunkiOgolne";
            // 
            // tableNextTextDateControl1
            // 
            tableNextTextDateControl1.AutoSize = true;
            tableNextTextDateControl1.Location = new System.Drawing.Point(464, 8);
            tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            tableNextTextDateControl1.Size = new System.Drawing.Size(450, 45);
            tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableR12Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "tableR12Form";
            ResumeLayout(false);
        }
    }
}
