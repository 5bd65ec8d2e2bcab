/*
 * Defines the result table for the output voltage test and evaluates each row by comparing the
 * measured AC or DC voltage with its minimum and maximum limits. TransformSingleEsonel maps the
 * device's VoltageType to "0" for AC or "1" for DC, moves a DC reading from Uc to UcDc, and sets
 * SPDType from whichever protection notification is present. CalculateField runs CalculateOcena
 * only when CanCalculateRow allows it, and logs any exception instead of passing it on.
 * CalculateOcena takes each input from the passed dictionary when present, otherwise from the
 * stored row, and writes "1", "2" or "0" into the evaluation column.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    ///  Obsługa klasy danych dla zestawienia wyników protokołu optput voltage test
    /// </summary>
    internal class ProtocolTableR43 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass spc = new SpecificColumnNameClass(TableAndElements.TableR43);
            // Only measured voltages, evaluation and remarks are cleared; the limits, voltage
            // type, SPD type and user columns keep their values.
            return new string[] { "TAB_UcAC", "TAB_UcDC", spc.ColumnOcena, spc.ColumnUwagi };
        }
        protected override string createString()
        {
            string sqlCmd = base.createString();

            sqlCmd += ",TAB_UcAC TEXT,TAB_UcDC TEXT,TAB_UcMAX TEXT,TAB_UcMIN TEXT,TAB_UType TEXT,TAB_SPDType TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            
            sqlCmd += ")";
            return sqlCmd;
        }
        public ProtocolTableR43(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR43;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR43: Table not exist and can't create."); }
        }
        /// <summary>
        ///  Tlumaczenie zrodlowe danych z urzadzenia by wyswietlac w tabeli
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // The base transform runs first, so the mappings below act on its output.
            base.TransformSingleEsonel(data);
            if (data.ContainsKey("VoltageType"))
            {
                // Any VoltageType other than AC or DC becomes an empty string.
                if (data["VoltageType"] == "AC") { data["VoltageType"] = "0"; }
                else if (data["VoltageType"] == "DC")
                {
                    data["VoltageType"] = "1";
                    // UcDc must not already be in data, since Add throws on a duplicate key.
                    if (data.ContainsKey("Uc")) { data.Add("UcDc", data["Uc"]); data.Remove("Uc"); }
                }
                else { data["VoltageType"] = ""; }
            }
            // When both notifications are present the clamp branch wins and SPDType is "0".
            if (data.ContainsKey("ClampProtectionNotification"))
                data.Add("SPDType", "0");
            else if (data.ContainsKey("SnapbackProtectionNotification"))
                data.Add("SPDType", "1");
        }
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            // An evaluation already supplied in dane is kept as is, and nothing is recalculated.
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)) return;
            object UcAC = null;
            object UcDC = null;
            object UcMAX = null;
            object UcMIN = null;
            object UType = null;
            if (!CanCalculateEvaluate(rowIndex, dane)) return;

            // The evaluation is recomputed only when at least one input column is in dane;
            // otherwise it is left untouched.
            if (dane.ContainsKey("TAB_UcAC") || dane.ContainsKey("TAB_UcDC") || dane.ContainsKey("TAB_UcMAX") || dane.ContainsKey("TAB_UcMIN") || dane.ContainsKey("TAB_UType"))
            {

                object dbVal;
                decimal d;
                if (dane.TryGetValue("TAB_UcAC", out dbVal))
                {
                    string s = dbVal.ToString();
                    // A value starting with '>' is taken as decimal.MaxValue, so an over-range
                    // reading exceeds any finite maximum and gives "2".
                    if (s.StartsWith(">")) { UcAC = decimal.MaxValue; }
                    else if (decimal.TryParse(s, out d)) UcAC = d;
                }
                else
                    if (rowIndex > -1)
                {
                    dbVal = ValueNeed(rowIndex, "TAB_UcAC");
                    string s = dbVal.ToString();
                    if (s.StartsWith(">")) { UcAC = decimal.MaxValue; }
                    else if (decimal.TryParse(s, out d)) UcAC = d;
                }

                if (dane.TryGetValue("TAB_UcDC", out dbVal))
                {
                    string s = dbVal.ToString();
                    if (s.StartsWith(">")) { UcDC = decimal.MaxValue; }
                    else if (decimal.TryParse(s, out d)) UcDC = d;
                }
                else
                    if (rowIndex > -1)
                {
                    dbVal = ValueNeed(rowIndex, "TAB_UcDC");
                    string s = dbVal.ToString();
                    if (s.StartsWith(">")) { UcDC = decimal.MaxValue; }
                    else if (decimal.TryParse(s, out d)) UcDC = d;
                }
                if (dane.ContainsKey("TAB_UcMAX"))
                {
                    // Limits and type are parsed directly without the '>' rule; text that does not
                    // parse leaves them null.
                    if (decimal.TryParse(dane["TAB_UcMAX"].ToString(), out d)) UcMAX = d;
                }
                else
                    if (rowIndex > -1)
                {
                    dbVal = ValueNeed(rowIndex, "TAB_UcMAX");
                    if (decimal.TryParse(dbVal.ToString(), out d)) UcMAX = d;
                }

                if (dane.ContainsKey("TAB_UcMIN"))
                {
                    if (decimal.TryParse(dane["TAB_UcMIN"].ToString(), out d)) UcMIN = d;
                }
                else
                    if (rowIndex > -1)
                {
                    dbVal = ValueNeed(rowIndex, "TAB_UcMIN");
                    if (decimal.TryParse(dbVal.ToString(), out d)) UcMIN = d;
                }

                if (dane.ContainsKey("TAB_UType"))
                {
                    if (decimal.TryParse(dane["TAB_UType"].ToString(), out d)) UType = d;
                }
                else
                    if (rowIndex > -1)
                {
                    dbVal = ValueNeed(rowIndex, "TAB_UType");
                    if (decimal.TryParse(dbVal.ToString(), out d)) UType = d;
                }
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // If UType parses to a value other than 0 or 1, the evaluation column stays
                // removed and nothing is added.
                if (UType is decimal)
                {
                    if ((decimal)UType == 0M)
                    {
                        if ((UcAC is decimal) && (UcMAX is decimal) && (UcMIN is decimal))
                        {
                            // Example: UType 0 with UcAC 230, UcMIN 207 and UcMAX 253 gives "1";
                            // UcAC 260 gives "2"; both limits are inclusive.
                            if (((decimal)UcAC <= (decimal)UcMAX) && ((decimal)UcAC >= (decimal)UcMIN))
                                dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                            else dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                        }
                        else dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                    }
                    else if ((decimal)UType == 1M)
                    {
                        // For UType 1 the DC reading is checked against the same inclusive limits.
                        if ((UcDC is decimal) && (UcMAX is decimal) && (UcMIN is decimal))
                        {
                            if (((decimal)UcDC <= (decimal)UcMAX) && ((decimal)UcDC >= (decimal)UcMIN))
                                dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                            else dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                        }
                        else dane.Add(SpecyficzneKolumny.ColumnOcena, "0");

                    }
                }
                else dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
            }
        }

        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // CanCalculateRow can stop the calculation before any evaluation logic runs.
                if (!CanCalculateRow(rowIndex, dane)) return;
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception e) { Logger.WriteError("tableR43Form.CalculateField:" + e.Message, true); }
        }
    }
}
