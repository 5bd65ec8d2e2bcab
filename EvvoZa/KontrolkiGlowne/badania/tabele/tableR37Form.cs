/*
 * Shows and edits the R37 measurement protocol table and turns meter readings into its rows. The
 * constructor that takes a table id creates a ProtocolTableR37 and moves the general-conditions
 * and next-test-date controls into a flow panel in the top panel. Readings arrive through three
 * overrides: append, insert before the current row, and overwrite the current row. Each override
 * calls ProduceResults, hands the rows to protocolTable with an undo text, then rebuilds or shifts
 * the grid using the row count that ReLoadRow returns. ProduceResults prepares records with
 * GetRawData or the ESONEL transforms, then maps their fields to table columns through the
 * database's importFrom mapping, using ParseTABScore for score fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Properties;

using Reader5;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// R37 table editor built on parentTableForm; it reuses the base grid, top panel and
    /// protocolTable, and sets base-class state for this table in its constructors.
    /// </summary>
    internal class tableR37Form : parentTableForm
    {
        #region widownetka
        /// <summary>
        /// Designer container; Dispose only disposes it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Control for the general test conditions; the constructor also exposes it through
        /// kontrolkaWarunkowOgolynch's base field kontrolkaWarunkowOgolnych.
        /// </summary>
        private tableR37WarunkiOgolne tableWarunkiOgolne;
        /// <summary>
        /// Next-test date control, exposed to the base class through kontrolkaDatyKolejnegoBadania.
        /// </summary>
        private tableNextTextDateControl tableNextTextDateControl1;
        #endregion

        /// <summary>
        /// Created with the form and filled by PreperateControls; it stacks the two header controls
        /// inside the top panel.
        /// </summary>
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        public tableR37Form()
        {
            // Marks the form as the R37 table in base-class state; the id constructor sets it
            // again.
            isTableR37 = true;
            InitializeComponent();

            // Hands the designer-created controls to the base class's slots, so base code working
            // through those fields reaches these instances.
            kontrolkaWarunkowOgolnych = tableWarunkiOgolne;
            kontrolkaDatyKolejnegoBadania = tableNextTextDateControl1;

            // Gives the conditions control a back reference to this form.
            kontrolkaWarunkowOgolnych.owner = this;

            // The top panel's save and cancel buttons are hidden for this table.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // Restricts the measuring points offered to the PunktyOdbiorcze filter value.
            this.filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

        /// <summary>
        /// Builds the form for an existing table. The parameterless constructor runs first, then
        /// the table is loaded by TREk_1_ID before the controls are arranged, initialised and
        /// translated.
        /// </summary>
        public tableR37Form(long TREk_1_ID)
            : this()
        {
            isTableR37 = true;
            // Created before the calls that follow, so they run with this table in place.
            protocolTable = new ProtocolTableR37(TREk_1_ID);
            PreperateControls();
            initialiseControl();
            ReloadLang();
        }

        /// <summary>
        /// Moves the header controls into the flow panel and docks that panel over the top panel's
        /// content area.
        /// </summary>
        private void PreperateControls()
        {
            // AutoSize lets the panel grow to fit both controls; the height is only a starting
            // value.
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;

            // Adding a control to a new parent removes it from its old one, so these calls take
            // both controls out of the top panel where InitializeComponent put them; the order of
            // adding sets the flow order, with the conditions first.
            _flowLayoutPanel.Controls.Add(tableWarunkiOgolne);
            _flowLayoutPanel.Controls.Add(tableNextTextDateControl1);

            _flowLayoutPanel.Dock = DockStyle.Fill;
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        /// <summary>
        /// Renames the meter's MIE_RCD_ fields to the RCDAuto_ naming that ParseTABScore splits,
        /// e.g. MIE_RCD_ta1xSINplus becomes RCDAuto_ta1_SinPlus, so the ta or Ia part and the
        /// form-and-sign part land in the second and third segments.
        /// </summary>
        static string ConvertMIE_RCDToRCDAuto(string mie)
        {
            switch (mie)
            {
                case "MIE_RCD_ta05xSINplus":
                    return "RCDAuto_ta05_SinPlus";
                case "MIE_RCD_ta05xSINmin":
                    return "RCDAuto_ta05_SinMinus";
                case "MIE_RCD_ta1xSINplus":
                    return "RCDAuto_ta1_SinPlus";
                case "MIE_RCD_ta1xSINmin":
                    return "RCDAuto_ta1_SinMinus";
                case "MIE_RCD_ta2xSINplus":
                    return "RCDAuto_ta2_SinPlus";
                case "MIE_RCD_ta2xSINmin":
                    return "RCDAuto_ta2_SinMinus";
                case "MIE_RCD_ta5xSINplus":
                    return "RCDAuto_ta5_SinPlus";
                case "MIE_RCD_ta5xSINmin":
                    return "RCDAuto_ta5_SinMinus";
                case "MIE_RCD_IaSINplus":
                    return "RCDAuto_ia_SinPlus";
                case "MIE_RCD_IaSINmin":
                    return "RCDAuto_ia_SinMinus";
                case "MIE_RCD_IaPULSEplus":
                    return "RCDAuto_ia_PulsePlus";
                case "MIE_RCD_IaPULSEmin":
                    return "RCDAuto_ia_PulseMinus";
                case "MIE_RCD_ta05xPULSEplus":
                    return "RCDAuto_ta05_PulsePlus";
                case "MIE_RCD_ta05xPULSEmin":
                    return "RCDAuto_ta05_PulseMinus";
                case "MIE_RCD_ta1xPULSEplus":
                    return "RCDAuto_ta1_PulsePlus";
                case "MIE_RCD_ta1xPULSEmin":
                    return "RCDAuto_ta1_PulseMinus";
                case "MIE_RCD_ta2xPULSEplus":
                    return "RCDAuto_ta2_PulsePlus";
                case "MIE_RCD_ta2xPULSEmin":
                    return "RCDAuto_ta2_PulseMinus";
                case "MIE_RCD_ta5xPULSEplus":
                    return "RCDAuto_ta5_PulsePlus";
                case "MIE_RCD_ta5xPULSEmin":
                    return "RCDAuto_ta5_PulseMinus";
            }
            // Any name not listed is returned unchanged.
            return mie;
        }

        /// <summary>
        /// Splits one score field of a meter record into display pieces: measurement type, shape,
        /// value, and its min, max and rate companions. Every out value ends in a newline, so
        /// ProduceResults can append one line per field and keep the lines of all columns aligned
        /// even where a piece is empty.
        /// </summary>
        public static void ParseTABScore(Dictionary<string, string> results, string polaName, out string rcdPomType, out string rcdShape, out string value, out string minValue, out string maxValue, out string rate)
        {
            // The indexer throws when polaName is missing, so callers pass only keys present in
            // results; a null value is treated as empty.
            string score = results[polaName];

            if (score == null)
                score = string.Empty;

            // Pobierz wartosc przekroczenia, jeśli jest dostepna
            minValue = results.FirstOrDefault(x => x.Key == polaName + "_MIN").Value;
            // Companion values sit under the field name with _MIN, _MAX and _Rate suffixes; a
            // missing key yields the default pair, whose Value is null.
            maxValue = results.FirstOrDefault(x => x.Key == polaName + "_MAX").Value;
            rate = results.FirstOrDefault(x => x.Key == polaName + "_Rate").Value;

            // Upewnienie się, że wartości nie są null
            if (string.IsNullOrEmpty(minValue))
                minValue = "\n";
            else
                minValue = minValue + "\n";

            // An empty or missing companion still contributes a bare newline, which holds its line
            // in the stacked output.
            if (string.IsNullOrEmpty(maxValue))
                maxValue = "\n";
            else
                maxValue = maxValue + "\n";

            if (string.IsNullOrEmpty(rate))
                rate = "\n";
            else
                rate = rate + "\n";

            // Przekonwertuj, jeśli jest to wymagane
            if (score.EndsWith(" s"))
                score = BraroraUnit.ParseValueToPrefixedValue(score, EnumPrefix.NaN, EnumPrefix.m);
            // Scores in seconds are reformatted by BraroraUnit with the m prefix before the
            // newline is added; other scores pass through as text.
            value = score + "\n";

            // Nadpisz wartości MIE_RCD na zgodne z wymaganiami
            if (polaName.StartsWith("MIE_RCD_"))
                polaName = ConvertMIE_RCDToRCDAuto(polaName);
            // After the rename the name is split into segments, e.g. MIE_RCD_ta05xPULSEmin becomes
            // RCDAuto_ta05_PulseMinus, giving RCDAuto, ta05 and PulseMinus.
            String[] pola = polaName.Split('_');

            // Re and Ub fields match on the first segment in any case, or on an exact second
            // segment in bare or formattedWithUnit form; they get a type line and an empty shape
            // line.
            if (pola[0].ToUpperInvariant() == "RE" || (pola.Length >= 2 && pola[1] == "RE" || (pola.Length >= 2 && pola[1] == "re.formattedWithUnit")))
            {
                rcdPomType = "Re\n";
                rcdShape = "\n";
            }
            else if (pola[0].ToUpperInvariant() == "UB" || (pola.Length >= 2 && pola[1] == "UB" || (pola.Length >= 2 && pola[1] == "ub.formattedWithUnit")))
            {
                rcdPomType = "Ub\n";
                rcdShape = "\n";
            }
            else if (pola[1].Contains("DC6mA"))
            {
                string type = pola[1];
                // Every enum value is tried; when several names prefix pola[1] ignoring case, the
                // last in enum order sets the type, and with no match the raw segment stays.
                foreach (ProtocolTableR37.MeasurementType keyVar in Enum.GetValues(typeof(ProtocolTableR37.MeasurementType)))
                {
                    if (pola[1].StartsWith(keyVar.ToString(), StringComparison.InvariantCultureIgnoreCase))
                        type = ProtocolTableR37.MeasurementTypeDescriptions[keyVar];
                }
                rcdPomType = type + "\n";
                rcdShape = "DCEV";

                // The suffix test is case-sensitive, so only lower-case minus or plus adds a sign
                // to DCEV; otherwise the shape is plain DCEV.
                if (pola[1].EndsWith("minus"))
                    rcdShape += "Minus";
                else if (pola[1].EndsWith("plus"))
                    rcdShape += "Plus";

                rcdShape += "\n";
            }
            else
            {
                // The shape is the last segment of a two- or three-segment name; other lengths
                // leave an empty shape line.
                if (pola.Length == 2)
                    rcdShape = pola[1] + "\n";
                else if (pola.Length == 3)
                    rcdShape = pola[2] + "\n";
                else
                    rcdShape = "\n";
                
                // ta05 is shown as ta, a no-break space and 0,5; other ta values get a no-break
                // space after ta, ia becomes Ia, and anything else is used as is. E.g.
                // RCDAuto_ia_PulsePlus gives type Ia and shape PulsePlus.
                if (pola[1] == "ta05")
                    rcdPomType = pola[1].Replace("05", "\u00A00,5") + "\n";
                else if (pola[1].StartsWith("ta"))
                    rcdPomType = pola[1].Replace("ta", "ta\u00A0") + "\n";
                else if (pola[1].StartsWith("ia"))
                    rcdPomType = pola[1].Replace("ia", "Ia") + "\n";
                else
                    rcdPomType = pola[1] + "\n";
            }
        }

        /// <summary>
        /// Converts a meter event into table rows, or returns null when there is no import mapping,
        /// no data, or an exception was logged. Default rows come from defaultWyniki when given,
        /// else from protocolTable for dana.Count rows; row j is filled from record j.
        /// </summary>
        private List<Dictionary<string, object>> ProduceResults(EventArgDaneZmiernika dane, out string undoString, List<Dictionary<string, object>> defaultWyniki = null)
        {
            undoString = null;
            try
            {
                List<Dictionary<string, string>> dana;

                // ESONEL records are transformed and then aggregated by protocolTable; other
                // meters go through GetRawData.
                if (dane.miernik == "ESONEL")
                {
                    dana = protocolTable.TransformEsonel(dane.dane);
                    dana = protocolTable.AgregateManyToOne(dana);
                }
                else
                {
                    dana = GetRawData(dane.dane);
                }

                // The importFrom mapping for this protocol type and meter links each column key to
                // a semicolon-separated list of source field names.
                var konwersja = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

                if (konwersja?.Count > 0 && dana.Count > 0)
                {
                    // The undo text reports the number of prepared records through its %1%
                    // placeholder.
                    undoString = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dana.Count.ToString());

                    // With defaultWyniki the row count follows that list; the overwrite path
                    // passes one row, so only the first record is used there.
                    var wyniki = defaultWyniki ?? protocolTable.GenerateDefaultDataToNewRowOnEnd(dana.Count, GetWarunkiOgolne());

                    // Runs backwards so that RemoveAt(j) and the renumbering below leave indexes
                    // not yet visited unchanged.
                    for (int j = wyniki.Count - 1; j > -1; j--)
                    {
                        bool dodaj = false;
                        // Title records become title rows of type 2 carrying the EvvoZa_Text
                        // value.
                        if (dana[j].ContainsKey("EvvoZa_TitleRow"))
                        {
                            Dictionary<string, object> row = wyniki[j];
                            if (row.ContainsKey("TAB_RowTyp"))
                                row["TAB_RowTyp"] = 2L;
                            else
                                row.Add("TAB_RowTyp", 2L);
                            row[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = wyniki[j][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];

                            row.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dana[j]["EvvoZa_Text"]);

                            // Title rows are not measurements, so every following row's ColumnNo
                            // drops by one; e.g. with numbers 1, 2, 3 and a title at index 1, the
                            // last row becomes 2. Those values must be boxed longs for the cast.
                            wyniki[j] = row;
                            //aktualizacja numeru kolejnego pomiaru
                            for (int i = j + 1; i < wyniki.Count; i++)
                                if (wyniki[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                    wyniki[i][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)wyniki[i][protocolTable.SpecyficzneKolumny.ColumnNo] - 1L;
                        }
                        else
                        {
                            // These builders gather one line per score field of this record, in
                            // mapping order, and are emptied once written to the row.
                            StringBuilder RateValue = new StringBuilder();
                            StringBuilder idnMinValue = new StringBuilder();
                            StringBuilder idnMaxValue = new StringBuilder();
                            StringBuilder rcdPomType = new StringBuilder();
                            StringBuilder rcdShape = new StringBuilder();
                            // Each mapping entry yields one value for its column key. Among its
                            // source fields present in the record, the first wins for TAB_FuseType
                            // and the last for other plain keys, while TAB_Score concatenates all
                            // of them.
                            foreach (var wartosc in konwersja)
                            {
                                string value = null;
                                string[] pola = wartosc.Value.Trim(';').Split(';');

                                foreach (string v1 in pola)
                                {
                                    if (dana[j].ContainsKey(v1))
                                    {
                                        if (wartosc.Key == "TAB_FuseType")
                                        {
                                            // Plus in the fuse type is written as the + sign.
                                            value = dana[j][v1].Replace("Plus", "+");
                                            break;
                                        }
                                        if (wartosc.Key == "TAB_Type")
                                        {
                                            var newValue = dana[j][v1] ?? string.Empty;
                                            // The type text is matched to a FuseDeleyDescription
                                            // entry ignoring case and stored as the key's number;
                                            // without a match the default key is used, which casts
                                            // to 0.
                                            value = ((int)ProtocolTableR37.FuseDeleyDescription.FirstOrDefault(x => x.Value.ToLower() == newValue.ToLower()).Key).ToString();
                                        }
                                        else if (wartosc.Key == "TAB_Score")
                                        {
                                            string score, rpt, rs, minValue, maxValue, rate;
                                            // Each present score field adds one line to every
                                            // builder and its value line to value.
                                            ParseTABScore(dana[j], v1, out rpt, out rs, out score, out minValue, out maxValue, out rate);

                                            rcdPomType.Append(rpt);
                                            rcdShape.Append(rs);
                                            idnMinValue.Append(minValue);
                                            idnMaxValue.Append(maxValue);
                                            value = value + score;
                                            RateValue.Append(rate);
                                        }
                                        else
                                        {
                                            value = dana[j][v1];
                                        }
                                    }
                                }

                                // TAB_Pom names the circuit and skips the generic value path
                                // below; it does not mark the row as filled on its own.
                                if (wartosc.Key == "TAB_Pom")
                                {
                                    if (dane.miernik == "ESONEL" || pola.Length < 4)
                                    {
                                        // Data from ESONEL names the circuit in the row itself,
                                        // and the first candidate field present is used. So does
                                        // a mapping with fewer than four fields.
                                        for (int i = 0; i < pola.Length; i++)
                                        {
                                            if (dana[j].TryGetValue(pola[i], out string warT))
                                            {
                                                wyniki[j].Add(wartosc.Key, warT);
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For other instruments the circuit comes from the
                                        // selected test function. It is matched to a label by its
                                        // position in the mapping's first four fields.
                                        Dictionary<string, string> data = new Dictionary<string, string>
                                        {
                                            { pola[0], "L-N"},
                                            { pola[1], "L-PE"},
                                            { pola[2], "L-PE (RCD)"},
                                            { pola[3], "L-L"}
                                        };
                                        // Semicolons are stripped from the selected function name
                                        // before it is compared with the field names; with no
                                        // exact match nothing is added.
                                        value = dane.functionOnTest.Replace(";", "");

                                        foreach (var item in data)
                                        {
                                            if (item.Key.Equals(value))
                                            {
                                                wyniki[j].Add(wartosc.Key, item.Value);
                                                break;
                                            }
                                        }
                                    }
                                }
                                else if (!string.IsNullOrEmpty(rcdPomType.ToString()) && !string.IsNullOrEmpty(rcdShape.ToString()))
                                {
                                    // Reached once score fields were parsed, since a parsed shape
                                    // line is never empty. Score, type and shape are written
                                    // together; the limit and rate columns only when some line
                                    // holds more than a newline.
                                    wyniki[j].Add("TAB_Shape", rcdShape.ToString());
                                    wyniki[j].Add("TAB_PomType", rcdPomType.ToString());
                                    wyniki[j].Add("TAB_Score", value);
                                    if (Enumerable.Range(0, idnMinValue.Length).Any(charIndex => idnMinValue[charIndex] != '\n'))
                                        wyniki[j].Add("TAB_LimitMin", idnMinValue.ToString());
                                    if (Enumerable.Range(0, idnMaxValue.Length).Any(charIndex => idnMaxValue[charIndex] != '\n'))
                                        wyniki[j].Add("TAB_LimitMax", idnMaxValue.ToString());
                                    if (Enumerable.Range(0, RateValue.Length).Any(charIndex => RateValue[charIndex] != '\n'))
                                        wyniki[j].Add("TAB_Rate", RateValue.ToString());

                                    // Cleared so the next mapping entry starts with empty builders
                                    // and cannot take this branch again.
                                    rcdPomType.Clear();
                                    rcdShape.Clear();
                                    idnMinValue.Clear();
                                    idnMaxValue.Clear();
                                    RateValue.Clear();
                                    dodaj = true;

                                }
                                else if (!string.IsNullOrEmpty(value))
                                {
                                    // A meter value replaces the default row's value for the same
                                    // key.
                                    if (wyniki[j].ContainsKey(wartosc.Key))
                                        wyniki[j].Remove(wartosc.Key);
                                    
                                    // Values that parse with their unit are stored as a decimal in
                                    // the default unit. A leading > or < is kept in front of the
                                    // converted remainder, and if that remainder fails to parse
                                    // nothing is written for this key.
                                    if (BraroraUnit.ParseToDefaultUnit(value, out decimal d))
                                    {
                                        
                                        // Sprawdzenie czy wartość jest OL
                                        if (value.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out d))
                                            {
                                                value = ">" + d;
                                                wyniki[j].Add(wartosc.Key, value);
                                            }
                                        }
                                        else if (value.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out d))
                                            {
                                                value = "<" + d;
                                                wyniki[j].Add(wartosc.Key, value);
                                            }
                                        }
                                        else
                                            wyniki[j].Add(wartosc.Key, d);
                                    }
                                    else
                                    {
                                        // Text that doesn't parse as a whole: Plus maps to
                                        // plusminus.Plus; otherwise it is trimmed and parsed
                                        // again, and a value that parses only after trimming is
                                        // stored as the decimal's string form.
                                        if (value.Equals("Plus"))
                                        {
                                            wyniki[j].Add(wartosc.Key, plusminus.Plus);
                                        }
                                        else
                                        {
                                            value = value.Trim();

                                            // Sprawdzenie czy wartość jest OL
                                            if (value.StartsWith(">"))
                                            {
                                                // Here the marked text is kept even when its
                                                // remainder won't parse.
                                                if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out d))
                                                {
                                                    value = ">" + d;
                                                }
                                                wyniki[j].Add(wartosc.Key, value);
                                            }
                                            else if (value.StartsWith("<"))
                                            {
                                                if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out d))
                                                {
                                                    value = "<" + d;
                                                }
                                                wyniki[j].Add(wartosc.Key, value);
                                            }
                                            else if (BraroraUnit.ParseToDefaultUnit(value, out d))
                                            {
                                                value = d.ToString();
                                                wyniki[j].Add(wartosc.Key, value);
                                            }
                                            else
                                            {
                                                // The two IEC standard names map to the codes 1 and
                                                // 2; any other text is stored as written.
                                                switch (value)
                                                {
                                                    case "IEC62955":
                                                        wyniki[j].Add(wartosc.Key, 1);
                                                        break;
                                                    case "IEC62752":
                                                        wyniki[j].Add(wartosc.Key, 2);
                                                        break;
                                                    default:
                                                        wyniki[j].Add(wartosc.Key, value);
                                                        break;
                                                }
                                            }
                                        }


                                        // Only for text values: when the column belongs to a fuse
                                        // group, the row's fuse name and this value are registered
                                        // as a FuseType.Przetezeniowy fuse in the database if
                                        // missing.
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int grupaFusow = protocolTable.GetFuseGroupNumber(wartosc.Key);
                                            if (grupaFusow != -1)
                                            {
                                                var template = protocolTable.grupyFuse[grupaFusow].Split(';');
                                                // A fuse type value gets a default fuse name from
                                                // the language file and TAB_FuseSetup 2 when the row
                                                // lacks them, so the lookup below has a name.
                                                if (wartosc.Key == "TAB_FuseType")
                                                {
                                                    if (!wyniki[j].ContainsKey("TAB_FuseName"))
                                                        wyniki[j].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));

                                                    if (!wyniki[j].ContainsKey("TAB_FuseSetup"))
                                                        wyniki[j].Add("TAB_FuseSetup", 2L);
                                                }

                                                string nazwaBezpiecznika = null;

                                                if (wyniki[j].ContainsKey("TAB_FuseName"))
                                                {
                                                    nazwaBezpiecznika = wyniki[j]["TAB_FuseName"].ToString();
                                                }

                                                // Producer defaults to empty text when the row has
                                                // none.
                                                string producent = "";

                                                if (wyniki[j].ContainsKey("TAB_FuseProducer"))
                                                    producent = wyniki[j]["TAB_FuseProducer"].ToString();


                                                if (!string.IsNullOrEmpty(nazwaBezpiecznika))
                                                {
                                                    // A fuse with this characteristic is added only when
                                                    // the name and value pair isn't already stored.
                                                    if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(nazwaBezpiecznika, wyniki[j][wartosc.Key].ToString(), FuseType.Przetezeniowy))
                                                    {
                                                        Program.bazaDanych.Bezpieczniki.AddFuseAndCharacteristic(nazwaBezpiecznika, producent, FuseType.Przetezeniowy, wyniki[j][wartosc.Key].ToString());
                                                    }
                                                }

                                            }
                                        }
                                    }

                                    // Any non-empty value marks the row to be kept.
                                    dodaj = true;
                                }

                            }

                            // Row info reads meter:bank/cell with an em dash for a missing bank or
                            // cell, e.g. ESONEL:3/—.
                            StringBuilder dodatkoweInformacjeWiersz = new StringBuilder(dane.miernik + ":");
                            if (dana[j].ContainsKey("MIE_Bank"))
                                dodatkoweInformacjeWiersz.Append(dana[j]["MIE_Bank"]).Append('/');
                            else
                                dodatkoweInformacjeWiersz.Append("—/");

                            if (dana[j].ContainsKey("MIE_Cell"))
                                dodatkoweInformacjeWiersz.Append(dana[j]["MIE_Cell"]);
                            else
                                dodatkoweInformacjeWiersz.Append('—');

                            if (dodatkoweInformacjeWiersz.Length > 0)
                                wyniki[j].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, dodatkoweInformacjeWiersz.ToString());

                            // A non-title row that got no score or value from the mapping is
                            // dropped; title rows are always kept.
                            if (!dodaj)
                            {
                                wyniki.RemoveAt(j);
                            }
                        }
                    }

                    return wyniki;
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and null is returned, which the callers treat as nothing to
                // add.
                Logger.LogError(ex);
            }

            return null;
        }

        /// <summary>
        /// Appends the converted rows at the end of the table, then rebuilds the grid with as many
        /// rows as ReLoadRow reports.
        /// </summary>
        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            try
            {
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;

                var wyniki = ProduceResults(dane, out string undoString);

                if (wyniki?.Count > 0)
                {
                    // The undo text from ProduceResults goes with the change.
                    protocolTable.AddDataRowToEnd(wyniki, undoString);

                    int idTabeliPomiarParam = protocolTable.ReLoadRow();
                    // The grid is cleared and refilled by count, since Rows.Add(int) adds that
                    // many new rows; their content is not set here.
                    dataGridView.Rows.Clear();

                    dataGridView.Rows.Add(idTabeliPomiarParam);
                    dataGridView.Rows[dataGridView.Rows.Count - 1].Selected = true;
                    dataGridView.ClearSelection();
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }

            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// Inserts the produced rows before the current row. In a grid that already has rows and a
        /// current cell, the same number of blank rows is inserted at the current index, and the
        /// current cell is moved back up onto the first inserted row in the same column.
        /// </summary>
        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            try
            {
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;
                var wyniki = ProduceResults(dane, out string undoString);

                if (wyniki?.Count > 0)
                {
                    protocolTable.InsertDataRow(null, wyniki, undoString);

                    // Its count is only used when the grid has to be rebuilt below.
                    int idTabeliPomiarParam = protocolTable.ReLoadRow();
                    // Without rows or a current cell there is no insert position, so the grid is
                    // rebuilt from the count and the first displayed cell becomes current.
                    if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        dataGridView.Rows.Clear();

                        dataGridView.Rows.Add(idTabeliPomiarParam);

                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // Inserting rows at the current index pushes the current row down by
                        // wyniki.Count, so subtracting it lands on the first inserted row; e.g.
                        // current row 5 with 3 new rows moves to 8, and 8 - 3 gives 5.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, wyniki.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - wyniki.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }

                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }

            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// Overwrites the current row with the first converted record; with no current cell it
        /// falls back to appending.
        /// </summary>
        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                if (this.dataGridView.CurrentCell == null) { DodajPomiarZMiernika(dane); return; }

                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;

                // A single default row for the current position is the template, so ProduceResults
                // fills at most one row, from the first prepared record.
                var wyniki = ProduceResults(dane, out string undoString,
                    protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, 1, GetWarunkiOgolne()));

                if (wyniki?.Count > 0)
                {
                    protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, 1, GetWarunkiOgolne());

                    // The row info column is skipped, so the overwritten row keeps its existing
                    // info text.
                    List<string> columnToSkip = new List<string> { protocolTable.SpecyficzneKolumny.ColumnRowInfo };

                    // The undo text counts the records as received from the meter, before any
                    // ESONEL aggregation.
                    protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, wyniki, 1, false, columnToSkip,
                        Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));

                    int idTabeliPomiarParam = protocolTable.ReLoadRow();
                    dataGridView.Rows.Clear();
                    dataGridView.Rows.Add(idTabeliPomiarParam);
                    dataGridView.Rows[dataGridView.Rows.Count - 1].Selected = true;
                    dataGridView.ClearSelection();
                }

                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Failures are written with the method name and message.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Copies each record, folding every RCDAuto_results.&lt;x&gt;.RCD_EV_STANDARD key into one
        /// key with % in place of the middle part, so it can be found under a fixed name. Only the
        /// first such entry met while enumerating is kept; e.g. with entries under .0. and .1., the
        /// later one is dropped. Other keys are copied unchanged.
        /// </summary>
        internal static List<Dictionary<string, string>> GetRawData(List<Dictionary<string, string>> dane)
        {
            List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();

            foreach (Dictionary<string, string> wynik in dane)
            {
                Dictionary<string, string> wynikZmodyfikowany = new Dictionary<string, string>();

                bool wstawiono = false;

                foreach (KeyValuePair<string, string> item in wynik)
                {
                    if (item.Key.StartsWith("RCDAuto_results.") && item.Key.EndsWith(".RCD_EV_STANDARD"))
                    {
                        if (!wstawiono)
                        {
                            // The wildcard key is added once per record, so several matching keys
                            // cannot cause a duplicate-key error.
                            wynikZmodyfikowany.Add("RCDAuto_results.%.RCD_EV_STANDARD", item.Value);
                            wstawiono = true;
                        }
                    }
                    else
                    {
                        wynikZmodyfikowany.Add(item.Key, item.Value);
                    }
                }
                result.Add(wynikZmodyfikowany);
            }
            return result;
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableWarunkiOgolne = new tableR37WarunkiOgolne();
            this.tableNextTextDateControl1 = new tableNextTextDateControl();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Panel.Controls.Add(this.tableNextTextDateControl1);
            this.PanelGorny.Panel.Controls.Add(this.tableWarunkiOgolne);
            this.PanelGorny.Size = new System.Drawing.Size(715, 180);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::EvvoZa.Properties.Resources.circleInfo_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            this.buttonSaveChangePanelGorny.Image = global::EvvoZa.Properties.Resources.save_16;
            this.buttonCancelChangePanelGorny.Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableWarunkiOgolne
            // 
            this.tableWarunkiOgolne.AutoSize = true;
            this.tableWarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableWarunkiOgolne.Name = "tableWarunkiOgolne";
            this.tableWarunkiOgolne.Size = new System.Drawing.Size(613, 75);
            this.tableWarunkiOgolne.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.BackColor = System.Drawing.SystemColors.Control;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 84);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(405, 34);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // tableR37Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR37Form";
            this.Size = new System.Drawing.Size(723, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
