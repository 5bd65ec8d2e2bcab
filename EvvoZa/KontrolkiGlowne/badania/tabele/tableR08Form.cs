/*
 * Shows a measurement protocol table built on ProtocolTableR08 and adds a generator panel that
 * fills rows with random values spread around a value the user types. ValidateFazaValue parses the
 * generator inputs into the fillFaza* fields, and GenerateValue then reads those fields, so every
 * fill button validates first and only then generates rows. Meter data arrives through delegates
 * this form places on Program.bazaDanych.oknoDanych. Before the base class adds the data, the
 * kopiuj* methods and ParseRisoPair rename the meter keys to MIE_RISO_* names. Generator settings
 * are read from user program settings after construction and written back when the control's
 * handle is destroyed.
 */
#region Imports

using ComponentFactory.Krypton.Toolkit;
using Reader5;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.KontrolkiGlowne.badania;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.Pomocnicze;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion Imports

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>tableR08Form</summary>
    internal partial class tableR08Form : parentTableForm
    {
        #region Fields

        /// <summary>
        /// Static, so every instance of this form shares one collapsed or expanded state, and a
        /// newly opened table starts the way the last one was left.
        /// </summary>
        private static bool generatorFolded = false;
        /// <summary>
        /// One generator serves every instance and every call to GenerateValue.
        /// </summary>
        private static Random generator = new Random();
        /// <summary>
        /// Unit text for the base value, or null when the unit combo's first entry is chosen; null
        /// makes GenerateValue use the column's own unit.
        /// </summary>
        private string fillFazaValueUnit;
        /// <summary>
        /// Unit text for the spread, or null when GenerateValue should fall back to the column's
        /// unit.
        /// </summary>
        private string fillFazaDeltaUnit;
        /// <summary>
        /// Starts at 1000. PrepareAutoFillValue uses this as the fallback text, and
        /// ValidateFazaValue overwrites it with the parsed value.
        /// </summary>
        private decimal fillFazaValue = 1000;
        /// <summary>
        /// Starts at 10 and is used as a fallback in the same way. After validation it holds the
        /// half-width of the random spread, already converted from percent when that unit is
        /// chosen.
        /// </summary>
        private decimal fillFazaDeltaValue = 10;
        /// <summary>
        /// Set only when the value box holds non-numeric text. GenerateValue then returns this text
        /// for every cell and does no arithmetic.
        /// </summary>
        private string fillTextFaza;
        /// <summary>
        /// Either "&gt;" or "&lt;" when the value box starts with one of these, otherwise null.
        /// GenerateValue puts it in front of each generated number.
        /// </summary>
        private string fillTextFazaChar;

        #endregion Fields

        #region Constructors

        /// <summary>tableR08Form</summary>
        public tableR08Form() : base()
        {
            // Must run first, because every following line uses controls that the designer code
            // creates.
            InitializeComponent();

            // Hands the designer's date and general-conditions controls to the base class fields.
            // The owner back-reference lets the conditions control reach this form.
            this.kontrolkaDatyKolejnegoBadania = this.tableNextTextDateControl1;
            this.kontrolkaWarunkowOgolnych = this.tableR08WarunkiOgolne1;
            this.kontrolkaWarunkowOgolnych.owner = this;
            // The upper panel's save and cancel buttons stay hidden in this table.
            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;

            // Takes the background from the Krypton palette's ControlAlternate style, the same
            // colour PrepareAutoFillValue gives the generator grid.
            this.flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal);

            // Fills the unit combo lists. This has to happen before LoadSetting, which compares
            // stored combo indexes with Items.Count.
            this.PrepareAutoFillValue();

            // Limits the measurement points offered for this table to the Obwody filter.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;

            this.headerGroupAutoFill.Collapsed = generatorFolded;
            this.headerGroupAutoFill.Panel.Controls.Add(this.tableLayoutPanel2);
            this.headerGroupAutoFill.CollapsedChanged += this.HeaderGroupAutoFill_CollapsedChanged;

            // Each time the upper panel changes size, flowLayoutPanel1 is resized to its preferred
            // height.
            this.PanelGorny.SizeChanged += this.PanelGorny_SizeChanged;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Copies the header group's new Collapsed value into the static flag, so later instances
        /// open with the same state.
        /// </summary>
        private void HeaderGroupAutoFill_CollapsedChanged(object sender, EventArgs e)
        {
            generatorFolded = (sender as KryptonHeaderGroup).Collapsed;
        }

        /// <summary>tableR08Form</summary>
        /// <param name="TREk_1_ID">ID wiersza w tabeli TREk_1.</param>
        public tableR08Form(long TREk_1_ID) : this()
        {
            // Creates the protocol table for the given TREk_1 row, then lays out, initialises and
            // localises the controls. LoadSetting runs last, so the stored generator settings
            // replace the values PrepareAutoFillValue put in the text boxes.
            this.protocolTable = new EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableR08(TREk_1_ID);
            this.PreperateControls();
            this.initialiseControl();
            this.ReloadLang();
            this.LoadSetting();
        }

        /// <summary>
        /// Moves the conditions control, the print button, the next-date control and the generator
        /// header into a new table layout inside the upper panel. A WinForms control has only one
        /// parent, so adding them here takes them out of flowLayoutPanel1.
        /// </summary>
        private void PreperateControls()
        {
            this._tableLayoutPanel.SuspendLayout();

            //
            // _tableLayoutPanel
            //
            this._tableLayoutPanel.AutoSize = true;
            // There are four auto-sized columns. Row 0 holds the conditions in column 0, the print
            // button in column 1, nothing in column 2 and the generator in column 3. Row 1 holds
            // the next-date control, which spans columns 0 and 1.
            this._tableLayoutPanel.ColumnCount = 4;
            this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this._tableLayoutPanel.RowCount = 1;
            this._tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this._tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this._tableLayoutPanel.Controls.Add(this.tableR08WarunkiOgolne1, 0, 0);
            this._tableLayoutPanel.Controls.Add(this.buttonPrintObwodyEtykiety, 1, 0);
            this._tableLayoutPanel.Controls.Add(this.tableNextTextDateControl1, 0, 1);
            this._tableLayoutPanel.Controls.Add(this.headerGroupAutoFill, 3, 0);

            // The generator spans both rows, so when expanded it grows downwards beside the
            // conditions and date controls instead of making row 0 taller.
            this._tableLayoutPanel.SetRowSpan(this.headerGroupAutoFill, 2);
            this._tableLayoutPanel.SetColumnSpan(this.tableNextTextDateControl1, 2);
            // Leaves a bottom margin one scroll bar width plus 2 pixels deep, so the horizontal
            // scroll bar that AutoScroll can show has room below the table.
            this._tableLayoutPanel.Margin = new Padding(3, 3, 3, SystemInformation.VerticalScrollBarWidth + 2);

            this.headerGroupAutoFill.Collapsed = generatorFolded;
            this.headerGroupAutoFill.Panel.Controls.Add(this.tableLayoutPanel2);
            this.headerGroupAutoFill.CollapsedChanged += this.HeaderGroupAutoFill_CollapsedChanged;

            // panel
            this.PanelGorny.Panel.Controls.Add(this._tableLayoutPanel);
            // Lets the upper panel scroll when the auto-sized table grows wider or taller than the
            // panel.
            this.PanelGorny.Panel.AutoScroll = true;

            this._tableLayoutPanel.ResumeLayout();
        }

        /// <summary>
        /// Restores the generator inputs from the user settings store, with defaults of 1000, index
        /// 0, 100, index 0, true, true, 1 and true. Any exception is logged, and the controls set
        /// before the failing step keep their new values.
        /// </summary>
        private void LoadSetting()
        {
            try
            {
                this.textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValue, "1000");
                int iv = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValueUnit, 0);

                // A stored index can point past the current unit list, because the list comes from
                // a language string and can be shorter. Such an index falls back to the first
                // entry.
                if (iv >= this.comboBoxUnitValue.Items.Count)
                {
                    iv = 0;
                }

                this.comboBoxUnitValue.SelectedIndex = iv;
                this.textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDelta, "100");
                iv = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, 0);

                if (iv >= this.comboBoxUnitOffset.Items.Count)
                {
                    iv = 0;
                }

                this.comboBoxUnitOffset.SelectedIndex = iv;
                this.checkBoxFillName.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorFillName, true);
                this.checkBoxAddAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, true);

                // Setting Checked to the value it already has raises no CheckedChanged event, so
                // the handler is called directly to bring the Enabled state of the count and
                // on-end controls in line.
                this.checkBoxAddAsNewRow_CheckedChanged(null, null);

                this.numericUpDownIlosc.Value = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddCount, 1);
                this.checkBoxAddOnEnd.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, true);
            }
            catch (Exception ee)
            {
                Logger.WriteError("tableR08Form.LoadSetting:\n" + ee.Message, true);
            }
        }

        /// <summary>
        /// Writes the generator inputs to the user settings store under the same keys LoadSetting
        /// reads. If any write throws, the error is logged and every control is reset to the
        /// defaults LoadSetting uses.
        /// </summary>
        private void SaveSetting()
        {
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
            catch (Exception ee)
            {
                Logger.WriteError("tableR08Form.SaveSettings:\n" + ee.Message, true);
                this.textBoxValue.Text = "1000";
                this.comboBoxUnitValue.SelectedIndex = 0;
                this.textBoxOffset.Text = "100";
                this.comboBoxUnitOffset.SelectedIndex = 0;
                this.checkBoxFillName.Checked = true;
                this.checkBoxAddAsNewRow.Checked = true;

                // Called directly for the same reason as in LoadSetting, so the count and on-end
                // controls are enabled again after the reset.
                this.checkBoxAddAsNewRow_CheckedChanged(null, null);

                this.numericUpDownIlosc.Value = 1;
                this.checkBoxAddOnEnd.Checked = true;
            }
        }

        /// <summary>
        /// Gives the generator grid its background, puts text into the value and offset boxes, and
        /// builds the unit lists. The list is the language string "unitAutoFillfaza" split on ';';
        /// with the default "Auto" the value combo holds ["Auto"] and the offset combo ["Auto",
        /// "%"].
        /// </summary>
        private void PrepareAutoFillValue()
        {
            this.tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal);

            // These keys are built from the control Name and differ from the keys LoadSetting
            // reads, and LoadSetting later overwrites both boxes.
            this.textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(Name + ".FillFazaValue", this.fillFazaValue.ToString());
            this.textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(Name + ".FillFazaOffset", this.fillFazaDeltaValue.ToString());

            string text = Program.Lang.ReadString(this.Name, "unitAutoFillfaza", "Auto");
            this.comboBoxUnitValue.Items.AddRange(text.Split(';'));
            this.comboBoxUnitValue.SelectedIndex = 0;

            this.comboBoxUnitOffset.Items.AddRange(text.Split(';'));
            // Inserting "%" at index 1 fixes the offset combo's meaning: index 0 means the
            // column's unit, index 1 means percent of the value, and higher indexes name a unit.
            // ValidateFazaValue relies on this order.
            this.comboBoxUnitOffset.Items.Insert(1, "%");
            this.comboBoxUnitOffset.SelectedIndex = 0;
        }

        /// <summary>
        /// Places this form's handlers on the shared data window. Each slot holds one delegate, so
        /// the form that registered last receives the meter data, until
        /// WylogujSieJakoOdbiorcaDanych sets the slots back to null.
        /// </summary>
        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            base.ZalogujSieJakoOdbiorcaDanych();
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = this.CzyMoznaWyslacDaneFazowe;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = this.kopiujFaza1;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = this.kopiujFaza2;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = this.kopiujFaza3;
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = this.kopiuj3Fazy;
        }

        /// <summary>
        /// Always reports l1 = 3, l3 = 10 and AutoISO = false. These are the same numbers as the
        /// record group sizes that kopiujFaza1–3 (three records) and kopiuj3Fazy (ten records)
        /// read.
        /// </summary>
        private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool AutoISO)
        {
            l1 = 3;
            l3 = 10;
            AutoISO = false;
        }

        /// <summary>
        /// Turns meter records into rows for phase 1. ESONEL data is converted by tableR29Form and
        /// passed on. Other meters are remapped into MIE_RISO_R1PE, MIE_RISO_R1N and MIE_RISO_RPEN
        /// keys, and a new event argument carrying the same meter and function is passed to
        /// DodajPomiarZMiernika.
        /// </summary>
        private void kopiujFaza1(EventArgDaneZmiernika dane)
        {
            if (dane == null)
            {
                return;
            }

            if (dane.miernik == "ESONEL")
            {
                tableR29Form.ConvertEsonelToPhase(dane, 1);
                this.DodajPomiarZMiernika(dane);
            }
            else
            {
                List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
                // A single record is taken as an AutoISO result, and only the keys present in it
                // are renamed. If none is present, the one row passed on is empty.
                if (dane.dane.Count == 1)
                {
                    list.Add(new Dictionary<string, string>());
                    if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
                    {
                        list[0].Add("MIE_RISO_R1PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
                    }

                    if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
                    {
                        list[0].Add("MIE_RISO_R1N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
                    }

                    if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                    {
                        list[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
                    }

                    if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
                    {
                        list[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
                    }
                }
                else
                {
                    // Reads the records in groups of three: L-PE, L-N, then N-PE, each taken from
                    // MIE_RISO_R1. With 7 records a takes the values 0 and 3, and record 6 is
                    // dropped. With 0 or 2 records the loop does not run and an empty list is
                    // passed on. Each record in a group must hold MIE_RISO_R1, and the first must
                    // hold MIE_RISO_UISO, or the dictionary indexer throws KeyNotFoundException.
                    for (int a = 0; a <= dane.dane.Count - 3; a += 3)
                    {
                        Dictionary<string, string> incyt = new Dictionary<string, string>();
                        incyt.Add("MIE_RISO_R1PE", dane.dane[a]["MIE_RISO_R1"]);
                        incyt.Add("MIE_RISO_R1N", dane.dane[a + 1]["MIE_RISO_R1"]);
                        incyt.Add("MIE_RISO_RPEN", dane.dane[a + 2]["MIE_RISO_R1"]);
                        incyt.Add("MIE_RISO_UISO", dane.dane[a]["MIE_RISO_UISO"]);

                        if (dane.dane[a].ContainsKey("MIE_Bank") && dane.dane[a + 2].ContainsKey("MIE_Bank"))
                        {
                            // Bank labels come from the first and third record of the group. They
                            // are joined with a hyphen only when they differ: banks "A" and "B"
                            // give "A-B", and "A" and "A" give "A".
                            if (dane.dane[a]["MIE_Bank"] != dane.dane[a + 2]["MIE_Bank"])
                            {
                                incyt.Add("MIE_Bank", dane.dane[a]["MIE_Bank"] + "-" + dane.dane[a + 2]["MIE_Bank"]);
                            }
                            else
                            {
                                incyt.Add("MIE_Bank", dane.dane[a]["MIE_Bank"]);
                            }
                        }

                        if (dane.dane[a].ContainsKey("MIE_Cell") && dane.dane[a + 2].ContainsKey("MIE_Cell"))
                        {
                            // Cell labels are always joined, even when they are equal, so cells
                            // "3" and "3" give "3-3".
                            incyt.Add("MIE_Cell", dane.dane[a]["MIE_Cell"] + "-" + dane.dane[a + 2]["MIE_Cell"]);
                        }

                        if (dane.dane[a].ContainsKey("MIE_Description"))
                        {
                            incyt.Add("MIE_Description", dane.dane[a]["MIE_Description"]);
                        }

                        list.Add(incyt);
                    }
                }

                this.DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, list, dane.functionOnTest));
            }
        }

        /// <summary>
        /// The same remapping as kopiujFaza1 but for phase 2: L-PE and L-N go to MIE_RISO_R2PE and
        /// MIE_RISO_R2N, while MIE_RISO_RPEN is shared. ESONEL data is converted with phase 2.
        /// </summary>
        private void kopiujFaza2(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                tableR29Form.ConvertEsonelToPhase(dane, 2);
                this.DodajPomiarZMiernika(dane);
            }
            else
            {
                List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
                if (dane.dane.Count == 1)
                {
                    list.Add(new Dictionary<string, string>());
                    if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
                    {
                        list[0].Add("MIE_RISO_R2PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
                    }

                    if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
                    {
                        list[0].Add("MIE_RISO_R2N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
                    }

                    if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                    {
                        list[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
                    }

                    if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
                    {
                        list[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
                    }
                }
                else
                {
                    for (int a = 0; a <= dane.dane.Count - 3; a += 3)
                    {
                        Dictionary<string, string> incyt = new Dictionary<string, string>();
                        incyt.Add("MIE_RISO_R2PE", dane.dane[a]["MIE_RISO_R1"]);
                        incyt.Add("MIE_RISO_R2N", dane.dane[a + 1]["MIE_RISO_R1"]);
                        incyt.Add("MIE_RISO_RPEN", dane.dane[a + 2]["MIE_RISO_R1"]);
                        incyt.Add("MIE_RISO_UISO", dane.dane[a]["MIE_RISO_UISO"]);

                        if (dane.dane[a].ContainsKey("MIE_Bank") && dane.dane[a + 2].ContainsKey("MIE_Bank"))
                        {
                            if (dane.dane[a]["MIE_Bank"] != dane.dane[a + 2]["MIE_Bank"])
                            {
                                incyt.Add("MIE_Bank", dane.dane[a]["MIE_Bank"] + "-" + dane.dane[a + 2]["MIE_Bank"]);
                            }
                            else
                            {
                                incyt.Add("MIE_Bank", dane.dane[a]["MIE_Bank"]);
                            }
                        }

                        if (dane.dane[a].ContainsKey("MIE_Cell") && dane.dane[a + 2].ContainsKey("MIE_Cell"))
                        {
                            incyt.Add("MIE_Cell", dane.dane[a]["MIE_Cell"] + "-" + dane.dane[a + 2]["MIE_Cell"]);
                        }

                        if (dane.dane[a].ContainsKey("MIE_Description"))
                        {
                            incyt.Add("MIE_Description", dane.dane[a]["MIE_Description"]);
                        }

                        list.Add(incyt);
                    }
                }

                this.DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, list, dane.functionOnTest));
            }
        }

        /// <summary>
        /// The same remapping as kopiujFaza1 but for phase 3, into MIE_RISO_R3PE and MIE_RISO_R3N.
        /// ESONEL data is converted with phase 3.
        /// </summary>
        private void kopiujFaza3(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                tableR29Form.ConvertEsonelToPhase(dane, 3);
                this.DodajPomiarZMiernika(dane);
            }
            else
            {
                List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
                if (dane.dane.Count == 1)
                {
                    list.Add(new Dictionary<string, string>());
                    if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
                    {
                        list[0].Add("MIE_RISO_R3PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
                    }

                    if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
                    {
                        list[0].Add("MIE_RISO_R3N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
                    }

                    if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                    {
                        list[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
                    }

                    if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
                    {
                        list[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
                    }
                }
                else
                {
                    for (int a = 0; a <= dane.dane.Count - 3; a += 3)
                    {
                        Dictionary<string, string> incyt = new Dictionary<string, string>();
                        incyt.Add("MIE_RISO_R3PE", dane.dane[a]["MIE_RISO_R1"]);
                        incyt.Add("MIE_RISO_R3N", dane.dane[a + 1]["MIE_RISO_R1"]);
                        incyt.Add("MIE_RISO_RPEN", dane.dane[a + 2]["MIE_RISO_R1"]);
                        incyt.Add("MIE_RISO_UISO", dane.dane[a]["MIE_RISO_UISO"]);

                        if (dane.dane[a].ContainsKey("MIE_Bank") && dane.dane[a + 2].ContainsKey("MIE_Bank"))
                        {
                            if (dane.dane[a]["MIE_Bank"] != dane.dane[a + 2]["MIE_Bank"])
                            {
                                incyt.Add("MIE_Bank", dane.dane[a]["MIE_Bank"] + "-" + dane.dane[a + 2]["MIE_Bank"]);
                            }
                            else
                            {
                                incyt.Add("MIE_Bank", dane.dane[a]["MIE_Bank"]);
                            }
                        }

                        if (dane.dane[a].ContainsKey("MIE_Cell") && dane.dane[a + 2].ContainsKey("MIE_Cell"))
                        {
                            incyt.Add("MIE_Cell", dane.dane[a]["MIE_Cell"] + "-" + dane.dane[a + 2]["MIE_Cell"]);
                        }

                        if (dane.dane[a].ContainsKey("MIE_Description"))
                        {
                            incyt.Add("MIE_Description", dane.dane[a]["MIE_Description"]);
                        }

                        list.Add(incyt);
                    }
                }

                this.DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, list, dane.functionOnTest));
            }
        }

        /// <summary>
        /// Builds full three-phase rows from groups of ten records. ESONEL data goes through
        /// tableR29Form.ConvertEsonelTo3Phase instead.
        /// </summary>
        private void kopiuj3Fazy(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                tableR29Form.ConvertEsonelTo3Phase(dane);
                this.DodajPomiarZMiernika(dane);
            }
            else
            {
                List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
                // Record order within a group is L1-L2, L2-L3, L3-L1, L1-PE, L2-PE, L3-PE, L1-N,
                // L2-N, L3-N, N-PE. With 25 records a takes the values 0 and 10, and records 20–24
                // are dropped.
                for (int a = 0; a <= dane.dane.Count - 10; a += 10)
                {
                    Dictionary<string, string> incyt = new Dictionary<string, string>();
                    incyt.Add("MIE_RISO_R12", dane.dane[a]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_R23", dane.dane[a + 1]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_R31", dane.dane[a + 2]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_R1PE", dane.dane[a + 3]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_R2PE", dane.dane[a + 4]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_R3PE", dane.dane[a + 5]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_R1N", dane.dane[a + 6]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_R2N", dane.dane[a + 7]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_R3N", dane.dane[a + 8]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_RPEN", dane.dane[a + 9]["MIE_RISO_R1"]);
                    incyt.Add("MIE_RISO_UISO", dane.dane[a]["MIE_RISO_UISO"]);

                    // Bank and cell labels are joined from the first and the tenth record of the
                    // group, following the same rules as in the single-phase methods.
                    if (dane.dane[a].ContainsKey("MIE_Bank") && dane.dane[a + 9].ContainsKey("MIE_Bank"))
                    {
                        if (dane.dane[a]["MIE_Bank"] != dane.dane[a + 9]["MIE_Bank"])
                        {
                            incyt.Add("MIE_Bank", dane.dane[a]["MIE_Bank"] + "-" + dane.dane[a + 9]["MIE_Bank"]);
                        }
                        else
                        {
                            incyt.Add("MIE_Bank", dane.dane[a]["MIE_Bank"]);
                        }
                    }

                    if (dane.dane[a].ContainsKey("MIE_Cell") && dane.dane[a + 9].ContainsKey("MIE_Cell"))
                    {
                        incyt.Add("MIE_Cell", dane.dane[a]["MIE_Cell"] + "-" + dane.dane[a + 9]["MIE_Cell"]);
                    }

                    if (dane.dane[a].ContainsKey("MIE_Description"))
                    {
                        incyt.Add("MIE_Description", dane.dane[a]["MIE_Description"]);
                    }

                    list.Add(incyt);
                }

                this.DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, list, dane.functionOnTest));
            }
        }

        /// <summary>
        /// Sets all five data window slots back to null, so the window stops calling into this
        /// form.
        /// </summary>
        protected override void WylogujSieJakoOdbiorcaDanych()
        {
            base.WylogujSieJakoOdbiorcaDanych();
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = null;
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = null;
        }

        /// <summary>
        /// Parses the generator inputs into the fillFaza* fields and returns false when nothing
        /// usable was entered. Decimal.TryParse uses the current culture, so the decimal separator
        /// follows the system settings.
        /// </summary>
        private bool ValidateFazaValue()
        {
            this.fillTextFaza = null;
            this.fillTextFazaChar = null;

            if (this.textBoxValue.Text.StartsWith(">"))
            {
                // Case ">500": fillFazaValue becomes 500, fillTextFazaChar becomes ">", and
                // checking goes on to the offset.
                if (Decimal.TryParse(this.textBoxValue.Text.TrimStart('>'), out this.fillFazaValue))
                {
                    this.fillTextFazaChar = ">";
                }
            }
            else if (this.textBoxValue.Text.StartsWith("<"))
            {
                if (Decimal.TryParse(this.textBoxValue.Text.TrimStart('<'), out this.fillFazaValue))
                {
                    this.fillTextFazaChar = "<";
                }
            }
            else
            {
                // Text that is not a number and not empty, such as "brak", returns true at once.
                // The offset and unit fields are left unchanged because GenerateValue will copy
                // the text as it is.
                if (!Decimal.TryParse(this.textBoxValue.Text, out this.fillFazaValue))
                {
                    if (String.IsNullOrEmpty(this.textBoxValue.Text))
                    {
                        return false;
                    }

                    this.fillTextFaza = this.textBoxValue.Text;
                    return true;
                }
            }

            // A bad offset fails only while the offset combo is enabled. textBoxValue_TextChanged
            // disables it whenever the value text is not a plain number, for example ">500".
            if (!Decimal.TryParse(this.textBoxOffset.Text, out this.fillFazaDeltaValue) && this.comboBoxUnitOffset.Enabled)
            {
                return false;
            }

            this.fillFazaValueUnit = this.comboBoxUnitValue.SelectedIndex == 0 ? null : this.comboBoxUnitValue.SelectedItem.ToString();

            // With the offset disabled, the spread is forced to 0, so a ">" or "<" value is
            // written without any random offset.
            if (!this.comboBoxUnitOffset.Enabled)
            {
                this.fillFazaDeltaUnit = null;
                this.fillFazaDeltaValue = 0;
            }
            else if (this.comboBoxUnitOffset.SelectedIndex == 0)
            {
                this.fillFazaDeltaUnit = null;
            }
            else if (this.comboBoxUnitOffset.SelectedIndex == 1)
            {
                // Percent case: value 1000 with offset 10 gives a spread of 1000 * 10 / 100 = 100,
                // in the value's own unit.
                this.fillFazaDeltaValue = this.fillFazaValue * this.fillFazaDeltaValue / 100;
                this.fillFazaDeltaUnit = this.fillFazaValueUnit;
            }
            else
            {
                this.fillFazaDeltaUnit = this.comboBoxUnitOffset.SelectedItem.ToString();
            }

            return true;
        }

        /// <summary>
        /// Returns one cell value for a column. It is 0m when the grid has no such column and the
        /// literal text when fillTextFaza is set. Otherwise it is a decimal, or a string with
        /// "&gt;" or "&lt;" in front, drawn evenly from value ± spread.
        /// </summary>
        private object GenerateValue(string columnName)
        {
            if (this.dataGridView.Columns.Contains(columnName))
            {
                if (String.IsNullOrEmpty(this.fillTextFaza))
                {
                    // The column's ColumnSetup gives the fallback unit when no unit was chosen,
                    // and also the unit, prefix and rounding used for the final value.
                    ColumnSetup cs = (ColumnSetup)this.dataGridView.Columns[columnName].Tag;

                    decimal dv;
                    // The number and its unit text are joined, for example "1000" plus the unit,
                    // and parsed by BraroraUnit.ParseToDefaultUnit into dv, so the value and the
                    // spread are compared in the same unit.
                    BraroraUnit.ParseToDefaultUnit(this.fillFazaValue.ToString() + (this.fillFazaValueUnit ?? cs.getUnit), out dv);

                    if (this.fillFazaDeltaValue != 0)
                    {
                        decimal odc;
                        BraroraUnit.ParseToDefaultUnit(this.fillFazaDeltaValue.ToString() + (this.fillFazaDeltaUnit ?? cs.getUnit), out odc);
                        // NextDouble lies in [0, 1), so odc * 2 * r - odc lies in [-odc, odc).
                        // With a spread of 100 and r = 0.25 the offset is 200 * 0.25 - 100 = -50,
                        // so 1000 becomes 950.
                        odc = odc * 2 * Convert.ToDecimal(generator.NextDouble()) - odc;
                        // Negative results are clamped to 0: a value of 30 with an offset of -50
                        // gives 0.
                        dv = dv + odc < 0 ? 0 : dv + odc;
                    }

                    // Formats dv with the column's unit, prefix and rounding, then parses it back.
                    // The stored number is therefore rounded the way the column shows it.
                    BraroraUnit.ParseToDefaultUnit(BraroraUnit.ConvertString(dv.ToString() + cs.unit.ToString(), cs.prefix, cs.round, ""), out dv);

                    if (String.IsNullOrEmpty(this.fillTextFazaChar))
                    {
                        return dv;
                    }
                    else
                    {
                        return this.fillTextFazaChar + dv.ToString();
                    }
                }
                else
                {
                    return this.fillTextFaza;
                }
            }

            return (Decimal)0;
        }

        /// <summary>
        /// Builds count rows for phase 1. Every row carries all ten TAB_R* keys, and only L1-PE,
        /// L1-N and N-PE get generated values while the rest are empty strings. GenerateValue is
        /// called for each cell, so each cell gets its own random offset.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza1(int count)
        {
            List<Dictionary<string, object>> dane = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> wiersz = new Dictionary<string, object>();
                wiersz.Add("TAB_RL1L2", "");
                wiersz.Add("TAB_RL2L3", "");
                wiersz.Add("TAB_RL3L1", "");
                wiersz.Add("TAB_RL1PE", this.GenerateValue("TAB_RL1PE"));
                wiersz.Add("TAB_RL2PE", "");
                wiersz.Add("TAB_RL3PE", "");
                wiersz.Add("TAB_RL1N", this.GenerateValue("TAB_RL1N"));
                wiersz.Add("TAB_RL2N", "");
                wiersz.Add("TAB_RL3N", "");
                wiersz.Add("TAB_RNPE", this.GenerateValue("TAB_RNPE"));

                // When the fill-name box is checked, the table's title column gets the localized
                // "faza1Text".
                if (this.checkBoxFillName.Checked)
                {
                    wiersz.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                }

                dane.Add(wiersz);
            }

            return dane;
        }

        /// <summary>
        /// Phase 2 rows, with generated values in L2-PE, L2-N and N-PE only.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza2(int count)
        {
            List<Dictionary<string, object>> dane = new List<Dictionary<string, object>>(count);
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> wiersz = new Dictionary<string, object>();
                wiersz.Add("TAB_RL1L2", "");
                wiersz.Add("TAB_RL2L3", "");
                wiersz.Add("TAB_RL3L1", "");
                wiersz.Add("TAB_RL1PE", "");
                wiersz.Add("TAB_RL2PE", this.GenerateValue("TAB_RL2PE"));
                wiersz.Add("TAB_RL3PE", "");
                wiersz.Add("TAB_RL1N", "");
                wiersz.Add("TAB_RL2N", this.GenerateValue("TAB_RL2N"));
                wiersz.Add("TAB_RL3N", "");
                wiersz.Add("TAB_RNPE", this.GenerateValue("TAB_RNPE"));

                if (this.checkBoxFillName.Checked)
                {
                    wiersz.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                }

                dane.Add(wiersz);
            }

            return dane;
        }

        /// <summary>
        /// Phase 3 rows, with generated values in L3-PE, L3-N and N-PE only.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza3(int count)
        {
            List<Dictionary<string, object>> dane = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> wiersz = new Dictionary<string, object>();
                wiersz.Add("TAB_RL1L2", "");
                wiersz.Add("TAB_RL2L3", "");
                wiersz.Add("TAB_RL3L1", "");
                wiersz.Add("TAB_RL1PE", "");
                wiersz.Add("TAB_RL2PE", "");
                wiersz.Add("TAB_RL3PE", this.GenerateValue("TAB_RL3PE"));
                wiersz.Add("TAB_RL1N", "");
                wiersz.Add("TAB_RL2N", "");
                wiersz.Add("TAB_RL3N", this.GenerateValue("TAB_RL3N"));
                wiersz.Add("TAB_RNPE", this.GenerateValue("TAB_RNPE"));

                if (this.checkBoxFillName.Checked)
                {
                    wiersz.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                }

                dane.Add(wiersz);
            }

            return dane;
        }

        /// <summary>
        /// Three-phase rows. All ten resistance columns are generated, and the name text comes from
        /// "faza3Text".
        /// </summary>
        private List<Dictionary<string, object>> GenerateDane3Fazy(int count)
        {
            List<Dictionary<string, object>> dane = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> wiersz = new Dictionary<string, object>();
                wiersz.Add("TAB_RL1L2", this.GenerateValue("TAB_RL1L2"));
                wiersz.Add("TAB_RL2L3", this.GenerateValue("TAB_RL2L3"));
                wiersz.Add("TAB_RL3L1", this.GenerateValue("TAB_RL3L1"));
                wiersz.Add("TAB_RL1PE", this.GenerateValue("TAB_RL1PE"));
                wiersz.Add("TAB_RL2PE", this.GenerateValue("TAB_RL2PE"));
                wiersz.Add("TAB_RL3PE", this.GenerateValue("TAB_RL3PE"));
                wiersz.Add("TAB_RL1N", this.GenerateValue("TAB_RL1N"));
                wiersz.Add("TAB_RL2N", this.GenerateValue("TAB_RL2N"));
                wiersz.Add("TAB_RL3N", this.GenerateValue("TAB_RL3N"));
                wiersz.Add("TAB_RNPE", this.GenerateValue("TAB_RNPE"));

                if (this.checkBoxFillName.Checked)
                {
                    wiersz.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza3Text", "faza3Text"));
                }

                dane.Add(wiersz);
            }

            return dane;
        }

        /// <summary>
        /// Phases 1–3 pick the single-phase builders. Any other number, such as the 0 that
        /// button3F_Click passes, builds full three-phase rows.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFazowe(int faza, int count)
        {
            switch (faza)
            {
                case 1: return this.GenerateDaneFaza1(count);
                case 2: return this.GenerateDaneFaza2(count);
                case 3: return this.GenerateDaneFaza3(count);
                default: return this.GenerateDane3Fazy(count);
            }
        }

        /// <summary>
        /// Runs ValidateFazaValue and, when it fails, shows a localized error box titled with the
        /// protocol name. Every fill handler calls this before generating rows, because
        /// GenerateValue reads the fields it sets.
        /// </summary>
        private bool CallValidator()
        {
            if (!this.ValidateFazaValue())
            {
                MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString(this.Name, "BadFazaValueFill", "BadFazaValueFill"), this.protocolTable.ProtocolTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies generated rows in one of three ways, chosen by the check boxes: append count
        /// rows at the end, insert them before the current row, or overwrite the selected data
        /// rows. A count of -1 means use the number in numericUpDownIlosc.
        /// </summary>
        private void FillFaza(KryptonButton button, int faza, int count = -1)
        {
            if (count == -1)
            {
                count = Convert.ToInt32(this.numericUpDownIlosc.Value);
            }

            // The on-end box counts only together with add-as-new-row. When new rows are off, the
            // on-end box is disabled and ignored.
            if (this.checkBoxAddAsNewRow.Checked && this.checkBoxAddOnEnd.Checked)
            {
                List<Dictionary<string, object>> dane = this.GenerateDaneFazowe(faza, count);
                this.AddNewDataRowInEndTable(dane);
            }
            else
            {
                if (this.checkBoxAddAsNewRow.Checked)
                {
                    List<Dictionary<string, object>> dane = this.GenerateDaneFazowe(faza, count);
                    this.AddNewDataRowBeforeCurrentRow(dane);
                }
                else
                {
                    // wybierz pomiary
                    List<Int32> listaIdx = new List<int>();
                    // In overwrite mode, the rows to change come from the selected cells or the
                    // selected rows, depending on the grid's selection mode. Only rows that the
                    // protocol reports as DataRow are kept, and in cell mode a row selected
                    // through several cells is kept once.
                    if (this.dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    {
                        for (int i = 0; i < this.dataGridView.SelectedCells.Count; i++)
                        {
                            int idx = this.dataGridView.SelectedCells[i].RowIndex;
                            if (this.protocolTable.GetRowType(idx) == EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow && !listaIdx.Contains(idx))
                            {
                                listaIdx.Add(idx);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.dataGridView.SelectedRows.Count; i++)
                        {
                            int idx = this.dataGridView.SelectedRows[i].Index;
                            if (this.protocolTable.GetRowType(idx) == EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                            {
                                listaIdx.Add(idx);
                            }
                        }
                    }

                    // dodaj pomiary
                    string undoBrd = Program.Lang.ReadString("Undo", "editCell", "editCell").Replace("%1%", button.Text);
                    // Each selected row gets its own freshly generated row, and the count setting
                    // plays no part here. Only the first update carries the undo label, which has
                    // "%1%" replaced by the button text; the later updates pass null.
                    for (int i = 0; i < listaIdx.Count; i++)
                    {
                        Dictionary<string, object> wiersz = this.GenerateDaneFazowe(faza, 1)[0];
                        this.protocolTable.UpdateDataRow(listaIdx[i], wiersz, false, null, undoBrd);
                        this.dataGridView.InvalidateRow(listaIdx[i]);
                        undoBrd = null;
                    }
                }
            }
        }

        /// <summary>
        /// Fills phase 1. The grid's auto-size modes are saved before the insert and put back after
        /// it.
        /// </summary>
        private void buttonF1_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
            {
                return;
            }

            DataGridViewAutoSizeColumnsMode columnsMode;
            DataGridViewAutoSizeRowsMode rowsMode;
            DataGridViewRowHeadersWidthSizeMode rowsSizeMode;
            this.PrepareDataGridViewForBulkInsert(out columnsMode, out rowsMode, out rowsSizeMode);


            this.FillFaza(this.buttonF1, 1, -1);

            this.RestoreDataGridViewFromBulkInsert(columnsMode, rowsMode, rowsSizeMode);
        }

        /// <summary>
        /// Fills phase 2, with the same saving and restoring of the auto-size modes around the
        /// fill.
        /// </summary>
        private void buttonF2_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
            {
                return;
            }

            DataGridViewAutoSizeColumnsMode columnsMode;
            DataGridViewAutoSizeRowsMode rowsMode;
            DataGridViewRowHeadersWidthSizeMode rowsSizeMode;
            this.PrepareDataGridViewForBulkInsert(out columnsMode, out rowsMode, out rowsSizeMode);


            this.FillFaza(this.buttonF2, 2, -1);

            this.RestoreDataGridViewFromBulkInsert(columnsMode, rowsMode, rowsSizeMode);
        }

        /// <summary>
        /// Fills phase 3, with the same saving and restoring of the auto-size modes around the
        /// fill.
        /// </summary>
        private void buttonF3_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
            {
                return;
            }

            DataGridViewAutoSizeColumnsMode columnsMode;
            DataGridViewAutoSizeRowsMode rowsMode;
            DataGridViewRowHeadersWidthSizeMode rowsSizeMode;
            this.PrepareDataGridViewForBulkInsert(out columnsMode, out rowsMode, out rowsSizeMode);


            this.FillFaza(this.buttonF3, 3, -1);

            this.RestoreDataGridViewFromBulkInsert(columnsMode, rowsMode, rowsSizeMode);
        }

        /// <summary>
        /// Runs the three single-phase fills one after another, each with the full count. With a
        /// count of 2 and appending at the end, the new rows come in the order L1, L1, L2, L2, L3,
        /// L3.
        /// </summary>
        private void button3F1_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
            {
                return;
            }

            DataGridViewAutoSizeColumnsMode columnsMode;
            DataGridViewAutoSizeRowsMode rowsMode;
            DataGridViewRowHeadersWidthSizeMode rowsSizeMode;
            this.PrepareDataGridViewForBulkInsert(out columnsMode, out rowsMode, out rowsSizeMode);


            this.FillFaza(this.buttonF1, 1, -1);
            this.FillFaza(this.buttonF2, 2, -1);
            this.FillFaza(this.buttonF3, 3, -1);

            this.RestoreDataGridViewFromBulkInsert(columnsMode, rowsMode, rowsSizeMode);
        }

        /// <summary>
        /// Fills one row per phase on each pass of the loop, so a count of 2 appends L1, L2, L3,
        /// L1, L2, L3. Any exception is caught and dropped without a message, and in that case the
        /// auto-size modes are not restored.
        /// </summary>
        private void button3Fx1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CallValidator())
                {
                    return;
                }

                DataGridViewAutoSizeColumnsMode columnsMode;
                DataGridViewAutoSizeRowsMode rowsMode;
                DataGridViewRowHeadersWidthSizeMode rowsSizeMode;
                this.PrepareDataGridViewForBulkInsert(out columnsMode, out rowsMode, out rowsSizeMode);

                for (int i = 0; i < Convert.ToInt32(this.numericUpDownIlosc.Value); i++)
                {
                    this.FillFaza(this.buttonF1, 1, 1);
                    this.FillFaza(this.buttonF2, 2, 1);
                    this.FillFaza(this.buttonF3, 3, 1);
                }

                this.RestoreDataGridViewFromBulkInsert(columnsMode, rowsMode, rowsSizeMode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Phase 0 selects GenerateDane3Fazy, so every resistance column is filled in each row.
        /// </summary>
        private void button3F_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
            {
                return;
            }

            DataGridViewAutoSizeColumnsMode columnsMode;
            DataGridViewAutoSizeRowsMode rowsMode;
            DataGridViewRowHeadersWidthSizeMode rowsSizeMode;
            this.PrepareDataGridViewForBulkInsert(out columnsMode, out rowsMode, out rowsSizeMode);


            this.FillFaza(this.button3F, 0, -1);

            this.RestoreDataGridViewFromBulkInsert(columnsMode, rowsMode, rowsSizeMode);
        }

        /// <summary>
        /// The count and on-end options apply only when adding new rows. In overwrite mode the
        /// selection decides which rows change, so both controls follow this check box.
        /// </summary>
        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownIlosc.Enabled = this.checkBoxAddAsNewRow.Checked;
            this.checkBoxAddOnEnd.Enabled = this.checkBoxAddAsNewRow.Checked;
        }

        /// <summary>
        /// Regroups MPI pair records in place: the list passed in is cleared and refilled. Records
        /// with the same MIE_Cell merge into one dictionary, where each MIE_RISO_PAIR/MIE_RISO_RISO
        /// pair becomes one column. Null or empty records are skipped.
        /// </summary>
        private static void ParseRisoPair(List<Dictionary<String, String>> list)
        {
            if (list == null)
            {
                return;
            }

            // pobranie spisu i wyczyszczenie listy zrodlowej
            Dictionary<String, String>[] zr = list.ToArray();
            list.Clear();

            // iteracja po wiersach źródliłowych
            foreach (Dictionary<String, String> dict in zr)
            {
                // pomiń jak brak zawartosci
                if (dict == null || dict.Count == 0)
                {
                    continue;
                }

                //  znajdź lub stworz docelowy słownik i skopiuj wszysktie pola bez MIE_RISO_RISO i MIE_RISO_PAIR
                Dictionary<String, String> outDict = list.Find(x => x["MIE_Cell"] == dict["MIE_Cell"]);
                if (outDict == null)
                {
                    outDict = new Dictionary<String, String>();
                    foreach (KeyValuePair<String, String> kvp in dict)
                    {
                        if (kvp.Key != "MIE_RISO_RISO" && kvp.Key != "MIE_RISO_PAIR")
                        {
                            outDict.Add(kvp.Key, kvp.Value);
                        }
                    }

                    list.Add(outDict);
                }

                // jeżeli wiersz ma 'MIE_RISO_PAIR' to przepisz parowane pomiary
                if (dict.ContainsKey("MIE_RISO_PAIR"))
                {
                    String value = dict["MIE_RISO_RISO"];
                    String colName = String.Empty;

                    // For example, {Cell "1", PAIR "L1-PE", RISO "500"} and {Cell "1", PAIR
                    // "L2-PE", RISO "480"} become one row {Cell "1", MIE_RISO_R1PE "500",
                    // MIE_RISO_R2PE "480"}. Both "L3-L1" and "L1-L3" map to MIE_RISO_R31.
                    switch (dict["MIE_RISO_PAIR"])
                    {
                        case "L1-L2":
                            colName = "MIE_RISO_R12";
                            break;
                        case "L1-N":
                            colName = "MIE_RISO_R1N";
                            break;
                        case "L1-PE":
                            colName = "MIE_RISO_R1PE";
                            break;
                        case "L2-L3":
                            colName = "MIE_RISO_R23";
                            break;
                        case "L2-N":
                            colName = "MIE_RISO_R2N";
                            break;
                        case "L2-PE":
                            colName = "MIE_RISO_R2PE";
                            break;
                        case "L3-L1":
                        case "L1-L3":
                            colName = "MIE_RISO_R31";
                            break;
                        case "L3-N":
                            colName = "MIE_RISO_R3N";
                            break;
                        case "L3-PE":
                            colName = "MIE_RISO_R3PE";
                            break;
                        case "N-PE":
                            colName = "MIE_RISO_RPEN";
                            break;
                        default:
                            break;
                    }

                    // jeżeli sparsowało nazwę kolumny zapisuj
                    if (!String.IsNullOrEmpty(colName))
                    {
                        // Pair names with no match leave colName empty and are skipped. The same
                        // pair appearing twice for one cell makes Dictionary.Add throw.
                        outDict.Add(colName, value);
                    }
                }
            }// iteracja po wiersach źródliłowych
        }

        /// <summary>
        /// Only MPI506 and MPI507 data whose function name contains "RISO" is regrouped into one
        /// row per cell. All other meter data reaches the base class unchanged. Adding, overwriting
        /// and inserting all use this same check.
        /// </summary>
        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            if (
                (dane.miernik == "MPI506" || dane.miernik == "MPI507") &&
                dane.functionOnTest.Contains("RISO")
            )
            {
                ParseRisoPair(dane.dane);
            }

            base.DodajPomiarZMiernika(dane);
        }

        /// <summary>
        /// The same regrouping as in DodajPomiarZMiernika, applied before the base class overwrites
        /// the measurement.
        /// </summary>
        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            if (
                (dane.miernik == "MPI506" || dane.miernik == "MPI507") &&
                dane.functionOnTest.Contains("RISO")
            )
            {
                ParseRisoPair(dane.dane);
            }

            base.NadpiszPomiarClick(dane);
        }

        /// <summary>
        /// The same regrouping again, applied before the base class inserts the measurement.
        /// </summary>
        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            if (
                (dane.miernik == "MPI506" || dane.miernik == "MPI507") &&
                dane.functionOnTest.Contains("RISO")
            )
            {
                ParseRisoPair(dane.dane);
            }

            base.WstawPomiarZMiernika(dane);
        }

        /// <summary>
        /// Paints a cell silver when its column is not used by a phase and every column that phase
        /// leaves unused is empty in this row. N-PE appears in no group, because every phase fills
        /// it. Otherwise it returns Color.Empty.
        /// </summary>
        private Color UstalKolorTlaKomorki(DataGridViewCellPaintingEventArgs e)
        {
            // Each inner array lists the seven columns that the matching GenerateDaneFaza leaves
            // empty.
            string[][] d = new string[][]
            {
                new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1",
                               "TAB_RL2PE", "TAB_RL3PE",
                               "TAB_RL2N", "TAB_RL3N" },   // faza 1
                new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1",
                               "TAB_RL1PE", "TAB_RL3PE",
                               "TAB_RL1N", "TAB_RL3N" },   // faza 2
                new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1",
                               "TAB_RL1PE", "TAB_RL2PE",
                               "TAB_RL1N", "TAB_RL2N" }    // faza 3
            };

            for (int i = 0; i < 3; i++)
            {
                // A row built by GenerateDaneFaza1 has all seven columns of group 0 empty, so its
                // L1-L2 and L2-PE cells turn silver. A three-phase row has no empty group, so none
                // of its cells do.
                if (Array.IndexOf(d[i], this.dataGridView.Columns[e.ColumnIndex].Name) > -1)
                {
                    bool allEmpty = true;
                    for (int j = 0; j < d[i].Length; j++)
                    {
                        if (!String.IsNullOrEmpty(this.dataGridView.Rows[e.RowIndex].Cells[d[i][j]].Value.ToString()))
                        {
                            allEmpty = false;
                            break;
                        }
                    }

                    if (allEmpty)
                    {
                        return Color.Silver;
                    }
                }
            }

            return Color.Empty;
        }

        protected override Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            return this.UstalKolorTlaKomorki(e);
        }

        /// <summary>
        /// Opens the circuit description dialog for this protocol table as a modal window and
        /// disposes it once it closes.
        /// </summary>
        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {
            frmOpisObwodow opis = new frmOpisObwodow(this.protocolTable);
            opis.ShowDialog(this.FindForm());
            opis.Dispose();
        }

        /// <summary>
        /// Saves the generator settings while the controls still exist, then lets the base class
        /// destroy the handle.
        /// </summary>
        protected override void DestroyHandle()
        {
            this.SaveSetting();
            base.DestroyHandle();
        }

        /// <summary>
        /// Asks flowLayoutPanel1 for its preferred size at its current width, with 0 meaning any
        /// height, and applies it so the panel's height fits its wrapped contents.
        /// </summary>
        private void PanelGorny_SizeChanged(object sender, EventArgs e)
        {
            Size s = flowLayoutPanel1.GetPreferredSize(new Size(flowLayoutPanel1.Size.Width, 0));
            flowLayoutPanel1.Size = s;
        }

        /// <summary>
        /// Enables the offset box and offset unit only when the whole text is a number, and the
        /// value unit also when the number follows "&gt;" or "&lt;". For "&gt;500" the offset is
        /// disabled and the unit enabled; for "brak" both are disabled. ValidateFazaValue reads
        /// this Enabled state.
        /// </summary>
        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            String text = textBoxValue.Text;

            comboBoxUnitOffset.Enabled = textBoxOffset.Enabled = Decimal.TryParse(text, out decimal _);

            if (text.StartsWith(">") || text.StartsWith("<"))
            {
                text = text.Substring(1);
            }

            comboBoxUnitValue.Enabled = Decimal.TryParse(text, out decimal _);
        }

        #endregion Methods
    }
}
