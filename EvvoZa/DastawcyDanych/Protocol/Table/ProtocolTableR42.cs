/*
 * Defines the result table for the qct-type time-to-trip test and evaluates each row by state
 * transition and time. TransformSingleEsonel keeps only CpTimeEvse records, translating the CP
 * time measure type and interface option texts, and empties all others. CalculateField reads the
 * transition from TAB_ERROUTIN, finds its range in stateChangeToTest and checks TAB_toff against
 * it. Rows without TAB_ERROUTIN take the first character of TAB_Evaluate instead. The char result
 * replaces the evaluation column in the passed dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    ///  Obsługa klasy danych dla zestawienia wyników protokołu time to trip “qct” type
    /// </summary>
    internal class ProtocolTableR42 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass spc = new SpecificColumnNameClass(TableAndElements.TableR42);
            // The user columns TAB_User1 to TAB_User3 are not in the list, so clearing keeps them.
            return new string[] { "TAB_ERROUTIN", "TAB_UL1N", "TAB_UL2N", "TAB_UL3N", "TAB_UNPE", "TAB_f", "TAB_CPPLUS", "TAB_CPMINUS", "TAB_D", "TAB_IMAX", "TAB_toff", spc.ColumnOcena, spc.ColumnUwagi };
        }
        protected override string createString()
        {
            string sqlCmd = base.createString();

            sqlCmd += ",TAB_ERROUTIN TEXT,TAB_UL1N TEXT,TAB_UL2N TEXT,TAB_UL3N TEXT,TAB_UNPE TEXT,TAB_f TEXT,TAB_CPPLUS TEXT,TAB_CPMINUS TEXT,TAB_D TEXT,TAB_IMAX TEXT,TAB_toff TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            sqlCmd += ")";
            return sqlCmd;
        }
        public ProtocolTableR42(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR42;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR42: Table not exist and can't create."); }
        }
        /// <summary>
        ///  Tlumaczenie zrodlowe danych z urzadzenia by wyswietlac w tabeli
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            string function;

            // Records with any other function, or none, are emptied in the else branch.
            if (data.TryGetValue("Function", out function) && (function == "CpTimeEvse"))
            {
                String cache;

                if (data.TryGetValue("EvseCpTimeMeasureType", out cache))
                {//change ERROUTin
                    data["EvseCpTimeMeasureType"] = Program.interfaceLang.ReadString("EsonelStates", cache, cache);
                }
                if (data.TryGetValue("InterfaceOptions", out cache))
                {//UserInput reference
                    data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", cache, cache);
                }
                base.TransformSingleEsonel(data);
            }
            else
            {
                data.Clear();
            }
        }
        /// <summary>
        /// Transitions into C or D allow 0 to 3 and transitions back to A or B allow 0 to 1, both
        /// inclusive; the key must equal TAB_ERROUTIN exactly, arrow character and spaces included.
        /// </summary>
        private static readonly Dictionary<string, (decimal min, decimal max)> stateChangeToTest = new Dictionary<string, (decimal, decimal)>
         {
        {"A → C", (0.0M, 3.0M)},
        {"C → A", (0.0M, 1.0M)},
        {"A → D", (0.0M, 3.0M)},
        {"D → A", (0.0M, 1.0M)},
        {"B → C", (0.0M, 3.0M)},
        {"C → B", (0.0M, 1.0M)},
        {"B → D", (0.0M, 3.0M)},
        {"D → B", (0.0M, 1.0M)}
        };


        internal override void CalculateField(int rowIndex, Dictionary<string, object> data)
        {
            // '0' stays the result for an unknown transition, a missing TAB_toff, or the text
            // "---".
            char evaluete = '0';
            object val;

            if (data.TryGetValue("TAB_ERROUTIN", out val))
            {
                (decimal min, decimal max) test;

                // val is reused: past this condition it holds TAB_toff, not the transition.
                if (stateChangeToTest.TryGetValue(val.ToString(), out test)
                    && data.TryGetValue("TAB_toff", out val))
                {
                    decimal Time;

                    if (val is decimal)
                    {
                        Time = (decimal)val;
                        // Example: "C → A" with TAB_toff 1.0 gives '1' because the upper bound is
                        // included; 1.5 gives '2'.
                        evaluete = (Time >= test.min && Time <= test.max) ? '1' : '2';
                    }
                    else if (val is String stringVal)
                    {
                        if (stringVal != "---")
                        {
                            // Text values pass through BraroraUnit.ParseToDefaultUnit and are then
                            // checked against the same range.
                            BraroraUnit.ParseToDefaultUnit(stringVal, out Time);
                            evaluete = (Time >= test.min && Time <= test.max) ? '1' : '2';
                        }
                    }
                }
            }
            else
            {
                if (data.TryGetValue("TAB_Evaluate", out val))
                {
                    // An empty TAB_Evaluate string leaves the result at '0'.
                    string evalText = val.ToString();
                    if (evalText.Length > 0) { evaluete = evalText[0]; }
                }
            }
            // Remove then Add overwrites any earlier evaluation; the value is stored as a char.
            data.Remove(SpecyficzneKolumny.ColumnOcena);
            data.Add(SpecyficzneKolumny.ColumnOcena, evaluete);
        }
    }
}
