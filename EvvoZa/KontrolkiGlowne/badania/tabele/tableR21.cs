/*
 * Fills the TAB_R… columns of a protocol table grid from two sources. One is meter records
 * delivered through delegates this form registers on Program.bazaDanych.oknoDanych; the other is
 * an auto-fill generator driven by value, delta, unit and count controls. Meter records arrive in
 * groups of 3 (one phase) or 10 (all phases) and are remapped into one dictionary per group before
 * DodajPomiarZMiernika. Each generator button first runs ValidateFazaValue, which caches the
 * parsed input in fields that GenerateValue reads per cell; FillFaza then appends, inserts or
 * overwrites rows. Generator settings load after construction and are saved when the handle is
 * destroyed.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.Pomocnicze;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Reader5.ReaderForm;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa implementuje fomatkę do edycji tabeli rezystancji izolacji
    /// </summary>
    internal partial class tableR21Form : parentTableForm
    {
        /// <summary>
        /// Child controls created by InitializeComponent. The conditions control, generator group,
        /// print button and date control start inside flowLayoutPanel1, and PreperateControls moves
        /// them into _tableLayoutPanel.
        /// </summary>
        private tableR21WarunkiOgolne tableR21WarunkiOgolne1;
        private KryptonHeaderGroup headerGroupAutoFill;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelValue;
        /// <summary>
        /// Value input of the generator, with a unit combo beside it. textBoxValue_TextChanged
        /// enables or disables the delta and unit controls as this text changes.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxValue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAddAsNewRow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAddOnEnd;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonF1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonF2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonF3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button3F;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxUnitValue;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxUnitOffset;
        /// <summary>
        /// Number of rows each generator button creates. It is enabled only while
        /// checkBoxAddAsNewRow is checked, and the designer sets its minimum to 1.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownIlosc;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPrintObwodyEtykiety;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxFillName;
        private tableNextTextDateControl tableNextTextDateControl1;
        private KryptonButton button3F1;
        private KryptonButton button3Fx1;

        /// <summary>
        /// Grid that PreperateControls fills and places on PanelGorny. It is created with the form,
        /// so it exists before that method runs.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();

        /// <summary>
        /// Shared by all instances. GenerateValue draws one NextDouble per generated cell to place
        /// the value inside the delta band.
        /// </summary>
        private static System.Random generator = new System.Random();

        /// <summary>
        /// Units picked in the two combo boxes, set by ValidateFazaValue. Null tells GenerateValue
        /// to use the unit of the column being filled.
        /// </summary>
        private string fillFazaValueUnit;
        private string fillFazaDeltaUnit;

        /// <summary>
        /// Parsed generator value and delta. The initial 1000 and 10 serve as defaults in
        /// PrepareAutoFillValue's settings lookup. ValidateFazaValue overwrites both through
        /// TryParse before every fill and turns a percentage delta into an absolute amount.
        /// </summary>
        private decimal fillFazaValue = 1000;
        private decimal fillFazaDeltaValue = 10;

        /// <summary>
        /// fillTextFaza holds a non-numeric value text that GenerateValue writes into cells as it
        /// stands. fillTextFazaChar holds a leading &gt; or &lt; that GenerateValue puts in front
        /// of the generated number. Both are cleared at the start of each validation.
        /// </summary>
        private string fillTextFaza;
        private string fillTextFazaChar;

        public tableR21Form()
        {
            // Sets up the parts that do not depend on a protocol table. The constructor taking an
            // ID chains to this one and adds the table-specific steps.
            InitializeComponent();

            // The base class works with the date and general-conditions controls through these
            // fields. The conditions control also gets this form as its owner.
            kontrolkaDatyKolejnegoBadania = this.tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = this.tableR21WarunkiOgolne1;
            kontrolkaWarunkowOgolnych.owner = this;

            // Hides the upper panel's save and cancel buttons. The flow panel's background follows
            // the grid-cell colour of the current Krypton palette.
            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            this.flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridDataCellList, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            // Must come before LoadSetting, because it fills the unit combo boxes whose item
            // counts LoadSetting uses to bound the stored indices.
            PrepareAutoFillValue();

            // Limits the measurement-point filter to Obwody. The size handler keeps
            // flowLayoutPanel1 at its preferred size for the current width.
            this.filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
            this.PanelGorny.SizeChanged += new System.EventHandler(this.PanelGorny_SizeChanged);
        }


        public tableR21Form(long TREk_1_ID) : this()
        {
            // Steps run in this order: create the protocol table for the ID, initialise the
            // control, arrange the top panel, apply language texts, then load the saved generator
            // settings. That last step replaces the texts PrepareAutoFillValue put in the value
            // and delta boxes.
            this.protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR21(TREk_1_ID);

            this.initialiseControl();

            this.PreperateControls();
            this.ReloadLang();
            this.LoadSetting();
        }

        /// <summary>
        /// Static, so the collapsed state of the generator group is shared by every tableR21Form
        /// for the life of the process. The CollapsedChanged handler writes it, and
        /// PreperateControls applies it to each new form.
        /// </summary>
        private static bool generatorFolded = false;
        /// <summary>
        /// Funkcja ułoża kontrolki na panelu
        /// </summary>
        private void PreperateControls()
        {
            // Builds a 4-column auto-sizing grid inside a suspended layout. Row 0 holds the
            // conditions control in column 0, the print button in column 1 and the generator group
            // in column 3, spanning two rows. Row 1 holds the date control across columns 0 and 1,
            // and column 2 is left empty.
            this._tableLayoutPanel.SuspendLayout();
            this._tableLayoutPanel.AutoSize = true;
            this._tableLayoutPanel.ColumnCount = 4;
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            _tableLayoutPanel.RowCount = 1;
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            _tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Adding a control to another parent's Controls removes it from its previous parent,
            // so these lines take the controls out of flowLayoutPanel1.
            _tableLayoutPanel.Controls.Add(tableR21WarunkiOgolne1, 0, 0);
            _tableLayoutPanel.Controls.Add(buttonPrintObwodyEtykiety, 1, 0);
            _tableLayoutPanel.Controls.Add(tableNextTextDateControl1, 0, 1);
            _tableLayoutPanel.Controls.Add(headerGroupAutoFill, 3, 0);

            _tableLayoutPanel.SetRowSpan(headerGroupAutoFill, 2);
            _tableLayoutPanel.SetColumnSpan(tableNextTextDateControl1, 2);

            // Keeps room below the grid equal to the system scroll bar width plus 2 pixels, the
            // space a horizontal scroll bar of the auto-scrolling panel occupies.
            _tableLayoutPanel.Margin = new Padding(3, 3, 3, SystemInformation.VerticalScrollBarWidth + 2);

            // Collapsed is restored before the handler is attached, so this assignment does not
            // write back to generatorFolded.
            this.headerGroupAutoFill.Collapsed = generatorFolded;
            this.headerGroupAutoFill.Panel.Controls.Add(tableLayoutPanel2);
            this.headerGroupAutoFill.CollapsedChanged += new System.EventHandler(this.HeaderGroupAutoFill_CollapsedChanged);

            // AutoScroll lets PanelGorny scroll when the grid is larger than the panel.
            PanelGorny.Panel.Controls.Add(_tableLayoutPanel);
            PanelGorny.Panel.AutoScroll = true;

            this._tableLayoutPanel.ResumeLayout();
        }

        private void HeaderGroupAutoFill_CollapsedChanged(object sender, EventArgs e)
        {
            // Only headerGroupAutoFill is subscribed to this handler, so the cast yields that
            // group.
            tableR21Form.generatorFolded = (sender as KryptonHeaderGroup).Collapsed;
        }

        /// <summary>
        /// Funkcja załduje dane ustawień generatora autouzupełniania
        /// </summary>
        private void LoadSetting()
        {
            // Reads every generator setting, each with its own default. A stored unit index at or
            // beyond the combo's item count falls back to 0, so a shorter unit list read from the
            // language file still gives a valid selection. An exception at any step is logged, and
            // the settings after it keep their current values.
            try
            {
                this.textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValue, "1000");
                int unitValue = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValueUnit, 0);
                if (unitValue >= this.comboBoxUnitValue.Items.Count)
                    unitValue = 0;
                this.comboBoxUnitValue.SelectedIndex = unitValue;

                this.textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDelta, "100");
                int unitOffset = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, 0);
                if (unitOffset >= this.comboBoxUnitOffset.Items.Count)
                    unitOffset = 0;
                this.comboBoxUnitOffset.SelectedIndex = unitOffset;

                this.checkBoxFillName.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorFillName, true);
                this.checkBoxAddAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, true);
                // Setting Checked raises CheckedChanged only when the value actually changes. The
                // handler is therefore called directly so the count and on-end controls are synced
                // in every case.
                this.checkBoxAddAsNewRow_CheckedChanged(null, null);
                this.numericUpDownIlosc.Value = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddCount, 1);
                this.checkBoxAddOnEnd.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, true);
            }
            catch (Exception ex) { Logger.WriteError($"tableR21Form.LoadSetting:\n{ex.Message}", true); }
        }

        /// <summary>
        /// Funkcja zapisuje ustawienia generatora autouzupełniania
        /// </summary>
        private void SaveSetting()
        {
            // Saves the raw texts of the value and delta boxes, not the parsed numbers, so a
            // prefixed or free-text value comes back unchanged on the next load. Unit choices are
            // saved as combo indices, which LoadSetting bounds again.
            try
            {
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorValue, this.textBoxValue.Text);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorValueUnit, this.comboBoxUnitValue.SelectedIndex);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorDelta, this.textBoxOffset.Text);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, this.comboBoxUnitOffset.SelectedIndex);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorFillName, this.checkBoxFillName.Checked);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, this.checkBoxAddAsNewRow.Checked);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorAddCount, this.numericUpDownIlosc.Value);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, this.checkBoxAddOnEnd.Checked);
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and the generator controls are reset to
                // their defaults: value 1000, delta 100, first unit in both combos, every check
                // box checked and a count of 1.
                Logger.WriteError($"tableR21Form.SaveSettings:\n{ex.Message}", true);
                this.textBoxValue.Text = "1000";
                this.comboBoxUnitValue.SelectedIndex = 0;
                this.textBoxOffset.Text = "100";
                this.comboBoxUnitOffset.SelectedIndex = 0;
                this.checkBoxFillName.Checked = true;
                this.checkBoxAddAsNewRow.Checked = true;
                this.checkBoxAddAsNewRow_CheckedChanged(null, null);
                this.numericUpDownIlosc.Value = 1;
                this.checkBoxAddOnEnd.Checked = true;
            }
        }

        /// <summary>
        /// Funkcja załduje domyślne wartości trybu autouzupełniania
        /// </summary>
        private void PrepareAutoFillValue()
        {
            // Fills the unit lists and puts the value and delta texts stored under this control's
            // Name into the text boxes. LoadSetting runs later in the ID constructor and
            // overwrites those texts.
            this.tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridDataCellList, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(Name + ".FillFazaValue", fillFazaValue.ToString());
            this.textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(Name + ".FillFazaOffset", fillFazaDeltaValue.ToString());

            // The unit list is one language string split on ';', so with the fallback "Auto" each
            // combo starts with a single item. The delta combo gets "%" inserted at index 1. Index
            // 0 then means no unit, 1 means percent, and 2 onward are the value combo's units
            // shifted by one.
            string autoJednostka = Program.Lang.ReadString(Name, "unitAutoFillfaza", "Auto");
            this.comboBoxUnitValue.Items.AddRange(autoJednostka.Split(';'));
            comboBoxUnitValue.SelectedIndex = 0;
            this.comboBoxUnitOffset.Items.AddRange(autoJednostka.Split(';'));
            this.comboBoxUnitOffset.Items.Insert(1, "%");
            comboBoxUnitOffset.SelectedIndex = 0;
        }

        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            // Hooks this form into the shared data window with one query delegate and four copy
            // delegates: one per phase and one for all three. Each assignment replaces whatever
            // was set before, and WylogujSieJakoOdbiorcaDanych sets them back to null.
            base.ZalogujSieJakoOdbiorcaDanych();
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = new Reader5.ReaderForm.CzyMoznaWyslacDaneFazoweDelegat(this.CzyMoznaWyslacDaneFazowe);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = new OnDataFromMeterSendEventDelegate(this.kopiujFaza1);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = new OnDataFromMeterSendEventDelegate(this.kopiujFaza2);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = new OnDataFromMeterSendEventDelegate(this.kopiujFaza3);
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = new OnDataFromMeterSendEventDelegate(this.kopiuj3Fazy);
        }

        /// <summary>
        /// Answers with the fixed numbers 3 and 10 and AutoISO false. These match the group sizes
        /// the copy methods read: 3 records per phase in the single-phase methods and 10 in
        /// kopiuj3Fazy.
        /// </summary>
        private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool AutoISO)
        {
            l1 = 3;
            l3 = 10;
            AutoISO = false;
        }

        private void kopiujFaza1(Reader5.EventArgDaneZmiernika dane)
        {
            // Records whose meter is ESONEL are handed to tableR29Form.ConvertEsonelToPhase with
            // phase 1, and the same object is then passed on. Any other meter's records are
            // regrouped below.
            if (dane.miernik == "ESONEL")
            {
                //w ESONEL wystąpią dane z jednej fazy
                tableR29Form.ConvertEsonelToPhase(dane, 1);
                this.DodajPomiarZMiernika(dane);
            }
            else
            {
                List<Dictionary<string, string>> new_dane = new List<Dictionary<string, string>>();
                // Each group of 3 consecutive records becomes one measurement, each value read
                // from that record's MIE_RISO_R1. The first record gives R1PE and the voltage, the
                // second R1N and the third RPEN. With 7 records, index takes 0 and 3 and the
                // seventh is ignored; with fewer than 3, an empty list is passed on.
                for (int index = 0; index <= dane.dane.Count - 3; index += 3)//dane mają 3 kolejne pomiary dla danej fazy
                {
                    Dictionary<string, string> pomiar = new Dictionary<string, string>();
                    pomiar.Add("MIE_RISO_R1PE", dane.dane[index + 0]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R1N", dane.dane[index + 1]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_RPEN", dane.dane[index + 2]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_UISO", dane.dane[index + 0]["MIE_RISO_UISO"]);
                    //W1000 - nowy miernik - bank i cell
                    if (dane.dane[index].ContainsKey("MIE_Bank") && dane.dane[index].ContainsKey("MIE_Bank"))
                    {
                        // Bank values of the first and third record are combined. Equal values
                        // give one; different values are joined by a dash, e.g. 2 and 3 become
                        // 2-3.
                        if (dane.dane[index + 0]["MIE_Bank"] != dane.dane[index + 2]["MIE_Bank"])
                            pomiar.Add("MIE_Bank", dane.dane[index + 0]["MIE_Bank"] + "-" + dane.dane[index + 2]["MIE_Bank"]);
                        else
                            pomiar.Add("MIE_Bank", dane.dane[index + 0]["MIE_Bank"]);
                    }
                    // Cell is always joined from the first and third record, even when the two are
                    // equal.
                    if (dane.dane[index].ContainsKey("MIE_Cell") && dane.dane[index].ContainsKey("MIE_Cell"))
                        pomiar.Add("MIE_Cell", dane.dane[index + 0]["MIE_Cell"] + "-" + dane.dane[index + 2]["MIE_Cell"]);

                    new_dane.Add(pomiar);
                }
                // A new event-args object carries the regrouped list together with the original
                // meter name and functionOnTest.
                this.DodajPomiarZMiernika(new Reader5.EventArgDaneZmiernika(dane.miernik, new_dane, dane.functionOnTest));
            }
        }

        private void kopiujFaza2(Reader5.EventArgDaneZmiernika dane)
        {
            // Same as kopiujFaza1, except the ESONEL conversion gets phase 2 and each group's
            // first two records go to R2PE and R2N. The third still goes to the shared RPEN key.
            if (dane.miernik == "ESONEL")
            {
                //w ESONEL wystąpią dane z jednej fazy
                tableR29Form.ConvertEsonelToPhase(dane, 2);
                this.DodajPomiarZMiernika(dane);
            }
            else
            {
                List<Dictionary<string, string>> new_dane = new List<Dictionary<string, string>>();
                for (int index = 0; index <= dane.dane.Count - 3; index += 3)//dane mają 3 kolejne pomiary dla danej fazy
                {
                    Dictionary<string, string> pomiar = new Dictionary<string, string>();
                    pomiar.Add("MIE_RISO_R2PE", dane.dane[index + 0]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R2N", dane.dane[index + 1]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_RPEN", dane.dane[index + 2]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_UISO", dane.dane[index + 0]["MIE_RISO_UISO"]);
                    //W1000 - nowy miernik - bank i cell
                    if (dane.dane[index].ContainsKey("MIE_Bank") && dane.dane[index].ContainsKey("MIE_Bank"))
                    {
                        if (dane.dane[index + 0]["MIE_Bank"] != dane.dane[index + 2]["MIE_Bank"])
                            pomiar.Add("MIE_Bank", dane.dane[index + 0]["MIE_Bank"] + "-" + dane.dane[index + 2]["MIE_Bank"]);
                        else
                            pomiar.Add("MIE_Bank", dane.dane[index + 0]["MIE_Bank"]);
                    }
                    if (dane.dane[index].ContainsKey("MIE_Cell") && dane.dane[index].ContainsKey("MIE_Cell"))
                        pomiar.Add("MIE_Cell", dane.dane[index + 0]["MIE_Cell"] + "-" + dane.dane[index + 2]["MIE_Cell"]);
                    new_dane.Add(pomiar);

                }
                this.DodajPomiarZMiernika(new Reader5.EventArgDaneZmiernika(dane.miernik, new_dane, dane.functionOnTest));
            }
        }

        private void kopiujFaza3(Reader5.EventArgDaneZmiernika dane)
        {
            // Phase 3 variant: ESONEL data is converted with phase 3, and other meters fill R3PE,
            // R3N and the shared RPEN from each group of 3.
            if (dane.miernik == "ESONEL")
            {
                //w ESONEL wystąpią dane z jednej fazy
                tableR29Form.ConvertEsonelToPhase(dane, 3);
                this.DodajPomiarZMiernika(dane); 
            }
            else
            {
                List<Dictionary<string, string>> new_dane = new List<Dictionary<string, string>>();
                for (int index = 0; index <= dane.dane.Count - 3; index += 3)//dane mają 3 kolejne pomiary dla danej fazy
                {
                    Dictionary<string, string> pomiar = new Dictionary<string, string>();
                    pomiar.Add("MIE_RISO_R3PE", dane.dane[index + 0]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R3N", dane.dane[index + 1]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_RPEN", dane.dane[index + 2]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_UISO", dane.dane[index + 0]["MIE_RISO_UISO"]);
                    //W1000 - nowy miernik - bank i cell
                    if (dane.dane[index].ContainsKey("MIE_Bank") && dane.dane[index].ContainsKey("MIE_Bank"))
                    {
                        if (dane.dane[index + 0]["MIE_Bank"] != dane.dane[index + 2]["MIE_Bank"])
                            pomiar.Add("MIE_Bank", dane.dane[index + 0]["MIE_Bank"] + "-" + dane.dane[index + 2]["MIE_Bank"]);
                        else
                            pomiar.Add("MIE_Bank", dane.dane[index + 0]["MIE_Bank"]);
                    }
                    if (dane.dane[index].ContainsKey("MIE_Cell") && dane.dane[index].ContainsKey("MIE_Cell"))
                        pomiar.Add("MIE_Cell", dane.dane[index + 0]["MIE_Cell"] + "-" + dane.dane[index + 2]["MIE_Cell"]);
                    new_dane.Add(pomiar);

                }
                this.DodajPomiarZMiernika(new Reader5.EventArgDaneZmiernika(dane.miernik, new_dane, dane.functionOnTest));
            }
        }

        private void kopiuj3Fazy(Reader5.EventArgDaneZmiernika dane)
        {
            // ESONEL records go through tableR29Form.ConvertEsonelTo3Phase and the same object is
            // then passed on. Other meters are read in groups of 10.
            if (dane.miernik == "ESONEL")
            {
                tableR29Form.ConvertEsonelTo3Phase(dane);
                this.DodajPomiarZMiernika(dane); 
            }
            else
            {
                List<Dictionary<string, string>> new_dane = new List<Dictionary<string, string>>();
                // In each group, records 0 to 2 give R12, R23 and R31; 3 to 5 the PE readings of
                // phases 1 to 3; 6 to 8 the N readings; and 9 gives RPEN. The voltage comes from
                // record 0. With 25 records, index takes 0 and 10 and the last 5 are ignored.
                for (int index = 0; index <= dane.dane.Count - 10; index += 10)//dane mają 10 kolejnych pomiarów dla trzech faz
                {
                    Dictionary<string, string> pomiar = new Dictionary<string, string>();
                    pomiar.Add("MIE_RISO_R12", dane.dane[index + 0]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R23", dane.dane[index + 1]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R31", dane.dane[index + 2]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R1PE", dane.dane[index + 3]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R2PE", dane.dane[index + 4]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R3PE", dane.dane[index + 5]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R1N", dane.dane[index + 6]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R2N", dane.dane[index + 7]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_R3N", dane.dane[index + 8]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_RPEN", dane.dane[index + 9]["MIE_RISO_R1"]);
                    pomiar.Add("MIE_RISO_UISO", dane.dane[index + 0]["MIE_RISO_UISO"]);
                    //W1000 - nowy miernik - bank i cell
                    if (dane.dane[index].ContainsKey("MIE_Bank") && dane.dane[index].ContainsKey("MIE_Bank"))
                    {
                        // Bank and Cell here combine the first and the tenth record of the group.
                        if (dane.dane[index + 0]["MIE_Bank"] != dane.dane[index + 9]["MIE_Bank"])
                            pomiar.Add("MIE_Bank", dane.dane[index + 0]["MIE_Bank"] + "-" + dane.dane[index + 9]["MIE_Bank"]);
                        else
                            pomiar.Add("MIE_Bank", dane.dane[index + 0]["MIE_Bank"]);
                    }
                    if (dane.dane[index].ContainsKey("MIE_Cell") && dane.dane[index].ContainsKey("MIE_Cell"))
                        pomiar.Add("MIE_Cell", dane.dane[index + 0]["MIE_Cell"] + "-" + dane.dane[index + 9]["MIE_Cell"]);
                    new_dane.Add(pomiar);
                }
                this.DodajPomiarZMiernika(new Reader5.EventArgDaneZmiernika(dane.miernik, new_dane, dane.functionOnTest));
            }
        }//end of kopiuj3Fazy

        protected override void WylogujSieJakoOdbiorcaDanych()
        {
            // Clears the five delegates set at registration, after the base class has done its own
            // part.
            base.WylogujSieJakoOdbiorcaDanych();
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = null;
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = null;
        }

        /// <summary>
        /// Funkcja sprawdza czy wartość podana w textbox jest poprawna i dostępna w użyciu 
        /// </summary>
        /// <returns>zwraca true wartość poprawana, false niepoprawny</returns>
        private bool ValidateFazaValue()
        {
            // Reads the generator inputs into the fields GenerateValue uses. Both text fields are
            // cleared first, so values from an earlier call do not carry into this one.
            this.fillTextFaza = null;
            this.fillTextFazaChar = null;

            // A leading > or < is stripped and the rest is parsed as the value. If that parse
            // fails, TryParse leaves fillFazaValue at 0, the prefix stays null, and the method
            // goes on to the delta check.
            if (this.textBoxValue.Text.StartsWith(">"))
            {
                if (decimal.TryParse(this.textBoxValue.Text.TrimStart('>'), out this.fillFazaValue))
                    this.fillTextFazaChar = ">";
            }
            else if (this.textBoxValue.Text.StartsWith("<"))
            {
                if (decimal.TryParse(this.textBoxValue.Text.TrimStart('<'), out this.fillFazaValue))
                    this.fillTextFazaChar = "<";
            }
            else if (decimal.TryParse(this.textBoxValue.Text, out this.fillFazaValue) == false)
            {
                // The value text is not a number here. Empty text fails validation. Any other text
                // is kept as fillTextFaza and accepted at once, leaving the unit and delta fields
                // as they were.
                if (string.IsNullOrEmpty(this.textBoxValue.Text))
                    return false;
                this.fillTextFaza = this.textBoxValue.Text;
                return true;
            }

            // The delta must parse only while its unit combo is enabled. textBoxValue_TextChanged
            // disables that combo whenever the value text is not a plain number, e.g. for >500.
            if (decimal.TryParse(this.textBoxOffset.Text, out this.fillFazaDeltaValue) == false && this.comboBoxUnitOffset.Enabled == true)
                return false;
            // Index 0 of the value combo means no unit, so GenerateValue falls back to each
            // column's own unit.
            this.fillFazaValueUnit = this.comboBoxUnitValue.SelectedIndex == 0 ? null : this.comboBoxUnitValue.SelectedItem.ToString();
            // With the delta controls disabled, the delta is set to 0, which makes GenerateValue
            // skip the random offset.
            if (this.comboBoxUnitOffset.Enabled == false)
            {
                fillFazaDeltaUnit = null;
                fillFazaDeltaValue = 0;
            }
            else if (this.comboBoxUnitOffset.SelectedIndex == 0)
                this.fillFazaDeltaUnit = null;
            else if (this.comboBoxUnitOffset.SelectedIndex == 1)//procentowa wartość delta więc liczymy 
            {
                // A percent delta becomes an absolute amount in the value's unit: value 1000 with
                // delta 10 gives 1000 * 10 / 100 = 100.
                this.fillFazaDeltaValue = this.fillFazaValue * this.fillFazaDeltaValue / 100;
                this.fillFazaDeltaUnit = this.fillFazaValueUnit;
            }
            else
                this.fillFazaDeltaUnit = this.comboBoxUnitOffset.SelectedItem.ToString();
            return true;

        }

        /// <summary>
        /// Funkcja zwraca obiekt(boxed) na podstawie tego co zawiera kontrolka zbadania oraz generatora automatycznego zapełniania uwzględnanijąc tolerancję.
        /// </summary>
        /// <param name="columnName">nazwa kolumny dla której generować wartość</param>
        /// <returns></returns>
        private object GenerateValue(string columnName)
        {
            // Columns the grid lacks get 0M. Otherwise, free text set by ValidateFazaValue is
            // returned as it stands, and a number is built from fillFazaValue.
            if (dataGridView.Columns.Contains(columnName))
            {
                if (string.IsNullOrEmpty(this.fillTextFaza) == true)
                {
                    // The value text with its unit (the chosen one, or else the column's getUnit)
                    // is parsed into the default unit. After the offset, the number is formatted
                    // with the column's unit, prefix and rounding and parsed back, so the stored
                    // value carries the column's rounding.
                    DastawcyDanych.Protocol.ColumnSetup columnSetup = (DastawcyDanych.Protocol.ColumnSetup)dataGridView.Columns[columnName].Tag;
                    //pobranie wartości domyślnej w odpowiedniej jednostce
                    BraroraUnit.ParseToDefaultUnit(fillFazaValue.ToString() + (fillFazaValueUnit == null ? columnSetup.getUnit : fillFazaValueUnit), out decimal value);
                    // The delta is parsed the same way. The offset is minOffset * 2 * r -
                    // minOffset, with r from NextDouble in [0, 1), so it lies in [-delta, +delta).
                    // With value 1000, delta 10 and r = 0.25, the offset is -5 and the value 995.
                    // A result below zero becomes 0.
                    if (fillFazaDeltaValue != 0)
                    {
                        //tolerancję procentową przliczamy na wartość
                        BraroraUnit.ParseToDefaultUnit(fillFazaDeltaValue.ToString() + (fillFazaDeltaUnit == null ? columnSetup.getUnit : fillFazaDeltaUnit), out decimal minOffset);

                        //pobieramy wartość delty dodatnią albo negatywną
                        decimal offset = minOffset * 2 * Convert.ToDecimal(generator.NextDouble()) - minOffset;

                        //wartość końcowa po przesuniciu o niższą tolerancję.
                        value = (value + offset) < 0M ? 0M : (value + offset);
                    }

                    //wartość zaokrąglona
                    BraroraUnit.ParseToDefaultUnit(BraroraUnit.ConvertString(value.ToString() + columnSetup.unit, columnSetup.prefix, columnSetup.round, ""), out value);

                    //pobrany string matematyczny jeśli istniał wcześniej
                    if (string.IsNullOrEmpty(fillTextFazaChar) == true)
                        return value;
                    // With a stored > or <, the number is returned as a string, e.g. >995;
                    // otherwise as a boxed decimal.
                    return fillTextFazaChar + value.ToString();
                }
                else
                {
                    return this.fillTextFaza;
                }
            }
            return 0M;
        }

        /// <summary>
        /// Funkcja generuje tablicę danych dla jednej fazy
        /// </summary>
        /// <param name="count">liczba pomiarów</param>
        /// <returns>tablica danych dla jednej fazy</returns>
        private List<Dictionary<string, object>> GenerateDaneFaza1(int count)
        {
            // Builds count rows for phase 1. Only RL1PE, RL1N and RNPE are generated; every other
            // resistance column gets an empty string, the same set as kolumny[0] in
            // UstalKolorTlaKomorki. Each GenerateValue call draws its own offset, so rows differ
            // within the delta band.
            List<Dictionary<string, object>> generatedValuesList = new List<Dictionary<string, object>>();
            for (int numberOfRows = 0; numberOfRows < count; numberOfRows++)
            {
                Dictionary<string, object> dane_czesc = new Dictionary<string, object>();

                dane_czesc.Add("TAB_RL1L2", "");
                dane_czesc.Add("TAB_RL2L3", "");
                dane_czesc.Add("TAB_RL3L1", "");

                dane_czesc.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                dane_czesc.Add("TAB_RL2PE", "");
                dane_czesc.Add("TAB_RL3PE", "");

                dane_czesc.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
                dane_czesc.Add("TAB_RL2N", "");
                dane_czesc.Add("TAB_RL3N", "");

                dane_czesc.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));

                // When checkBoxFillName is checked, the table's title column gets a language text
                // read under the key faza1Text.
                if (this.checkBoxFillName.Checked)
                {
                    dane_czesc.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(Name, "faza1Text", "faza1Text"));
                }
                generatedValuesList.Add(dane_czesc);
            }//end of count
            return generatedValuesList;
        }

        /// <summary>
        /// Funkcja generuje tablicę danych dla jednej fazy
        /// </summary>
        /// <param name="count">liczba pomiarów</param>
        /// <returns>tablica danych dla jednej fazy</returns>
        private List<Dictionary<string, object>> GenerateDaneFaza2(int count)
        {
            // Phase 2 version: RL2PE, RL2N and RNPE are generated, and the other resistance
            // columns are empty, matching kolumny[1] in UstalKolorTlaKomorki.
            List<Dictionary<string, object>> generatedValuesList = new List<Dictionary<string, object>>();
            for (int numberOfRows = 0; numberOfRows < count; numberOfRows++)
            {
                Dictionary<string, object> dane_czesc = new Dictionary<string, object>();

                dane_czesc.Add("TAB_RL1L2", "");
                dane_czesc.Add("TAB_RL2L3", "");
                dane_czesc.Add("TAB_RL3L1", "");

                dane_czesc.Add("TAB_RL1PE", "");
                dane_czesc.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                dane_czesc.Add("TAB_RL3PE", "");

                dane_czesc.Add("TAB_RL1N", "");
                dane_czesc.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
                dane_czesc.Add("TAB_RL3N", "");

                dane_czesc.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));

                if (this.checkBoxFillName.Checked)
                {
                    // The title text is read under the key faza1Text, the same key
                    // GenerateDaneFaza1 uses.
                    dane_czesc.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(Name, "faza1Text", "faza1Text"));
                }
                generatedValuesList.Add(dane_czesc);
            }//end of count
            return generatedValuesList;
        }

        /// <summary>
        /// Funkcja generuje tablicę danych dla jednej fazy
        /// </summary>
        /// <param name="count">liczba pomiarów</param>
        /// <returns>tablica danych dla jednej fazy</returns>
        private List<Dictionary<string, object>> GenerateDaneFaza3(int count)
        {
            // Phase 3 version: RL3PE, RL3N and RNPE are generated, and the rest are left empty as
            // listed in kolumny[2].
            List<Dictionary<string, object>> generatedValuesList = new List<Dictionary<string, object>>();
            for (int numberOfRows = 0; numberOfRows < count; numberOfRows++)
            {
                Dictionary<string, object> dane_czesc = new Dictionary<string, object>();

                dane_czesc.Add("TAB_RL1L2", "");
                dane_czesc.Add("TAB_RL2L3", "");
                dane_czesc.Add("TAB_RL3L1", "");

                dane_czesc.Add("TAB_RL1PE", "");
                dane_czesc.Add("TAB_RL2PE", "");
                dane_czesc.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));

                dane_czesc.Add("TAB_RL1N", "");
                dane_czesc.Add("TAB_RL2N", "");
                dane_czesc.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));

                dane_czesc.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));

                if (this.checkBoxFillName.Checked)
                {
                    dane_czesc.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(Name, "faza1Text", "faza1Text"));
                }
                generatedValuesList.Add(dane_czesc);
            }//end of count
            return generatedValuesList;
        }

        /// <summary>
        /// Funkcja generuje tablicę danych dla trzech faz
        /// </summary>
        /// <param name="count">liczba pomiarów</param>
        /// <returns>tablica danych dla trzech faz</returns>
        private List<Dictionary<string, object>> GenerateDane3Fazy(int count)
        {
            // Generates all ten resistance columns in every row, so no cell of such a row is
            // greyed by UstalKolorTlaKomorki. The title, when requested, uses the faza3Text key.
            List<Dictionary<string, object>> generatedValuesList = new List<Dictionary<string, object>>();
            for (int numberOfRows = 0; numberOfRows < count; numberOfRows++)
            {
                Dictionary<string, object> dane_czesc = new Dictionary<string, object>();

                dane_czesc.Add("TAB_RL1L2", GenerateValue("TAB_RL1L2"));
                dane_czesc.Add("TAB_RL2L3", GenerateValue("TAB_RL2L3"));
                dane_czesc.Add("TAB_RL3L1", GenerateValue("TAB_RL3L1"));

                dane_czesc.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                dane_czesc.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                dane_czesc.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));

                dane_czesc.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
                dane_czesc.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
                dane_czesc.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));

                dane_czesc.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));

                if (this.checkBoxFillName.Checked)
                {
                    dane_czesc.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(Name, "faza3Text", "faza3Text"));
                }

                generatedValuesList.Add(dane_czesc);
            }//end of count
            return generatedValuesList;
        }

        /// <summary>
        /// Funkcja generuje tablicę danych dla wybranej fazy
        /// </summary>
        /// <param name="faza"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private List<Dictionary<string, object>> GenerateDaneFazowe(int faza, int count)
        {
            // A faza of 1 to 3 picks a single-phase generator. 0 or any other value generates all
            // three phases, which is how button3F calls it.
            switch (faza)
            {
                case 1:return GenerateDaneFaza1(count);
                case 2: return GenerateDaneFaza2(count);
                case 3: return GenerateDaneFaza3(count);
                default: return GenerateDane3Fazy(count);
            }
        }

        private bool CallValidator()
        {
            // Shows an error box with the protocol title when the generator input fails
            // validation. Every fill button returns early on false.
            if (ValidateFazaValue() == false)
            {
                MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString(Name, "BadFazaValueFill", "BadFazaValueFill"), this.protocolTable.ProtocolTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Funkcja wykonuje autouzupełnianie 
        /// </summary>
        /// <param name="button">Buttonm będący ownerem</param>
        /// <param name="faza">numer fazy od 1 do 3; dla 0 jest to wypełnianie dla trzech faz</param>
        /// <param name="count">ilość pomiarów aby stworzyć -1 tyle ile ustawiono w polu ilości</param>
        private void FillFaza(KryptonButton button, int faza, int count = -1)
        {
            // A count of -1 means take the number from the count box; button3Fx1 passes 1
            // explicitly instead.
            if (count == -1)
                count = Convert.ToInt32(this.numericUpDownIlosc.Value);

            // Add mode with on-end appends the rows to the end of the table. Add mode without
            // on-end inserts them before the current row. With add mode off, generated values
            // overwrite the selected data rows instead.
            if (checkBoxAddAsNewRow.Checked && checkBoxAddOnEnd.Checked)//stworznie nowego wiersza na końcu
            {
                List<Dictionary<string, object>> data = this.GenerateDaneFazowe(faza, count);
                this.AddNewDataRowInEndTable(data);
            }
            else if (checkBoxAddAsNewRow.Checked)//stworzenie nowego wiersza przed zaznaczonym
            {
                List<Dictionary<string, object>> data = this.GenerateDaneFazowe(faza, count);
                this.AddNewDataRowBeforeCurrentRow(data);
            }
            else//zamiana wartości na zaznaczonych wierszach
            {
                //lista zamienianych wierszy
                List<int> indexer = new List<int>();

                //sprawdzanie czy zaznaczonych komórek
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    // In cell selection, each selected cell contributes its row once, and rows
                    // whose type is not DataRow are skipped. With cells selected in rows 4, 4 and
                    // 7, the indexer becomes [4, 7].
                    for (int index = 0; index < this.dataGridView.SelectedCells.Count; index++)
                    {
                        int selectRowIndex = this.dataGridView.SelectedCells[index].RowIndex;

                        if (protocolTable.GetRowType(selectRowIndex) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                        {
                            if (indexer.Contains(selectRowIndex) == false)
                                indexer.Add(this.dataGridView.SelectedCells[index].RowIndex);
                        }
                    }//end of for
                }
                else//zaznaczone rowny
                {
                    // In row selection, each row appears once in SelectedRows, so no duplicate
                    // check is done. Non-data rows are skipped here too.
                    for (int index = 0; index < this.dataGridView.SelectedRows.Count; index++)
                    {
                        int selectRowIndex = this.dataGridView.SelectedRows[index].Index;

                        if (protocolTable.GetRowType(selectRowIndex) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                        {
                            indexer.Add(this.dataGridView.SelectedRows[index].Index);
                        }
                    }//end of for
                }

                // The undo caption puts the button text in place of %1%. Only the first
                // UpdateDataRow receives it; the later ones get null.
                string undoText = Program.Lang.ReadString("Undo", "editCell", "editCell").Replace("%1%", button.Text);
                // Each selected row gets its own freshly generated single row, so values differ
                // between rows. InvalidateRow repaints the row.
                for (int index = 0; index < indexer.Count; index++)//wykoanie dla wyselekckonwywanch wierszy 
                {
                    //wygenerwane wartości dla wyselekcjnowanego wiersza
                    Dictionary<string, object> data = this.GenerateDaneFazowe(faza, 1)[0];

                    protocolTable.UpdateDataRow(indexer[index], data, false, null, undoText);//podmiana wartości
                    dataGridView.InvalidateRow(indexer[index]);
                    undoText = null;
                }
            }
        }//end of FillFaza

        /// <summary>
        /// Metoda powoduje uzupełnienie pomiaru fazy 1
        /// </summary>
        private void buttonF1_Click(object sender, EventArgs e)
        {
            // Validation runs first so the fields GenerateValue reads are current. The grid's
            // sizing modes are taken out before the fill and handed back to
            // RestoreDataGridViewFromBulkInsert afterwards.
            if (CallValidator() == false)
                return;

            this.PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode saveAutoSizeColumnMode, out DataGridViewAutoSizeRowsMode saveAutoSizeRowMode, out DataGridViewRowHeadersWidthSizeMode saveRowHeaderSizeMode);
            this.FillFaza(buttonF1, 1);
            this.RestoreDataGridViewFromBulkInsert(saveAutoSizeColumnMode, saveAutoSizeRowMode, saveRowHeaderSizeMode);

        }

        /// <summary>
        /// Metoda powoduje uzupełnienie pomiaru fazy 2
        /// </summary>
        private void buttonF2_Click(object sender, EventArgs e)
        {
            // Phase 2 counterpart of buttonF1_Click.
            if (CallValidator() == false)
                return;

            this.PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode saveAutoSizeColumnMode, out DataGridViewAutoSizeRowsMode saveAutoSizeRowMode, out DataGridViewRowHeadersWidthSizeMode saveRowHeaderSizeMode);
            this.FillFaza(buttonF2, 2);
            this.RestoreDataGridViewFromBulkInsert(saveAutoSizeColumnMode, saveAutoSizeRowMode, saveRowHeaderSizeMode);
        }

        /// <summary>
        /// Metoda powoduje uzupełnienie pomiaru fazy 3
        /// </summary>
        private void buttonF3_Click(object sender, EventArgs e)
        {
            // Phase 3 counterpart of buttonF1_Click.
            if (CallValidator() == false)
                return;

            this.PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode saveAutoSizeColumnMode, out DataGridViewAutoSizeRowsMode saveAutoSizeRowMode, out DataGridViewRowHeadersWidthSizeMode saveRowHeaderSizeMode);
            this.FillFaza(buttonF3, 3);
            this.RestoreDataGridViewFromBulkInsert(saveAutoSizeColumnMode, saveAutoSizeRowMode, saveRowHeaderSizeMode);
        }

        /// <summary>
        /// Metoda powoduje uzupełnienie pomiarów faz 1, 2 i 3 kolejno
        /// </summary>
        private void button3F1_Click(object sender, EventArgs e)
        {
            // Fills phases 1, 2 and 3 in turn, each with the full count, under one validation and
            // one sizing save. With count 2 and append-at-end, the new rows come as F1, F1, F2,
            // F2, F3, F3.
            if (CallValidator() == false)
                return;

            this.PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode saveAutoSizeColumnMode, out DataGridViewAutoSizeRowsMode saveAutoSizeRowMode, out DataGridViewRowHeadersWidthSizeMode saveRowHeaderSizeMode);

            this.FillFaza(buttonF1, 1);
            this.FillFaza(buttonF2, 2);
            this.FillFaza(buttonF3, 3);

            this.RestoreDataGridViewFromBulkInsert(saveAutoSizeColumnMode, saveAutoSizeRowMode, saveRowHeaderSizeMode);
        }

        /// <summary>
        /// Loops count times, filling one row each of phases 1, 2 and 3 per pass. With count 2 and
        /// append-at-end, this gives F1, F2, F3, F1, F2, F3. Any exception raised in the block is
        /// caught with no further action.
        /// </summary>
        private void button3Fx1_Click(object sender, EventArgs e)
        {
            try
            {
                if (CallValidator() == false)
                    return;

                this.PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode saveAutoSizeColumnMode, out DataGridViewAutoSizeRowsMode saveAutoSizeRowMode, out DataGridViewRowHeadersWidthSizeMode saveRowHeaderSizeMode);

                for (int index = 0; index < Convert.ToInt32(this.numericUpDownIlosc.Value); index++)
                {
                    this.FillFaza(buttonF1, 1, 1);
                    this.FillFaza(buttonF2, 2, 1);
                    this.FillFaza(buttonF3, 3, 1);
                }
                this.RestoreDataGridViewFromBulkInsert(saveAutoSizeColumnMode, saveAutoSizeRowMode, saveRowHeaderSizeMode);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Metoda powoduje uzupełnienie pomiarów trzech faz
        /// </summary>
        private void button3F_Click(object sender, EventArgs e)
        {
            // Fills all three phases in each generated row, passing faza 0 so GenerateDaneFazowe
            // takes its default branch.
            if (CallValidator() == false)
                return;

            this.PrepareDataGridViewForBulkInsert(out DataGridViewAutoSizeColumnsMode saveAutoSizeColumnMode, out DataGridViewAutoSizeRowsMode saveAutoSizeRowMode, out DataGridViewRowHeadersWidthSizeMode saveRowHeaderSizeMode);
            this.FillFaza(button3F, 0);
            this.RestoreDataGridViewFromBulkInsert(saveAutoSizeColumnMode, saveAutoSizeRowMode, saveRowHeaderSizeMode);
        }

        /// <summary>
        /// Count and on-end only matter when rows are added, so both follow the add-as-new-row box.
        /// FillFaza does not read them in overwrite mode.
        /// </summary>
        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownIlosc.Enabled = this.checkBoxAddAsNewRow.Checked;
            this.checkBoxAddOnEnd.Enabled = this.checkBoxAddAsNewRow.Checked;
        }

        /// <summary>
        /// Each inner array lists the columns a single-phase fill leaves empty, for phases 1, 2 and
        /// 3. A cell turns Silver when its column is in one of these sets and every column of that
        /// set is empty in its row. In a phase 1 row, TAB_RL2PE turns grey. TAB_RL1PE keeps its
        /// colour, since it sits only in sets 2 and 3, which both contain the filled RL1PE.
        /// </summary>
        private Color UstalKolorTlaKomorki(System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            string[][] kolumny = new string[3][] {//Faza L1 ISO-N,PE-N,PE-PE
                new string[]{"TAB_RL1L2","TAB_RL2L3","TAB_RL3L1","TAB_RL2PE","TAB_RL3PE","TAB_RL2N","TAB_RL3N"}, 
                new string[]{"TAB_RL1L2","TAB_RL2L3","TAB_RL3L1","TAB_RL1PE","TAB_RL3PE","TAB_RL1N","TAB_RL3N"},
                new string[]{"TAB_RL1L2","TAB_RL2L3","TAB_RL3L1","TAB_RL1PE","TAB_RL2PE","TAB_RL1N","TAB_RL2N"}};
            for (int faza = 0; faza < 3; faza++)
            {
                if (Array.IndexOf(kolumny[faza], dataGridView.Columns[e.ColumnIndex].Name) > -1)//jest częścią danej fazy
                {

                    //sprawdzenie czy jest pusta dla fazy
                    bool czyPusta = true;
                    for (int index = 0; index < kolumny[faza].Length; index++)
                    {
                        // One non-empty column is enough to rule the set out, so the loop stops at
                        // the first one found.
                        if (string.IsNullOrEmpty(dataGridView.Rows[e.RowIndex].Cells[kolumny[faza][index]].Value.ToString()) == false)
                        {
                            czyPusta = false;
                            break; //wystarczy jedna nie puysta żeby wyróżnić
                        }
                    }
                    if (czyPusta == true)
                        return Color.Silver;
                }
            }
            // No matching empty set was found, so the cell keeps the back colour of its style.
            return e.CellStyle.BackColor;
        }

        /// <summary>
        /// Base class hook for cell painting; the colour rule lives in UstalKolorTlaKomorki.
        /// </summary>
        protected override Color GetCellColorBack(System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            return UstalKolorTlaKomorki(e);
        }

        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {
            // Opens frmOpisObwodow modally over the parent form with this protocol table, and
            // disposes it once it closes.
            frmOpisObwodow frm_obwody = new frmOpisObwodow(this.protocolTable);
            frm_obwody.ShowDialog(this.FindForm());
            frm_obwody.Dispose();
        }

        protected override void DestroyHandle()
        {
            // Generator settings are saved when the window handle is destroyed, before the base
            // class tears the handle down.
            this.SaveSetting();
            base.DestroyHandle();
        }

        private void PanelGorny_SizeChanged(object sender, EventArgs e)
        {
            // Sizes flowLayoutPanel1 to its preferred size for its current width, so its height
            // follows how its contents wrap.
            var autoSize = this.flowLayoutPanel1.GetPreferredSize(new Size(this.flowLayoutPanel1.Size.Width, 0));
            this.flowLayoutPanel1.Size = autoSize;
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            string text = this.textBoxValue.Text;
            // The delta text box and unit combo are enabled only when the whole value text is a
            // number. The value's unit combo also accepts one leading > or <. So >500 enables the
            // value unit but disables the delta, while free text disables both.
            this.textBoxOffset.Enabled = this.comboBoxUnitOffset.Enabled = decimal.TryParse(text, out var _);
            if (text.StartsWith(">") || text.StartsWith("<"))
                text = text.Substring(1);
            this.comboBoxUnitValue.Enabled = decimal.TryParse(text, out var _);

        }
    }//end of klasa tableR21Form

}

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR21Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when called from Dispose, then lets the
            // base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableR21WarunkiOgolne1 = new EvvoZa.KontrolkiGlowne.badania.tabele.tableR21WarunkiOgolne();
            this.headerGroupAutoFill = new global::ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new global::ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelValue = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxValue = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDelta = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOffset = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonF1 = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonF2 = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonF3 = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.button3F = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comboBoxUnitValue = new global::ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxUnitOffset = new global::ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.numericUpDownIlosc = new global::ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxAddAsNewRow = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxFillName = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxAddOnEnd = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.button3F1 = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.button3Fx1 = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPrintObwodyEtykiety = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableNextTextDateControl1 = new EvvoZa.KontrolkiGlowne.badania.tabele.tableNextTextDateControl();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupAutoFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupAutoFill.Panel)).BeginInit();
            this.headerGroupAutoFill.Panel.SuspendLayout();
            this.headerGroupAutoFill.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitOffset)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Panel.Controls.Add(this.flowLayoutPanel1);
            this.PanelGorny.Size = new System.Drawing.Size(862, 281);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::EvvoZa.Properties.Resources.circleInfo_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // buttonSaveChangePanelGorny
            // 
            this.buttonSaveChangePanelGorny.Image = global::EvvoZa.Properties.Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            this.buttonCancelChangePanelGorny.Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableR21WarunkiOgolne1
            // 
            this.tableR21WarunkiOgolne1.AutoSize = true;
            this.tableR21WarunkiOgolne1.Location = new System.Drawing.Point(3, 3);
            this.tableR21WarunkiOgolne1.Name = "tableR21WarunkiOgolne1";
            this.tableR21WarunkiOgolne1.Size = new System.Drawing.Size(244, 75);
            this.tableR21WarunkiOgolne1.TabIndex = 0;
            // 
            // headerGroupAutoFill
            // 
            this.headerGroupAutoFill.AutoSize = true;
            this.headerGroupAutoFill.ButtonSpecs.AddRange(new global::ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.headerGroupAutoFill.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.headerGroupAutoFill.GroupBorderStyle = global::ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormDocked;
            this.headerGroupAutoFill.HeaderVisibleSecondary = false;
            this.headerGroupAutoFill.Location = new System.Drawing.Point(253, 3);
            this.headerGroupAutoFill.Name = "headerGroupAutoFill";
            // 
            // headerGroupAutoFill.Panel
            // 
            this.headerGroupAutoFill.Panel.Controls.Add(this.tableLayoutPanel2);
            this.headerGroupAutoFill.Size = new System.Drawing.Size(460, 190);
            this.headerGroupAutoFill.TabIndex = 2;
            this.headerGroupAutoFill.Tag = "headerGroupAutoFill";
            this.headerGroupAutoFill.ValuesPrimary.Heading = "headerGroupAutoFill";
            this.headerGroupAutoFill.ValuesPrimary.Image = global::EvvoZa.Properties.Resources.autoFill_16;
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this.buttonSpecHeaderGroup1.UniqueName = "FF5277D110FE47A091B3315D542B5CAB";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.labelValue, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxValue, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelDelta, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBoxOffset, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonF1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonF2, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonF3, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.button3F, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxUnitValue, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxUnitOffset, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDownIlosc, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxAddAsNewRow, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxFillName, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxAddOnEnd, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.button3F1, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.button3Fx1, 4, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(454, 162);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // labelValue
            // 
            this.labelValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelValue.Location = new System.Drawing.Point(97, 8);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(67, 20);
            this.labelValue.TabIndex = 0;
            this.labelValue.Tag = "labelValue";
            this.labelValue.Values.Text = "labelValue";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxValue.Location = new System.Drawing.Point(170, 6);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(69, 23);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // labelDelta
            // 
            this.labelDelta.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDelta.Location = new System.Drawing.Point(99, 44);
            this.labelDelta.Name = "labelDelta";
            this.labelDelta.Size = new System.Drawing.Size(65, 20);
            this.labelDelta.TabIndex = 2;
            this.labelDelta.Tag = "labelDelta";
            this.labelDelta.Values.Text = "labelDelta";
            // 
            // textBoxOffset
            // 
            this.textBoxOffset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxOffset.Location = new System.Drawing.Point(170, 42);
            this.textBoxOffset.Name = "textBoxOffset";
            this.textBoxOffset.Size = new System.Drawing.Size(69, 23);
            this.textBoxOffset.TabIndex = 3;
            // 
            // buttonF1
            // 
            this.buttonF1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buttonF1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.buttonF1.AutoSize = true;
            this.buttonF1.Location = new System.Drawing.Point(311, 3);
            this.buttonF1.Name = "buttonF1";
            this.buttonF1.Size = new System.Drawing.Size(98, 30);
            this.buttonF1.TabIndex = 6;
            this.buttonF1.Tag = "buttonF1";
            this.buttonF1.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonF1.Values.Text = "buttonF1";
            this.buttonF1.Click += new System.EventHandler(this.buttonF1_Click);
            // 
            // buttonF2
            // 
            this.buttonF2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonF2.AutoSize = true;
            this.buttonF2.Location = new System.Drawing.Point(311, 39);
            this.buttonF2.Name = "buttonF2";
            this.buttonF2.Size = new System.Drawing.Size(98, 30);
            this.buttonF2.TabIndex = 7;
            this.buttonF2.Tag = "buttonF2";
            this.buttonF2.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonF2.Values.Text = "buttonF2";
            this.buttonF2.Click += new System.EventHandler(this.buttonF2_Click);
            // 
            // buttonF3
            // 
            this.buttonF3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonF3.AutoSize = true;
            this.buttonF3.Location = new System.Drawing.Point(311, 75);
            this.buttonF3.Name = "buttonF3";
            this.buttonF3.Size = new System.Drawing.Size(98, 30);
            this.buttonF3.TabIndex = 8;
            this.buttonF3.Tag = "buttonF3";
            this.buttonF3.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonF3.Values.Text = "buttonF3";
            this.buttonF3.Click += new System.EventHandler(this.buttonF3_Click);
            // 
            // button3F
            // 
            this.button3F.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button3F.AutoSize = true;
            this.button3F.Location = new System.Drawing.Point(311, 111);
            this.button3F.Name = "button3F";
            this.tableLayoutPanel2.SetRowSpan(this.button3F, 2);
            this.button3F.Size = new System.Drawing.Size(98, 48);
            this.button3F.TabIndex = 9;
            this.button3F.Tag = "button3F";
            this.button3F.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.button3F.Values.Text = "button3F";
            this.button3F.Click += new System.EventHandler(this.button3F_Click);
            // 
            // comboBoxUnitValue
            // 
            this.comboBoxUnitValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxUnitValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitValue.DropDownWidth = 60;
            this.comboBoxUnitValue.InputControlStyle = global::ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.comboBoxUnitValue.Location = new System.Drawing.Point(245, 7);
            this.comboBoxUnitValue.Name = "comboBoxUnitValue";
            this.comboBoxUnitValue.Size = new System.Drawing.Size(60, 21);
            this.comboBoxUnitValue.TabIndex = 10;
            // 
            // comboBoxUnitOffset
            // 
            this.comboBoxUnitOffset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxUnitOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitOffset.DropDownWidth = 60;
            this.comboBoxUnitOffset.InputControlStyle = global::ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.comboBoxUnitOffset.Location = new System.Drawing.Point(245, 43);
            this.comboBoxUnitOffset.Name = "comboBoxUnitOffset";
            this.comboBoxUnitOffset.Size = new System.Drawing.Size(60, 21);
            this.comboBoxUnitOffset.TabIndex = 11;
            // 
            // numericUpDownIlosc
            // 
            this.numericUpDownIlosc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownIlosc.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.numericUpDownIlosc.Location = new System.Drawing.Point(170, 111);
            this.numericUpDownIlosc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownIlosc.Name = "numericUpDownIlosc";
            this.numericUpDownIlosc.Size = new System.Drawing.Size(69, 22);
            this.numericUpDownIlosc.TabIndex = 12;
            this.numericUpDownIlosc.Tag = "numericUpDownIlosc";
            this.numericUpDownIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownIlosc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxAddAsNewRow
            // 
            this.checkBoxAddAsNewRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAddAsNewRow.Checked = true;
            this.checkBoxAddAsNewRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddAsNewRow.Location = new System.Drawing.Point(3, 112);
            this.checkBoxAddAsNewRow.Name = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.Size = new System.Drawing.Size(161, 20);
            this.checkBoxAddAsNewRow.TabIndex = 4;
            this.checkBoxAddAsNewRow.Tag = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.Values.Text = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.CheckedChanged += new System.EventHandler(this.checkBoxAddAsNewRow_CheckedChanged);
            // 
            // checkBoxFillName
            // 
            this.checkBoxFillName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxFillName.Location = new System.Drawing.Point(3, 80);
            this.checkBoxFillName.Name = "checkBoxFillName";
            this.checkBoxFillName.Size = new System.Drawing.Size(125, 20);
            this.checkBoxFillName.TabIndex = 14;
            this.checkBoxFillName.Tag = "checkBoxFillName";
            this.checkBoxFillName.Values.Text = "checkBoxFillName";
            // 
            // checkBoxAddOnEnd
            // 
            this.checkBoxAddOnEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAddOnEnd.Checked = true;
            this.checkBoxAddOnEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddOnEnd.Location = new System.Drawing.Point(45, 139);
            this.checkBoxAddOnEnd.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.checkBoxAddOnEnd.Name = "checkBoxAddOnEnd";
            this.checkBoxAddOnEnd.Size = new System.Drawing.Size(137, 20);
            this.checkBoxAddOnEnd.TabIndex = 5;
            this.checkBoxAddOnEnd.Tag = "checkBoxAddOnEnd";
            this.checkBoxAddOnEnd.Values.Text = "checkBoxAddOnEnd";
            // 
            // button3F1
            // 
            this.button3F1.AllowDrop = true;
            this.button3F1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.button3F1.AutoSize = true;
            this.button3F1.Location = new System.Drawing.Point(415, 3);
            this.button3F1.Name = "button3F1";
            this.button3F1.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.tableLayoutPanel2.SetRowSpan(this.button3F1, 2);
            this.button3F1.Size = new System.Drawing.Size(36, 102);
            this.button3F1.TabIndex = 17;
            this.button3F1.Tag = "button3F1";
            this.button3F1.Values.Image = global::EvvoZa.Properties.Resources.ok3_32;
            this.button3F1.Values.Text = "button3F1";
            this.button3F1.Click += new System.EventHandler(this.button3F1_Click);
            // 
            // button3Fx1
            // 
            this.button3Fx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.button3Fx1.AutoSize = true;
            this.button3Fx1.Location = new System.Drawing.Point(466, 124);
            this.button3Fx1.Name = "button3Fx1";
            this.button3Fx1.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.tableLayoutPanel2.SetRowSpan(this.button3Fx1, 2);
            this.button3Fx1.Size = new System.Drawing.Size(38, 122);
            this.button3Fx1.TabIndex = 14;
            this.button3Fx1.Tag = "button3Fx1";
            this.button3Fx1.Values.Image = global::EvvoZa.Properties.Resources.ok3_32;
            this.button3Fx1.Values.Text = "button3Fx1";
            this.button3Fx1.Click += new System.EventHandler(this.button3Fx1_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.tableR21WarunkiOgolne1);
            this.flowLayoutPanel1.Controls.Add(this.headerGroupAutoFill);
            this.flowLayoutPanel1.Controls.Add(this.buttonPrintObwodyEtykiety);
            this.flowLayoutPanel1.Controls.Add(this.tableNextTextDateControl1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(860, 222);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // buttonPrintObwodyEtykiety
            // 
            this.buttonPrintObwodyEtykiety.AutoSize = true;
            this.buttonPrintObwodyEtykiety.Location = new System.Drawing.Point(3, 199);
            this.buttonPrintObwodyEtykiety.Name = "buttonPrintObwodyEtykiety";
            this.buttonPrintObwodyEtykiety.Size = new System.Drawing.Size(199, 44);
            this.buttonPrintObwodyEtykiety.TabIndex = 4;
            this.buttonPrintObwodyEtykiety.Tag = "buttonPrintObwodyEtykiety";
            this.buttonPrintObwodyEtykiety.Values.Image = global::EvvoZa.Properties.Resources.print_32;
            this.buttonPrintObwodyEtykiety.Values.Text = "buttonPrintObwodyEtykiety";
            this.buttonPrintObwodyEtykiety.Click += new System.EventHandler(this.buttonPrintObwodyEtykiety_Click);
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(208, 199);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            this.tableNextTextDateControl1.TabIndex = 5;
            // 
            // tableR21Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR21Form";
            this.Size = new System.Drawing.Size(870, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupAutoFill.Panel)).EndInit();
            this.headerGroupAutoFill.Panel.ResumeLayout(false);
            this.headerGroupAutoFill.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupAutoFill)).EndInit();
            this.headerGroupAutoFill.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitOffset)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
