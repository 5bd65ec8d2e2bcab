/*
 * Defines the result table for the continuity test and evaluates each row from measured resistance
 * and time against their limits. CalculateField runs CalculateOcena only when CanCalculateRow
 * allows it, and logs any exception. CalculateOcena takes TAB_R, TAB_RMIN, TAB_tOFF and
 * TAB_tOFFLimit from the passed dictionary when present, otherwise from the stored row. It writes
 * "1" when both measurements are at or above their limits, "2" otherwise, and "0" when any of the
 * four is missing or does not parse. TransformSingleEsonel only hands the record to the base
 * transform.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    ///  Obsługa klasy danych dla zestawienia wyników protokołu continuity test
    /// </summary>
    internal class ProtocolTableR44 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass spc = new SpecificColumnNameClass(TableAndElements.TableR44);
            // Measured values, evaluation and remarks are cleared, while TAB_RMIN, TAB_tOFFLimit
            // and the user columns keep their values.
            return new string[] { "TAB_R", "TAB_IL", "TAB_tOFF", spc.ColumnOcena, spc.ColumnUwagi };
        }
        protected override string createString()
        {
            string sqlCmd = base.createString();
          
            sqlCmd += ",TAB_R TEXT,TAB_RMIN TEXT,TAB_IL TEXT,TAB_tOFF TEXT,TAB_tOFFLimit TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sqlCmd += ")";
            return sqlCmd;
        }
        public ProtocolTableR44(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR44;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR44: Table not exist and can't create."); }
        }
        /// <summary>
        ///  Tlumaczenie zrodlowe danych z urzadzenia by wyswietlac w tabeli
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            base.TransformSingleEsonel(data);
        }
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object Rpom = null;
            object Rlim = null;
            object tpom = null;
            object tlim = null;
            // CanCalculateEvaluate is checked before the existing-evaluation test, so either can
            // stop the method with dane unchanged.
            if (!CanCalculateEvaluate(rowIndex, dane)) return;
            // An evaluation already present in dane is kept and not recalculated.
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)) return;
            // The result is recomputed only when at least one input column is among the changed
            // values.
            if (dane.ContainsKey("TAB_R") || dane.ContainsKey("TAB_RMIN") || dane.ContainsKey("TAB_tOFF") || dane.ContainsKey("TAB_tOFFLimit"))
            {
                object dbVal;
                decimal d;
                if (dane.TryGetValue("TAB_R", out dbVal))
                {
                    string s = dbVal.ToString();
                    if (s.StartsWith(">"))
                    {//">" - wartość poza zakresem, przyjmujemy maksymalną
                        Rpom = decimal.MaxValue;
                    }
                    else if (decimal.TryParse(s, out d)) Rpom = d;
                }
                else
                    if (rowIndex > -1)
                {
                    // An input missing from dane is read from the stored row; with rowIndex -1 it
                    // stays null, which leads to "0".
                    dbVal = ValueNeed(rowIndex, "TAB_R");
                    string s = dbVal.ToString();
                    if (s.StartsWith(">"))
                    {//">" - wartość poza zakresem, przyjmujemy maksymalną
                        Rpom = decimal.MaxValue;
                    }
                    else if (decimal.TryParse(s, out d)) Rpom = d;
                }

                if (dane.ContainsKey("TAB_RMIN"))
                {
                    // Limits are parsed without the '>' rule, so text such as ">5" leaves Rlim
                    // null and the result "0".
                    if (decimal.TryParse(dane["TAB_RMIN"].ToString(), out d)) Rlim = d;
                }
                else
                    if (rowIndex > -1)
                {
                    dbVal = ValueNeed(rowIndex, "TAB_RMIN");
                    if (decimal.TryParse(dbVal.ToString(), out d)) Rlim = d;
                }



                if (dane.TryGetValue("TAB_tOFF", out dbVal))
                {
                    string s = dbVal.ToString();
                    if (s.StartsWith(">"))
                    {//">" - wartość poza zakresem, przyjmujemy maksymalną
                        tpom = decimal.MaxValue;
                    }
                    else if (decimal.TryParse(s, out d)) tpom = d;
                }
                else
                    if (rowIndex > -1)
                {
                    dbVal = ValueNeed(rowIndex, "TAB_tOFF");
                    string s = dbVal.ToString();
                    if (s.StartsWith(">"))
                    {//">" - wartość poza zakresem, przyjmujemy maksymalną
                        tpom = decimal.MaxValue;
                    }
                    else if (decimal.TryParse(s, out d)) tpom = d;
                }

                // The time limit is read like the resistance limit: from dane if present,
                // otherwise from the stored row.
                if (dane.ContainsKey("TAB_tOFFLimit"))
                {
                    if (decimal.TryParse(dane["TAB_tOFFLimit"].ToString(), out d)) tlim = d;
                }
                else
                    if (rowIndex > -1)
                {
                    dbVal = ValueNeed(rowIndex, "TAB_tOFFLimit");
                    if (decimal.TryParse(dbVal.ToString(), out d)) tlim = d;
                }
               

                // Removing first lets the single Add below replace any earlier evaluation.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                if ((Rpom is decimal) && (Rlim is decimal) && (tpom is decimal) && (tlim is decimal))
                {
                    // Example: TAB_R 2.5 with TAB_RMIN 1.0 and TAB_tOFF 0.3 with limit 0.2 gives
                    // "1"; TAB_tOFF 0.1 gives "2"; a value equal to its limit still gives "1".
                    if (((decimal)Rpom >= (decimal)Rlim) && ((decimal)tpom >= (decimal)tlim))
                        dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                    else dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                }
                else dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
            }
        }

        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // CanCalculateRow can end the calculation before CalculateOcena is reached.
                if (!CanCalculateRow(rowIndex, dane)) return;
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception e) { Logger.WriteError("tableR44Form.CalculateField:" + e.Message, true); }
        }
    }
}
