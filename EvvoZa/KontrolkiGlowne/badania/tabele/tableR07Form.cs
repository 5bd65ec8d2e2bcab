/*
 * Lays out the upper panel for one protocol table type, takes measurement rows pushed from the
 * shared data window, and generates synthetic rows from a value plus a random spread. While this
 * control is the data receiver, meter data arrives through callbacks registered on
 * Program.bazaDanych.oknoDanych. Each phase callback renames or regroups the reading keys and
 * passes the rows to DodajPomiarZMiernika. Each auto-fill button first runs CallValidator, which
 * parses the value and spread boxes into the fill fields; FillFaza then builds rows through
 * GenerateDaneFazowe and either inserts them or overwrites the selected data rows. Generator
 * inputs are read from user settings after the controls are built, written back when the handle is
 * destroyed, and cell painting turns Silver the cells of rows holding only a single-phase
 * measurement.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Pomocnicze;
using EvvoZa.Properties;
using static EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass;
using static EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableBase;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    class tableR07Form : parentTableForm
    {
        /// <summary>
        /// Static, so the collapsed state of the auto-fill group carries over to every instance
        /// created later in the same process; PreperateControls reads it and
        /// HeaderGroupAutoFill_CollapsedChanged writes it.
        /// </summary>
        static bool generatorFolded = false;
        private readonly TableLayoutPanel _tableLayoutPanel = new TableLayoutPanel();
        /// <summary>
        /// One Random shared by all instances, used by GenerateValue to draw the spread offset.
        /// </summary>
        static Random generator = new Random();

        /// <summary>
        /// Unit text appended to the number when GenerateValue parses it; null means the target
        /// column's own unit is used instead, for the value and for the spread alike.
        /// </summary>
        private string fillFazaValueUnit;
        private string fillFazaDeltaUnit;

        /// <summary>
        /// Starting defaults that PrepareAutoFillValue shows when no per-name setting exists;
        /// ValidateFazaValue later overwrites both from the text boxes.
        /// </summary>
        private decimal fillFazaValue = new decimal(1000);
        private decimal fillFazaDeltaValue = new decimal(10);

        /// <summary>
        /// fillTextFaza holds non-numeric value text that GenerateValue copies verbatim into cells;
        /// fillTextFazaChar holds a leading "&gt;" or "&lt;" that is prefixed to each generated
        /// number.
        /// </summary>
        private string fillTextFaza;
        private string fillTextFazaChar;

        public tableR07Form()
        {
            this.InitializeComponent();
            // The base fields for the next-date control and the general-conditions control are
            // pointed at this form's designer children, and the conditions control gets this form
            // as its owner.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = tableR07WarunkiOgolne1;
            kontrolkaWarunkowOgolnych.owner = this;

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);

            // Fills the unit combo boxes; this has to happen before LoadSetting, which selects
            // saved indexes in those lists.
            PrepareAutoFillValue();

            filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
            PanelGorny.SizeChanged += PanelGorny_SizeChanged;
        }
        /// <summary>
        /// Restores the generator inputs from user settings. A saved combo index beyond the current
        /// list, for example 5 when the localized list has 4 items, falls back to 0. Any exception,
        /// including a saved count below the up-down control's minimum of 1, which makes the Value
        /// setter throw, sends control to the catch block that resets every input to its default.
        /// </summary>
        private void LoadSetting()
        {
            try
            {
                textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValue, "1000");
                int selectedIndex = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValueUnit, (int)0);
                if (selectedIndex >= comboBoxUnitValue.Items.Count) selectedIndex = 0;
                comboBoxUnitValue.SelectedIndex = selectedIndex;

                textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDelta, "100");
                selectedIndex = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, (int)0);
                if (selectedIndex >= comboBoxUnitOffset.Items.Count) selectedIndex = 0;
                comboBoxUnitOffset.SelectedIndex = selectedIndex;

                checkBoxFillName.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorFillName, true);
                checkBoxAddAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, true);
                // Called by hand because CheckedChanged is raised only when the value changes;
                // when the loaded value equals the designer default of true no event fires, and
                // the enabled state of the count and add-on-end controls would not be refreshed.
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                numericUpDownIlosc.Value = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddCount, (int)1);
                checkBoxAddOnEnd.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, true);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR08Form.LoadSetting:\n" + ex.Message, true);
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
        /// Persists the same eight inputs LoadSetting reads, under the same setting keys;
        /// DestroyHandle calls it, and errors are only logged.
        /// </summary>
        private void SaveSetting()
        {
            try
            {
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValue, textBoxValue.Text);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValueUnit, comboBoxUnitValue.SelectedIndex);

                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDelta, textBoxOffset.Text);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, comboBoxUnitOffset.SelectedIndex);

                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorFillName, checkBoxFillName.Checked);

                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, checkBoxAddAsNewRow.Checked);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddCount, numericUpDownIlosc.Value);
                Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, checkBoxAddOnEnd.Checked);

            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR07Form.SaveSettings:\n" + ex.Message, true);
            }
        }
        /// <summary>
        /// Opens a real table: builds ProtocolTableR07 for the given id, then the layout, base
        /// initialisation and texts, and last LoadSetting, so saved generator values replace the
        /// ones PrepareAutoFillValue set in the parameterless constructor.
        /// </summary>
        public tableR07Form(long TREk_1_ID) : this()
        {
            protocolTable = new ProtocolTableR07(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();

            LoadSetting();
        }
        /// <summary>
        /// Places the conditions control, print button, next-date control and auto-fill group into
        /// a 4-column, 2-row auto-size grid inside PanelGorny. Column 2 holds nothing, the
        /// auto-fill group sits in column 3 across both rows, and the next-date control spans
        /// columns 0 and 1 of row 1.
        /// </summary>
        void PreperateControls()
        {

            _tableLayoutPanel.SuspendLayout();
            _tableLayoutPanel.AutoSize = true;
            _tableLayoutPanel.ColumnCount = 4;
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _tableLayoutPanel.RowCount = 2;
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _tableLayoutPanel.Controls.Add(tableR07WarunkiOgolne1, 0, 0);
            _tableLayoutPanel.Controls.Add(buttonPrintObwodyEtykiety, 1, 0);
            _tableLayoutPanel.Controls.Add(tableNextTextDateControl1, 0, 1);
            _tableLayoutPanel.Controls.Add(headerGroupAutoFill, 3, 0);
            _tableLayoutPanel.SetRowSpan(headerGroupAutoFill, 2);
            _tableLayoutPanel.SetColumnSpan(tableNextTextDateControl1, 2);
            // The bottom margin is the vertical scroll bar width plus 2 pixels, leaving that much
            // room under the grid inside the auto-scrolling panel.
            _tableLayoutPanel.Margin = new Padding(3, 3, 3, SystemInformation.VerticalScrollBarWidth + 2);

            // Set before the handler is attached, so restoring the stored state does not pass
            // through HeaderGroupAutoFill_CollapsedChanged.
            headerGroupAutoFill.Collapsed = generatorFolded;
            headerGroupAutoFill.Panel.Controls.Add(tableLayoutPanel2);
            headerGroupAutoFill.CollapsedChanged += HeaderGroupAutoFill_CollapsedChanged;


            PanelGorny.Panel.Controls.Add(_tableLayoutPanel);
            PanelGorny.Panel.AutoScroll = true;
            _tableLayoutPanel.ResumeLayout();
        }

        /// <summary>
        /// Records the new state in the static field; the sender is expected to be the
        /// KryptonHeaderGroup this handler is attached to.
        /// </summary>
        private void HeaderGroupAutoFill_CollapsedChanged(object sender, EventArgs e)
        {
            generatorFolded = (sender as KryptonHeaderGroup).Collapsed;
        }

        /// <summary>
        /// Loads the value and spread text under keys built from this.Name, defaulting to 1000 and
        /// 10, and fills both unit combos from one semicolon-separated localized string.
        /// ValidateFazaValue treats index 0 of each list as the column's own unit. The spread list
        /// gets "%" inserted at index 1, so its later entries sit one place further than in the
        /// value list.
        /// </summary>
        private void PrepareAutoFillValue()
        {
            tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(this.Name + ".FillFazaValue", fillFazaValue.ToString());
            textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(this.Name + ".FillFazaOffset", fillFazaDeltaValue.ToString());

            string comboLut = Program.Lang.ReadString(this.Name, "unitAutoFillfaza", "Auto");
            comboBoxUnitValue.Items.AddRange(comboLut.Split(';'));
            comboBoxUnitValue.SelectedIndex = 0;

            comboBoxUnitOffset.Items.AddRange(comboLut.Split(';'));
            comboBoxUnitOffset.Items.Insert(1, "%");
            comboBoxUnitOffset.SelectedIndex = 0;
        }


        /// <summary>
        /// Registers this control's handlers on the shared data window so meter transfers reach it;
        /// WylogujSieJakoOdbiorcaDanych clears the same five slots, so the two lists must stay in
        /// step.
        /// </summary>
        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            base.ZalogujSieJakoOdbiorcaDanych();
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = CzyMoznaWyslacDaneFazowe;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = kopiujFaza1;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = kopiujFaza2;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = kopiujFaza3;
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = kopiuj3Fazy;
        }

        /// <summary>
        /// Answers the data window with fixed values l1 = 1, l3 = 6 and AutoISO false, whatever the
        /// table holds.
        /// </summary>
        private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool AutoISO)
        {
            l1 = 1;
            l3 = 6;
            AutoISO = false;
        }
        /// <summary>
        /// ESONEL data is converted by tableR20Form.ConvertEsonelToPhase for phase 1; rows from
        /// other meters pass through unchanged with their reading under MIE_RISO_R1.
        /// </summary>
        private void kopiujFaza1(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                tableR20Form.ConvertEsonelToPhase(dane, 1);
            }
            DodajPomiarZMiernika(dane);
        }
        /// <summary>
        /// For other meters each row has its MIE_RISO_R1 value moved in place to MIE_RISO_R2, so
        /// the reading lands in the phase-2 column; rows without that key are left as they are.
        /// </summary>
        private void kopiujFaza2(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                tableR20Form.ConvertEsonelToPhase(dane, 2);
            }
            else
            {
                for (int i = 0; i < dane.dane.Count; i++)
                {
                    if (dane.dane[i].ContainsKey("MIE_RISO_R1"))
                    {
                        dane.dane[i].Add("MIE_RISO_R2", dane.dane[i]["MIE_RISO_R1"]);
                        dane.dane[i].Remove("MIE_RISO_R1");
                    }
                }
            }
            DodajPomiarZMiernika(dane);
        }

        /// <summary>
        /// Same as kopiujFaza2, but the reading is moved to MIE_RISO_R3.
        /// </summary>
        private void kopiujFaza3(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                tableR20Form.ConvertEsonelToPhase(dane, 3);
            }
            else
            {
                for (int i = 0; i < dane.dane.Count; i++)
                {
                    if (dane.dane[i].ContainsKey("MIE_RISO_R1"))
                    {
                        dane.dane[i].Add("MIE_RISO_R3", dane.dane[i]["MIE_RISO_R1"]);
                        dane.dane[i].Remove("MIE_RISO_R1");
                    }
                }
            }
            DodajPomiarZMiernika(dane);
        }

        /// <summary>
        /// For non-ESONEL meters, consecutive readings are merged in blocks of six into one table
        /// row, each reading carrying its value under MIE_RISO_R1.
        /// </summary>
        private void kopiuj3Fazy(EventArgDaneZmiernika dane)
        {

            if (dane.miernik == "ESONEL")
            {
                tableR20Form.ConvertEsonelTo3Phase(dane);
                DodajPomiarZMiernika(dane);
            }
            else
            {
                List<Dictionary<string, string>> tempList = new List<Dictionary<string, string>>();
                // Steps by six while a full block remains; with 14 readings it runs for i = 0 and
                // i = 6, and the last two readings are not used.
                for (int i = 0; i <= dane.dane.Count - 6; i += 6)
                {
                    Dictionary<string, string> tempRow = new Dictionary<string, string>();
                    // Readings 0 to 5 of a block become R1, R2, R3, R12, R23 and R31 in that
                    // order, while the test voltage is taken from the first reading only.
                    tempRow.Add("MIE_RISO_R1", dane.dane[i]["MIE_RISO_R1"]);
                    tempRow.Add("MIE_RISO_R2", dane.dane[i + 1]["MIE_RISO_R1"]);
                    tempRow.Add("MIE_RISO_R3", dane.dane[i + 2]["MIE_RISO_R1"]);
                    tempRow.Add("MIE_RISO_R12", dane.dane[i + 3]["MIE_RISO_R1"]);
                    tempRow.Add("MIE_RISO_R23", dane.dane[i + 4]["MIE_RISO_R1"]);
                    tempRow.Add("MIE_RISO_R31", dane.dane[i + 5]["MIE_RISO_R1"]);
                    tempRow.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);

                    // Bank and cell come from the first and sixth readings. Banks "1" and "1" stay
                    // "1" and banks "1" and "2" become "1-2", but cells are always joined, so
                    // cells "4" and "4" give "4-4".
                    if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 5].ContainsKey("MIE_Bank"))
                    {
                        if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 5]["MIE_Bank"])
                        {
                            tempRow.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 5]["MIE_Bank"]);
                        }
                        else
                        {
                            tempRow.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                        }
                    }
                    if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 5].ContainsKey("MIE_Cell"))
                    {
                        tempRow.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 5]["MIE_Cell"]);
                    }

                    // The first reading's description goes into the protocol's title column.
                    if (dane.dane[i].ContainsKey("MIE_Description"))
                    {
                        tempRow.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
                    }

                    tempList.Add(tempRow);
                }

                // A new event argument carries the merged rows with the original meter name and
                // test function.
                EventArgDaneZmiernika eventArgDaneZmiernika = new EventArgDaneZmiernika(dane.miernik, tempList, dane.functionOnTest);


                DodajPomiarZMiernika(eventArgDaneZmiernika);
            }
        }

        /// <summary>
        /// Releases the five data window slots that ZalogujSieJakoOdbiorcaDanych filled.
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
        /// Parses the auto-fill inputs into the fill fields and returns false when nothing usable
        /// was entered. A leading "&gt;" or "&lt;" is stripped and remembered. Text that is not a
        /// number is kept as fillTextFaza and returns true at once, skipping the spread and the
        /// units. Empty text returns false.
        /// </summary>
        private bool ValidateFazaValue()
        {
            // Cleared on every call so that text or a sign from an earlier run does not carry into
            // this one.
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
            else
            {
                if (!decimal.TryParse(textBoxValue.Text, out fillFazaValue))
                {
                    if (string.IsNullOrEmpty(textBoxValue.Text))
                        return false;

                    fillTextFaza = textBoxValue.Text;
                    return true;
                }
            }

            // A spread that does not parse fails validation only while the spread controls are
            // enabled; when they are disabled the spread is set to 0 below.
            if (!decimal.TryParse(textBoxOffset.Text, out fillFazaDeltaValue) && comboBoxUnitOffset.Enabled)
            {
                return false;
            }

            // Index 0 of the value unit list means no unit, so GenerateValue falls back to the
            // column's unit.
            fillFazaValueUnit = comboBoxUnitValue.SelectedIndex == 0 ? null : comboBoxUnitValue.SelectedItem.ToString();
            // The spread controls are disabled when the value carries a sign or is not a number
            // (see textBoxValue_TextChanged); the spread is then forced to 0 and no random offset
            // is applied.
            if (!comboBoxUnitOffset.Enabled)
            {
                fillFazaDeltaUnit = null;
                fillFazaDeltaValue = 0;
            }
            else if (comboBoxUnitOffset.SelectedIndex == 0)
            {
                fillFazaDeltaUnit = null;
            }
            else if (comboBoxUnitOffset.SelectedIndex == 1)
            {
                // Percent mode turns the spread into an absolute amount in the value's unit: value
                // 1000 with 10 % gives 1000 * 10 / 100 = 100.
                fillFazaDeltaValue = (fillFazaValue * fillFazaDeltaValue) / 100;
                fillFazaDeltaUnit = fillFazaValueUnit;
            }
            else
            {
                // Any other entry is used as the spread's own unit text.
                fillFazaDeltaUnit = comboBoxUnitOffset.SelectedItem.ToString();
            }

            return true;
        }

        /// <summary>
        /// Funkcja generuje wartość dla kolumny z unikalnym wynikiem
        /// </summary>
        /// <returns></returns>
        private object GenerateValue(string columnName)
        {
            // A column missing from the grid yields 0m. For a numeric fill, the value and the
            // spread are each parsed to the default unit, the offset is drawn, and the result is
            // rounded to the column's display settings.
            if (dataGridView.Columns.Contains(columnName))
            {
                if (string.IsNullOrEmpty(fillTextFaza))
                {
                    var colSetup = (ColumnSetup)dataGridView.Columns[columnName].Tag;
                    // The appended unit is fillFazaValueUnit, else the column's unit, so "1000"
                    // with no unit chosen is read in whatever unit the column uses.
                    BraroraUnit.ParseToDefaultUnit(fillFazaValue.ToString() + (fillFazaValueUnit ?? colSetup.getUnit), out decimal value);
                    if (fillFazaDeltaValue != 0)
                    {
                        BraroraUnit.ParseToDefaultUnit(fillFazaDeltaValue.ToString() + (fillFazaDeltaUnit ?? colSetup.getUnit), out decimal delta);
                        // NextDouble is in [0, 1), so delta * 2 * r - delta lies in [-delta,
                        // +delta); with delta 10 and r = 0.25 the offset is -5, and a value of
                        // 1000 becomes 995.
                        delta = delta * 2 * (Convert.ToDecimal(generator.NextDouble())) - delta;
                        // Negative results are clamped to 0.
                        value = (value + delta) < 0 ? 0 : value + delta;
                    }

                    // A round trip through ConvertString with the column's unit, prefix and
                    // rounding, then back to the default unit, so the stored number has the
                    // column's displayed precision.
                    BraroraUnit.ParseToDefaultUnit(BraroraUnit.ConvertString(value.ToString() + colSetup.unit, colSetup.prefix, colSetup.round, ""), out value);

                    // A remembered sign turns the result into a string such as ">995".
                    if (string.IsNullOrEmpty(fillTextFazaChar)) return value;
                    else return fillTextFazaChar + value.ToString();
                }
                else
                {
                    // Text entries are copied unchanged into every generated cell.
                    return fillTextFaza;
                }
            }
            else return 0m;
        }

        /// <summary>
        /// Builds count rows for phase 1. Only TAB_RL1PEN gets a generated value; the other five
        /// measurement columns get empty strings, which also clears them when FillFaza overwrites
        /// an existing row. When checkBoxFillName is checked, the title column receives localized
        /// text.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza1(int count)
        {
            List<Dictionary<string, object>> retList = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("TAB_RL1L2", "");
                row.Add("TAB_RL2L3", "");
                row.Add("TAB_RL3L1", "");
                row.Add("TAB_RL1PEN", GenerateValue("TAB_RL1PEN"));
                row.Add("TAB_RL2PEN", "");
                row.Add("TAB_RL3PEN", "");
                if (checkBoxFillName.Checked)
                {
                    row.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                }
                retList.Add(row);
            }
            return retList;
        }
        /// <summary>
        /// As GenerateDaneFaza1, but the generated value goes into TAB_RL2PEN.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza2(int count)
        {
            List<Dictionary<string, object>> retList = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("TAB_RL1L2", "");
                row.Add("TAB_RL2L3", "");
                row.Add("TAB_RL3L1", "");
                row.Add("TAB_RL1PEN", "");
                row.Add("TAB_RL2PEN", GenerateValue("TAB_RL2PEN"));
                row.Add("TAB_RL3PEN", "");
                if (checkBoxFillName.Checked)
                {
                    row.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                }
                retList.Add(row);
            }
            return retList;
        }
        /// <summary>
        /// As GenerateDaneFaza1, but the generated value goes into TAB_RL3PEN.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza3(int count)
        {
            List<Dictionary<string, object>> retList = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("TAB_RL1L2", "");
                row.Add("TAB_RL2L3", "");
                row.Add("TAB_RL3L1", "");
                row.Add("TAB_RL1PEN", "");
                row.Add("TAB_RL2PEN", "");
                row.Add("TAB_RL3PEN", GenerateValue("TAB_RL3PEN"));
                if (checkBoxFillName.Checked)
                {
                    row.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                }
                retList.Add(row);
            }
            return retList;
        }
        /// <summary>
        /// Each of the six columns gets its own GenerateValue call, so each draws an independent
        /// random offset.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDane3Fazy(int count)
        {
            List<Dictionary<string, object>> retList = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("TAB_RL1L2", GenerateValue("TAB_RL1L2"));
                row.Add("TAB_RL2L3", GenerateValue("TAB_RL2L3"));
                row.Add("TAB_RL3L1", GenerateValue("TAB_RL3L1"));
                row.Add("TAB_RL1PEN", GenerateValue("TAB_RL1PEN"));
                row.Add("TAB_RL2PEN", GenerateValue("TAB_RL2PEN"));
                row.Add("TAB_RL3PEN", GenerateValue("TAB_RL3PEN"));
                if (checkBoxFillName.Checked)
                {
                    row.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza3Text", "faza3Text"));
                }
                retList.Add(row);
            }
            return retList;
        }
        /// <summary>
        /// 1, 2 and 3 select a single phase; any other number, such as the 0 passed by button3F,
        /// produces three-phase rows.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFazowe(int faza, int count)
        {
            switch (faza)
            {
                case 1: return GenerateDaneFaza1(count);
                case 2: return GenerateDaneFaza2(count);
                case 3: return GenerateDaneFaza3(count);
                default: return GenerateDane3Fazy(count);
            }
        }

        /// <summary>
        /// Shows an error box and returns false when ValidateFazaValue rejects the input; every
        /// button handler stops there before touching the grid.
        /// </summary>
        private bool CallValidator()
        {
            if (!ValidateFazaValue())
            {
                MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString(this.Name, "BadFazaValueFill", "BadFazaValueFill"), protocolTable.ProtocolTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A count of -1 means the count is taken from numericUpDownIlosc. With add-as-new-row
        /// checked, rows are appended at the end or inserted before the current row. Otherwise
        /// count is not used, and each selected data row is overwritten with one freshly generated
        /// row.
        /// </summary>
        private void FillFaza(KryptonButton button, int faza, int count = -1)
        {
            if (count == -1) count = Convert.ToInt32(numericUpDownIlosc.Value);

            if (checkBoxAddAsNewRow.Checked && checkBoxAddOnEnd.Checked)
            {
                List<Dictionary<string, object>> tempList = GenerateDaneFazowe(faza, count);
                AddNewDataRowInEndTable(tempList);
            }
            else if (checkBoxAddAsNewRow.Checked)
            {
                List<Dictionary<string, object>> tempList = GenerateDaneFazowe(faza, count);
                AddNewDataRowBeforeCurrentRow(tempList);
            }
            else
            {
                List<int> indexesToChange = new List<int>();
                // In cell selection mode several selected cells can share a row, so rows are
                // de-duplicated; non-data rows are skipped in both modes.
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                    {
                        int rowIndex = dataGridView.SelectedCells[i].RowIndex;
                        if (protocolTable.GetRowType(rowIndex) == rowType.DataRow && !indexesToChange.Contains(rowIndex))
                        {
                            indexesToChange.Add(rowIndex);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                    {
                        int rowIndex = dataGridView.SelectedRows[i].Index;
                        if (protocolTable.GetRowType(rowIndex) == rowType.DataRow)
                        {
                            indexesToChange.Add(rowIndex);
                        }
                    }
                }

                // The undo label, with the button text in place of "%1%", is passed to the first
                // update only; later updates pass null.
                string startUnDo = Program.Lang.ReadString("Undo", "editCell", "editCell").Replace("%1%", button.Text);
                for (int i = 0; i < indexesToChange.Count; i++)
                {
                    var tempList = GenerateDaneFazowe(faza, 1);
                    protocolTable.UpdateDataRow(indexesToChange[i], tempList[0], false,null,startUnDo);
                    dataGridView.InvalidateRow(indexesToChange[i]);
                    startUnDo = null;
                }
            }
        }

        /// <summary>
        /// Validation runs before the grid is touched; PrepareDataGridViewForBulkInsert and
        /// RestoreDataGridViewFromBulkInsert bracket the fill so the grid's auto-size modes are
        /// saved and put back around it.
        /// </summary>
        private void buttonF1_Click(object sender, EventArgs e)
        {
            if (CallValidator() == false) return;
            DataGridViewAutoSizeColumnsMode autoSizeColumnsMode;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoSizeRowHeadersMode;

            PrepareDataGridViewForBulkInsert(out autoSizeColumnsMode, out autoSizeRowsMode, out autoSizeRowHeadersMode);
            FillFaza(buttonF1, 1);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsMode, autoSizeRowsMode, autoSizeRowHeadersMode);
        }

        private void buttonF2_Click(object sender, EventArgs e)
        {
            if (CallValidator() == false) return;
            DataGridViewAutoSizeColumnsMode autoSizeColumnsMode;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoSizeRowHeadersMode;

            PrepareDataGridViewForBulkInsert(out autoSizeColumnsMode, out autoSizeRowsMode, out autoSizeRowHeadersMode);
            FillFaza(buttonF2, 2);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsMode, autoSizeRowsMode, autoSizeRowHeadersMode);

        }

        private void buttonF3_Click(object sender, EventArgs e)
        {
            if (CallValidator() == false) return;
            DataGridViewAutoSizeColumnsMode autoSizeColumnsMode;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoSizeRowHeadersMode;

            PrepareDataGridViewForBulkInsert(out autoSizeColumnsMode, out autoSizeRowsMode, out autoSizeRowHeadersMode);
            FillFaza(buttonF3, 3);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsMode, autoSizeRowsMode, autoSizeRowHeadersMode);

        }
        /// <summary>
        /// Adds count phase-1 rows, then count phase-2 rows, then count phase-3 rows; with count 2
        /// the order is L1, L1, L2, L2, L3, L3.
        /// </summary>
        private void button3F1_Click(object sender, EventArgs e)
        {
            if (CallValidator() == false) return;
            DataGridViewAutoSizeColumnsMode autoSizeColumnsMode;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoSizeRowHeadersMode;

            PrepareDataGridViewForBulkInsert(out autoSizeColumnsMode, out autoSizeRowsMode, out autoSizeRowHeadersMode);
            FillFaza(buttonF1, 1);
            FillFaza(buttonF2, 2);
            FillFaza(buttonF3, 3);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsMode, autoSizeRowsMode, autoSizeRowHeadersMode);

        }

        /// <summary>
        /// Adds one row per phase on each pass, giving the interleaved order L1, L2, L3, L1, L2, L3
        /// for count 2; exceptions are caught and discarded.
        /// </summary>
        private void button3Fx1_Click(object sender, EventArgs e)
        {
            try
            {
                if (CallValidator() == false) return;
                DataGridViewAutoSizeColumnsMode autoSizeColumnsMode;
                DataGridViewAutoSizeRowsMode autoSizeRowsMode;
                DataGridViewRowHeadersWidthSizeMode autoSizeRowHeadersMode;

                PrepareDataGridViewForBulkInsert(out autoSizeColumnsMode, out autoSizeRowsMode, out autoSizeRowHeadersMode);
                for (int i = 0; i < Convert.ToInt32(numericUpDownIlosc.Value); i++)
                {
                    FillFaza(buttonF1, 1, 1);
                    FillFaza(buttonF2, 2, 1);
                    FillFaza(buttonF3, 3, 1);
                }
                RestoreDataGridViewFromBulkInsert(autoSizeColumnsMode, autoSizeRowsMode, autoSizeRowHeadersMode);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Phase 0 selects the three-phase branch in GenerateDaneFazowe.
        /// </summary>
        private void button3F_Click(object sender, EventArgs e)
        {
            if (CallValidator() == false) return;
            DataGridViewAutoSizeColumnsMode autoSizeColumnsMode;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoSizeRowHeadersMode;

            PrepareDataGridViewForBulkInsert(out autoSizeColumnsMode, out autoSizeRowsMode, out autoSizeRowHeadersMode);
            FillFaza(button3F, 0);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsMode, autoSizeRowsMode, autoSizeRowHeadersMode);

        }

        /// <summary>
        /// The count and end-of-table choice apply only when rows are added, so they are enabled
        /// together with the add-as-new-row box.
        /// </summary>
        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownIlosc.Enabled = checkBoxAddAsNewRow.Checked;
            checkBoxAddOnEnd.Enabled = checkBoxAddAsNewRow.Checked;
        }

        /// <summary>
        /// Each of the three lists holds every measurement column except one phase's PEN column. A
        /// cell whose column is in a list is painted Silver when every column of that list is empty
        /// in its row. Example: a row from GenerateDaneFaza1 has only TAB_RL1PEN filled, so list 0
        /// is all empty and its five cells turn Silver, while TAB_RL1PEN, which appears only in
        /// lists that include itself, keeps Color.Empty.
        /// </summary>
        Color UstalKolorTlaKomorki(DataGridViewCellPaintingEventArgs e)
        {
            string[][] PomiaryPojedynczychFaz = new string[3][];
            PomiaryPojedynczychFaz[0] = new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL2PEN", "TAB_RL3PEN" };
            PomiaryPojedynczychFaz[1] = new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PEN", "TAB_RL3PEN" };
            PomiaryPojedynczychFaz[2] = new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PEN", "TAB_RL2PEN" };

            for (int i = 0; i < 3; i++)
            {
                if (Array.IndexOf(PomiaryPojedynczychFaz[i], dataGridView.Columns[e.ColumnIndex].Name) > -1)
                {
                    bool allEmpty = true;
                    for (int c = 0; c < PomiaryPojedynczychFaz[i].Length; c++)
                    {
                        if (string.IsNullOrEmpty(dataGridView.Rows[e.RowIndex].Cells[PomiaryPojedynczychFaz[i][c]].Value.ToString()) == false)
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
        /// <summary>
        /// Routes the base class's cell painting to UstalKolorTlaKomorki.
        /// </summary>
        protected override Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            return UstalKolorTlaKomorki(e);
        }

        /// <summary>
        /// Opens frmOpisObwodow for this protocol table modally over the parent form and disposes
        /// it when it closes.
        /// </summary>
        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {
            using (frmOpisObwodow frmOpisObwodow = new frmOpisObwodow(protocolTable))
            {
                frmOpisObwodow.ShowDialog(this.FindForm());
            }
        }

        /// <summary>
        /// Settings are saved while the controls still exist, before the base class releases the
        /// handle.
        /// </summary>
        protected override void DestroyHandle()
        {
            SaveSetting();
            base.DestroyHandle();
        }

        /// <summary>
        /// Whenever the upper panel changes size, resizes tableLayoutPanel1 to its preferred size
        /// for its current width.
        /// </summary>
        private void PanelGorny_SizeChanged(object sender, EventArgs e)
        {
            var tempSize = tableLayoutPanel1.GetPreferredSize(new Size(tableLayoutPanel1.Size.Width, 0));
            tableLayoutPanel1.Size = tempSize;
        }

        /// <summary>
        /// The spread box and its unit are enabled only when the whole text parses as a number,
        /// while the value unit also allows one leading "&gt;" or "&lt;". Example: "&gt;1000"
        /// enables the value unit but disables the spread, and "abc" disables all three.
        /// </summary>
        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            string tekst = textBoxValue.Text;
            comboBoxUnitOffset.Enabled = textBoxOffset.Enabled = decimal.TryParse(tekst, out var w);
            if (tekst.StartsWith(">") || tekst.StartsWith("<"))
            {
                tekst = tekst.Substring(1);
            }
            comboBoxUnitValue.Enabled = decimal.TryParse(tekst, out w);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only when the designer
            // created it.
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
            tableR07WarunkiOgolne1 = new tableR07WarunkiOgolne();
            headerGroupAutoFill = new KryptonHeaderGroup();
            buttonSpecHeaderGroup1 = new ButtonSpecHeaderGroup();
            tableLayoutPanel2 = new TableLayoutPanel();
            labelValue = new KryptonLabel();
            textBoxValue = new KryptonTextBox();
            labelDelta = new KryptonLabel();
            textBoxOffset = new KryptonTextBox();
            buttonF1 = new KryptonButton();
            buttonF2 = new KryptonButton();
            buttonF3 = new KryptonButton();
            button3F = new KryptonButton();
            comboBoxUnitValue = new KryptonComboBox();
            comboBoxUnitOffset = new KryptonComboBox();
            numericUpDownIlosc = new KryptonNumericUpDown();
            checkBoxAddAsNewRow = new KryptonCheckBox();
            checkBoxFillName = new KryptonCheckBox();
            checkBoxAddOnEnd = new KryptonCheckBox();
            button3F1 = new KryptonButton();
            button3Fx1 = new KryptonButton();
            buttonPrintObwodyEtykiety = new KryptonButton();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableNextTextDateControl1 = new tableNextTextDateControl();
            ((ISupportInitialize)headerGroupAutoFill).BeginInit();
            ((ISupportInitialize)headerGroupAutoFill.Panel).BeginInit();
            headerGroupAutoFill.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)comboBoxUnitValue).BeginInit();
            ((ISupportInitialize)comboBoxUnitOffset).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonSaveChangePanelGorny
            // 
            buttonSaveChangePanelGorny.Image = Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            buttonCancelChangePanelGorny.Image = Resources.cancel_16;
            // 
            // tableR07WarunkiOgolne1
            // 
            tableR07WarunkiOgolne1.AutoSize = true;
            tableR07WarunkiOgolne1.Location = new Point(5, 5);
            tableR07WarunkiOgolne1.Margin = new Padding(5);
            tableR07WarunkiOgolne1.Name = "tableR07WarunkiOgolne1";
            tableR07WarunkiOgolne1.Size = new Size(344, 95);
            tableR07WarunkiOgolne1.TabIndex = 0;
            // 
            // headerGroupAutoFill
            // 
            headerGroupAutoFill.AutoSize = true;
            headerGroupAutoFill.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] { buttonSpecHeaderGroup1 });
            headerGroupAutoFill.GroupBorderStyle = PaletteBorderStyle.ControlAlternate;
            headerGroupAutoFill.HeaderStyleSecondary = HeaderStyle.Primary;
            headerGroupAutoFill.HeaderVisibleSecondary = false;
            headerGroupAutoFill.Location = new Point(330, 3);
            headerGroupAutoFill.Name = "headerGroupAutoFill";
            headerGroupAutoFill.Size = new Size(281, 37);
            headerGroupAutoFill.TabIndex = 2;
            headerGroupAutoFill.Tag = "headerGroupAutoFill";
            headerGroupAutoFill.ValuesPrimary.Heading = "headerGroupAutoFill";
            headerGroupAutoFill.ValuesPrimary.Image = Resources.autoFill_16;
            // 
            // buttonSpecHeaderGroup1
            // 
            buttonSpecHeaderGroup1.Type = PaletteButtonSpecStyle.ArrowDown;
            buttonSpecHeaderGroup1.UniqueName = "FF5277D110FE47A091B3315D542B5CAB";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 5;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(labelValue, 0, 0);
            tableLayoutPanel2.Controls.Add(textBoxValue, 1, 0);
            tableLayoutPanel2.Controls.Add(labelDelta, 0, 1);
            tableLayoutPanel2.Controls.Add(textBoxOffset, 1, 1);
            tableLayoutPanel2.Controls.Add(buttonF1, 3, 0);
            tableLayoutPanel2.Controls.Add(buttonF2, 3, 1);
            tableLayoutPanel2.Controls.Add(buttonF3, 3, 2);
            tableLayoutPanel2.Controls.Add(button3F, 3, 3);
            tableLayoutPanel2.Controls.Add(comboBoxUnitValue, 2, 0);
            tableLayoutPanel2.Controls.Add(comboBoxUnitOffset, 2, 1);
            tableLayoutPanel2.Controls.Add(numericUpDownIlosc, 1, 3);
            tableLayoutPanel2.Controls.Add(checkBoxAddAsNewRow, 0, 3);
            tableLayoutPanel2.Controls.Add(checkBoxFillName, 0, 2);
            tableLayoutPanel2.Controls.Add(checkBoxAddOnEnd, 0, 4);
            tableLayoutPanel2.Controls.Add(button3F1, 4, 0);
            tableLayoutPanel2.Controls.Add(button3Fx1, 4, 2);
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 5;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(454, 162);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // labelValue
            // 
            labelValue.Anchor = AnchorStyles.Right;
            labelValue.Location = new Point(125, 10);
            labelValue.Name = "labelValue";
            labelValue.Size = new Size(82, 24);
            labelValue.TabIndex = 0;
            labelValue.Tag = "labelValue";
            labelValue.Values.Text = "labelValue";
            // 
            // textBoxValue
            // 
            textBoxValue.Anchor = AnchorStyles.None;
            textBoxValue.Location = new Point(213, 8);
            textBoxValue.Name = "textBoxValue";
            textBoxValue.Size = new Size(69, 27);
            textBoxValue.TabIndex = 1;
            textBoxValue.TextChanged += textBoxValue_TextChanged;
            // 
            // labelDelta
            // 
            labelDelta.Anchor = AnchorStyles.Right;
            labelDelta.Location = new Point(127, 70);
            labelDelta.Name = "labelDelta";
            labelDelta.Size = new Size(80, 24);
            labelDelta.TabIndex = 2;
            labelDelta.Tag = "labelDelta";
            labelDelta.Values.Text = "labelDelta";
            // 
            // textBoxOffset
            // 
            textBoxOffset.Anchor = AnchorStyles.None;
            textBoxOffset.Location = new Point(213, 69);
            textBoxOffset.Name = "textBoxOffset";
            textBoxOffset.Size = new Size(69, 27);
            textBoxOffset.TabIndex = 3;
            // 
            // buttonF1
            // 
            buttonF1.AccessibleRole = AccessibleRole.None;
            buttonF1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            buttonF1.AutoSize = true;
            buttonF1.Location = new Point(354, 3);
            buttonF1.Name = "buttonF1";
            buttonF1.Size = new Size(106, 38);
            buttonF1.TabIndex = 6;
            buttonF1.Tag = "buttonF1";
            buttonF1.Values.Image = Resources.ok_32;
            buttonF1.Values.Text = "buttonF1";
            buttonF1.Click += buttonF1_Click;
            // 
            // buttonF2
            // 
            buttonF2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            buttonF2.AutoSize = true;
            buttonF2.Location = new Point(354, 47);
            buttonF2.Name = "buttonF2";
            buttonF2.Size = new Size(106, 71);
            buttonF2.TabIndex = 7;
            buttonF2.Tag = "buttonF2";
            buttonF2.Values.Image = Resources.ok_32;
            buttonF2.Values.Text = "buttonF2";
            buttonF2.Click += buttonF2_Click;
            // 
            // buttonF3
            // 
            buttonF3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            buttonF3.AutoSize = true;
            buttonF3.Location = new Point(354, 124);
            buttonF3.Name = "buttonF3";
            buttonF3.Size = new Size(106, 38);
            buttonF3.TabIndex = 8;
            buttonF3.Tag = "buttonF3";
            buttonF3.Values.Image = Resources.ok_32;
            buttonF3.Values.Text = "buttonF3";
            buttonF3.Click += buttonF3_Click;
            // 
            // button3F
            // 
            button3F.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            button3F.AutoSize = true;
            button3F.Location = new Point(354, 168);
            button3F.Name = "button3F";
            tableLayoutPanel2.SetRowSpan(button3F, 2);
            button3F.Size = new Size(106, 108);
            button3F.TabIndex = 9;
            button3F.Tag = "button3F";
            button3F.Values.Image = Resources.ok_32;
            button3F.Values.Text = "button3F";
            button3F.Click += button3F_Click;
            // 
            // comboBoxUnitValue
            // 
            comboBoxUnitValue.Anchor = AnchorStyles.None;
            comboBoxUnitValue.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxUnitValue.DropDownWidth = 60;
            comboBoxUnitValue.InputControlStyle = InputControlStyle.Ribbon;
            comboBoxUnitValue.Location = new Point(288, 9);
            comboBoxUnitValue.Name = "comboBoxUnitValue";
            comboBoxUnitValue.Size = new Size(60, 25);
            comboBoxUnitValue.TabIndex = 10;
            // 
            // comboBoxUnitOffset
            // 
            comboBoxUnitOffset.Anchor = AnchorStyles.None;
            comboBoxUnitOffset.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxUnitOffset.DropDownWidth = 60;
            comboBoxUnitOffset.InputControlStyle = InputControlStyle.Ribbon;
            comboBoxUnitOffset.Location = new Point(288, 70);
            comboBoxUnitOffset.Name = "comboBoxUnitOffset";
            comboBoxUnitOffset.Size = new Size(60, 25);
            comboBoxUnitOffset.TabIndex = 11;
            // 
            // numericUpDownIlosc
            // 
            numericUpDownIlosc.Anchor = AnchorStyles.Left;
            numericUpDownIlosc.InputControlStyle = InputControlStyle.Ribbon;
            numericUpDownIlosc.Location = new Point(213, 194);
            numericUpDownIlosc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownIlosc.Name = "numericUpDownIlosc";
            numericUpDownIlosc.Size = new Size(69, 26);
            numericUpDownIlosc.TabIndex = 12;
            numericUpDownIlosc.Tag = "numericUpDownIlosc";
            numericUpDownIlosc.TextAlign = HorizontalAlignment.Right;
            numericUpDownIlosc.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBoxAddAsNewRow
            // 
            checkBoxAddAsNewRow.Anchor = AnchorStyles.Left;
            checkBoxAddAsNewRow.Checked = true;
            checkBoxAddAsNewRow.CheckState = CheckState.Checked;
            checkBoxAddAsNewRow.Location = new Point(3, 195);
            checkBoxAddAsNewRow.Name = "checkBoxAddAsNewRow";
            checkBoxAddAsNewRow.Size = new Size(193, 24);
            checkBoxAddAsNewRow.TabIndex = 4;
            checkBoxAddAsNewRow.Tag = "checkBoxAddAsNewRow";
            checkBoxAddAsNewRow.Values.Text = "checkBoxAddAsNewRow";
            checkBoxAddAsNewRow.CheckedChanged += checkBoxAddAsNewRow_CheckedChanged;
            // 
            // checkBoxFillName
            // 
            checkBoxFillName.Anchor = AnchorStyles.Left;
            checkBoxFillName.Location = new Point(3, 131);
            checkBoxFillName.Name = "checkBoxFillName";
            checkBoxFillName.Size = new Size(148, 24);
            checkBoxFillName.TabIndex = 13;
            checkBoxFillName.Tag = "checkBoxFillName";
            checkBoxFillName.Values.Text = "checkBoxFillName";
            // 
            // checkBoxAddOnEnd
            // 
            checkBoxAddOnEnd.Checked = true;
            checkBoxAddOnEnd.CheckState = CheckState.Checked;
            checkBoxAddOnEnd.Location = new Point(45, 252);
            checkBoxAddOnEnd.Margin = new Padding(45, 3, 3, 3);
            checkBoxAddOnEnd.Name = "checkBoxAddOnEnd";
            checkBoxAddOnEnd.Size = new Size(162, 24);
            checkBoxAddOnEnd.TabIndex = 5;
            checkBoxAddOnEnd.Tag = "checkBoxAddOnEnd";
            checkBoxAddOnEnd.Values.Text = "checkBoxAddOnEnd";
            // 
            // button3F1
            // 
            button3F1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            button3F1.AutoSize = true;
            button3F1.Location = new Point(466, 3);
            button3F1.Name = "button3F1";
            button3F1.Orientation = VisualOrientation.Left;
            tableLayoutPanel2.SetRowSpan(button3F1, 2);
            button3F1.Size = new Size(38, 115);
            button3F1.TabIndex = 14;
            button3F1.Tag = "button3F1";
            button3F1.Values.Image = Resources.ok3_32;
            button3F1.Values.Text = "button3F1";
            button3F1.Click += button3F1_Click;
            // 
            // button3Fx1
            // 
            button3Fx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            button3Fx1.AutoSize = true;
            button3Fx1.Location = new Point(466, 124);
            button3Fx1.Name = "button3Fx1";
            button3Fx1.Orientation = VisualOrientation.Left;
            tableLayoutPanel2.SetRowSpan(button3Fx1, 2);
            button3Fx1.Size = new Size(38, 122);
            button3Fx1.TabIndex = 14;
            button3Fx1.Tag = "button3Fx1";
            button3Fx1.Values.Image = Resources.ok3_32;
            button3Fx1.Values.Text = "button3Fx1";
            button3Fx1.Click += button3Fx1_Click;
            // 
            // buttonPrintObwodyEtykiety
            // 
            buttonPrintObwodyEtykiety.AutoSize = true;
            buttonPrintObwodyEtykiety.Location = new Point(617, 3);
            buttonPrintObwodyEtykiety.Name = "buttonPrintObwodyEtykiety";
            buttonPrintObwodyEtykiety.Size = new Size(233, 38);
            buttonPrintObwodyEtykiety.TabIndex = 3;
            buttonPrintObwodyEtykiety.Tag = "buttonPrintObwodyEtykiety";
            buttonPrintObwodyEtykiety.Values.Image = Resources.print_32;
            buttonPrintObwodyEtykiety.Values.Text = "buttonPrintObwodyEtykiety";
            buttonPrintObwodyEtykiety.Click += buttonPrintObwodyEtykiety_Click;
            // 
            // tableNextTextDateControl1
            // 
            tableNextTextDateControl1.AutoSize = true;
            tableNextTextDateControl1.Location = new Point(4, 107);
            tableNextTextDateControl1.Margin = new Padding(4, 4, 4, 4);
            tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            tableNextTextDateControl1.Size = new Size(508, 37);
            tableNextTextDateControl1.TabIndex = 4;
            // 
            // tableR07Form
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "tableR07Form";
            Size = new Size(1191, 713);
            ((ISupportInitialize)headerGroupAutoFill.Panel).EndInit();
            ((ISupportInitialize)headerGroupAutoFill).EndInit();
            headerGroupAutoFill.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)comboBoxUnitValue).EndInit();
            ((ISupportInitialize)comboBoxUnitOffset).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Designer-created child controls; those placed in tableLayoutPanel2 make up the auto-fill
        /// generator panel.
        /// </summary>
        private IContainer components;
        private tableR07WarunkiOgolne tableR07WarunkiOgolne1;
        private KryptonHeaderGroup headerGroupAutoFill;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonLabel labelValue;
        /// <summary>
        /// The value text read by ValidateFazaValue: a number, a number with "&gt;" or "&lt;", or
        /// free text.
        /// </summary>
        private KryptonTextBox textBoxValue;
        private KryptonLabel labelDelta;
        /// <summary>
        /// The spread text, read as a number in the unit chosen in comboBoxUnitOffset or as a
        /// percentage of the value.
        /// </summary>
        private KryptonTextBox textBoxOffset;
        private KryptonCheckBox checkBoxAddAsNewRow;
        private KryptonCheckBox checkBoxAddOnEnd;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private KryptonButton buttonF1;
        private KryptonButton buttonF2;
        private KryptonButton buttonF3;
        private KryptonButton button3F;
        private KryptonComboBox comboBoxUnitValue;
        private KryptonComboBox comboBoxUnitOffset;
        /// <summary>
        /// Number of rows added per phase; its minimum is 1.
        /// </summary>
        private KryptonNumericUpDown numericUpDownIlosc;
        private KryptonButton buttonPrintObwodyEtykiety;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonCheckBox checkBoxFillName;
        /// <summary>
        /// The date control placed in row 1 of the upper grid and exposed to the base class as
        /// kontrolkaDatyKolejnegoBadania.
        /// </summary>
        private tableNextTextDateControl tableNextTextDateControl1;
        private KryptonButton button3F1;
        private KryptonButton button3Fx1;
    }
}
