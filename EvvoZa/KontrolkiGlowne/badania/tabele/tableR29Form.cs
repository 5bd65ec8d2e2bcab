/*
 * Runs an editor for a protocol table built on ProtocolTableR29. Its grid holds ten phase columns
 * (TAB_RL1L2 … TAB_RNPE) and a name column. Data reaches the rows in two ways: readings from the
 * shared reader window, reshaped by kopiujFaza1/2/3 and kopiuj3Fazy into rows for
 * DodajPomiarZMiernika, and a generator panel. For the generator, each button first runs
 * ValidateFazaValue, which fills the shared fill* fields. FillFaza then builds rows through
 * GenerateDaneFazowe and GenerateValue. The meter callbacks live only between
 * ZalogujSieJakoOdbiorcaDanych and WylogujSieJakoOdbiorcaDanych. Generator settings are loaded in
 * the ID constructor and saved in DestroyHandle.
 */
using Reader5;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Pomocnicze;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class tableR29Form : parentTableForm
    {
        /// <summary>
        /// Unit text appended to fillFazaValue in GenerateValue. ValidateFazaValue sets it to null
        /// when the first unit entry is selected, so each column's own unit is used instead.
        /// </summary>
        private string fillFazaValueUnit;
        /// <summary>
        /// Unit for the random spread. It is null when the first entry is chosen or the offset
        /// controls are disabled, and a copy of fillFazaValueUnit when the percentage entry is
        /// chosen.
        /// </summary>
        private string fillFazaDeltaUnit;
        /// <summary>
        /// Non-null only when the value box holds non-numeric text. GenerateValue then returns this
        /// text unchanged for every column that exists. It is reset to null at the start of each
        /// validation.
        /// </summary>
        private string fillTextFaza = null;
        /// <summary>
        /// A leading "&gt;" or "&lt;" taken off the value before parsing. GenerateValue puts it
        /// back in front of every generated number.
        /// </summary>
        private string fillTextFazaChar;

        /// <summary>
        /// Static, so the collapsed state of the generator group is shared by all instances of this
        /// form for the life of the process. It is not written to the user settings.
        /// </summary>
        private static bool generatorFolded = false;
        /// <summary>
        /// Overwritten by every ValidateFazaValue call. Its starting value is only the fallback
        /// text PrepareAutoFillValue uses when no setting is stored.
        /// </summary>
        private decimal fillFazaValue = 1000;
        /// <summary>
        /// After validation this holds either the absolute spread, the spread converted from a
        /// percentage, or 0 when the offset controls are disabled.
        /// </summary>
        private decimal fillFazaDeltaValue = 10;

        public tableR29Form()
        {
            InitializeComponent();

            // Hands the designer-built date and conditions controls to the base-class fields, so
            // base logic acts on these instances.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = tableR29WarunkiOgolne1;
            kontrolkaWarunkowOgolnych.owner = this;

            // The top-panel save and cancel buttons from the base class are hidden for this table.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // Paints the flow panel with the current Krypton palette's client background so it
            // matches the surrounding controls.
            flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            // Must run before LoadSetting, because LoadSetting checks the stored unit indexes
            // against the item counts that are only filled here.
            PrepareAutoFillValue();
            // Restricts the measurement-point filter used by the base class to the Obwody variant.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
            // Keeps flowLayoutPanel1 sized to its content whenever the top panel is resized.
            PanelGorny.SizeChanged += PanelGorny_SizeChanged;
        }

        /// <summary>
        /// Created at field initialisation but only filled in PreperateControls, where it becomes
        /// the container actually placed in the top panel.
        /// </summary>
        private TableLayoutPanel _tableLayoutPanel = new TableLayoutPanel();

        /// <summary>
        /// Chains to the parameterless constructor first, so the designer controls and unit lists
        /// already exist. LoadSetting runs last, so saved settings overwrite the texts
        /// PrepareAutoFillValue put in the value and offset boxes.
        /// </summary>
        public tableR29Form(long TREk_1_ID) : this()
        {
            protocolTable = new ProtocolTableR29(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();
            LoadSetting();
        }

        private void PreperateControls()
        {
            // Adding a control to a new container removes it from its previous parent, so these
            // calls move four controls out of flowLayoutPanel1 into this grid.
            _tableLayoutPanel.SuspendLayout();
            _tableLayoutPanel.AutoSize = true;
            _tableLayoutPanel.ColumnCount = 4;
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            // RowCount starts at 1 although row 1 is used below. The panel's default grow style
            // adds rows as cells are placed.
            _tableLayoutPanel.RowCount = 1;
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Layout: row 0 holds the conditions, the print button, an empty column 2, and the
            // generator group in column 3. The generator group spans two rows, and the date
            // control spans columns 0–1 of row 1.
            _tableLayoutPanel.Controls.Add(tableR29WarunkiOgolne1, 0, 0);
            _tableLayoutPanel.Controls.Add(buttonPrintObwodyEtykiety, 1, 0);
            _tableLayoutPanel.Controls.Add(tableNextTextDateControl1, 0, 1);
            _tableLayoutPanel.Controls.Add(headerGroupAutoFill, 3, 0);
            _tableLayoutPanel.SetRowSpan(headerGroupAutoFill, 2);
            _tableLayoutPanel.SetColumnSpan(tableNextTextDateControl1, 2);
            // The bottom margin is the system scroll bar width plus 2 pixels, leaving space under
            // the content inside the auto-scrolling top panel.
            _tableLayoutPanel.Margin = new Padding(
                3,
                3,
                3,
                SystemInformation.VerticalScrollBarWidth + 2
            );

            // The remembered state is applied before the handler is attached, so restoring it does
            // not pass through HeaderGroupAutoFill_CollapsedChanged.
            headerGroupAutoFill.Collapsed = generatorFolded;
            // The generator grid of text boxes, unit lists and buttons from the designer is placed
            // inside the collapsible group's panel.
            headerGroupAutoFill.Panel.Controls.Add(tableLayoutPanel2);
            headerGroupAutoFill.CollapsedChanged += HeaderGroupAutoFill_CollapsedChanged;

            // The top panel scrolls instead of clipping when this grid grows wider or taller than
            // the panel.
            PanelGorny.Panel.Controls.Add(_tableLayoutPanel);
            PanelGorny.Panel.AutoScroll = true;
            _tableLayoutPanel.ResumeLayout();
        }

        private void HeaderGroupAutoFill_CollapsedChanged(object sender, EventArgs e)
        {
            // Stores the sender's new Collapsed value in the static field, so the next instance
            // opens the group the same way.
            generatorFolded = (sender as ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup)
                .Collapsed;
        }

        /// <summary>
        /// Reads eight generator settings through userProgramSetting.GetValue, each with a
        /// fallback. Any exception is only logged, and controls assigned before the failing line
        /// keep their new values.
        /// </summary>
        private void LoadSetting()
        {
            try
            {
                textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorValue,
                    "1000"
                );
                int valueIndex = Program.bazaDanych.userProgramSetting.GetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorValueUnit,
                    0
                );
                // A stored unit index at or past the end of the current list falls back to the
                // first, "use column unit" entry. For example, a stored 3 with a two-item list
                // gives 0.
                if (valueIndex >= comboBoxUnitValue.Items.Count)
                    valueIndex = 0;
                comboBoxUnitValue.SelectedIndex = valueIndex;
                textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorDelta,
                    "100"
                );
                valueIndex = Program.bazaDanych.userProgramSetting.GetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit,
                    0
                );
                if (valueIndex >= comboBoxUnitOffset.Items.Count)
                    valueIndex = 0;
                comboBoxUnitOffset.SelectedIndex = valueIndex;
                checkBoxFillName.Checked = Program.bazaDanych.userProgramSetting.GetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorFillName,
                    true
                );
                checkBoxAddAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow,
                    true
                );
                // Called by hand because assigning the value the box already has raises no
                // CheckedChanged. The designer default is already true, so without this call the
                // quantity and on-end controls could disagree with the checkbox.
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                // A stored count below the control's minimum of 1 throws when assigned. The catch
                // then logs it, and checkBoxAddOnEnd keeps its designer value.
                numericUpDownIlosc.Value = Program.bazaDanych.userProgramSetting.GetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorAddCount,
                    1
                );
                checkBoxAddOnEnd.Checked = Program.bazaDanych.userProgramSetting.GetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd,
                    true
                );
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR29Form.LoadSetting:\n" + ex.Message, true);
            }
        }

        /// <summary>
        /// Writes the same eight settings LoadSetting reads, taken straight from the controls.
        /// Value and offset are stored as raw text and the units as list indexes.
        /// </summary>
        private void SaveSetting()
        {
            try
            {
                Program.bazaDanych.userProgramSetting.SetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorValue,
                    textBoxValue.Text
                );
                Program.bazaDanych.userProgramSetting.SetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorValueUnit,
                    comboBoxUnitValue.SelectedIndex
                );
                Program.bazaDanych.userProgramSetting.SetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorDelta,
                    textBoxOffset.Text
                );
                Program.bazaDanych.userProgramSetting.SetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit,
                    comboBoxUnitOffset.SelectedIndex
                );
                Program.bazaDanych.userProgramSetting.SetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorFillName,
                    checkBoxFillName.Checked
                );
                Program.bazaDanych.userProgramSetting.SetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow,
                    checkBoxAddAsNewRow.Checked
                );
                Program.bazaDanych.userProgramSetting.SetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorAddCount,
                    numericUpDownIlosc.Value
                );
                Program.bazaDanych.userProgramSetting.SetValue(
                    userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd,
                    checkBoxAddOnEnd.Checked
                );
            }
            catch (Exception ex)
            {
                Logger.WriteError("TableR29Form.SaveSettings:\n" + ex.Message, true);
                // On failure the controls are reset to the same defaults LoadSetting falls back
                // to.
                textBoxValue.Text = "1000";
                comboBoxUnitValue.SelectedIndex = 0;
                textBoxOffset.Text = "100";
                comboBoxUnitOffset.SelectedIndex = 0;
                checkBoxFillName.Checked = true;
                checkBoxAddAsNewRow.Checked = true;
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                numericUpDownIlosc.Value = 1;
                checkBoxAddOnEnd.Checked = true;
            }
        }

        /// <summary>
        /// The value and offset unit lists come from one localized, semicolon-separated string.
        /// With the fallback "Auto" the value list is ["Auto"], and the offset list gets "%"
        /// inserted at index 1, giving ["Auto", "%"]. ValidateFazaValue reads index 0 as "column
        /// unit" and offset index 1 as "percentage".
        /// </summary>
        private void PrepareAutoFillValue()
        {
            tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(
                ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient,
                ComponentFactory.Krypton.Toolkit.PaletteState.Normal
            );
            // These keys are built from the control's Name and differ from the setting elements
            // used by LoadSetting and SaveSetting.
            textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(
                this.Name + ".FillFazaValue",
                fillFazaValue.ToString()
            );
            textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(
                this.Name + ".FillFazaOffset",
                fillFazaDeltaValue.ToString()
            );
            var units = Program.Lang.ReadString(this.Name, "unitAutoFillfaza", "Auto");
            comboBoxUnitValue.Items.AddRange(units.Split(';'));
            comboBoxUnitValue.SelectedIndex = 0;
            comboBoxUnitOffset.Items.AddRange(units.Split(';'));
            comboBoxUnitOffset.Items.Insert(1, "%");
            comboBoxUnitOffset.SelectedIndex = 0;
        }

        /// <summary>
        /// Points the shared reader window's phase callbacks at this form. Each is a plain field
        /// assignment, so it replaces whatever form registered before.
        /// </summary>
        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            base.ZalogujSieJakoOdbiorcaDanych();
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe =
                new ReaderForm.CzyMoznaWyslacDaneFazoweDelegat(CzyMoznaWyslacDaneFazowe);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click =
                new ReaderForm.OnDataFromMeterSendEventDelegate(kopiujFaza1);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click =
                new ReaderForm.OnDataFromMeterSendEventDelegate(kopiujFaza2);
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click =
                new ReaderForm.OnDataFromMeterSendEventDelegate(kopiujFaza3);
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick =
                new ReaderForm.OnDataFromMeterSendEventDelegate(kopiuj3Fazy);
        }

        /// <summary>
        /// Reports fixed counts of 3 and 10 with AutoISO off. These match the group sizes consumed
        /// per output row by kopiujFaza1/2/3 (3 readings) and kopiuj3Fazy (10 readings).
        /// </summary>
        private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool AutoISO)
        {
            l1 = 3;
            l3 = 10;
            AutoISO = false;
        }

        /// <summary>
        /// Works in place on each group of three consecutive readings and writes the merged keys
        /// into the first reading of the group. The second and third readings stay in the list. A
        /// trailing group of one or two readings is skipped. Dictionary.Add throws if a target key
        /// is already present, for example when the same data is converted twice.
        /// </summary>
        public static void ConvertEsonelToPhase(EventArgDaneZmiernika dane, int phase)
        {
            for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                if (dane.dane[i].TryGetValue("RisoOnePair", out string value))
                {
                    // Mapping for phase p: first reading goes to R{p}PE, second to R{p}N, third to
                    // RPEN, and RisoU of the first reading to UISO. For example, phase 2 gives
                    // MIE_RISO_R2PE and MIE_RISO_R2N.
                    dane.dane[i].Add($"MIE_RISO_R{phase}PE", value);
                    dane.dane[i].Add($"MIE_RISO_R{phase}N", dane.dane[i + 1]["RisoOnePair"]);
                    dane.dane[i].Add("MIE_RISO_RPEN", dane.dane[i + 2]["RisoOnePair"]);
                    dane.dane[i].Add("MIE_RISO_UISO", dane.dane[i]["RisoU"]);
                    dane.dane[i].Remove("RisoOnePair");
                }
        }

        /// <summary>
        /// Replaces dane.dane with one new row per ten readings, each taken in a fixed order. A
        /// remainder under ten is dropped, so 25 readings give 2 rows and the last 5 are lost.
        /// </summary>
        public static void ConvertEsonelTo3Phase(EventArgDaneZmiernika dane)
        {
            var newResult = new List<Dictionary<string, string>>();
            for (int i = 0; i <= dane.dane.Count - 10; i += 10)
            {
                Dictionary<string, string> newRow = new Dictionary<string, string>();
                newRow.Add("MIE_RISO_R12", dane.dane[i]["RisoOnePair"]);
                newRow.Add("MIE_RISO_R23", dane.dane[i + 1]["RisoOnePair"]);
                newRow.Add("MIE_RISO_R31", dane.dane[i + 2]["RisoOnePair"]);
                newRow.Add("MIE_RISO_R1PE", dane.dane[i + 3]["RisoOnePair"]);
                newRow.Add("MIE_RISO_R2PE", dane.dane[i + 4]["RisoOnePair"]);
                newRow.Add("MIE_RISO_R3PE", dane.dane[i + 5]["RisoOnePair"]);
                newRow.Add("MIE_RISO_R1N", dane.dane[i + 6]["RisoOnePair"]);
                newRow.Add("MIE_RISO_R2N", dane.dane[i + 7]["RisoOnePair"]);
                newRow.Add("MIE_RISO_R3N", dane.dane[i + 8]["RisoOnePair"]);
                newRow.Add("MIE_RISO_RPEN", dane.dane[i + 9]["RisoOnePair"]);
                newRow.Add("MIE_RISO_UISO", dane.dane[i]["RisoU"]);
                newResult.Add(newRow);
            }
            // The caller's object now holds the new list. This is why kopiuj3Fazy can forward dane
            // itself after the call.
            dane.dane = newResult;
        }

        /// <summary>
        /// Null data is ignored. ESONEL data is converted in place and forwarded as is. Any other
        /// meter's data is rebuilt into new rows, and the original object is left untouched.
        /// </summary>
        private void kopiujFaza1(EventArgDaneZmiernika dane)
        {
            if (dane == null)
                return;
            if (dane.miernik == "ESONEL")
            {
                ConvertEsonelToPhase(dane, 1);
                DodajPomiarZMiernika(dane);
                return;
            }
            var new_dane = new List<Dictionary<string, string>>();
            // A single record is read as one combined reading. Only keys present in it are copied,
            // so a record with none of them yields one empty row.
            if (dane.dane.Count == 1)
            {
                new_dane.Add(new Dictionary<string, string>());
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
                    new_dane[0].Add("MIE_RISO_R1PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
                    new_dane[0].Add("MIE_RISO_R1N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                    new_dane[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
                    new_dane[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
            }
            else
            {
                // Groups of three readings, each using MIE_RISO_R1: first → R1PE, second → R1N,
                // third → RPEN. With 7 readings, rows come from readings 0–2 and 3–5, and reading
                // 6 is ignored. With 0 readings an empty list is forwarded.
                for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                {
                    Dictionary<string, string> nowy_wiersz = new Dictionary<string, string>();

                    nowy_wiersz.Add("MIE_RISO_R1PE", dane.dane[i]["MIE_RISO_R1"]);
                    nowy_wiersz.Add("MIE_RISO_R1N", dane.dane[i + 1]["MIE_RISO_R1"]);
                    nowy_wiersz.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
                    nowy_wiersz.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                    // If the first and third readings share a bank, that bank is kept. Otherwise
                    // both are joined, so "A" and "C" become "A-C". The third reading must also
                    // carry MIE_Bank, or the indexer throws.
                    if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i].ContainsKey("MIE_Bank"))
                        if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
                        {
                            nowy_wiersz.Add(
                                "MIE_Bank",
                                dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]
                            );
                        }
                        else
                        {
                            nowy_wiersz.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                        }
                    // Cells are always joined, even when equal: "4" and "4" give "4-4".
                    if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i].ContainsKey("MIE_Cell"))
                        nowy_wiersz.Add(
                            "MIE_Cell",
                            dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]
                        );
                    // Only the first reading of the group supplies the description.
                    if (dane.dane[i].ContainsKey("MIE_Description"))
                        nowy_wiersz.Add("MIE_Description", dane.dane[i]["MIE_Description"]);

                    new_dane.Add(nowy_wiersz);
                }
            }
            // The meter name and functionOnTest are copied into a new event argument that carries
            // the rebuilt rows.
            DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, new_dane, dane.functionOnTest));
        }

        /// <summary>
        /// Same flow as kopiujFaza1, but the phase-specific keys are R2PE and R2N. RPEN, UN and
        /// UISO keep the shared names.
        /// </summary>
        private void kopiujFaza2(EventArgDaneZmiernika dane)
        {
            var new_dane = new List<Dictionary<string, string>>();
            if (dane.miernik == "ESONEL")
            {
                ConvertEsonelToPhase(dane, 2);
                DodajPomiarZMiernika(dane);
                return;
            }

            if (dane.dane.Count == 1)
            {
                new_dane.Add(new Dictionary<string, string>());
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
                    new_dane[0].Add("MIE_RISO_R2PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
                    new_dane[0].Add("MIE_RISO_R2N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                    new_dane[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
                    new_dane[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
            }
            else
            {
                for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                {
                    Dictionary<string, string> nowy_wiersz = new Dictionary<string, string>();

                    nowy_wiersz.Add("MIE_RISO_R2PE", dane.dane[i]["MIE_RISO_R1"]);
                    nowy_wiersz.Add("MIE_RISO_R2N", dane.dane[i + 1]["MIE_RISO_R1"]);
                    nowy_wiersz.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
                    nowy_wiersz.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                    if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i].ContainsKey("MIE_Bank"))
                        if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
                        {
                            nowy_wiersz.Add(
                                "MIE_Bank",
                                dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]
                            );
                        }
                        else
                        {
                            nowy_wiersz.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                        }
                    if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i].ContainsKey("MIE_Cell"))
                        nowy_wiersz.Add(
                            "MIE_Cell",
                            dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]
                        );
                    if (dane.dane[i].ContainsKey("MIE_Description"))
                        nowy_wiersz.Add("MIE_Description", dane.dane[i]["MIE_Description"]);

                    new_dane.Add(nowy_wiersz);
                }
            }

            DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, new_dane, dane.functionOnTest));
        }

        /// <summary>
        /// Same flow as kopiujFaza1, with phase-3 keys R3PE and R3N.
        /// </summary>
        private void kopiujFaza3(EventArgDaneZmiernika dane)
        {
            var new_dane = new List<Dictionary<string, string>>();
            if (dane.miernik == "ESONEL")
            {
                ConvertEsonelToPhase(dane, 3);
                DodajPomiarZMiernika(dane);
                return;
            }

            if (dane.dane.Count == 1)
            {
                new_dane.Add(new Dictionary<string, string>());
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
                    new_dane[0].Add("MIE_RISO_R3PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
                    new_dane[0].Add("MIE_RISO_R3N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                    new_dane[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
                    new_dane[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
            }
            else
            {
                for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                {
                    Dictionary<string, string> nowy_wiersz = new Dictionary<string, string>();

                    nowy_wiersz.Add("MIE_RISO_R3PE", dane.dane[i]["MIE_RISO_R1"]);
                    nowy_wiersz.Add("MIE_RISO_R3N", dane.dane[i + 1]["MIE_RISO_R1"]);
                    nowy_wiersz.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
                    nowy_wiersz.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                    if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i].ContainsKey("MIE_Bank"))
                        if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
                        {
                            nowy_wiersz.Add(
                                "MIE_Bank",
                                dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]
                            );
                        }
                        else
                        {
                            nowy_wiersz.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                        }
                    if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i].ContainsKey("MIE_Cell"))
                        nowy_wiersz.Add(
                            "MIE_Cell",
                            dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]
                        );
                    if (dane.dane[i].ContainsKey("MIE_Description"))
                        nowy_wiersz.Add("MIE_Description", dane.dane[i]["MIE_Description"]);

                    new_dane.Add(nowy_wiersz);
                }
            }

            DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, new_dane, dane.functionOnTest));
        }

        /// <summary>
        /// Every ten readings form one row in a fixed order: three line-to-line pairs, then three
        /// to PE, three to N, and finally N-PE. Voltage comes from the first reading.
        /// </summary>
        private void kopiuj3Fazy(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                ConvertEsonelTo3Phase(dane);
                DodajPomiarZMiernika(dane);
                return;
            }

            var new_dane = new List<Dictionary<string, string>>();

            // A remainder of fewer than ten readings is dropped, so 12 readings give one row.
            for (int i = 0; i <= dane.dane.Count - 10; i += 10)
            {
                Dictionary<string, string> nowy_wiersz = new Dictionary<string, string>();
                nowy_wiersz.Add("MIE_RISO_R12", dane.dane[i]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_R23", dane.dane[i + 1]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_R31", dane.dane[i + 2]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_R1PE", dane.dane[i + 3]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_R2PE", dane.dane[i + 4]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_R3PE", dane.dane[i + 5]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_R1N", dane.dane[i + 6]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_R2N", dane.dane[i + 7]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_R3N", dane.dane[i + 8]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_RPEN", dane.dane[i + 9]["MIE_RISO_R1"]);
                nowy_wiersz.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                // Bank and cell are compared or joined using the first and tenth readings of the
                // group.
                if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i].ContainsKey("MIE_Bank"))
                    if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 9]["MIE_Bank"])
                    {
                        nowy_wiersz.Add(
                            "MIE_Bank",
                            dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 9]["MIE_Bank"]
                        );
                    }
                    else
                    {
                        nowy_wiersz.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    }
                if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i].ContainsKey("MIE_Cell"))
                    nowy_wiersz.Add(
                        "MIE_Cell",
                        dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 9]["MIE_Cell"]
                    );
                if (dane.dane[i].ContainsKey("MIE_Description"))
                    nowy_wiersz.Add("MIE_Description", dane.dane[i]["MIE_Description"]);

                new_dane.Add(nowy_wiersz);
            }

            DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, new_dane, dane.functionOnTest));
        }

        /// <summary>
        /// Clears every callback set in ZalogujSieJakoOdbiorcaDanych, so the reader window stops
        /// calling into this form.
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
        /// One static random source shared by all instances. GenerateValue draws from it for every
        /// column of every generated row.
        /// </summary>
        private static Random generator = new Random();

        /// <summary>
        /// Parses the value and offset boxes into the fill* fields and returns false only for an
        /// empty value or, while offset is enabled, an unparsable offset. "&gt;1200" gives prefix
        /// "&gt;" and value 1200. "abc" sets fillTextFaza and returns true at once, without
        /// touching units or offset. "&gt;abc" fails the parse, leaves the prefix null, and
        /// continues with fillFazaValue at 0. Parsing uses the current culture's decimal format.
        /// </summary>
        private bool ValidateFazaValue()
        {
            fillTextFaza = null;
            fillTextFazaChar = null;
            if (textBoxValue.Text.StartsWith(">"))
            {
                if (decimal.TryParse(textBoxValue.Text.TrimStart('>'), out fillFazaValue))
                    fillTextFazaChar = ">";
            }
            else if (textBoxValue.Text.StartsWith("<"))
            {
                if (decimal.TryParse(textBoxValue.Text.TrimStart('<'), out fillFazaValue))
                    fillTextFazaChar = "<";
            }
            else if (!decimal.TryParse(textBoxValue.Text, out fillFazaValue))
            {
                if (string.IsNullOrEmpty(textBoxValue.Text))
                    return false;
                fillTextFaza = textBoxValue.Text;
                return true;
            }
            // The offset text matters only when comboBoxUnitOffset is enabled.
            // textBoxValue_TextChanged disables it for any value with a prefix, so ">1000" always
            // ends with a spread of 0.
            if (
                !decimal.TryParse(textBoxOffset.Text, out fillFazaDeltaValue)
                && comboBoxUnitOffset.Enabled
            )
            {
                return false;
            }
            // SelectedItem text is later concatenated after the number in GenerateValue.
            fillFazaValueUnit =
                comboBoxUnitValue.SelectedIndex == 0
                    ? null
                    : comboBoxUnitValue.SelectedItem.ToString();
            if (!comboBoxUnitOffset.Enabled)
            {
                fillFazaDeltaUnit = null;
                fillFazaDeltaValue = 0;
            }
            else if (comboBoxUnitOffset.SelectedIndex == 0)
                fillFazaDeltaUnit = null;
            else if (comboBoxUnitOffset.SelectedIndex == 1)
            {
                // Percentage mode: value 1000 and offset 10 give a spread of 1000 * 10 / 100 =
                // 100, expressed in the value's unit.
                fillFazaDeltaValue = fillFazaValue * fillFazaDeltaValue / 100;
                fillFazaDeltaUnit = fillFazaValueUnit;
            }
            else
                fillFazaDeltaUnit = comboBoxUnitOffset.SelectedItem.ToString();
            return true;
        }

        /// <summary>
        /// Returns 0m for a column absent from the grid and the literal text when one was entered.
        /// Otherwise it builds a "number+unit" string, using the chosen unit or the column's own,
        /// and parses it to the default unit through BraroraUnit.ParseToDefaultUnit.
        /// </summary>
        private object GenerateValue(string columnName)
        {
            if (dataGridView.Columns.Contains(columnName))
            {
                if (string.IsNullOrEmpty(fillTextFaza))
                {
                    var column = (ColumnSetup)dataGridView.Columns[columnName].Tag;
                    decimal value;
                    BraroraUnit.ParseToDefaultUnit(
                        fillFazaValue + (fillFazaValueUnit ?? column.getUnit),
                        out value
                    );
                    // With a zero spread the base value is used unchanged for every cell.
                    if (fillFazaDeltaValue != 0)
                    {
                        decimal delt;
                        BraroraUnit.ParseToDefaultUnit(
                            fillFazaDeltaValue + (fillFazaDeltaUnit ?? column.getUnit),
                            out delt
                        );
                        // NextDouble lies in [0, 1), so the offset lies in [-delt, +delt). With
                        // delt 100 and a draw of 0.25: 100 * 2 * 0.25 - 100 = -50.
                        delt = delt * 2 * Convert.ToDecimal(generator.NextDouble()) - delt;
                        // Negative results are clamped to 0. For example, value 30 with offset -50
                        // gives 0.
                        value = value + delt < 0 ? 0 : value + delt;
                    }
                    // Passes the value with the column's unit through ConvertString, together with
                    // column.prefix and column.round, then parses the resulting text back into
                    // value.
                    BraroraUnit.ParseToDefaultUnit(
                        BraroraUnit.ConvertString(
                            value + column.unit.ToString(),
                            column.prefix,
                            column.round,
                            ""
                        ),
                        out value
                    );
                    // With a ">" or "<" prefix the cell gets a string such as ">1000" instead of a
                    // decimal.
                    if (string.IsNullOrEmpty(fillTextFazaChar))
                        return value;
                    return fillTextFazaChar + value;
                }
                return fillTextFaza;
            }
            return 0m;
        }

        /// <summary>
        /// Builds count rows in which only phase 1's PE and N columns and the shared N-PE column
        /// get values. The other seven columns hold empty strings, which UstalKolorTlaKomorki uses
        /// to grey them out.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza1(int count)
        {
            var result = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("TAB_RL1L2", "");
                row.Add("TAB_RL2L3", "");
                row.Add("TAB_RL3L1", "");
                row.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                row.Add("TAB_RL2PE", "");
                row.Add("TAB_RL3PE", "");
                row.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
                row.Add("TAB_RL2N", "");
                row.Add("TAB_RL3N", "");
                row.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                // The name goes into the column whose key is given by
                // protocolTable.SpecyficzneKolumny.ColumnTitleText, and only when the checkbox is
                // ticked.
                if (checkBoxFillName.Checked)
                    row.Add(
                        protocolTable.SpecyficzneKolumny.ColumnTitleText,
                        Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text")
                    );
                result.Add(row);
            }
            return result;
        }

        /// <summary>
        /// Same shape as GenerateDaneFaza1, filling the L2 PE and N columns plus N-PE.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza2(int count)
        {
            var result = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("TAB_RL1L2", "");
                row.Add("TAB_RL2L3", "");
                row.Add("TAB_RL3L1", "");
                row.Add("TAB_RL1PE", "");
                row.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                row.Add("TAB_RL3PE", "");
                row.Add("TAB_RL1N", "");
                row.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
                row.Add("TAB_RL3N", "");
                row.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                if (checkBoxFillName.Checked)
                    row.Add(
                        protocolTable.SpecyficzneKolumny.ColumnTitleText,
                        Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text")
                    );
                result.Add(row);
            }
            return result;
        }

        /// <summary>
        /// Same shape as GenerateDaneFaza1, filling the L3 PE and N columns plus N-PE.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza3(int count)
        {
            var result = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("TAB_RL1L2", "");
                row.Add("TAB_RL2L3", "");
                row.Add("TAB_RL3L1", "");
                row.Add("TAB_RL1PE", "");
                row.Add("TAB_RL2PE", "");
                row.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
                row.Add("TAB_RL1N", "");
                row.Add("TAB_RL2N", "");
                row.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));
                row.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                if (checkBoxFillName.Checked)
                    row.Add(
                        protocolTable.SpecyficzneKolumny.ColumnTitleText,
                        Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text")
                    );
                result.Add(row);
            }
            return result;
        }

        /// <summary>
        /// All ten columns are filled. Each GenerateValue call draws its own random offset, so the
        /// columns of one row differ.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDane3Fazy(int count)
        {
            var result = new List<Dictionary<string, object>>();
            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("TAB_RL1L2", GenerateValue("TAB_RL1L2"));
                row.Add("TAB_RL2L3", GenerateValue("TAB_RL2L3"));
                row.Add("TAB_RL3L1", GenerateValue("TAB_RL3L1"));
                row.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                row.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                row.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
                row.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
                row.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
                row.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));
                row.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                if (checkBoxFillName.Checked)
                    row.Add(
                        protocolTable.SpecyficzneKolumny.ColumnTitleText,
                        Program.interfaceLang.ReadString(this.Name, "faza3Text", "faza3Text")
                    );
                result.Add(row);
            }
            return result;
        }

        /// <summary>
        /// Any phase other than 1–3 gives full three-phase rows. button3F_Click relies on this by
        /// passing 0.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFazowe(int faza, int count)
        {
            switch (faza)
            {
                case 1:
                    return GenerateDaneFaza1(count);
                case 2:
                    return GenerateDaneFaza2(count);
                case 3:
                    return GenerateDaneFaza3(count);
                default:
                    return GenerateDane3Fazy(count);
            }
        }

        private bool CallValidator()
        {
            if (!ValidateFazaValue())
            {
                // The message text is localized by this control's Name, and the box uses the
                // protocol title as its caption.
                MyKryptonMessageBox.Show(
                    this.FindForm(),
                    Program.Lang.ReadString(this.Name, "BadFazaValueFill", "BadFazaValueFill"),
                    protocolTable.ProtocolTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return false;
            }
            return true;
        }

        /// <summary>
        /// Three modes come from the checkboxes: append at the end, insert before the current row,
        /// or overwrite the selected data rows. A count of -1 means "read the quantity control". In
        /// overwrite mode the count is not used, and each selected row gets one freshly generated
        /// row.
        /// </summary>
        private void FillFaza(ComponentFactory.Krypton.Toolkit.KryptonButton button, int faza, int count = -1)
        {
            if (count == -1)
                count = Convert.ToInt32(numericUpDownIlosc.Value);
            if (checkBoxAddAsNewRow.Checked && checkBoxAddOnEnd.Checked)
            {
                var danePomiaru = GenerateDaneFazowe(faza, count);
                AddNewDataRowInEndTable(danePomiaru);
            }
            else if (checkBoxAddAsNewRow.Checked)
            {
                var danePomiaru = GenerateDaneFazowe(faza, count);
                AddNewDataRowBeforeCurrentRow(danePomiaru);
            }
            else
            {
                var indexes = new List<int>();
                // In cell-select mode several selected cells can share a row, so rows are
                // de-duplicated. Rows that are not data rows are skipped.
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                    {
                        int rowIndex = dataGridView.SelectedCells[i].RowIndex;
                        if (
                            protocolTable.GetRowType(rowIndex) == ProtocolTableBase.rowType.DataRow
                            && !indexes.Contains(rowIndex)
                        )
                            indexes.Add(rowIndex);
                    }
                }
                else
                {
                    // In row-select mode each selected row appears once, so only the data-row
                    // check applies.
                    for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                    {
                        int rowIndex = dataGridView.SelectedRows[i].Index;
                        if (
                            protocolTable.GetRowType(rowIndex) == ProtocolTableBase.rowType.DataRow
                        )
                            indexes.Add(rowIndex);
                    }
                }
                // "%1%" in the localized undo text is replaced by the button's caption.
                var undoDesc = Program.Lang.ReadString("Undo", "editCell", "editCell").Replace(
                    "%1%",
                    ((Control)button).Text
                );
                for (int i = 0; i < indexes.Count; i++)
                {
                    var dane = GenerateDaneFazowe(faza, 1)[0];
                    protocolTable.UpdateDataRow(indexes[i], dane, false, null, undoDesc);
                    dataGridView.InvalidateRow(indexes[i]);
                    // Only the first UpdateDataRow call gets the undo description. Later rows in
                    // the same batch receive null.
                    undoDesc = null;
                }
            }
        }

        /// <summary>
        /// Pattern shared by the generator buttons: validate first, then suspend grid autosizing,
        /// fill, and restore with the exact values Prepare returned.
        /// </summary>
        private void buttonF1_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
            PrepareDataGridViewForBulkInsert(
                out var autoSizeColumns,
                out var autoSizeRows,
                out var headersSizes
            );
            FillFaza(buttonF1, 1);
            RestoreDataGridViewFromBulkInsert(autoSizeColumns, autoSizeRows, headersSizes);
        }

        private void buttonF2_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
            PrepareDataGridViewForBulkInsert(
                out var autoSizeColumns,
                out var autoSizeRows,
                out var headersSizes
            );
            FillFaza(buttonF2, 2);
            RestoreDataGridViewFromBulkInsert(autoSizeColumns, autoSizeRows, headersSizes);
        }

        private void buttonF3_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
            PrepareDataGridViewForBulkInsert(
                out var autoSizeColumns,
                out var autoSizeRows,
                out var headersSizes
            );
            FillFaza(buttonF3, 3);
            RestoreDataGridViewFromBulkInsert(autoSizeColumns, autoSizeRows, headersSizes);
        }

        private void button3F1_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
            PrepareDataGridViewForBulkInsert(
                out var autoSizeColumns,
                out var autoSizeRows,
                out var headersSizes
            );
            // Fills in blocks: quantity rows of L1, then of L2, then of L3. With quantity 2 and
            // append-at-end this gives L1, L1, L2, L2, L3, L3. In overwrite mode each selected row
            // is written three times and ends up holding phase 3.
            FillFaza(buttonF1, 1);
            FillFaza(buttonF2, 2);
            FillFaza(buttonF3, 3);
            RestoreDataGridViewFromBulkInsert(autoSizeColumns, autoSizeRows, headersSizes);
        }

        /// <summary>
        /// Interleaves instead: L1, L2, L3 repeated for the quantity. Any exception is logged,
        /// and the grid is restored in every case.
        /// </summary>
        private void button3Fx1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CallValidator())
                    return;
                PrepareDataGridViewForBulkInsert(
                    out var autoSizeColumns,
                    out var autoSizeRows,
                    out var headersSizes
                );
                try
                {
                    // One row per phase per pass. With quantity 2 this gives L1, L2, L3, L1, L2,
                    // L3.
                    for (int i = 0; i < Convert.ToInt32(numericUpDownIlosc.Value); i++)
                    {
                        FillFaza(buttonF1, 1, 1);
                        FillFaza(buttonF2, 2, 1);
                        FillFaza(buttonF3, 3, 1);
                    }
                }
                finally
                {
                    RestoreDataGridViewFromBulkInsert(autoSizeColumns, autoSizeRows, headersSizes);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR29Form.button3Fx1_Click:\n" + ex.Message, true);
            }
        }

        private void button3F_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
            PrepareDataGridViewForBulkInsert(
                out var autoSizeColumns,
                out var autoSizeRows,
                out var headersSizes
            );
            // Phase 0 falls to the default branch of GenerateDaneFazowe, producing full
            // three-phase rows.
            FillFaza(button3F, 0);
            RestoreDataGridViewFromBulkInsert(autoSizeColumns, autoSizeRows, headersSizes);
        }

        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            // Quantity and end-of-table placement only apply when new rows are added. In overwrite
            // mode both are disabled.
            numericUpDownIlosc.Enabled = checkBoxAddAsNewRow.Checked;
            checkBoxAddOnEnd.Enabled = checkBoxAddAsNewRow.Checked;
        }

        private Color UstalKolorTlaKomorki(DataGridViewCellPaintingEventArgs e)
        {
            // Each inner list holds the columns that stay empty in a row of one phase. The first
            // list leaves out L1-PE, L1-N and N-PE, which GenerateDaneFaza1 fills. The second and
            // third lists are arranged the same way for L2 and L3.
            string[][] columns = new string[][]
            {
                new string[]
                {
                    "TAB_RL1L2",
                    "TAB_RL2L3",
                    "TAB_RL3L1",
                    "TAB_RL2PE",
                    "TAB_RL3PE",
                    "TAB_RL2N",
                    "TAB_RL3N",
                },
                new string[]
                {
                    "TAB_RL1L2",
                    "TAB_RL2L3",
                    "TAB_RL3L1",
                    "TAB_RL1PE",
                    "TAB_RL3PE",
                    "TAB_RL1N",
                    "TAB_RL3N",
                },
                new string[]
                {
                    "TAB_RL1L2",
                    "TAB_RL2L3",
                    "TAB_RL3L1",
                    "TAB_RL1PE",
                    "TAB_RL2PE",
                    "TAB_RL1N",
                    "TAB_RL2N",
                },
            };
            // A cell turns silver when its column appears in a phase's list and every column in
            // that list is empty in this row. In a phase-1 row, all seven empty cells match list
            // 0. A fully blank row turns silver in every listed column.
            for (int f = 0; f < 3; f++)
            {
                if (Array.IndexOf(columns[f], dataGridView.Columns[e.ColumnIndex].Name) > -1)
                {
                    var colorFaza = true;
                    for (int i = 0; i < columns[f].Length; i++)
                    {
                        if (
                            !string.IsNullOrEmpty(
                                dataGridView.Rows[e.RowIndex]
                                    .Cells[columns[f][i]]
                                    .Value.ToString()
                            )
                        )
                        {
                            colorFaza = false;
                            break;
                        }
                    }
                    if (colorFaza)
                        return Color.Silver;
                }
            }
            // Color.Empty is returned for cells that do not match. The base class handles what
            // that means for painting.
            return Color.Empty;
        }

        protected override Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            // Hooks the phase shading into the base class's cell-painting colour lookup.
            return UstalKolorTlaKomorki(e);
        }

        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {
            // Opens the circuit description dialog for the current protocol table, modal over the
            // owning form, and disposes it after it closes.
            using (var form = new frmOpisObwodow(protocolTable))
            {
                form.ShowDialog(this.FindForm());
            }
        }

        protected override void DestroyHandle()
        {
            // Settings are written before the base handle is destroyed, while the controls still
            // hold their current values.
            SaveSetting();
            base.DestroyHandle();
        }

        private void PanelGorny_SizeChanged(object sender, EventArgs e)
        {
            // Asks for the preferred size at the current width, so the height follows how the flow
            // panel wraps its children.
            var newSize = flowLayoutPanel1.GetPreferredSize(
                new Size(flowLayoutPanel1.Size.Width, 0)
            );
            flowLayoutPanel1.Size = newSize;
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            var text = textBoxValue.Text;
            // The offset box and offset unit list are enabled only for a plain number. "1000"
            // enables them, while ">1000" and "abc" disable them.
            comboBoxUnitOffset.Enabled = textBoxOffset.Enabled = decimal.TryParse(
                text,
                out var answ
            );
            // One leading comparison sign is allowed for the value unit, so ">1000" enables the
            // value unit list and "abc" does not.
            if (text.StartsWith(">") || text.StartsWith("<"))
                text = text.Substring(1);
            comboBoxUnitValue.Enabled = decimal.TryParse(text, out answ);
        }
    }
}
