/*
 * Defines the result table for the eoct-type time-to-trip test and evaluates each row from its
 * error type and measured trip time. TransformSingleEsonel keeps only ErrorsEvse records,
 * translating the measure type and interface option texts before the base transform, and empties
 * all others. CalculateField looks up the TAB_ERROUTIN text in errOutToTest and, when it is found,
 * checks TAB_toff against that entry's range. Rows without TAB_ERROUTIN instead take the first
 * character of TAB_Evaluate. The result is a char written into the evaluation column of the same
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    ///  Obsługa klasy danych dla zestawienia wyników protokołu time to trip “eoct” type
    /// </summary>
    internal class ProtocolTableR41 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass spc = new SpecificColumnNameClass(TableAndElements.TableR41);
            // TAB_User1 to TAB_User3 are not listed, so a clear keeps them.
            return new string[] { "TAB_ERROUTIN", "TAB_UL1N", "TAB_UL2N", "TAB_UL3N", "TAB_UNPE", "TAB_f", "TAB_CPPLUS", "TAB_CPMINUS", "TAB_D", "TAB_IMAX", "TAB_toff", spc.ColumnOcena, spc.ColumnUwagi };
        }
        protected override string createString()
        {
            string sqlCmd = base.createString();

            sqlCmd += ",TAB_ERROUTIN TEXT,TAB_UL1N TEXT,TAB_UL2N TEXT,TAB_UL3N TEXT,TAB_UNPE TEXT,TAB_f TEXT,TAB_CPPLUS TEXT,TAB_CPMINUS TEXT,TAB_D TEXT,TAB_IMAX TEXT,TAB_toff TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
           

            sqlCmd += ")";
            return sqlCmd;
        }
  
        /// <summary>
        ///  Tlumaczenie zrodlowe danych z urzadzenia by wyswietlac w tabeli
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            string function;

            if (data.TryGetValue("Function", out function) && (function == "ErrorsEvse"))
            {
                String cache;

                if (data.TryGetValue("EvseErrorsOutMeasureType", out cache))
                {//change ERROUTin
                    // Only one measure type is translated: when the out type is present, the in
                    // type is left as received.
                    data["EvseErrorsOutMeasureType"] = Program.interfaceLang.ReadString("EsonelStates", cache, cache);
                }
                else if (data.TryGetValue("EvseErrorsInMeasureType", out cache))
                {//change ERROUTin
                    data["EvseErrorsInMeasureType"] = Program.interfaceLang.ReadString("EsonelStates", cache, cache);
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

        public ProtocolTableR41(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR41;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR41: Table not exist and can't create."); }
        }

        /// <summary>
        /// Each key is compared exactly against the TAB_ERROUTIN text and maps to an inclusive
        /// range for TAB_toff.
        /// </summary>
        private static readonly Dictionary<string, (decimal min, decimal max)> errOutToTest = new Dictionary<string, (decimal, decimal)>
        {
            { "⏄ sh", (0.0M, 3.0M) },
            { "OUT CPsh", (0.0M, 3.0M) },
            { "PEop", (0.0M, 0.1M) }
        };
        internal override void CalculateField(int rowIndex, Dictionary<string, object> data)
        {
            // '0' remains the result when the error type is not in the table, TAB_toff is missing,
            // or TAB_toff is "---".
            char evaluete = '0';
            object val;

            if (data.TryGetValue("TAB_ERROUTIN", out val))
            {
                (decimal min, decimal max) test;

                // After this condition val holds the TAB_toff value, not the error type.
                if (errOutToTest.TryGetValue(val.ToString(), out test)
                    && data.TryGetValue("TAB_toff", out val))
                {
                    decimal Time;

                    if (val is decimal)
                    {
                        Time = (decimal)val;
                        // Example: "PEop" with TAB_toff 0.05 gives '1'; with 0.2 it gives '2',
                        // because its range is 0.0 to 0.1.
                        evaluete = (Time >= test.min && Time <= test.max) ? '1' : '2';
                    }
                    else if (val is String stringVal)
                    {
                        if (stringVal != "---")
                        {
                            // Text values go through BraroraUnit.ParseToDefaultUnit before the
                            // same inclusive range check.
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
                    // An empty TAB_Evaluate string leaves the default result.
                    string evalText = val.ToString();
                    if (evalText.Length > 0) { evaluete = evalText[0]; }
                }
            }
            // Remove then Add overwrites any evaluation already in data; the stored value is a
            // char, not a string.
            data.Remove(SpecyficzneKolumny.ColumnOcena);
            data.Add(SpecyficzneKolumny.ColumnOcena, evaluete);
        }
    }
}
