/*
 * Edits a phase resistance table in a grid that is fed by three paths. A generator fills phase
 * columns with random values around a typed base value. Meter imports map reading fields onto
 * table columns. Phase-copy handlers are called by the shared data window while this form is the
 * registered receiver. ValidateFazaValue parses the generator inputs into the fill fields and
 * GenerateValue reads them for every cell, so each fill button validates before calling FillFaza.
 * The phase-copy handlers regroup raw meter records into rows and pass them to
 * DodajPomiarZMiernika, which applies the per-meter column mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

using System.IO.Ports;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.DastawcyDanych.BazaDanych;
using Reader5;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.Pomocnicze;
using static EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe;
using static EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableBase;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class tableR32Form : parentTableForm
    {
        #region Funkcja wcześniejsza

        /// <summary>
        /// One shared generator for all instances. Creating a new Random per call could repeat
        /// sequences when calls come in quick succession.
        /// </summary>
        static System.Random generator = new System.Random();

        /// <summary>
        /// Unit text appended to the base number before unit parsing. It is null when the value
        /// combo is on its first entry, and GenerateValue then uses each column's own unit instead.
        /// Only ValidateFazaValue sets it.
        /// </summary>
        private string fillFazaValueUnit;
        /// <summary>
        /// Unit for the tolerance. Null means the column unit. In percent mode it copies
        /// fillFazaValueUnit, and otherwise it is the offset combo's selected text.
        /// ValidateFazaValue rewrites it on every successful validation.
        /// </summary>
        private string fillFazaDeltaUnit;
        /// <summary>
        /// Defaults used only until the stored or typed values are parsed.
        /// </summary>
        private decimal fillFazaValue = 1000;
        /// <summary>
        /// After ValidateFazaValue this holds the typed offset. In percent mode it is converted to
        /// an absolute amount, and it is forced to 0 when the offset controls are disabled.
        /// GenerateValue adds no random spread while it is 0.
        /// </summary>
        private decimal fillFazaDeltaValue = 10;
        /// <summary>
        /// Non-null only when the value text is not numeric and has no &gt; or &lt; prefix.
        /// GenerateValue then writes this text unchanged into every filled column.
        /// ValidateFazaValue resets it to null at the start of each call.
        /// </summary>
        private string fillTextFaza;
        /// <summary>
        /// Holds "&gt;", "&lt;" or null. ValidateFazaValue sets it when the prefixed remainder
        /// parses, and GenerateValue puts it back in front of every number, which turns the cell
        /// value into a string instead of a decimal.
        /// </summary>
        private string fillTextFazaChar;
        /// <summary>
        /// Created with the form and filled by PreperateControls. It holds the moved header
        /// controls inside PanelGorny.
        /// </summary>
        System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// Does only the UI setup and never creates protocolTable. The overload that takes a record
        /// ID chains to this constructor first and then builds the table.
        /// </summary>
        public tableR32Form()
        {
            InitializeComponent();

            // Hands the designer's next-date control and general-conditions control to the shared
            // table-form fields, and gives the conditions control a back-reference to this form
            // through owner.
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;
            kontrolkaWarunkowOgolnych = tableR32WarunkiOgolne1;
            kontrolkaWarunkowOgolnych.owner = this;

            // The top panel's save and cancel buttons are hidden for this table, so that panel
            // offers no edit confirmation here.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            // Uses the normal-state FormMain background of the global palette so the flow panel
            // matches the form. PrepareAutoFillValue does the same for the generator's layout
            // panel.
            flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            // Fills the unit combos before LoadSetting runs from the other constructor.
            // LoadSetting selects stored indexes and bounds them by Items.Count, so the items must
            // already exist.
            PrepareAutoFillValue();
            // Selects the circuits filter for measurement points on this table form.
            this.filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
            // Keeps flowLayoutPanel1 at its preferred size whenever the top panel is resized (see
            // PanelGorny_SizeChanged).
            this.PanelGorny.SizeChanged += PanelGorny_SizeChanged;
        }

        /// <summary>
        /// The order matters. The chained constructor fills the unit combos, then the table is
        /// created, the header controls are moved, and the control is initialised and translated.
        /// LoadSetting runs last so that stored generator settings overwrite the values
        /// PrepareAutoFillValue put into the boxes.
        /// </summary>
        public tableR32Form(long TREk_1_ID)
            : this()
        {
            // Every later use of protocolTable in this form reads this object. That includes
            // GetRowType, UpdateDataRow, the row generators, and TypProtokolu, which picks the
            // import mapping section for meter readings.
            this.protocolTable = new ProtocolTableR32(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();
            LoadSetting();
        }

        /// <summary>
        /// Runs once, from the ID constructor. It reparents the general-conditions control, the
        /// label print button and the next-date control into _flowLayoutPanel, then docks that
        /// panel into the top panel.
        /// </summary>
        private void PreperateControls()
        {
            // AutoSize lets the panel grow with its wrapped controls. The height of 100 is only
            // the starting size before layout.
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            // A control can have only one parent, so adding these controls here removes them from
            // flowLayoutPanel1 and moves them into the top panel.
            _flowLayoutPanel.Controls.Add(this.tableR32WarunkiOgolne1);
            _flowLayoutPanel.Controls.Add(this.buttonPrintObwodyEtykiety);
            _flowLayoutPanel.Controls.Add(this.tableNextTextDateControl1);
            _flowLayoutPanel.Dock = DockStyle.Fill;

            // The panel is added last, so its three children are already in place when it first
            // lays out inside PanelGorny.
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        /// <summary>
        /// Wczytuje ustawienia generatora faz z zapamiętanych ustawień oraz ustawia je w oknie
        /// </summary>
        private void LoadSetting()
        {
            // An exception while reading or applying a stored value is logged and stops the
            // remaining assignments. Controls not yet reached keep the values set by
            // PrepareAutoFillValue or the designer.
            try
            {
                // The fallback strings "1000" and "100" apply when nothing is stored under these
                // settingElement keys, which are the same keys SaveSetting writes.
                textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValue, "1000");
                // The unit combo is stored as an integer index, not as unit text, so it depends on
                // the item order built in PrepareAutoFillValue.
                int indexValue = Program.bazaDanych.userProgramSetting.GetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValueUnit, 0);
                // A stored index beyond the combo's item list (for example, after the unit list in
                // the language file got shorter) falls back to 0, "Auto".
                if (indexValue >= comboBoxUnitValue.Items.Count)
                    indexValue = 0;
                comboBoxUnitValue.SelectedIndex = indexValue;
                // For the offset combo a stored index of 1 selects the "%" entry, which only this
                // combo has.
                textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDelta, "100");
                indexValue = Program.bazaDanych.userProgramSetting.GetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, 0);
                if (indexValue >= comboBoxUnitOffset.Items.Count)
                    indexValue = 0;
                comboBoxUnitOffset.SelectedIndex = indexValue;
                checkBoxFillName.Checked = Program.bazaDanych.userProgramSetting.GetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorFillName, true);
                checkBoxAddAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, true);
                // Called directly because assigning Checked raises CheckedChanged only when the
                // value actually changes. Without this call the dependent controls could stay out
                // of sync on load.
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum
                // and Maximum. That lands in the catch below and leaves checkBoxAddOnEnd as it
                // was.
                numericUpDownIlosc.Value = Program.bazaDanych.userProgramSetting.GetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddCount, 1);
                checkBoxAddOnEnd.Checked = Program.bazaDanych.userProgramSetting.GetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, true);
            }
            catch (Exception e1)
            {
                // The message names the method so the log shows where loading stopped.
                Logger.WriteError("tableR32Form.LoadSetting:\n" + e1.Message, true);
            }
        }

        /// <summary>
        /// Zapisuje ustawienia generatora
        /// </summary>
        private void SaveSetting()
        {
            // Writes the eight generator settings back under the keys LoadSetting reads, storing
            // combo indexes and checkbox states rather than display text.
            try
            {
                Program.bazaDanych.userProgramSetting.SetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValue, textBoxValue.Text);
                Program.bazaDanych.userProgramSetting.SetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorValueUnit, comboBoxUnitValue.SelectedIndex);
                Program.bazaDanych.userProgramSetting.SetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDelta, textBoxOffset.Text);
                Program.bazaDanych.userProgramSetting.SetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, comboBoxUnitOffset.SelectedIndex);
                Program.bazaDanych.userProgramSetting.SetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorFillName, checkBoxFillName.Checked);
                Program.bazaDanych.userProgramSetting.SetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, checkBoxAddAsNewRow.Checked);
                // The count is stored as the NumericUpDown's decimal Value. LoadSetting reads it
                // back with an integer default of 1.
                Program.bazaDanych.userProgramSetting.SetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddCount, numericUpDownIlosc.Value);
                Program.bazaDanych.userProgramSetting.SetValue(EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, checkBoxAddOnEnd.Checked);
            }
            catch (Exception e1)
            {
                // This also runs from DestroyHandle, so after a failed save the reset happens
                // while the window handle is being torn down.
                Logger.WriteError("TableR32Form.SaveSettings:\n" + e1.Message, true);
                // These match the fallback values LoadSetting uses for missing settings.
                textBoxValue.Text = "1000";
                comboBoxUnitValue.SelectedIndex = 0;
                textBoxOffset.Text = "100";
                comboBoxUnitOffset.SelectedIndex = 0;
                checkBoxFillName.Checked = true;
                checkBoxAddAsNewRow.Checked = true;
                // Called directly for the same reason as in LoadSetting: the count and add-at-end
                // controls follow checkBoxAddAsNewRow only through this handler.
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                numericUpDownIlosc.Value = 1;
                checkBoxAddOnEnd.Checked = true;
            }

        }

        /// <summary>
        /// Builds the unit lists for both combos and pre-fills the value and offset boxes from
        /// name-keyed settings, falling back to the field defaults 1000 and 10. Items are appended
        /// with AddRange, so this must run only once per form or each unit would appear twice.
        /// </summary>
        private void PrepareAutoFillValue()
        {
            tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            // These keys are built from the form's Name and differ from the settingElement keys
            // used by LoadSetting and SaveSetting. When LoadSetting succeeds, its values replace
            // what is set here.
            textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(this.Name + ".FillFazaValue", fillFazaValue.ToString());
            textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(this.Name + ".FillFazaOffset", fillFazaDeltaValue.ToString());
            // The language entry is a ';'-separated unit list whose first entry is the Auto
            // choice. With no entry, the default "Auto" gives the value combo one item and the
            // offset combo two: "Auto" and "%".
            var unitText = Program.Lang.ReadString(this.Name, "unitAutoFillfaza", "Auto");
            // Split yields one combo item per unit in the language file's order, which is the
            // order the stored combo indexes refer to.
            comboBoxUnitValue.Items.AddRange(unitText.Split(';'));
            comboBoxUnitValue.SelectedIndex = 0;
            comboBoxUnitOffset.Items.AddRange(unitText.Split(';'));
            // "%" is inserted at index 1 of the offset combo only. ValidateFazaValue relies on
            // index 0 = Auto, index 1 = percent and index 2 onward = real units. The value combo
            // has no "%" entry, so its indexes are shifted by one compared with this combo.
            comboBoxUnitOffset.Items.Insert(1, "%");
            // Both combos start on Auto. LoadSetting later moves them to the stored indexes.
            comboBoxUnitOffset.SelectedIndex = 0;
        }

        /// <summary>
        /// Base registration runs first. Then this form's phase-copy and group-size callbacks are
        /// assigned to the data window's delegate fields, replacing whatever was assigned there
        /// before.
        /// </summary>
        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            base.ZalogujSieJakoOdbiorcaDanych();
            // Registers this form's phase handlers with the shared data window.
            // WylogujSieJakoOdbiorcaDanych must clear every one of them so the window does not
            // call into a form that is no longer the receiver.
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = CzyMoznaWyslacDaneFazowe;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = kopiujFaza1;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = kopiujFaza2;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = kopiujFaza3;
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = kopiuj3Fazy;
        }

        /// <summary>
        /// Hands fixed values to the data window through out parameters and reads no form state.
        /// </summary>
        private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out bool AutoISO)
        {
            // These group sizes (3 records per phase, 10 per three-phase set) match the strides
            // used in kopiujFaza1..3 and kopiuj3Fazy. Change them together. AutoISO false is
            // reported to the data window for this table.
            l1 = 3;
            l3 = 10;
            AutoISO = false;
        }

        /// <summary>
        /// Regroups raw meter records into rows keyed by phase-1 field names such as MIE_RISO_R1PE
        /// and passes them to DodajPomiarZMiernika. The per-meter mapping there turns those names
        /// into table columns. The incoming object is left unchanged except on the converted-meter
        /// path.
        /// </summary>
        private void kopiujFaza1(Reader5.EventArgDaneZmiernika dane)
        {
            // A null reading set does nothing, so the window can call this handler without data.
            if (dane == null)
                return;
            // Readings from this meter are converted in place by the shared helper, and the same
            // object is passed on. No remapping is done here.
            if (dane.miernik == "ESONEL")
            {
                // The same object then goes through DodajPomiarZMiernika, which also rewrites this
                // meter's records with TransformEsonelToOldFormat before mapping.
                tableR29Form.ConvertEsonelToPhase(dane, 1);
                DodajPomiarZMiernika(dane);
                return;
            }
            // Each dictionary in this list becomes one reading record for the import. Its keys are
            // meter field names, not table column names.
            var _newData = new List<Dictionary<string, string>>();
            // A single record is treated as an auto-ISO result, with each measurement under its
            // own key. Keys the meter did not send are simply left out of the row.
            if (dane.dane.Count == 1)
            {
                // If the single record has none of the four keys, an empty record is still passed
                // on. DodajPomiarZMiernika finds no mapped value for it and drops that row.
                _newData.Add(new Dictionary<string, string>());
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
                    _newData[0].Add("MIE_RISO_R1PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
                    _newData[0].Add("MIE_RISO_R1N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                    _newData[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
                    _newData[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
            }
            else
            {
                // Non-auto readings arrive as groups of three records per circuit, in the order
                // L-PE, L-N, N-PE. Each group uses the record's MIE_RISO_R1 value. One or two
                // trailing records that don't complete a group are ignored. For example, 7 records
                // give 2 rows.
                for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                {
                    Dictionary<string, string> _temp = new Dictionary<string, string>();
                    // The group's first record supplies L-PE, the second L-N and the third N-PE. A
                    // record without MIE_RISO_R1, or a first record without MIE_RISO_UISO, makes
                    // the indexer throw KeyNotFoundException, and nothing in this method catches
                    // it.
                    _temp.Add("MIE_RISO_R1PE", dane.dane[i]["MIE_RISO_R1"]);
                    _temp.Add("MIE_RISO_R1N", dane.dane[i + 1]["MIE_RISO_R1"]);
                    _temp.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
                    // The test voltage is taken from the group's first record only. The other two
                    // records' voltages are not read.
                    _temp.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                    // MIE_Bank
                    if ((dane.dane[i].ContainsKey("MIE_Bank")) && (dane.dane[i].ContainsKey("MIE_Bank")))
                        if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
                            _temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]);
                        else
                            _temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    // MIE_Cell
                    if ((dane.dane[i].ContainsKey("MIE_Cell")) && (dane.dane[i].ContainsKey("MIE_Cell")))
                        _temp.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]);

                    // The description also comes only from the group's first record.
                    if ((dane.dane[i].ContainsKey("MIE_Description")))
                        _temp.Add("MIE_Description", dane.dane[i]["MIE_Description"]);

                    _newData.Add(_temp);
                }
            }
            // A new event object carries the regrouped records, so the caller's reading set is not
            // changed. The meter name and functionOnTest are carried over because the import picks
            // its mapping by meter name and uses functionOnTest for TAB_Pom.
            DodajPomiarZMiernika(new Reader5.EventArgDaneZmiernika(dane.miernik, _newData, dane.functionOnTest));
        }

        /// <summary>
        /// Works like kopiujFaza1 but writes the phase-2 field names MIE_RISO_R2PE and
        /// MIE_RISO_R2N. The N-PE value goes to MIE_RISO_RPEN, the same key all three single-phase
        /// handlers use.
        /// </summary>
        private void kopiujFaza2(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                // Phase number 2 is passed to the shared conversion helper, and the converted
                // object is then imported as is.
                tableR29Form.ConvertEsonelToPhase(dane, 2);
                DodajPomiarZMiernika(dane);
                return;
            }
            var _newData = new List<Dictionary<string, string>>();

            // In the single-record case the auto-ISO L-PE and L-N results are stored as phase-2
            // values.
            if (dane.dane.Count == 1)
            {
                _newData.Add(new Dictionary<string, string>());
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
                    _newData[0].Add("MIE_RISO_R2PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
                    _newData[0].Add("MIE_RISO_R2N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                    _newData[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
                    _newData[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
            }
            else
            {
                // Same stride of three as kopiujFaza1. For example, 8 records give two rows, and
                // the last two records are left out.
                for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                {
                    Dictionary<string, string> _temp = new Dictionary<string, string>();
                    _temp.Add("MIE_RISO_R2PE", dane.dane[i]["MIE_RISO_R1"]);
                    _temp.Add("MIE_RISO_R2N", dane.dane[i + 1]["MIE_RISO_R1"]);
                    _temp.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
                    _temp.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
                    // MIE_Bank
                    if ((dane.dane[i].ContainsKey("MIE_Bank")) && (dane.dane[i].ContainsKey("MIE_Bank")))
                        if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
                            _temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]);
                        else
                            _temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    // MIE_Cell
                    if ((dane.dane[i].ContainsKey("MIE_Cell")) && (dane.dane[i].ContainsKey("MIE_Cell")))
                        _temp.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]);

                    if ((dane.dane[i].ContainsKey("MIE_Description")))
                        _temp.Add("MIE_Description", dane.dane[i]["MIE_Description"]);

                    _newData.Add(_temp);
                }
            }
            // As in kopiujFaza1, a fresh event object carries the regrouped records to the import.
            DodajPomiarZMiernika(new Reader5.EventArgDaneZmiernika(dane.miernik, _newData, dane.functionOnTest));
        }

        /// <summary>
        /// Phase-3 counterpart of kopiujFaza1, writing MIE_RISO_R3PE and MIE_RISO_R3N. The
        /// grouping, the per-group fields and the single-record case are the same.
        /// </summary>
        private void kopiujFaza3(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                tableR29Form.ConvertEsonelToPhase(dane, 3);
                DodajPomiarZMiernika(dane);
                return;
            }
            var _newData = new List<Dictionary<string, string>>();

            if (dane.dane.Count == 1)
            {
                _newData.Add(new Dictionary<string, string>());
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
                    _newData[0].Add("MIE_RISO_R3PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
                    _newData[0].Add("MIE_RISO_R3N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
                    _newData[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
                if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
                    _newData[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
            }
            else
            {
                // With exactly 3 records, i takes only the value 0 and one row is built.
                for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                {
                    Dictionary<string, string> _temp = new Dictionary<string, string>();
                    _temp.Add("MIE_RISO_R3PE", dane.dane[i]["MIE_RISO_R1"]);
                    _temp.Add("MIE_RISO_R3N", dane.dane[i + 1]["MIE_RISO_R1"]);
                    _temp.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
                    _temp.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);

                    // MIE_Bank
                    if ((dane.dane[i].ContainsKey("MIE_Bank")) && (dane.dane[i].ContainsKey("MIE_Bank")))
                        if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
                            _temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]);
                        else
                            _temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                    // MIE_Cell
                    if ((dane.dane[i].ContainsKey("MIE_Cell")) && (dane.dane[i].ContainsKey("MIE_Cell")))
                        _temp.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]);

                    if ((dane.dane[i].ContainsKey("MIE_Description")))
                        _temp.Add("MIE_Description", dane.dane[i]["MIE_Description"]);

                    _newData.Add(_temp);
                }
            }
            // The regrouped phase-3 rows go through the same mapping path as every other import.
            DodajPomiarZMiernika(new Reader5.EventArgDaneZmiernika(dane.miernik, _newData, dane.functionOnTest));
        }

        /// <summary>
        /// Builds one row from each group of ten records, covering all ten phase columns. There is
        /// no single-record case here: fewer than ten records give an empty list, and
        /// DodajPomiarZMiernika then imports nothing because it needs at least one record.
        /// </summary>
        private void kopiuj3Fazy(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                // For this meter the three-phase conversion helper takes the place of the
                // regrouping below.
                tableR29Form.ConvertEsonelTo3Phase(dane);
                DodajPomiarZMiernika(dane);
                return;
            }
            var _newData = new List<Dictionary<string, string>>();

            // Three-phase readings come in groups of ten records, in this fixed order: L1-L2,
            // L2-L3, L3-L1, L1-PE, L2-PE, L3-PE, L1-N, L2-N, L3-N, N-PE. An incomplete trailing
            // group is ignored.
            for (int i = 0; i <= dane.dane.Count - 10; i += 10)
            {
                Dictionary<string, string> _temp = new Dictionary<string, string>();
                // Every value in the group comes from the MIE_RISO_R1 field of its own record.
                // Only the record's position within the group decides the target key.
                _temp.Add("MIE_RISO_R12", dane.dane[i]["MIE_RISO_R1"]);
                _temp.Add("MIE_RISO_R23", dane.dane[i + 1]["MIE_RISO_R1"]);
                _temp.Add("MIE_RISO_R31", dane.dane[i + 2]["MIE_RISO_R1"]);
                _temp.Add("MIE_RISO_R1PE", dane.dane[i + 3]["MIE_RISO_R1"]);
                _temp.Add("MIE_RISO_R2PE", dane.dane[i + 4]["MIE_RISO_R1"]);
                _temp.Add("MIE_RISO_R3PE", dane.dane[i + 5]["MIE_RISO_R1"]);
                _temp.Add("MIE_RISO_R1N", dane.dane[i + 6]["MIE_RISO_R1"]);
                _temp.Add("MIE_RISO_R2N", dane.dane[i + 7]["MIE_RISO_R1"]);
                _temp.Add("MIE_RISO_R3N", dane.dane[i + 8]["MIE_RISO_R1"]);
                _temp.Add("MIE_RISO_RPEN", dane.dane[i + 9]["MIE_RISO_R1"]);
                // As in the single-phase handlers, the test voltage is read from the group's first
                // record only.
                _temp.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);

                // MIE_Bank
                if ((dane.dane[i].ContainsKey("MIE_Bank")) && (dane.dane[i].ContainsKey("MIE_Bank")))
                    if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 9]["MIE_Bank"])
                        _temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 9]["MIE_Bank"]);
                    else
                        _temp.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
                // MIE_Cell
                if ((dane.dane[i].ContainsKey("MIE_Cell")) && (dane.dane[i].ContainsKey("MIE_Cell")))
                    _temp.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 9]["MIE_Cell"]);

                // The description is taken from the first record, while the bank and cell above
                // span from the first to the tenth record.
                if ((dane.dane[i].ContainsKey("MIE_Description")))
                    _temp.Add("MIE_Description", dane.dane[i]["MIE_Description"]);

                _newData.Add(_temp);
            }
            // Each ten-record group is imported as one new row.
            DodajPomiarZMiernika(new Reader5.EventArgDaneZmiernika(dane.miernik, _newData, dane.functionOnTest));
        }

        /// <summary>
        /// Base deregistration runs first. The five delegates are then set to null so the data
        /// window no longer holds references to this form's methods.
        /// </summary>
        protected override void WylogujSieJakoOdbiorcaDanych()
        {
            base.WylogujSieJakoOdbiorcaDanych();
            // Clears exactly the handlers set in ZalogujSieJakoOdbiorcaDanych.
            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = null;
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = null;
        }


        /// <summary>
        /// Parses the generator inputs into the fill fields and returns false only for empty value
        /// text, or for an unparsable offset while the offset controls are enabled.
        /// decimal.TryParse uses the current culture, so the accepted decimal separator depends on
        /// system settings. GenerateValue reads the fields set here, so this must run before every
        /// fill.
        /// </summary>
        private bool ValidateFazaValue()
        {
            // Both fields are cleared first so a prefix or free text from an earlier fill does not
            // leak into this one.
            fillTextFaza = null;
            fillTextFazaChar = null;
            // A leading ">" or "<" is stripped before parsing and remembered in fillTextFazaChar.
            // GenerateValue puts it back in front of every number, so ">1000" fills cells like
            // ">1000.5".
            if (textBoxValue.Text.StartsWith(">"))
            {
                // TrimStart removes every leading '>', so ">>5" parses as 5. The prefix is
                // remembered only when the rest parses.
                if (decimal.TryParse(textBoxValue.Text.TrimStart(new char[] { '>' }), out fillFazaValue))
                    fillTextFazaChar = ">";
            }
            else if (textBoxValue.Text.StartsWith("<"))
            {
                if (decimal.TryParse(textBoxValue.Text.TrimStart(new char[] { '<' }), out fillFazaValue))
                    fillTextFazaChar = "<";
            }
            else if (!decimal.TryParse(textBoxValue.Text, out fillFazaValue))
            {
                // Empty text is rejected. Any other non-numeric text is accepted and later written
                // verbatim into every generated cell, bypassing units and tolerance.
                if (string.IsNullOrEmpty(textBoxValue.Text))
                    return false;
                else
                {
                    fillTextFaza = textBoxValue.Text;
                    return true;
                }
            }

            // When the offset controls are disabled, a failed parse is ignored here because the
            // delta is forced to 0 a few lines below. TryParse sets fillFazaDeltaValue to 0 when
            // it fails.
            if ((!decimal.TryParse(textBoxOffset.Text, out fillFazaDeltaValue)) && (comboBoxUnitOffset.Enabled))
                return false;

            // Index 0 of the value combo is the "Auto" entry, so it maps to null (use the column
            // unit).
            this.fillFazaValueUnit = comboBoxUnitValue.SelectedIndex == 0 ? null : comboBoxUnitValue.SelectedItem.ToString();
            // The offset controls are disabled whenever the value text is not a plain number (see
            // textBoxValue_TextChanged). In that case no tolerance is applied at all.
            if (!comboBoxUnitOffset.Enabled)
            {
                // With no tolerance, GenerateValue skips the random step and writes the base value
                // exactly.
                fillFazaDeltaUnit = null;
                fillFazaDeltaValue = 0;
            }
            else if (comboBoxUnitOffset.SelectedIndex == 0)
                fillFazaDeltaUnit = null;
            else if (comboBoxUnitOffset.SelectedIndex == 1)
            {
                // Percent mode: the tolerance is a share of the base value and takes the base
                // value's unit. For example, a value of 1000 with an offset of 10 gives a delta of
                // 1000 * 10 / 100 = 100.
                fillFazaDeltaValue = fillFazaValue * fillFazaDeltaValue / 100;
                // In percent mode the delta carries the base value's unit, so under Auto both are
                // read in the column's unit.
                fillFazaDeltaUnit = fillFazaValueUnit;
            }
            else
                fillFazaDeltaUnit = comboBoxUnitOffset.SelectedItem.ToString();
            // Reaching this point means the base value is numeric, possibly with a prefix, and the
            // unit and delta fields are ready for GenerateValue.
            return true;
        }

        /// <summary>
        /// Returns the value for one generated cell. That is a decimal for a plain number, a string
        /// when a &gt; or &lt; prefix is kept, the free text from the value box unchanged, or
        /// decimal.Zero when the grid has no column by that name. Each numeric call draws a new
        /// random delta from the shared generator.
        /// </summary>
        private object GenerateValue(string columnName)
        {
            // A missing column gives decimal.Zero rather than an exception.
            if (dataGridView.Columns.Contains(columnName))
            {
                // Free text set by ValidateFazaValue takes precedence over all numeric handling.
                if (string.IsNullOrEmpty(fillTextFaza))
                {
                    // The column's Tag must hold a ColumnSetup, whose unit, prefix and rounding
                    // drive the conversions below. Any other Tag type throws InvalidCastException.
                    var setup = (EvvoZa.DastawcyDanych.Protocol.ColumnSetup)(dataGridView.Columns[columnName].Tag);
                    decimal tempValue, tempDelta;
                    // A null unit means "Auto" (combo index 0). The number is then read in the
                    // column's own unit, so the same 1000 can mean different magnitudes in
                    // different columns.
                    BraroraUnit.ParseToDefaultUnit(fillFazaValue.ToString() + (fillFazaValueUnit ?? setup.getUnit), out tempValue);
                    // A zero delta skips the random step, so every cell gets exactly the base
                    // value. Disabled offset controls force this path.
                    if (fillFazaDeltaValue != 0)
                    {
                        // In percent mode fillFazaDeltaUnit equals fillFazaValueUnit. So an offset
                        // of 10 % on 1000 under Auto becomes 100 in the column's unit before the
                        // random spread is applied.
                        BraroraUnit.ParseToDefaultUnit(fillFazaDeltaValue.ToString() + (fillFazaDeltaUnit ?? setup.getUnit), out tempDelta);
                        // Maps NextDouble in [0, 1) to a symmetric delta in [-delta, +delta). With
                        // a value of 1000 and a delta of 100, each generated cell falls between
                        // 900 and just under 1100. A negative result is clamped to 0, so a
                        // resistance never goes below zero.
                        tempDelta = (tempDelta * 2 * Convert.ToDecimal(generator.NextDouble())) - tempDelta;
                        tempValue = (tempValue + tempDelta) < 0 ? 0 : (tempValue + tempDelta);
                    }

                    // Round-trips the value through the column's own unit, prefix and rounding,
                    // then parses it back. This makes generated numbers carry the same precision
                    // the column would show, rather than the raw random decimal.
                    BraroraUnit.ParseToDefaultUnit(BraroraUnit.ConvertString(tempValue.ToString() + setup.unit.ToString(), setup.prefix, setup.round, ""), out tempValue);
                    // With a prefix the result becomes a string such as "<950", so that cell no
                    // longer holds a decimal.
                    if (string.IsNullOrEmpty(fillTextFazaChar))
                        return tempValue;
                    else
                        return fillTextFazaChar + tempValue.ToString();
                }
                else
                {
                    // Free text bypasses the column setup entirely, so every generated column gets
                    // the same string.
                    return fillTextFaza;
                }
            }
            else
                return decimal.Zero;
        }

        /// <summary>
        /// Builds count rows for phase 1. Its three columns get generated values and the other
        /// seven get empty strings. Each GenerateValue call draws its own delta, so the three
        /// values in one row differ. A count of 0 returns an empty list.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza1(int count)
        {
            List<Dictionary<string, object>> returnValue = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> one = new Dictionary<string, object>();
                // Columns belonging to other phases are set to empty strings rather than left out.
                // In update mode this clears them, which lets the silver greying apply to the row.
                one.Add("TAB_RL1L2", string.Empty);
                one.Add("TAB_RL2L3", string.Empty);
                one.Add("TAB_RL3L1", string.Empty);
                one.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                one.Add("TAB_RL2PE", string.Empty);
                one.Add("TAB_RL3PE", string.Empty);
                one.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
                one.Add("TAB_RL2N", string.Empty);
                one.Add("TAB_RL3N", string.Empty);
                one.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                // The title column is filled only when checkBoxFillName is checked. Its text comes
                // from the interface language file, with the key itself as the fallback.
                if (checkBoxFillName.Checked)
                    one.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                returnValue.Add(one);
            }
            return returnValue;
        }

        /// <summary>
        /// Same shape as GenerateDaneFaza1, but TAB_RL2PE and TAB_RL2N are generated and the
        /// phase-1 and phase-3 columns are emptied.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza2(int count)
        {
            List<Dictionary<string, object>> returnValue = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> one = new Dictionary<string, object>();
                one.Add("TAB_RL1L2", string.Empty);
                one.Add("TAB_RL2L3", string.Empty);
                one.Add("TAB_RL3L1", string.Empty);
                one.Add("TAB_RL1PE", string.Empty);
                one.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                one.Add("TAB_RL3PE", string.Empty);
                one.Add("TAB_RL1N", string.Empty);
                one.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
                one.Add("TAB_RL3N", string.Empty);
                // TAB_RNPE is generated for every phase, which matches UstalKolorTlaKomorki never
                // greying that column.
                one.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                if (checkBoxFillName.Checked)
                    one.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                returnValue.Add(one);
            }
            return returnValue;
        }

        /// <summary>
        /// Phase-3 variant: TAB_RL3PE, TAB_RL3N and TAB_RNPE get values, and the other seven
        /// columns are set empty.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDaneFaza3(int count)
        {
            List<Dictionary<string, object>> returnValue = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> one = new Dictionary<string, object>();
                one.Add("TAB_RL1L2", string.Empty);
                one.Add("TAB_RL2L3", string.Empty);
                one.Add("TAB_RL3L1", string.Empty);
                one.Add("TAB_RL1PE", string.Empty);
                one.Add("TAB_RL2PE", string.Empty);
                one.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
                one.Add("TAB_RL1N", string.Empty);
                one.Add("TAB_RL2N", string.Empty);
                one.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));
                one.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                if (checkBoxFillName.Checked)
                    one.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));
                returnValue.Add(one);
            }
            return returnValue;
        }

        /// <summary>
        /// Generates all ten columns, so no cell in these rows is empty and UstalKolorTlaKomorki
        /// greys none of them.
        /// </summary>
        private List<Dictionary<string, object>> GenerateDane3Fazy(int count)
        {
            List<Dictionary<string, object>> returnValue = new List<Dictionary<string, object>>();

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> one = new Dictionary<string, object>();
                one.Add("TAB_RL1L2", GenerateValue("TAB_RL1L2"));
                one.Add("TAB_RL2L3", GenerateValue("TAB_RL2L3"));
                one.Add("TAB_RL3L1", GenerateValue("TAB_RL3L1"));
                one.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
                one.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
                one.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
                one.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
                one.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
                one.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));
                one.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
                // Uses the faza3Text language key for the title of a full three-phase row.
                if (checkBoxFillName.Checked)
                    one.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza3Text", "faza3Text"));
                returnValue.Add(one);
            }
            return returnValue;
        }

        /// <summary>
        /// Chooses a generator by phase number: 1 to 3 pick a single phase, and any other value
        /// picks the full three-phase generator. button3F_Click passes 0 for that.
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
        /// Wraps ValidateFazaValue for the fill buttons. On failure it shows an error box titled
        /// with the protocol title and returns false, so the caller stops before preparing the
        /// grid.
        /// </summary>
        private bool CallValidator()
        {
            bool valuesOK;
            valuesOK = ValidateFazaValue();
            if (!valuesOK)
            {
                // The message text is read under this form's Name with the key BadFazaValueFill,
                // and the key itself is the fallback.
                MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString(this.Name, "BadFazaValueFill", "BadFazaValueFill"), protocolTable.ProtocolTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A count of -1 means "take the amount from numericUpDownIlosc". Three modes are possible:
        /// append at the end, insert before the current row, or (when not adding) overwrite the
        /// selected data rows.
        /// </summary>
        private void FillFaza(KryptonButton button, int faza, int count = -1)
        {
            // The default of -1 takes the count from numericUpDownIlosc. button3Fx1_Click passes 1
            // explicitly to build one row per phase in each pass.
            if (count == -1)
                count = Convert.ToInt32(numericUpDownIlosc.Value);

            // Add-at-end needs both boxes checked. With only checkBoxAddAsNewRow checked the rows
            // go before the current row. With it unchecked the selected rows are overwritten and
            // count is not used.
            if ((checkBoxAddAsNewRow.Checked) && (checkBoxAddOnEnd.Checked))
            {
                var dane = GenerateDaneFazowe(faza, count);
                // All count rows are generated first and then handed over in a single call.
                AddNewDataRowInEndTable(dane);
            }
            else if (checkBoxAddAsNewRow.Checked)
            {
                var dane = GenerateDaneFazowe(faza, count);
                AddNewDataRowBeforeCurrentRow(dane);
            }
            else
            {
                // Collects distinct data-row indexes from the selection. Their order follows the
                // grid's selection collection, not the visual row order.
                List<int> updateRowCount = new List<int>();
                // In cell-selection mode, several selected cells may share a row. Duplicates are
                // dropped so each row is regenerated once. Title and other non-data rows are never
                // overwritten.
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                    {
                        int rowIndex = dataGridView.SelectedCells[i].RowIndex;
                        if ((protocolTable.GetRowType(rowIndex) == rowType.DataRow) && (!updateRowCount.Contains(rowIndex)))
                            updateRowCount.Add(rowIndex);
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                    {
                        int rowIndex = dataGridView.SelectedRows[i].Index;
                        // In row-selection mode each row appears once in SelectedRows, so no
                        // duplicate check is needed.
                        if (protocolTable.GetRowType(rowIndex) == rowType.DataRow) updateRowCount.Add(rowIndex);
                    }
                }
                // Only the first overwrite carries the undo description built from the button
                // text. Later rows in the same batch pass null.
                string key = Program.Lang.ReadString("Undo", "editCell", "editCell").Replace("%1%", button.Text);
                for (int i = 0; i < updateRowCount.Count; i++)
                {
                    // Values are generated per row, so each overwritten row gets its own random
                    // spread.
                    var temp = GenerateDaneFazowe(faza, 1);
                    // Each generated row also holds empty strings for the other phases' columns,
                    // so overwriting clears them. The fourth argument is null, so no extra columns
                    // are cleared. The last argument is the undo description.
                    protocolTable.UpdateDataRow(updateRowCount[i], temp[0], false, null, key);
                    // Repaints the row so GetCellColorBack recomputes the silver greying for the
                    // new values.
                    dataGridView.InvalidateRow(updateRowCount[i]);
                    key = null;
                }
            }
        }

        /// <summary>
        /// Validates first because FillFaza and GenerateValue read the fill fields that
        /// ValidateFazaValue sets. A failed validation leaves the grid untouched.
        /// </summary>
        private void buttonF1_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
              DataGridViewAutoSizeColumnsMode autoSizeColumnsModes;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoRowsHeaderMode;

            // Bulk-insert preparation returns the grid's auto-size modes.
            // RestoreDataGridViewFromBulkInsert must receive them back after filling.
            PrepareDataGridViewForBulkInsert(out autoSizeColumnsModes, out autoSizeRowsMode, out autoRowsHeaderMode);
            // Fills phase 1 with the count from numericUpDownIlosc.
            FillFaza(buttonF1, 1);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsModes, autoSizeRowsMode, autoRowsHeaderMode);
        }

        /// <summary>
        /// Same flow as buttonF1_Click, for phase 2.
        /// </summary>
        private void buttonF2_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
            DataGridViewAutoSizeColumnsMode autoSizeColumnsModes;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoRowsHeaderMode;

            PrepareDataGridViewForBulkInsert(out autoSizeColumnsModes, out autoSizeRowsMode, out autoRowsHeaderMode);
            FillFaza(buttonF2, 2);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsModes, autoSizeRowsMode, autoRowsHeaderMode);
        }

        /// <summary>
        /// Same flow as buttonF1_Click, for phase 3.
        /// </summary>
        private void buttonF3_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
            DataGridViewAutoSizeColumnsMode autoSizeColumnsModes;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoRowsHeaderMode;

            PrepareDataGridViewForBulkInsert(out autoSizeColumnsModes, out autoSizeRowsMode, out autoRowsHeaderMode);
            FillFaza(buttonF3, 3);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsModes, autoSizeRowsMode, autoRowsHeaderMode);
        }

        /// <summary>
        /// Fills all three phases as separate blocks of rows within one bulk-insert session. In
        /// overwrite mode each call rewrites the same selection, so the phase-3 values are what
        /// remain.
        /// </summary>
        private void button3F1_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
            DataGridViewAutoSizeColumnsMode autoSizeColumnsModes;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoRowsHeaderMode;

            PrepareDataGridViewForBulkInsert(out autoSizeColumnsModes, out autoSizeRowsMode, out autoRowsHeaderMode);
            // Adds all rows for L1, then all for L2, then all for L3. With a count of 2, the order
            // is L1, L1, L2, L2, L3, L3.
            FillFaza(buttonF1, 1);
            FillFaza(buttonF2, 2);
            FillFaza(buttonF3, 3);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsModes, autoSizeRowsMode, autoRowsHeaderMode);
        }

        /// <summary>
        /// Like button3F1_Click, but interleaves the phases one row at a time.
        /// </summary>
        private void button3Fx1_Click(object sender, EventArgs e)
        {

            try
            {
                if (!CallValidator())
                    return;
                DataGridViewAutoSizeColumnsMode autoSizeColumnsModes;
                DataGridViewAutoSizeRowsMode autoSizeRowsMode;
                DataGridViewRowHeadersWidthSizeMode autoRowsHeaderMode;

                PrepareDataGridViewForBulkInsert(out autoSizeColumnsModes, out autoSizeRowsMode, out autoRowsHeaderMode);
                // Interleaves the phases: each iteration adds one L1, one L2 and one L3 row. A
                // count of 2 gives L1, L2, L3, L1, L2, L3. In overwrite mode every call rewrites
                // the same selected rows, so the last phase written (L3) is what remains.
                for (int i = 0; i < Convert.ToInt32(numericUpDownIlosc.Value); i++)
                {
                    // A count of 1 bypasses numericUpDownIlosc inside FillFaza, so the loop bound
                    // alone decides how many rounds run.
                    FillFaza(buttonF1, 1, 1);
                    FillFaza(buttonF2, 2, 1);
                    FillFaza(buttonF3, 3, 1);
                }
                RestoreDataGridViewFromBulkInsert(autoSizeColumnsModes, autoSizeRowsMode, autoRowsHeaderMode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills rows that carry values in all ten columns. It uses the same count and mode options
        /// as the single-phase buttons.
        /// </summary>
        private void button3F_Click(object sender, EventArgs e)
        {
            if (!CallValidator())
                return;
            DataGridViewAutoSizeColumnsMode autoSizeColumnsModes;
            DataGridViewAutoSizeRowsMode autoSizeRowsMode;
            DataGridViewRowHeadersWidthSizeMode autoRowsHeaderMode;

            PrepareDataGridViewForBulkInsert(out autoSizeColumnsModes, out autoSizeRowsMode, out autoRowsHeaderMode);
            // Any phase number other than 1 to 3 selects the full three-phase generator. 0 is used
            // here for that purpose.
            FillFaza(button3F, 0);
            RestoreDataGridViewFromBulkInsert(autoSizeColumnsModes, autoSizeRowsMode, autoRowsHeaderMode);
        }

        #endregion

        /// <summary>
        /// The row count and the "add at end" option only matter when adding new rows, so both are
        /// disabled in overwrite mode.
        /// </summary>
        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            // Runs from the checkbox event and directly from LoadSetting and SaveSetting. Both
            // controls follow the checkbox state.
            numericUpDownIlosc.Enabled = checkBoxAddAsNewRow.Checked;
            checkBoxAddOnEnd.Enabled = checkBoxAddAsNewRow.Checked;
        }


        /// <summary>
        /// Example for a phase-1 row with TAB_RL1PE, TAB_RL1N and TAB_RNPE filled. TAB_RL2PE is in
        /// the first group, which is entirely empty, so it is painted silver. TAB_RL1PE is only in
        /// the second and third groups, and both contain that filled column, so it keeps the
        /// default colour.
        /// </summary>
        private Color UstalKolorTlaKomorki(DataGridViewCellPaintingEventArgs e)
        {
            // Each group lists the columns that phase 1, 2 or 3 (in that order) does not use. A
            // cell in a group is painted silver only when every column of that group is empty in
            // its row, which is how a single-phase row greys out the other phases' cells. TAB_RNPE
            // is in no group, so it is never greyed.
            string[][] grupy = new string[][] {
                new string[] { "TAB_RL1L2" , "TAB_RL2L3" , "TAB_RL3L1" , "TAB_RL2PE" , "TAB_RL3PE" , "TAB_RL2N" , "TAB_RL3N"},
                new string[] { "TAB_RL1L2" , "TAB_RL2L3" , "TAB_RL3L1" , "TAB_RL1PE" , "TAB_RL3PE" , "TAB_RL1N" , "TAB_RL3N"},
                new string[] { "TAB_RL1L2" , "TAB_RL2L3" , "TAB_RL3L1" , "TAB_RL1PE" , "TAB_RL2PE" , "TAB_RL1N" , "TAB_RL2N"}
            };

            for (int i = 0; i < 3; i++)
            {
                // A column can belong to several groups. The first group whose columns are all
                // empty decides the colour.
                if (Array.IndexOf(grupy[i], dataGridView.Columns[e.ColumnIndex].Name) > -1)
                {
                    // Starts as true and is cleared by the first non-empty cell in the group.
                    bool skip = true;
                    for (int n = 0; n < grupy[i].Length; n++)
                    {
                        // A cell counts as empty when its value's ToString is null or empty, which
                        // covers the empty strings the phase generators write.
                        if ((!string.IsNullOrEmpty(dataGridView.Rows[e.RowIndex].Cells[grupy[i][n]].Value.ToString())))
                        {
                            skip = false;
                            break;
                        }
                    }
                    // Returns on the first fully empty group, and later groups are not checked.
                    if (skip) return Color.Silver;
                }
            }
            // Color.Empty leaves the default background from the base painting.
            return Color.Empty;
        }

        /// <summary>
        /// The base painting calls this override for the background colour of each cell it paints.
        /// </summary>
        protected override Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
            return UstalKolorTlaKomorki(e);
        }

        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {

            // The dialog receives the same protocolTable that this form edits.
            frmOpisObwodow frmOpisObwodow1 = new frmOpisObwodow(protocolTable);
            // The dialog is shown modally and disposed right after it closes.
            frmOpisObwodow1.ShowDialog(this.FindForm());
            frmOpisObwodow1.Dispose();
        }

        /// <summary>
        /// SaveSetting runs before the base call, while the generator controls still hold the
        /// user's values.
        /// </summary>
        protected override void DestroyHandle()
        {
            // Generator settings are saved when the handle is destroyed. If saving throws, the
            // controls are reset to their defaults.
            SaveSetting();
            base.DestroyHandle();
        }

        private void PanelGorny_SizeChanged(object sender, EventArgs e)
        {
            // Passing height 0 asks for the height the panel needs at its current width, so
            // wrapped content is not clipped.
            Size preSize = flowLayoutPanel1.GetPreferredSize(new Size(flowLayoutPanel1.Size.Width, 0));
            // The panel takes the whole preferred size, so its height follows the wrapped content.
            flowLayoutPanel1.Size = preSize;
        }

        /// <summary>
        /// Runs on each edit. "1000" enables all unit and offset controls, "&gt;1000" enables only
        /// the value unit combo, and "abc" disables all of them. ValidateFazaValue then treats
        /// "abc" as free text with no tolerance.
        /// </summary>
        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            string temp = textBoxValue.Text;
            decimal tempValue;
            // The offset is enabled only for a plain number. A value with a ">" or "<" prefix
            // still enables the unit combo (next line) but leaves the tolerance off.
            comboBoxUnitOffset.Enabled = textBoxOffset.Enabled = decimal.TryParse(temp, out tempValue);
            // Only the first character is dropped, so the unit combo is enabled when the text
            // after a single > or < is a number.
            if ((temp.StartsWith(">")) || (temp.StartsWith("<")))
                temp = temp.Substring(1);
            comboBoxUnitValue.Enabled = decimal.TryParse(temp, out tempValue);
        }


        /// <summary>
        /// Appends one table row per reading record. A default row is generated for each record,
        /// and each record is mapped column by column through the meter's importFrom section. Title
        /// records become title rows and records with no mapped value are dropped. The remaining
        /// rows are added in one undoable step, the grid is rebuilt from the table, and exceptions
        /// are logged.
        /// </summary>
        protected override void DodajPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                // Readings from this meter are first rewritten into the generic key format so the
                // mapping below can handle them.
                if (dane?.miernik == "ESONEL") dane.dane = parentTableForm.TransformEsonelToOldFormat(dane.dane, protocolTable.TypProtokolu);

                // The mapping pairs a table column (key) with a ';'-separated list of meter field
                // names (value). When there is no mapping for this meter, nothing is imported.
                Dictionary<string, string> lista = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(this.protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

                // With no mapping section, lista is null and the lifted comparison with null is
                // false, so nothing is imported.
                if (((lista?.Count > 0) && (dane.dane.Count > 0)))
                {
                    this.dataGridView.SuspendLayout();
                    Cursor = Cursors.WaitCursor;
                    // The undo text counts all incoming records, including title records and
                    // records later dropped.
                    string key = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());

                    // The defaults are generated with the general conditions, one per record. So
                    // list[i] and dane.dane[i] describe the same reading, and the backward loop
                    // keeps that pairing valid while rows are removed.
                    var list = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());

                    // Walks backwards so that RemoveAt(i) for empty rows does not shift the
                    // indexes still to be processed.
                    for (int i = list.Count - 1; i > -1; i--)
                    {
                        // Set by any mapped value or score block. TAB_Pom never sets it, so a
                        // record that maps only to TAB_Pom is dropped.
                        bool hasData = false;

                        // A title record becomes a title row (row type 2). Every later row's
                        // ordinal number is reduced by one, so title rows do not consume a number.
                        if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                        {
                            // dict is the same object as list[i], so the edits below change the
                            // generated default row in place.
                            var dict = list[i];
                            // Row type 2 marks a title row.
                            if (dict.ContainsKey("TAB_RowTyp"))
                                dict["TAB_RowTyp"] = 2L;
                            else
                                dict.Add("TAB_RowTyp", 2L);
                            // The placeholder row's index value is kept for the title row.
                            dict[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = list[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                            dict.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
                            list[i] = dict;
                            // Example: with rows numbered 1, 2, 3 and a title at index 1, the row
                            // at index 2 drops from 3 to 2. The cast to long expects the number
                            // column to hold a long.
                            for (int h = i + 1; h < list.Count; h++)
                            {
                                if (list[h].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                    list[h][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)list[h][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                        else
                        {
                            // pin gathers the shape parts and pin1 the type labels of score
                            // fields. They stay filled until a later mapping pair writes them out
                            // and clears them.
                            StringBuilder pin = new StringBuilder();
                            StringBuilder pin1 = new StringBuilder();
                            bool skip = false;
                            // After a PLUS value has been taken, the next mapping pair is skipped.
                            // This assumes the pair that follows is the matching MINUS column.
                            foreach (var pair in lista)
                            {
                                if (skip)
                                {
                                    skip = false;
                                    continue;
                                }
                                // wartosc is reset for every mapping pair, so a value never
                                // carries over from one column to the next.
                                string wartosc = null;
                                string[] poleDanych = pair.Value.Split(';');
                                // In the plain case every listed field found in the record
                                // overwrites wartosc, so the last one in list order wins. For
                                // example, with "A;B" and both present, B's value is used.
                                for (int h = 0; h < poleDanych.Length; h++)
                                {
                                    if (dane.dane[i].ContainsKey(poleDanych[h]))
                                    {
                                        if (pair.Key == "TAB_RisPVPLUS" && dane.miernik == "MPI540PV")
                                        {
                                            if (string.Equals(dane.dane[i][poleDanych[h]], "PLUS", StringComparison.OrdinalIgnoreCase))
                                            {
                                                skip = true;
                                                // The field after the PLUS/MINUS marker holds the
                                                // value, so ++h reads the next field name. Setting h
                                                // to the length then ends the inner loop.
                                                wartosc = dane.dane[i][poleDanych[++h]];
                                            }
                                            // Setting h to the length ends the loop after the
                                            // first field found, whether or not it held the
                                            // marker. A MINUS reading therefore leaves the PLUS
                                            // column empty.
                                            h = poleDanych.Length;
                                        }
                                        else if (pair.Key == "TAB_RisPVMINUS" && dane.miernik == "MPI540PV")
                                        {
                                            if (string.Equals(dane.dane[i][poleDanych[h]], "MINUS", StringComparison.OrdinalIgnoreCase))
                                            {
                                                wartosc = dane.dane[i][poleDanych[++h]];
                                            }
                                            h = poleDanych.Length;
                                        }
                                        else if (pair.Key == "TAB_RaPV" && dane.dane[i][poleDanych[h]].Contains("Ω"))
                                        {
                                            // A TAB_RaPV value without Ω is not caught here. It
                                            // falls through to the plain branch, which copies it
                                            // as it is.
                                            wartosc = dane.dane[i][poleDanych[h]].Replace("Ω", "").Trim();
                                        }
                                        else if (pair.Key == "TAB_Score")
                                        {
                                            // Score field names are split on '_': part 2 gives the
                                            // shape and part 1 the type label. For example,
                                            // "x_ta05_y" adds "y" to the shape and "ta 0,5" to the
                                            // type, "x_ta1_y" gives "TA 1", and "x_ia2_y" gives
                                            // "Ia2". Every field contributes one line.
                                            wartosc += dane.dane[i][poleDanych[h]] + "\n";
                                            // Score field names need at least three '_'-separated
                                            // parts. Fewer make temp[2] throw
                                            // IndexOutOfRangeException, which the outer catch
                                            // logs.
                                            string[] temp = poleDanych[h].Split('_');
                                            pin.Append(temp[2]).Append('\n');
                                            // The exact "ta05" check comes before the
                                            // StartsWith("ta") check. Without that order, "ta05"
                                            // would become "TA 05".
                                            if (temp[1] == "ta05")
                                            {
                                                pin1.Append(temp[1].Replace("05", " 0,5")).Append('\n');
                                            }
                                            else  if (temp[1].StartsWith("ta"))
                                            {
                                                pin1.Append(temp[1].Replace("ta", "TA ")).Append('\n');
                                            }
                                            else  if (temp[1].StartsWith("ia"))
                                            {
                                                pin1.Append(temp[1].Replace("ia", "Ia")).Append('\n');
                                            }
                                            else
                                            {
                                                pin1.Append(temp[1]).Append('\n');
                                            }
                                        }
                                        else
                                        {
                                            wartosc = dane.dane[i][poleDanych[h]];
                                        }
                                    }
                                }
                                // TAB_Pom is handled apart from the value search above and never
                                // marks the row as having data.
                                if (pair.Key == "TAB_Pom")
                                {
                                    // The simple form is used for this meter or when the mapping
                                    // lists fewer than four fields. Otherwise the four-name
                                    // function match below is used.
                                    if (dane.miernik == "ESONEL" || poleDanych.Length < 4)
                                    {
                                        // w miernikach Esonel zakładam, że tylko jedna z poniższych wartości jest poprawna
                                        for (int h = 0; h < poleDanych.Length; h++)
                                        {
                                            string value1;
                                            // The first listed field found in the record wins and
                                            // is stored as its raw string.
                                            if (dane.dane[i].TryGetValue(poleDanych[h], out value1))
                                            {
                                                list[i].Add(pair.Key, value1);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Dictionary.Add throws ArgumentException if two of the
                                        // first four field names are equal. Entries past the
                                        // fourth are ignored.
                                        Dictionary<string, string> _equationShema = new Dictionary<string, string>();
                                        // The TAB_Pom mapping lists at least four field names here,
                                        // in the order L-N, L-PE, L-PE (RCD), L-L. The meter's
                                        // function name, with ';' removed, is matched against
                                        // them.
                                        _equationShema.Add(poleDanych[0], "L-N");
                                        _equationShema.Add(poleDanych[1], "L-PE");
                                        _equationShema.Add(poleDanych[2], "L-PE (RCD)");
                                        _equationShema.Add(poleDanych[3], "L-L");
                                        // Example: a functionOnTest of "L;N" becomes "LN" and must
                                        // equal one of the four names exactly. With no match, no
                                        // TAB_Pom value is added.
                                        wartosc = dane.functionOnTest.Replace(";", "");
                                        foreach (var element in _equationShema)
                                            if (element.Key.Equals(wartosc))
                                            {
                                                list[i].Add(pair.Key, element.Value);
                                                break;
                                            }
                                    }
                                }
                                else if ((!string.IsNullOrEmpty(pin.ToString())) && (!string.IsNullOrEmpty(pin1.ToString())))
                                {
                                    // The three score columns are written together. The builders
                                    // are then cleared so a later pair in the same record does not
                                    // write them again.
                                    list[i].Add("TAB_Shape", pin.ToString());
                                    list[i].Add("TAB_PomType", pin1.ToString());
                                    list[i].Add("TAB_Score", wartosc);
                                    pin.Clear();
                                    pin1.Clear();
                                    hasData = true;
                                }
                                else if (!string.IsNullOrEmpty(wartosc))
                                {
                                    // Any default the generated row holds for this column is
                                    // removed first, because Dictionary.Add would throw on an
                                    // existing key.
                                    if (list[i].ContainsKey(pair.Key))
                                        list[i].Remove(pair.Key);
                                    decimal temp;
                                    // When the whole string parses, the stored value is in the
                                    // default unit. A > or < prefix is then kept as text in front
                                    // of it.
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc, out temp))
                                    {
                                        // A ">" or "<" prefix is kept in front of the value
                                        // converted to the default unit. Plain numbers are stored
                                        // as decimals.
                                        if (wartosc.StartsWith(">"))
                                        {
                                            wartosc = ">" + temp.ToString();
                                            list[i].Add(pair.Key, wartosc);
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            wartosc = "<" + temp.ToString();
                                            list[i].Add(pair.Key, wartosc);
                                        }
                                        else
                                        {
                                            list[i].Add(pair.Key, temp);
                                        }
                                    }
                                    else if (wartosc.Equals("Plus")) list[i].Add(pair.Key, plusminus.Plus);
                                    else
                                    {
                                        // The remainder after a > or < prefix is trimmed and
                                        // parsed again, so a value the first parse refused can
                                        // still be converted. Text that still fails is stored as
                                        // it is, so ">abc" is written unchanged.
                                        wartosc = wartosc.Trim();
                                        if (wartosc.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out temp))
                                            {
                                                wartosc = ">" + temp.ToString();
                                            }
                                            list[i].Add(pair.Key, wartosc);
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out temp))
                                            {
                                                wartosc = "<" + temp.ToString();
                                            }
                                            list[i].Add(pair.Key, wartosc);
                                        }
                                        else if (BraroraUnit.ParseToDefaultUnit(wartosc, out temp))
                                        {
                                            // A value that parses only after trimming is stored as
                                            // a string in the default unit, not as a decimal like
                                            // the first parse.
                                            list[i].Add(pair.Key, temp.ToString());
                                        }
                                        else
                                            list[i].Add(pair.Key, wartosc);
                                    }

                                    hasData = true;
                                }
                            }
                            // The row info has the form "meter:bank/cell", with an em dash for a
                            // missing part. It always contains the meter name, so it is always
                            // added.
                            StringBuilder Bank = new StringBuilder(dane.miernik + ":");
                            // Example: bank 2 without a cell gives "meter:2/—", and neither part
                            // gives "meter:—/—".
                            if (dane.dane[i].ContainsKey("MIE_Bank"))
                                Bank.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                            else
                                Bank.Append("—/");
                            if (dane.dane[i].ContainsKey("MIE_Cell"))
                                Bank.Append(dane.dane[i]["MIE_Cell"]);
                            else
                                Bank.Append('—');

                            if (Bank.Length > 0)
                                list[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, Bank.ToString());

                            // Records that map to no column are dropped rather than added as empty
                            // rows.
                            if (!hasData)
                                list.RemoveAt(i);
                        }
                    }
                    if (list.Count > 0)
                    {
                        // All remaining rows are added at once with the undo text built above.
                        protocolTable.AddDataRowToEnd(list, key);
                        // The grid is rebuilt from the reloaded row count. The current cell moves
                        // to the last row but keeps its column.
                        int row = protocolTable.ReLoadRow();
                        // The grid rows are recreated from the count ReLoadRow returns. Rows.Add
                        // with an integer adds that many empty rows.
                        dataGridView.Rows.Clear();
                        dataGridView.Rows.Add(row);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                    }
                    dataGridView.ResumeLayout();
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception e1)
            {
                // The whole exception object is logged, unlike the message-only logging in
                // NadpiszPomiarClick.
                Logger.LogError(e1);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Inserts readings before the current row instead of appending them, using the same
        /// per-record mapping as DodajPomiarZMiernika. Exceptions are not caught in this method.
        /// </summary>
        protected override void WstawPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane?.miernik == "ESONEL") dane.dane = parentTableForm.TransformEsonelToOldFormat(dane.dane, protocolTable.TypProtokolu);

            // The mapping section is chosen by table type and meter name, as in the append path.
            Dictionary<string, string> lista = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(this.protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            // Same guard as the append path: with no mapping section or no records, the grid is
            // left untouched.
            if (((lista?.Count > 0) && (dane.dane.Count > 0)))
            {
                this.dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;

                List<Dictionary<string, object>> list;

                // With no current cell or an empty grid, readings are appended. Otherwise they are
                // inserted before the current row.
                if ((dataGridView.CurrentCell == null) || (dataGridView.Rows.Count == 0))
                {
                    // With no current cell or no rows there is no row to insert before, so
                    // defaults for end rows are generated instead.
                    list = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                }
                else
                {
                    // Builds one default per record for rows inserted at the current row index.
                    list = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }


                // Runs backwards for the same reason as in DodajPomiarZMiernika: removing a
                // dropped record must not shift indexes still to be processed.
                for (int i = list.Count - 1; i > -1; i--)
                {
                    bool hasData = false;

                    if (dane.dane[i].ContainsKey("EvvoZa_TitleRow"))
                    {
                        // Title rows start from a fresh title-row dictionary and only take over
                        // the index of the placeholder row.
                        var dict = protocolTable.DictionaryForTitleRowOnEnd(null);
                        // Unlike the append path, the title row is a new dictionary from
                        // DictionaryForTitleRowOnEnd. None of the default data row's other values
                        // carry over, and only the index is copied.
                        dict[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = list[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        dict.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["EvvoZa_Text"]);
                        list[i] = dict;
                        // Later rows lose one from their number, as in the append path.
                        for (int h = i + 1; h < list.Count; h++)
                        {
                            if (list[h].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                list[h][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)list[h][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                        }
                    }
                    else
                    {
                        StringBuilder pin = new StringBuilder();
                        StringBuilder pin1 = new StringBuilder();
                        bool skip = false;
                        foreach (var pair in lista)
                        {
                            if (skip)
                            {
                                skip = false;
                                continue;
                            }
                            string wartosc = null;
                            // The field search, marker handling and score assembly match
                            // DodajPomiarZMiernika.
                            string[] poleDanych = pair.Value.Split(';');
                            for (int h = 0; h < poleDanych.Length; h++)
                            {
                                if (dane.dane[i].ContainsKey(poleDanych[h]))
                                {
                                    if (pair.Key == "TAB_RisPVPLUS" && dane.miernik == "MPI540PV")
                                    {
                                        if (string.Equals(dane.dane[i][poleDanych[h]], "PLUS", StringComparison.OrdinalIgnoreCase))
                                        {
                                            skip = true;
                                            wartosc = dane.dane[i][poleDanych[++h]];
                                        }
                                        h = poleDanych.Length;
                                    }
                                    else if (pair.Key == "TAB_RisPVMINUS" && dane.miernik == "MPI540PV")
                                    {
                                        if (string.Equals(dane.dane[i][poleDanych[h]], "MINUS", StringComparison.OrdinalIgnoreCase))
                                        {
                                            wartosc = dane.dane[i][poleDanych[++h]];
                                        }
                                        h = poleDanych.Length;
                                    }
                                    else if (pair.Key == "TAB_RaPV" && dane.dane[i][poleDanych[h]].Contains("Ω"))
                                    {
                                        wartosc = dane.dane[i][poleDanych[h]].Replace("Ω", "").Trim();
                                    }
                                    else if (pair.Key == "TAB_Score")
                                    {
                                        wartosc += dane.dane[i][poleDanych[h]] + "\n";
                                        string[] temp = poleDanych[h].Split('_');
                                        pin.Append(temp[2]).Append('\n');
                                        if (temp[1] == "ta05")
                                        {
                                            pin1.Append(temp[1].Replace("05", " 0,5")).Append('\n');
                                        }
                                        else if (temp[1].StartsWith("ta"))
                                        {
                                            pin1.Append(temp[1].Replace("ta", "TA ")).Append('\n');
                                        }
                                        else if (temp[1].StartsWith("ia"))
                                        {
                                            pin1.Append(temp[1].Replace("ia", "Ia")).Append('\n');
                                        }
                                        else
                                        {
                                            pin1.Append(temp[1]).Append('\n');
                                        }
                                    }
                                    else
                                    {
                                        wartosc = dane.dane[i][poleDanych[h]];
                                    }
                                }
                            }
                            if (pair.Key == "TAB_Pom")
                            {
                                if (dane.miernik == "ESONEL" || poleDanych.Length < 4)
                                {
                                    // w miernikach Esonel zakładam, że tylko jedna z poniższych wartości jest poprawna
                                    for (int h = 0; h < poleDanych.Length; h++)
                                    {
                                        string value1;
                                        if (dane.dane[i].TryGetValue(poleDanych[h], out value1))
                                        {
                                            list[i].Add(pair.Key, value1);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    Dictionary<string, string> _equationShema = new Dictionary<string, string>();
                                    _equationShema.Add(poleDanych[0], "L-N");
                                    _equationShema.Add(poleDanych[1], "L-PE");
                                    _equationShema.Add(poleDanych[2], "L-PE (RCD)");
                                    _equationShema.Add(poleDanych[3], "L-L");
                                    wartosc = dane.functionOnTest.Replace(";", "");
                                    foreach (var element in _equationShema)
                                        if (element.Key.Equals(wartosc))
                                        {
                                            list[i].Add(pair.Key, element.Value);
                                            break;
                                        }
                                }
                            }
                            else if ((!string.IsNullOrEmpty(pin.ToString())) && (!string.IsNullOrEmpty(pin1.ToString())))
                            {
                                list[i].Add("TAB_Shape", pin.ToString());
                                list[i].Add("TAB_PomType", pin1.ToString());
                                list[i].Add("TAB_Score", wartosc);
                                pin.Clear();
                                pin1.Clear();
                                hasData = true;
                            }
                            else if (!string.IsNullOrEmpty(wartosc))
                            {
                                if (list[i].ContainsKey(pair.Key))
                                    list[i].Remove(pair.Key);
                                decimal temp;
                                if (BraroraUnit.ParseToDefaultUnit(wartosc, out temp))
                                {
                                    if (wartosc.StartsWith(">"))
                                    {
                                        wartosc = ">" + temp.ToString();
                                        list[i].Add(pair.Key, wartosc);
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        wartosc = "<" + temp.ToString();
                                        list[i].Add(pair.Key, wartosc);
                                    }
                                    else
                                    {
                                        list[i].Add(pair.Key, temp);
                                    }
                                }
                                else
                                {
                                    // Unlike DodajPomiarZMiernika, a prefixed value whose
                                    // remainder does not parse is not written, and there is no
                                    // case for the Plus text. hasData is still set below.
                                    wartosc = wartosc.Trim();
                                    if (wartosc.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out temp))
                                        {
                                            wartosc = ">" + temp.ToString();
                                            list[i].Add(pair.Key, wartosc);
                                        }
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out temp))
                                        {
                                            wartosc = "<" + temp.ToString();
                                            list[i].Add(pair.Key, wartosc);
                                        }
                                    }
                                    else
                                    {
                                        // Text without a prefix is written unchanged, without the
                                        // trimmed re-parse the append path does.
                                        list[i].Add(pair.Key, wartosc);
                                    }

                                }
                                hasData = true;
                            }
                        }
                        StringBuilder Bank = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            Bank.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else
                            Bank.Append("—/");
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            Bank.Append(dane.dane[i]["MIE_Cell"]);
                        else
                            Bank.Append('—');

                        if (Bank.Length > 0)
                            list[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, Bank.ToString());

                        if (!hasData)
                        {
                            list.RemoveAt(i);
                        }
                    }
                }
                if (list.Count > 0)
                {
                    // The first argument is null. The rows are inserted as one undoable step whose
                    // text counts all incoming records.
                    protocolTable.InsertDataRow(null, list, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    int row = protocolTable.ReLoadRow();
                    // Mirrors the branch that generated the defaults: an empty grid or a missing
                    // current cell is rebuilt whole, and otherwise only the new rows are inserted.
                    if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        dataGridView.Rows.Clear();
                        dataGridView.Rows.Add(row);
                        // FirstDisplayedCell is the top-left visible cell, so the view starts at
                        // the beginning.
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // Inserting before the current row pushes it down by list.Count.
                        // Subtracting that count selects the first inserted row.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, list.Count);
                        // Example: current row 5 with 3 inserted rows moves to row 8, and 8 minus
                        // 3 selects row 5, the first new row.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - list.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Overwrites rows from the current row downward with the readings. When the readings run
        /// past the last grid row, only the existing rows are overwritten here. The remaining
        /// records are then appended through DodajPomiarZMiernika. Exceptions are logged with their
        /// message only.
        /// </summary>
        protected override void NadpiszPomiarClick(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                // With no current row there is nothing to overwrite, so the readings are appended
                // instead.
                if (dataGridView.CurrentCell == null)
                {
                    // The readings are passed on unconverted here, and DodajPomiarZMiernika does
                    // its own format conversion.
                    DodajPomiarZMiernika(dane);
                    return;
                }
                if (dane?.miernik == "ESONEL") dane.dane = parentTableForm.TransformEsonelToOldFormat(dane.dane, protocolTable.TypProtokolu);

                Dictionary<string, string> lista = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(this.protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

                // Same guard as the other import paths: with no mapping section or no records, the
                // grid is left untouched.
                if (((lista?.Count > 0) && (dane.dane.Count > 0)))
                {
                    this.dataGridView.SuspendLayout();
                    Cursor = Cursors.WaitCursor;

                    // readCount starts as the number of records and shrinks below when too few
                    // rows remain from the current one down.
                    int readCount = dane.dane.Count;
                    int addCount = 0;
                    // True when some records must be appended after the overwrite.
                    bool readAsAdd = false;

                    // When fewer rows remain from the current row down than there are readings,
                    // only that many are overwritten and the rest are appended later. For example,
                    // 5 readings with 3 rows left: 3 are overwritten and 2 are added at the end.
                    if (this.dataGridView.Rows.Count - this.dataGridView.CurrentCell.RowIndex < readCount)
                    {
                        // Example: 10 grid rows, current row 7 and 5 readings give 10 - 7 = 3,
                        // which is less than 5, so readCount becomes 3.
                        readCount = this.dataGridView.Rows.Count - this.dataGridView.CurrentCell.RowIndex;
                        readAsAdd = true;
                    }

                    // One default dictionary is built per row to overwrite, so list[i] pairs with
                    // dane.dane[i] for the first readCount records.
                    var list = protocolTable.GenerateDefaultDataToNewDataRowBefore(this.dataGridView.CurrentCell.RowIndex, readCount, GetWarunkiOgolne());
                    List<Dictionary<string, object>> list1 = null;
                    if (addCount > 0)
                    {
                        list1 = protocolTable.GenerateDefaultDataToNewRowOnEnd(addCount, GetWarunkiOgolne());
                    }
                    // Only the first readCount records are mapped here. The rest wait for the
                    // append step below.
                    for (int i = list.Count - 1; i > -1; i--)
                    {
                        bool hasData = false;
                        // shape and pomType play the role of pin and pin1 in the other import
                        // paths.
                        StringBuilder shape = new StringBuilder();
                        StringBuilder pomType = new StringBuilder();
                        bool skip = false;
                        foreach (var pair in lista)
                        {
                            if (skip)
                            {
                                skip = false;
                                continue;
                            }
                            string wartosc = null;
                            string[] poleDanych = pair.Value.Split(';');
                            for (int h = 0; h < poleDanych.Length; h++)
                            {
                                if (dane.dane[i].ContainsKey(poleDanych[h]))
                                {
                                    if (pair.Key == "TAB_RisPVPLUS" && dane.miernik == "MPI540PV")
                                    {
                                        if (string.Equals(dane.dane[i][poleDanych[h]], "PLUS", StringComparison.OrdinalIgnoreCase))
                                        {
                                            skip = true;
                                            wartosc = dane.dane[i][poleDanych[++h]];
                                        }
                                        h = poleDanych.Length;
                                    }
                                    else if (pair.Key == "TAB_RisPVMINUS" && dane.miernik == "MPI540PV")
                                    {
                                        if (string.Equals(dane.dane[i][poleDanych[h]], "MINUS", StringComparison.OrdinalIgnoreCase))
                                        {
                                            wartosc = dane.dane[i][poleDanych[++h]];
                                        }
                                        h = poleDanych.Length;
                                    }
                                    else if (pair.Key == "TAB_RaPV" && dane.dane[i][poleDanych[h]].Contains("Ω"))
                                    {
                                        wartosc = dane.dane[i][poleDanych[h]].Replace("Ω", "").Trim();
                                    }
                                    else if (pair.Key == "TAB_Score")
                                    {
                                        wartosc += dane.dane[i][poleDanych[h]] + "\n";
                                        string[] temp = poleDanych[h].Split('_');
                                        shape.Append(temp[2]).Append('\n');
                                        if (temp[1] == "ta05")
                                        {
                                            pomType.Append(temp[1].Replace("05", " 0,5")).Append('\n');
                                        }
                                        else if (temp[1].StartsWith("ta"))
                                        {
                                            pomType.Append(temp[1].Replace("ta", "TA ")).Append('\n');
                                        }
                                        else if (temp[1].StartsWith("ia"))
                                        {
                                            pomType.Append(temp[1].Replace("ia", "Ia")).Append('\n');
                                        }
                                        else
                                        {
                                            pomType.Append(temp[1]).Append('\n');
                                        }
                                    }
                                    else
                                    {
                                        wartosc = dane.dane[i][poleDanych[h]];
                                    }
                                }
                            }
                            if (pair.Key == "TAB_Pom")
                            {
                                if (dane.miernik == "ESONEL" || poleDanych.Length < 4)
                                {
                                    // w miernikach Esonel zakładam, że tylko jedna z poniższych wartości jest poprawna
                                    for (int h = 0; h < poleDanych.Length; h++)
                                    {
                                        string value1;
                                        if (dane.dane[i].TryGetValue(poleDanych[h], out value1))
                                        {
                                            list[i].Add(pair.Key, value1);
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    Dictionary<string, string> _equationShema = new Dictionary<string, string>();
                                    _equationShema.Add(poleDanych[0], "L-N");
                                    _equationShema.Add(poleDanych[1], "L-PE");
                                    _equationShema.Add(poleDanych[2], "L-PE (RCD)");
                                    _equationShema.Add(poleDanych[3], "L-L");
                                    wartosc = dane.functionOnTest.Replace(";", "");
                                    foreach (var element in _equationShema)
                                        if (element.Key.Equals(wartosc))
                                        {
                                            list[i].Add(pair.Key, element.Value);
                                            break;
                                        }
                                }
                            }
                            else if ((!string.IsNullOrEmpty(shape.ToString())) && (!string.IsNullOrEmpty(pomType.ToString())))
                            {
                                list[i].Add("TAB_Shape", shape.ToString());
                                list[i].Add("TAB_PomType", pomType.ToString());
                                list[i].Add("TAB_Score", wartosc);
                                shape.Clear();
                                pomType.Clear();
                                hasData = true;
                            }
                            else if (!string.IsNullOrEmpty(wartosc))
                            {
                                decimal temp;
                                if ((list1 != null) && (i >= list.Count))
                                {
                                    if (list1[i - list.Count].ContainsKey(pair.Key))
                                        list1[i - list.Count].Remove(pair.Key);
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc, out temp))
                                        list1[i - list.Count].Add(pair.Key, temp);
                                    else
                                    {
                                        wartosc = wartosc.Trim();
                                        if (wartosc.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out temp))
                                            {
                                                wartosc = ">" + temp.ToString();
                                                list1[i].Add(pair.Key, wartosc);
                                            }
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out temp))
                                            {
                                                wartosc = "<" + temp.ToString();
                                                list1[i].Add(pair.Key, wartosc);
                                            }
                                        }
                                        else
                                        {
                                            list1[i - list.Count].Add(pair.Key, wartosc);
                                        }
                                    }
                                }
                                else
                                {
                                    // Existing keys are removed before Add, as in the other import
                                    // paths.
                                    if (list[i].ContainsKey(pair.Key))
                                        list[i].Remove(pair.Key);
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc, out temp))
                                    {
                                        if (wartosc.StartsWith(">"))
                                        {
                                            wartosc = ">" + temp.ToString();
                                            list[i].Add(pair.Key, wartosc);
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            wartosc = "<" + temp.ToString();
                                            list[i].Add(pair.Key, wartosc);
                                        }
                                        else
                                        {
                                            list[i].Add(pair.Key, temp);
                                        }
                                    }
                                    else
                                    {
                                        wartosc = wartosc.Trim();
                                        if (wartosc.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out temp))
                                            {
                                                wartosc = ">" + temp.ToString();
                                                list[i].Add(pair.Key, wartosc);
                                            }
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out temp))
                                            {
                                                wartosc = "<" + temp.ToString();
                                                list[i].Add(pair.Key, wartosc);
                                            }
                                        }
                                        else
                                        {
                                            list[i].Add(pair.Key, wartosc);
                                        }
                                    }
                                }
                                // The row counts as having data even when a prefixed value could
                                // not be parsed and nothing was written.
                                hasData = true;
                            }
                        }
                        StringBuilder Bank = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            Bank.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else
                            Bank.Append("—/");
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            Bank.Append(dane.dane[i]["MIE_Cell"]);
                        else
                            Bank.Append('—');

                        if (Bank.Length > 0)
                            list[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, Bank.ToString());

                        if (!hasData)
                        {
                            // A reading before other rows to overwrite keeps only its row type,
                            // so its row is left as it was and the later readings keep their rows.
                            if (i == list.Count - 1)
                                list.RemoveAt(i);
                            else
                                list[i] = new Dictionary<string, object> { { protocolTable.SpecyficzneKolumny.ColumnNameRowTyp, list[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp] } };
                        }
                    }
                    // readAsAdd alone is enough to continue, so the remaining records are appended
                    // even when every overwrite candidate was dropped.
                    if (list.Count > 0 || readAsAdd)
                    {
                        // UpdateDataRow receives this list of columns to clear before writing the
                        // new values.
                        List<string> clearColumns = new List<string>();
                        // The row info column is cleared on overwritten rows before new values are
                        // written.
                        clearColumns.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        // The list is written from the current row downward. The undo text counts
                        // all incoming records.
                        protocolTable.UpdateDataRow(this.dataGridView.CurrentRow.Index, list, false, clearColumns, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                        if (readAsAdd)
                        {
                            int count = dane.dane.Count;
                            // dane1 refers to the same object as dane, so removing records here
                            // also shrinks dane.dane.
                            var dane1 = dane;
                            // Removes the leading records that were already written as overwrites,
                            // so that only the remainder is passed on to be appended.
                            for (int i = 0; i < count; i++)
                            {
                                dane1.dane.RemoveAt(0);
                                // Example: with 5 records and readCount 3, records are removed
                                // until 2 remain, so exactly the three leading records go.
                                if (dane1.dane.Count == count - readCount)
                                    break;
                            }

                            // The remainder runs the full append path, which also rebuilds the
                            // grid and moves the current cell. The code below then rebuilds the
                            // grid again.
                            DodajPomiarZMiernika(dane1);
                        }
                        if (list1 != null)
                        {
                            protocolTable.AddDataRowToEnd(list1, null);
                        }
                        // The grid is rebuilt from the row count the table reports after all
                        // writes.
                        int row = protocolTable.ReLoadRow();
                        dataGridView.Rows.Clear();
                        dataGridView.Rows.Add(row);
                        // Moves the current cell to the last row touched by the import when that
                        // row exists. Otherwise the current cell stays on the current row.
                        if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        else
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        // Refresh forces an immediate repaint, so the greying reflects the
                        // overwritten values.
                        dataGridView.Refresh();
                    }
                    dataGridView.ResumeLayout();
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception e1)
            {
                // Only the message is logged, under the parent class name used in the text.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + e1.Message, true);
            }
        }

        /// <summary>
        /// When disposing is true the designer components container is disposed first, then the
        /// base class releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
