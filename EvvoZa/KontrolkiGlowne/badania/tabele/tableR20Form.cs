/*
 * Generates and inserts insulation-resistance values into the protocol table, and routes meter
 * readings from the shared data window into that table. Readings arrive through callbacks
 * registered on the data window: they are relabelled per phase (or grouped in sixes into
 * three-phase records) and then passed to DodajPomiarZMiernika. The auto-fill panel validates the
 * value and offset text into shared fields, builds row dictionaries per phase, and inserts them as
 * new rows or writes them into the selected data rows, inside a bulk-insert bracket on the grid.
 * Panel settings are read after construction with a table ID and written back when the handle is
 * destroyed. Cells that do not belong to the phase a row was filled for are painted silver.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Pomocnicze;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR20Form : KontrolkiGlowne.badania.tabele.parentTableForm
    {
        /// <summary>
        /// Static, so every instance of this form in the process reopens the auto-fill group with
        /// the collapsed state it was last left in.
        /// </summary>
        private static bool generatorFolded = false;
        /// <summary>
        /// One Random shared by all instances; GenerateValue uses it to spread generated values
        /// around the target.
        /// </summary>
        static System.Random generator = new System.Random();
        /// <summary>
        /// These four fields are set by ValidateFazaValue and read by GenerateValue, so validation
        /// must run before any generation.
        /// </summary>
        private string fillFazaValueUnit;
        private string fillFazaDeltaUnit;
        private string fillTextFaza;
        private string fillTextFazaChar;
        /// <summary>
        /// Built at run time by PreperateControls; the designer controls are moved into it.
        /// </summary>
        TableLayoutPanel _tableLayoutPanel = new TableLayoutPanel();
        /// <summary>
        /// Parse targets of ValidateFazaValue; their initial values are also the defaults
        /// PrepareAutoFillValue shows when no setting is stored.
        /// </summary>
        private decimal fillFazaValue = 1000;
        private decimal fillFazaDeltaValue = 10;

        public tableR20Form()
        {
            InitializeComponent();
            // Hands the designer-created child controls to the base form through its shared
            // fields.
            this.kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            this.kontrolkaWarunkowOgolnych = tableR20WarunkiOgolne1;
            this.kontrolkaWarunkowOgolnych.owner = this;
            // The top panel's save and cancel buttons stay hidden for this table.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            // Fills the unit combo boxes here; LoadSetting, called later by the ID constructor,
            // needs these items to exist for its index range check.
            PrepareAutoFillValue();
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;

            // Registered last, after InitializeComponent has sized PanelGorny.
            PanelGorny.SizeChanged += PanelGorny_SizeChanged;
        }

        /// <summary>
        /// Restores the auto-fill panel from user settings. If any read or assignment throws (for
        /// example a stored count below the up-down minimum of 1), every control is reset to
        /// hard-coded defaults instead.
        /// </summary>
        private void LoadSetting()
        {
            try
            {
                this.textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValue, "1000");
                int temp = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValueUnit, 0);
                // A stored unit index past the end of the list (for example, when the language
                // file provides fewer units) falls back to the first item.
                if (temp >= comboBoxUnitValue.Items.Count) temp = 0;
                comboBoxUnitValue.SelectedIndex = temp;
                this.textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDelta, "100");
                temp = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, 0);
                if (temp >= comboBoxUnitOffset.Items.Count) temp = 0;
                comboBoxUnitOffset.SelectedIndex = temp;
                checkBoxFillName.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorFillName, true);
                checkBoxAddAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, true);
                // Called by hand because setting Checked to the value it already holds raises no
                // CheckedChanged event, and the dependent controls must still match it.
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                numericUpDownIlosc.Value = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddCount, 1);
                checkBoxAddOnEnd.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, true);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR20Form.LoadSetting:\n" + ex.Message,true);
                this.textBoxValue.Text = "1000";
                comboBoxUnitValue.SelectedIndex = 0;
                this.textBoxOffset.Text = "100";
                comboBoxUnitOffset.SelectedIndex = 0;
                checkBoxFillName.Checked = true;
                checkBoxAddAsNewRow.Checked = true;
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                numericUpDownIlosc.Value = 1;
                checkBoxAddOnEnd.Checked = true;
            }
        }
        /// <summary>
        /// Writes the current panel state under the same keys LoadSetting reads; failures are only
        /// logged.
        /// </summary>
        private void SaveSetting()
        {
            try
            {
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorValue, textBoxValue.Text);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorValueUnit, comboBoxUnitValue.SelectedIndex);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorDelta, textBoxOffset.Text);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, comboBoxUnitOffset.SelectedIndex);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorFillName, checkBoxFillName.Checked);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, checkBoxAddAsNewRow.Checked);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorAddCount, numericUpDownIlosc.Value);
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, checkBoxAddOnEnd.Checked);
            }
            catch(Exception ex)
            {
                Logger.WriteError("tableR20Form.SaveSettings:\n" + ex.Message, true);
            }
        }

        /// <summary>
        /// Creates the protocol table for the given ID, then builds the layout, initialises and
        /// translates the controls, and only then loads settings. LoadSetting comes last so the
        /// combo boxes already hold their items.
        /// </summary>
        public tableR20Form(Int64 TREk_1_ID) : this()
        {
            protocolTable = new ProtocolTableR20(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();
            LoadSetting();
        }

        /// <summary>
        /// Moves the designer controls into _tableLayoutPanel: row 0 holds the general conditions,
        /// the print button and the auto-fill group; row 1 holds the date control.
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
            _tableLayoutPanel.RowCount = 1;
            _tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Adding a control to a new container removes it from flowLayoutPanel1, where the
            // designer placed it.
            _tableLayoutPanel.Controls.Add(tableR20WarunkiOgolne1, 0, 0);
            _tableLayoutPanel.Controls.Add(buttonPrintObwodyEtykiety, 1, 0);
            _tableLayoutPanel.Controls.Add(tableNextTextDateControl1, 0, 1);
            _tableLayoutPanel.Controls.Add(headerGroupAutoFill, 3, 0);

            // The auto-fill group spans both rows, and the date control spans the first two
            // columns beneath the conditions and the print button.
            _tableLayoutPanel.SetRowSpan(headerGroupAutoFill, 2);
            _tableLayoutPanel.SetColumnSpan(tableNextTextDateControl1, 2);

            // The bottom margin leaves room for a horizontal scroll bar so it does not cover the
            // lowest controls when PanelGorny scrolls.
            _tableLayoutPanel.Margin = new Padding(3, 3, 3, SystemInformation.VerticalScrollBarWidth + 2);

            // Restores the shared collapsed state before the handler is attached, so the restore
            // itself does not write back to generatorFolded.
            headerGroupAutoFill.Collapsed = generatorFolded;
            headerGroupAutoFill.Panel.Controls.Add(tableLayoutPanel2);
            headerGroupAutoFill.CollapsedChanged += HeaderGroupAutoFill_CollapsedChanged;
            PanelGorny.Panel.Controls.Add(_tableLayoutPanel);
            PanelGorny.Panel.AutoScroll=true;
            
            _tableLayoutPanel.ResumeLayout();
        }

        /// <summary>
        /// Records the group's new collapsed state in the static field.
        /// </summary>
        private void HeaderGroupAutoFill_CollapsedChanged(object sender, EventArgs e)
        {
            generatorFolded = (sender as ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup).Collapsed;
        }
        /// <summary>
        /// Builds the unit lists from one language string split on ';'. The offset list gets "%"
        /// inserted at index 1, which ValidateFazaValue treats as a percentage of the value.
        /// </summary>
        void PrepareAutoFillValue()
        {
            tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            // These keys differ from the ones LoadSetting uses; values read here are overwritten
            // when LoadSetting runs afterwards.
            textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(this.Name + ".FillFazaValue", fillFazaValue.ToString());
            textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(this.Name + ".FillFazaOffset", fillFazaDeltaValue.ToString());

            string units = Program.Lang.ReadString(this.Name, "unitAutoFillfaza", "Auto");
            comboBoxUnitValue.Items.AddRange(units.Split(';'));
            comboBoxUnitValue.SelectedIndex = 0;

            comboBoxUnitOffset.Items.AddRange(units.Split(';'));
            comboBoxUnitOffset.Items.Insert(1, "%");
            comboBoxUnitOffset.SelectedIndex = 0;

        }

        /// <summary>
        /// Registers this form's callbacks on the shared data window. WylogujSieJakoOdbiorcaDanych
        /// clears the same five fields, so the two must stay paired.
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
        /// Ta funkcja informuje okno danych z miernika, jakie pomiary fazowe badanie jest w stanie przyjąć
        /// </summary>
        /// <param name="l1"></param>
        /// <param name="l3"></param>
        private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool AutoISO)
        {
            // Fixed answers reported to the data window; nothing in this form's state changes
            // them.
            l1 = 1;
            l3 = 6;
            AutoISO = false;
        }
        /// <summary>
        /// Zamienia odczyt rezystancji izolacji jednej pary na pomiar podanej fazy względem PE
        /// </summary>
        /// <param name="dane"></param>
        /// <param name="phase"></param>
        public static void ConvertEsonelToPhase(Reader5.EventArgDaneZmiernika dane, int phase)
        {
            // Renames the "RisoOnePair" value to MIE_RISO_R{phase}PE in each record; records
            // without that key are left as they are.
            for (int i = 0; i < dane.dane.Count; i++)
            {
                string value;
                if (dane.dane[i].TryGetValue("RisoOnePair", out value))
                {
                    // Dictionary.Add throws if the record already holds the target key, so a
                    // record must not already carry that phase value.
                    dane.dane[i].Add(string.Format("MIE_RISO_R{0}PE", phase), value);
                    dane.dane[i].Remove("RisoOnePair");
                }
            }
        }
        /// <summary>
        /// Łączy każde kolejne sześć odczytów rezystancji izolacji jednej pary w jeden pomiar trójfazowy
        /// </summary>
        /// <param name="dane"></param>
        public static void ConvertEsonelTo3Phase(Reader5.EventArgDaneZmiernika dane)
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            // Groups readings six at a time; a leftover tail shorter than six is dropped. For
            // example, 13 readings give groups at i = 0 and 6 (i ≤ 7), so 2 records, and the 13th
            // reading is lost.
            for (int i = 0; i <= dane.dane.Count - 6; i+=6)
            {
                Dictionary<string, string> temp = new Dictionary<string, string>();
                // ESONEL order within a group: three phase-to-phase readings first, then three
                // phase-to-PE readings. Any missing "RisoOnePair" or "RisoU" key throws
                // KeyNotFoundException.
                temp.Add("MIE_RISO_R12", dane.dane[i]["RisoOnePair"]);
                temp.Add("MIE_RISO_R23", dane.dane[i + 1]["RisoOnePair"]);
                temp.Add("MIE_RISO_R31", dane.dane[i + 2]["RisoOnePair"]);
                temp.Add("MIE_RISO_R1PE", dane.dane[i + 3]["RisoOnePair"]);
                temp.Add("MIE_RISO_R2PE", dane.dane[i + 4]["RisoOnePair"]);
                temp.Add("MIE_RISO_R3PE", dane.dane[i + 5]["RisoOnePair"]);
                temp.Add("MIE_RISO_UISO", dane.dane[i]["RisoU"]);
                list.Add(temp);
            }
            dane.dane = list;
        }

        /// <summary>
        /// Relabels each reading as phase L1 to PE, then hands the records to the table.
        /// </summary>
        private void kopiujFaza1(Reader5.EventArgDaneZmiernika dane)
        {
            // ESONEL data arrives under its own key, so it takes the separate conversion path.
            if (dane.miernik == "ESONEL")
                ConvertEsonelToPhase(dane, 1);
            else
            {
                // Other meters report under MIE_RISO_R1; only records that hold it are relabelled.
                for (int i = 0; i < dane.dane.Count; i++)
                {
                    if (dane.dane[i].ContainsKey("MIE_RISO_R1"))
                    {
                        dane.dane[i].Add("MIE_RISO_R1PE", dane.dane[i]["MIE_RISO_R1"]);
                        dane.dane[i].Remove("MIE_RISO_R1");
                    }
                }
            }
            DodajPomiarZMiernika(dane);
        }

        /// <summary>
        /// Same as kopiujFaza1, with the value moved to the L2 to PE key.
        /// </summary>
        private void kopiujFaza2(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
                ConvertEsonelToPhase(dane, 2);
            else
            {
                for (int i = 0; i < dane.dane.Count; i++)
                {
                    if (dane.dane[i].ContainsKey("MIE_RISO_R1"))
                    {
                        dane.dane[i].Add("MIE_RISO_R2PE", dane.dane[i]["MIE_RISO_R1"]);
                        dane.dane[i].Remove("MIE_RISO_R1");
                    }
                }
            }
            DodajPomiarZMiernika(dane);
        }

        /// <summary>
        /// Same as kopiujFaza1, with the value moved to the L3 to PE key.
        /// </summary>
        private void kopiujFaza3(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
                ConvertEsonelToPhase(dane, 3);
            else
            {
                for (int i = 0; i < dane.dane.Count; i++)
                {
                    if (dane.dane[i].ContainsKey("MIE_RISO_R1"))
                    {
                        dane.dane[i].Add("MIE_RISO_R3PE", dane.dane[i]["MIE_RISO_R1"]);
                        dane.dane[i].Remove("MIE_RISO_R1");
                    }
                }
            }
            DodajPomiarZMiernika(dane);
        }

        /// <summary>
        /// Turns a run of single readings into three-phase records, six readings per record.
        /// </summary>
        private void kopiuj3Fazy(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                ConvertEsonelTo3Phase(dane);
                DodajPomiarZMiernika(dane);
            }
            else
            {
                // For other meters the order within a group is reversed compared with ESONEL: L1,
                // L2 and L3 to PE first, then L1L2, L2L3 and L3L1. The test voltage comes from the
                // first reading of the group.
                List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
                for (int i = 0; i <= dane.dane.Count - 6; i += 6)
                {
                    Dictionary<string, string> temp = new Dictionary<string, string>();
                    temp.Add("MIE_RISO_R1PE", dane.dane[i]["MIE_RISO_R1"]);
                    temp.Add("MIE_RISO_R2PE", dane.dane[i + 1]["MIE_RISO_R1"]);
                    temp.Add("MIE_RISO_R3PE", dane.dane[i + 2]["MIE_RISO_R1"]);
                    temp.Add("MIE_RISO_R12", dane.dane[i + 3]["MIE_RISO_R1"]);
                    temp.Add("MIE_RISO_R23", dane.dane[i + 4]["MIE_RISO_R1"]);
                    temp.Add("MIE_RISO_R31", dane.dane[i + 5]["MIE_RISO_R1"]);
                    temp.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                    // Bank is taken from the first and sixth readings. When they differ it is
                    // written as "first-sixth"; when they match it is written once.
                    if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 5].ContainsKey("MIE_Bank"))
                    {
                        if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 5]["MIE_Bank"])
                            temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 5]["MIE_Bank"]);
                        else
                            temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    }
                    // Cell is always joined as "first-sixth", even when the two are equal.
                    if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 5].ContainsKey("MIE_Cell"))
                        temp.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 5]["MIE_Cell"]);
                    list.Add(temp);
                }
                // Builds a new argument object with the same meter and test function rather than
                // replacing dane.dane in place.
                var funkcja = dane.functionOnTest;
                Reader5.EventArgDaneZmiernika newDane = new Reader5.EventArgDaneZmiernika(dane.miernik, list, funkcja);
                DodajPomiarZMiernika(newDane);
            }
        }

        /// <summary>
        /// Clears every callback set in ZalogujSieJakoOdbiorcaDanych, so the data window keeps no
        /// delegates to this instance.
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
        /// Parses the value and offset text into the shared fill fields and returns false when they
        /// cannot be used. A leading '&gt;' or '&lt;' is kept in fillTextFazaChar only when the
        /// rest parses as a decimal.
        /// </summary>
        bool ValidateFazaValue()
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
                // Non-numeric, non-empty text is accepted as literal text. The offset and unit
                // handling below is skipped, because GenerateValue will return the text as it is.
                if (string.IsNullOrEmpty(this.textBoxValue.Text))
                {
                    return false;
                }
                else
                {
                    fillTextFaza = this.textBoxValue.Text;
                    return true;
                }
            }

            // A bad offset is rejected only while the offset combo is enabled;
            // textBoxValue_TextChanged disables it when the value text is not a plain decimal.
            if (!decimal.TryParse(textBoxOffset.Text, out fillFazaDeltaValue) && comboBoxUnitOffset.Enabled) return false;
            // Index 0 leaves the unit null, so GenerateValue falls back to each column's own unit.
            fillFazaValueUnit = comboBoxUnitValue.SelectedIndex == 0 ? null : comboBoxUnitValue.SelectedItem.ToString();

            // With offset disabled the delta is forced to 0, so values such as ">500" are written
            // without random spread.
            if (comboBoxUnitOffset.Enabled == false)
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
                // Percentage case, for example value 1000 with offset 10 and "%": the delta is
                // 1000 × 10 / 100 = 100, in the value's unit.
                fillFazaDeltaValue = fillFazaValue * fillFazaDeltaValue / 100.0m;
                fillFazaDeltaUnit = fillFazaValueUnit;
            }
            else
            {
                fillFazaDeltaUnit = comboBoxUnitOffset.SelectedItem.ToString();
            }
            return true;
        }

        /// <summary>
        /// Produces one cell value for the column: a decimal, the '&lt;' or '&gt;' prefix followed
        /// by the number, or the literal text. Columns missing from the grid get 0m.
        /// </summary>
        object GenerateValue(string columnName)
        {
            if (dataGridView.Columns.Contains(columnName))
            {
                if (string.IsNullOrEmpty(fillTextFaza))
                {
                    ColumnSetup cs = (ColumnSetup)dataGridView.Columns[columnName].Tag;
                    decimal value;
                    // The number is parsed with the chosen unit, or with the column's unit when
                    // none was chosen.
                    BraroraUnit.ParseToDefaultUnit(fillFazaValue.ToString() + (fillFazaValueUnit ?? cs.getUnit), out value);
                    if (fillFazaDeltaValue != 0)
                    {
                        decimal temp;
                        BraroraUnit.ParseToDefaultUnit(fillFazaDeltaValue.ToString() + (fillFazaDeltaUnit ?? cs.getUnit), out temp);
                        // This maps NextDouble in [0, 1) onto [-temp, temp). For example, with
                        // value 1000, temp 100 and a draw of 0.25: 200 × 0.25 − 100 = −50, giving
                        // 950. Results below 0 are clamped to 0.
                        temp = temp * 2 * Convert.ToDecimal(generator.NextDouble()) - temp;
                        value = (value + temp < 0) ? 0 : value + temp;
                    }
                    // Round-trips the value through the column's unit, prefix and rounding, so the
                    // stored number matches what the column displays.
                    BraroraUnit.ParseToDefaultUnit(BraroraUnit.ConvertString(value.ToString() + cs.unit.ToString(), cs.prefix, cs.round, ""), out value);  // po zmianie wartości musi się zmienić format wyswietlania
                    if (string.IsNullOrEmpty(fillTextFazaChar))
                        return value;
                    else
                        return fillTextFazaChar + value.ToString();
                }
                else
                    return fillTextFaza;
            }
            // Returned when the grid has no column of that name.
            return 0m;
        }

        /// <summary>
        /// Each row fills only the L1 to PE cell and sets the other resistance cells to "". The
        /// name column gets a translated label when checkBoxFillName is ticked.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza1(int count)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("TAB_RL1L2", "");
                dict.Add("TAB_RL2L3", "");
                dict.Add("TAB_RL3L1", "");
                dict.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                dict.Add("TAB_RL2PE", "");
                dict.Add("TAB_RL3PE", "");
                if (checkBoxFillName.Checked) dict.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                list.Add(dict);
            }

            return list;
        }

        private List<Dictionary<string, object>> GenerateDaneFaza2(int count)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("TAB_RL1L2", "");
                dict.Add("TAB_RL2L3", "");
                dict.Add("TAB_RL3L1", "");
                dict.Add("TAB_RL1PE", "");
                dict.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                dict.Add("TAB_RL3PE", "");
                if (checkBoxFillName.Checked) dict.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                list.Add(dict);
            }

            return list;
        }

        private List<Dictionary<string, object>> GenerateDaneFaza3(int count)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("TAB_RL1L2", "");
                dict.Add("TAB_RL2L3", "");
                dict.Add("TAB_RL3L1", "");
                dict.Add("TAB_RL1PE", "");
                dict.Add("TAB_RL2PE", "");
                dict.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
                if (checkBoxFillName.Checked) dict.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                list.Add(dict);
            }

            return list;
        }

        /// <summary>
        /// Three-phase rows call GenerateValue for all six columns, so each cell gets its own
        /// random offset.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDane3Fazy(int count)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("TAB_RL1L2", GenerateValue("TAB_RL1L2"));
                dict.Add("TAB_RL2L3", GenerateValue("TAB_RL2L3"));
                dict.Add("TAB_RL3L1", GenerateValue("TAB_RL3L1"));
                dict.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                dict.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                dict.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
                if (checkBoxFillName.Checked) dict.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza3Text", "faza3Text"));
                list.Add(dict);
            }

            return list;
        }

        /// <summary>
        /// Phase 1 to 3 choose single-phase rows; any other number, such as the 0 that button3F
        /// passes, produces three-phase rows.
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

        /// <summary>
        /// Shows the translated error box and returns false when ValidateFazaValue rejects the
        /// input.
        /// </summary>
        bool CallValidator()
        {
            if (!ValidateFazaValue())
            {
                MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString(this.Name, "BadFazaValueFill", "BadFazaValueFill"), protocolTable.ProtocolTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies generated values in one of three modes. Both boxes ticked: append count rows at
        /// the end. Only "new row" ticked: insert them before the current row. Otherwise: overwrite
        /// the selected data rows.
        /// </summary>
        void FillFaza(ComponentFactory.Krypton.Toolkit.KryptonButton button, int faza, int count = -1)
        {
            // -1 means the row count is read from numericUpDownIlosc.
            if (count == -1) count = Convert.ToInt32(numericUpDownIlosc.Value);
            if (checkBoxAddAsNewRow.Checked && checkBoxAddOnEnd.Checked)
            {
                List<Dictionary<string, object>> dataList = GenerateDaneFazowe(faza, count);

                AddNewDataRowInEndTable(dataList);
                return;
            }
            else if (checkBoxAddAsNewRow.Checked)
            {
                List<Dictionary<string, object>> dataList = GenerateDaneFazowe(faza, count);
                AddNewDataRowBeforeCurrentRow(dataList);
                return;
            }

            // Gathers the data-row indices under the selection; header and other row types are
            // skipped.
            List<int> selectionRowIndex = new List<int>();

            // In cell-select mode several cells can share a row, so duplicates are filtered out.
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    int row = dataGridView.SelectedCells[i].RowIndex;
                    if (protocolTable.GetRowType(row) == ProtocolTableBase.rowType.DataRow && !selectionRowIndex.Contains(row))
                        selectionRowIndex.Add(row);
                }
            }
            else
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    int row = dataGridView.SelectedRows[i].Index;
                    if (protocolTable.GetRowType(row) == ProtocolTableBase.rowType.DataRow) selectionRowIndex.Add(row);
                }
            }

            // The undo label is built from the pressed button's text.
            string tableName = Program.Lang.ReadString("Undo", "editCell", "editCell").Replace("%1%", button.Text);

            for (int i = 0; i < selectionRowIndex.Count; i++)
            {
                // A fresh dictionary per row, so each selected row gets its own random spread.
                Dictionary<string, object> dictionary = GenerateDaneFazowe(faza, 1).First();
                this.protocolTable.UpdateDataRow(selectionRowIndex[i], dictionary, false, null, tableName);
                dataGridView.InvalidateRow(selectionRowIndex[i]);
                // Only the first update carries the undo label; later rows in the same fill pass
                // null.
                tableName = null;
            }
        }
        /// <summary>
        /// Validates first, then brackets the fill with the bulk-insert prepare and restore calls
        /// that save and restore the grid's auto-size modes.
        /// </summary>
        void buttonF1_Click(object sender, EventArgs e)
        {
            if (!CallValidator()) return;
            DataGridViewAutoSizeColumnsMode columnMode;
            DataGridViewAutoSizeRowsMode rowMode;
            DataGridViewRowHeadersWidthSizeMode width;

            this.PrepareDataGridViewForBulkInsert(out columnMode, out rowMode, out width);

            FillFaza(buttonF1, 1);
            this.RestoreDataGridViewFromBulkInsert(columnMode, rowMode, width);
        }

        void buttonF2_Click(object sender, EventArgs e)
        {
            if (!CallValidator()) return;
            DataGridViewAutoSizeColumnsMode columnMode;
            DataGridViewAutoSizeRowsMode rowMode;
            DataGridViewRowHeadersWidthSizeMode width;

            this.PrepareDataGridViewForBulkInsert(out columnMode, out rowMode, out width);

            FillFaza(buttonF2, 2);
            this.RestoreDataGridViewFromBulkInsert(columnMode, rowMode, width);
        }

        void buttonF3_Click(object sender, EventArgs e)
        {
            if (!CallValidator()) return;
            DataGridViewAutoSizeColumnsMode columnMode;
            DataGridViewAutoSizeRowsMode rowMode;
            DataGridViewRowHeadersWidthSizeMode width;

            this.PrepareDataGridViewForBulkInsert(out columnMode, out rowMode, out width);

            FillFaza(buttonF3, 3);
            this.RestoreDataGridViewFromBulkInsert(columnMode, rowMode, width);
        }

        /// <summary>
        /// Three calls in sequence. In new-row mode this adds count L1 rows, then count L2 rows,
        /// then count L3 rows.
        /// </summary>
        private void button3F1_Click(object sender, EventArgs e)
        {
            if (!CallValidator()) return;
            DataGridViewAutoSizeColumnsMode columnMode;
            DataGridViewAutoSizeRowsMode rowMode;
            DataGridViewRowHeadersWidthSizeMode width;

            this.PrepareDataGridViewForBulkInsert(out columnMode, out rowMode, out width);

            FillFaza(buttonF1, 1);
            FillFaza(buttonF2, 2);
            FillFaza(buttonF3, 3);
            this.RestoreDataGridViewFromBulkInsert(columnMode, rowMode, width);
        }

        /// <summary>
        /// Interleaves phases one row at a time: L1, L2, L3, repeated count times. Exceptions are
        /// swallowed, and when one occurs RestoreDataGridViewFromBulkInsert is skipped.
        /// </summary>
        private void button3Fx1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CallValidator()) return;
                DataGridViewAutoSizeColumnsMode columnMode;
                DataGridViewAutoSizeRowsMode rowMode;
                DataGridViewRowHeadersWidthSizeMode width;

                this.PrepareDataGridViewForBulkInsert(out columnMode, out rowMode, out width);

                // The loop bound reads numericUpDownIlosc on every pass.
                for (int i = 0; i < Convert.ToInt32(numericUpDownIlosc.Value); i++)
                {
                    FillFaza(buttonF1, 1, 1);
                    FillFaza(buttonF2, 2, 1);
                    FillFaza(buttonF3, 3, 1);
                }
                this.RestoreDataGridViewFromBulkInsert(columnMode, rowMode, width);
            }
            catch (Exception)
            { }
        }



        /// <summary>
        /// Fills all six resistance columns; phase 0 selects the three-phase generator.
        /// </summary>
        void button3F_Click(object sender, EventArgs e)
        {
            if (!CallValidator()) return;
            DataGridViewAutoSizeColumnsMode columnMode;
            DataGridViewAutoSizeRowsMode rowMode;
            DataGridViewRowHeadersWidthSizeMode width;

            this.PrepareDataGridViewForBulkInsert(out columnMode, out rowMode, out width);

            FillFaza(button3F, 0);
            this.RestoreDataGridViewFromBulkInsert(columnMode, rowMode, width);
        }



        /// <summary>
        /// The row count and the "add at end" option only apply when new rows are being added, so
        /// they follow checkBoxAddAsNewRow.
        /// </summary>
        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownIlosc.Enabled = checkBoxAddAsNewRow.Checked;
            checkBoxAddOnEnd.Enabled = checkBoxAddAsNewRow.Checked;
        }
        /// <summary>
        /// Each set lists the columns that stay empty when a row holds a single phase, that is, all
        /// six resistance columns minus one PE column. A cell is painted silver when it belongs to
        /// a set whose cells are all empty in its row.
        /// </summary>
        System.Drawing.Color UstalKolorTlaKomorki(DataGridViewCellPaintingEventArgs e)
        {
            string[][] columnSetL1L2 = {
            new string[] {"TAB_RL1L2","TAB_RL2L3","TAB_RL3L1","TAB_RL2PE","TAB_RL3PE"},
            new string[] {"TAB_RL1L2","TAB_RL2L3","TAB_RL3L1","TAB_RL1PE","TAB_RL3PE"},
            new string[] {"TAB_RL1L2","TAB_RL2L3","TAB_RL3L1","TAB_RL1PE","TAB_RL2PE"}};

            for (int j = 0; j < 3; j++)
            {
                {
                    // Example: a row filled by phase 1 holds only TAB_RL1PE. Set 0 (without RL1PE)
                    // is all empty, so its cells turn silver. TAB_RL1PE appears only in sets 1 and
                    // 2, which contain that value, so it keeps its normal color.
                    if (Array.IndexOf(columnSetL1L2[j], dataGridView.Columns[e.ColumnIndex].Name) > -1)
                    {
                        bool skipColor = true;
                        for (int i = 0; i < columnSetL1L2[j].Length; i++)
                        {
                            if (!string.IsNullOrEmpty(dataGridView.Rows[e.RowIndex].Cells[columnSetL1L2[j][i]].Value.ToString()))
                            {
                                skipColor = false;
                                break;
                            }
                        }
                        if (skipColor) return Color.Silver;
                    }
                }
            }
            return e.CellStyle.BackColor;
        }
        /// <summary>
        /// The base painting code asks this method for each cell's background.
        /// </summary>
        protected override Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            return UstalKolorTlaKomorki(e);
        }

        /// <summary>
        /// Opens the circuit-description dialog for this protocol table as a modal child of the
        /// parent form, and disposes it when closed.
        /// </summary>
        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {

            frmOpisObwodow f = new frmOpisObwodow(protocolTable);
            f.ShowDialog(FindForm());
            f.Dispose();
        }
        /// <summary>
        /// Settings are saved while the controls still exist, just before the base class destroys
        /// the handle.
        /// </summary>
        protected override void DestroyHandle()
        {
            this.SaveSetting();
            base.DestroyHandle();
        }

        /// <summary>
        /// Sets flowLayoutPanel1 to its preferred height for its current width whenever PanelGorny
        /// resizes.
        /// </summary>
        private void PanelGorny_SizeChanged(object sender, EventArgs e)
        {
            Size size = this.flowLayoutPanel1.GetPreferredSize(new Size(flowLayoutPanel1.Size.Width, 0));
            flowLayoutPanel1.Size = size;
        }

        /// <summary>
        /// Keeps the enabled state of the unit and offset controls in line with the value text.
        /// </summary>
        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            string text = textBoxValue.Text;

            // The offset is enabled only when the whole text is a decimal; a '<' or '>' prefix or
            // free text disables it.
            this.textBoxOffset.Enabled = this.comboBoxUnitOffset.Enabled = decimal.TryParse(text, out _);
            if (text.StartsWith(">") || text.StartsWith("<")) text = text.Substring(1);

            // The value unit is enabled when the text, minus one leading '<' or '>', is a decimal.
            // For example, ">500" enables the unit but not the offset.
            this.comboBoxUnitValue.Enabled = decimal.TryParse(text, out _);
        }
    



        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only during explicit disposal; the base class then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}
