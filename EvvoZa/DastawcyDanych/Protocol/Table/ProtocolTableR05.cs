/*
 * Defines the R05 protocol table: its SQL column layout, its default values for new rows, how
 * imported measurement keys are mapped, and how each row is scored. CalculateField is the entry
 * point for scoring. After CanCalculateRow allows it, CalculateTa may rewrite TAB_Ta in the
 * pending change set, and then CalculateOcena scores the row. CalculateOcena reads each input from
 * that change dictionary first and, only when a key is absent and rowIndex > -1, from the stored
 * row through ValueNeed. It then writes a 0/1/2 result into the Ocena column. The fuse helpers
 * copy a Fuse into the four-column group registered in SetGroupField and rebuild a Fuse from it,
 * always using groupFuseField[0].
 */
using EvvoZa.DastawcyDanych.BazaDanych;
using System;
using System.Collections.Generic;
using System.Linq;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR05 : ProtocolTableBase
    {
        /// <summary>
        /// Returns the measurement columns plus the result and remarks columns of this table type;
        /// the last two names come from a SpecificColumnNameClass built for TableR05.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass spColName = new SpecificColumnNameClass(TableAndElements.TableR05);
            string[] sCollOut = new string[] { "TAB_trcd", "TAB_Ud", "TAB_Rs", "TAB_ContinueTest", spColName.ColumnOcena,  spColName.ColumnUwagi};
            return sCollOut;
        }

        #region Funkcje dotyczace bazy danych
        /// <summary>
        /// The appended text starts with a comma and ends by closing the parenthesis, so the base
        /// string must end with an open column list. Every R05 column, including the result and
        /// remarks columns, is declared as TEXT.
        /// </summary>
        protected override string createString()
        {
            string baseString = base.createString();
            baseString += ",TAB_FuseName TEXT,TAB_FuseType TEXT,TAB_In TEXT,TAB_FuseIdn TEXT,TAB_Select TEXT,TAB_FuseSetup TEXT,TAB_Ia TEXT,TAB_Ta TEXT,TAB_trcd TEXT,TAB_Ud TEXT,TAB_Ul TEXT,TAB_Un TEXT,TAB_Rs TEXT,TAB_ContinueTest TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            baseString = baseString + ")";
            return  baseString;
        }
        /// <summary>
        /// Gives internal callers the full CREATE text that the protected override builds.
        /// </summary>
        internal string getCreateString()
        {
            return createString();
        }
        #endregion

        /// <summary>
        /// Default TAB_Ta written into rows appended at the end when the caller supplies no TAB_Ta.
        /// </summary>
        private decimal defaulTa = 0.4m;
        #region Konstruktory
        public ProtocolTableR05() : base()
        {
            TypProtokolu = TableAndElements.TableR05;
        }

        /// <summary>
        /// TypProtokolu is assigned before TRECreateTable is called. A false result aborts
        /// construction with an exception instead of leaving an object without a table.
        /// </summary>
        public ProtocolTableR05(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR05;
            if (TRECreateTable() == false)
            {
                throw new Exception("ProtocolTableR05: Table not exist and can't create.");
            }
        }
        #endregion

        /// <summary>
        /// The base transform runs first. Then InterfaceOptions is translated and every measurement
        /// key is scanned for values to copy under the fixed names RCD_Ia and RCD_ta.
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            base.TransformSingleEsonel(data);
            if (data.TryGetValue("InterfaceOptions", out string interfaceVal))
            {
                // The raw value is passed as both the lookup key and the last argument of
                // ReadString in the EsonelParameterValues section.
                data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", interfaceVal, interfaceVal);
            }
            // Iterating a ToList snapshot lets Add modify data inside the loop; enumerating the
            // dictionary itself while adding would throw InvalidOperationException. For example,
            // "RcdIa" is copied to RCD_Ia and "RcdIaMAX" is skipped. A key that contains both "Ia"
            // and "Ta" goes only to RCD_Ia because of the else-if.
            foreach (KeyValuePair<string, string> dataPart in data.ToList())
            {
                if (dataPart.Key.StartsWith("Rcd") && dataPart.Key.Contains("Ia") && !(dataPart.Key.Contains("MIN") || dataPart.Key.Contains("MAX")))
                {
                    data.Add("RCD_Ia", dataPart.Value);
                }
                else if (dataPart.Key.StartsWith("Rcd") && dataPart.Key.Contains("Ta") && !(dataPart.Key.Contains("MIN") || dataPart.Key.Contains("MAX")))
                {
                    data.Add("RCD_ta", dataPart.Value);
                }
            }
        }

        /// <summary>
        /// A null start dictionary becomes empty, and TAB_Ta is seeded with 0.4 only when absent,
        /// so a caller's own TAB_Ta wins. The base method then builds the count rows.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            startDictionary = startDictionary ?? new Dictionary<string, object>();
            if (startDictionary.ContainsKey("TAB_Ta") == false)
            {
                startDictionary.Add("TAB_Ta", defaulTa);
            }
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        #region Paste or add new row 

        #region Add new blank rows
        /// <summary>
        /// Only replaces a null general-fields dictionary with an empty one before delegating to
        /// the base.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = polaOgolne ?? new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }
        /// <summary>
        /// Overload without general fields; delegates unchanged.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }
        /// <summary>
        /// Same null guard as the after-row variant, then delegates.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = polaOgolne ?? new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }

        #endregion
        #endregion

        #region Obliczenia
        /// <summary>
        /// Calculation result column
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <param name="dane">data</param>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            // The wyn flags use 0 for not evaluated, 1 for within limits and 2 for outside limits.
            // They stay 0 whenever an input is missing or unparsable.
            string ContinueTest_IND = null;
            byte wynIa = 0;
            byte wynUdb = 0;
            byte wynta = 0;
            byte wynContinueTest = 0;
            byte result = 0;

            // Nothing is written to the result column unless CanCalculateEvaluate allows it.
            if (CanCalculateEvaluate(rowIndex, dane))
            {
                // Scoring runs only when the change touches an input column or the result column
                // itself; other edits leave the stored result alone.
                if (dane.ContainsKey("TAB_FuseIdn")  || dane.ContainsKey("TAB_FuseIdn") || dane.ContainsKey("TAB_Ia")
                    || dane.ContainsKey("TAB_ContinueTest") || dane.ContainsKey("TAB_Ta") || dane.ContainsKey("TAB_trcd") || dane.ContainsKey("TAB_Ud")
                    || dane.ContainsKey("TAB_Ul") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
                {
                    // The continue-test value is considered only when that column exists in
                    // columnOptions and is visible. The string "4" forces a failing flag, and any
                    // other value leaves it 0.
                    if (columnOptions.ContainsKey("TAB_ContinueTest") == true && columnOptions["TAB_ContinueTest"].visible)
                    {
                        if (dane.ContainsKey("TAB_ContinueTest"))
                        {
                            ContinueTest_IND = dane["TAB_ContinueTest"].ToString();
                        }
                        else if (rowIndex > -1)
                        {
                            // With rowIndex -1 there is no stored row to fall back on, so only
                            // values present in dane are used.
                            object entered = ValueNeed(rowIndex, "TAB_ContinueTest");
                            ContinueTest_IND = entered.ToString();
                        }
                        if (ContinueTest_IND == "4")
                        {
                            wynContinueTest = 2;
                        }
                    }

                    decimal parsed;
                    #region Ia
                    string tFuseType = null;
                    object dFuseIdn = null;
                    object dIa = null;

                    // If the type is found nowhere, tFuseType stays null, no switch case matches,
                    // and wynIa remains 0.
                    if (dane.ContainsKey("TAB_FuseType"))
                    {
                        tFuseType = dane["TAB_FuseType"].ToString();
                    }
                    else if (rowIndex > -1)
                    {
                        object entered = ValueNeed(rowIndex, "TAB_FuseType");
                        tFuseType = entered.ToString();
                    }

                    if (dane.ContainsKey("TAB_FuseIdn"))
                    {
                        if (decimal.TryParse(dane["TAB_FuseIdn"].ToString(), out parsed))
                        {
                            dFuseIdn = parsed;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        object entered = ValueNeed(rowIndex, "TAB_FuseIdn");
                        if (decimal.TryParse(entered.ToString(), out parsed))
                        {
                            dFuseIdn = parsed;
                        }
                    }
                    // A TAB_Ia value from dane goes through BraroraUnit.ParseToDefaultUnit, while
                    // a stored value is read with plain decimal.TryParse.
                    if (dane.ContainsKey("TAB_Ia"))
                    {
                        if (BraroraUnit.ParseToDefaultUnit(dane["TAB_Ia"].ToString(), out parsed))
                        {
                            dIa = parsed;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        object entered = ValueNeed(rowIndex, "TAB_Ia");
                        if (decimal.TryParse(entered.ToString(), out parsed))
                        {
                            dIa = parsed;
                        }
                    }
                    // Both numbers are required. An unrecognised fuse type leaves wynIa at 0,
                    // which does not affect the result.
                    if (dIa is decimal && dFuseIdn is decimal)
                    {
                        switch (tFuseType)
                        {
                            case "[AC]":
                            case "AC":
                                // AC passes when Idn*0.5 ≤ Ia ≤ Idn. For Idn 30 the window is
                                // 15..30, so Ia 20 gives 1 and Ia 35 gives 2.
                                if ((decimal)dFuseIdn * 0.5m <= (decimal)dIa && (decimal)dIa <= (decimal)dFuseIdn)
                                {
                                    wynIa = 1;
                                }
                                else
                                {
                                    wynIa = 2;
                                }
                                break;
                            case "[A]":
                            case "A":
                                // A passes when Idn*0.35 ≤ Ia ≤ Idn*1.4. For Idn 30 the window is
                                // 10.5..42.
                                if ((decimal)dFuseIdn * 0.35m <= (decimal)dIa && (decimal)dIa <= (decimal)dFuseIdn * 1.4m)
                                {
                                    wynIa = 1;
                                }
                                else
                                {
                                    wynIa = 2;
                                }
                                break;
                            case "[B]":
                            case "B":
                                // B passes when Idn*0.5 ≤ Ia ≤ Idn*2. For Idn 30 the window is
                                // 15..60.
                                if ((decimal)dFuseIdn * 0.5m <= (decimal)dIa && (decimal)dIa <= (decimal)dFuseIdn * 2)
                                {
                                    wynIa = 1;
                                }
                                else
                                {
                                    wynIa = 2;
                                }
                                break;
                        }
                    }
                    #endregion

                    #region Ud i Ul
                    object dUd = null;
                    object dUl = null;
                    if (dane.ContainsKey("TAB_Ud"))
                    {
                        if (decimal.TryParse(dane["TAB_Ud"].ToString(), out parsed))
                        {
                            dUd = parsed;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        object entered = ValueNeed(rowIndex, "TAB_Ud");
                        if (decimal.TryParse(entered.ToString(), out parsed))
                        {
                            dUd = parsed;
                        }
                    }
                    if (dane.ContainsKey("TAB_Ul"))
                    {
                        if (decimal.TryParse(dane["TAB_Ul"].ToString(), out parsed))
                        {
                            dUl = parsed;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        object entered = ValueNeed(rowIndex, "TAB_Ul");
                        if (decimal.TryParse(entered.ToString(), out parsed))
                        {
                            dUl = parsed;
                        }
                    }

                    // Passes when Ud does not exceed Ul; equality passes. For example, Ud 12 and
                    // Ul 50 give 1, and Ud 55 and Ul 50 give 2.
                    if (dUd is decimal && dUl is decimal)
                    {
                        if ((decimal)dUd <= (decimal)dUl)
                        {
                            wynUdb = 1;
                        }
                        else
                        {
                            wynUdb = 2;
                        }
                    }
                    #endregion

                    #region trcd i Ta
                    // TAB_Ta may already have been replaced by CalculateTa in this same call, so
                    // the value from dane is the freshly derived one.
                    object dTa = null;
                    object dTrcd = null;
                    if (dane.ContainsKey("TAB_Ta"))
                    {
                        if (decimal.TryParse(dane["TAB_Ta"].ToString(), out parsed))
                        {
                            dTa = parsed;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        object entered = ValueNeed(rowIndex, "TAB_Ta");
                        if (decimal.TryParse(entered.ToString(), out parsed))
                        {
                            dTa = parsed;
                        }
                    }
                    // A leading ">" is stripped before parsing, so ">300" is parsed as "300". The
                    // prefix is checked again below to choose the comparison.
                    if (dane.ContainsKey("TAB_trcd"))
                    {
                        string tVal = dane["TAB_trcd"].ToString();
                        if (dane["TAB_trcd"].ToString().StartsWith(">") || dane["TAB_trcd"].ToString().StartsWith(">"))
                        {
                            tVal = dane["TAB_trcd"].ToString().Substring(1);
                        }
                        if (BraroraUnit.ParseToDefaultUnit(tVal, out parsed))
                        {
                            dTrcd = parsed;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        object entered = ValueNeed(rowIndex, "TAB_trcd");
                        if (entered.ToString().StartsWith(">") || entered.ToString().StartsWith(">"))
                        {
                            entered = entered.ToString().Substring(1);
                        }
                        if (decimal.TryParse(entered.ToString(), out parsed))
                        {
                            dTrcd = parsed;
                        }
                    }

                    // A trcd marked with ">" needs Ta strictly greater than the number, while a
                    // plain trcd passes when Ta ≥ trcd. For example, Ta 0.3 with trcd 0.3 gives 1,
                    // but with ">0.3" gives 2.
                    if (dTa is decimal && dTrcd is decimal)
                    {
                        if ((dane.ContainsKey("TAB_trcd") && dane["TAB_trcd"].ToString().StartsWith(">")) || (dane.ContainsKey("TAB_trcd") && dane["TAB_trcd"].ToString().StartsWith(">"))
                            || (!dane.ContainsKey("TAB_trcd") && rowIndex > -1 && ValueNeed(rowIndex, "TAB_trcd").ToString().StartsWith(">")))
                        {
                            if ((decimal)dTa > (decimal)dTrcd)
                            {
                                wynta = 1;
                            }
                            else
                            {
                                wynta = 2;
                            }
                        }
                        else if ((decimal)dTa >= (decimal)dTrcd)
                        {
                            wynta = 1;
                        }
                        else
                        {
                            wynta = 2;
                        }
                    }
                    #endregion

                    // Any failing flag makes the result 2; otherwise any passing flag makes it 1;
                    // otherwise it is 0. For example, wynIa 1, wynUdb 0 and wynta 2 give 2.
                    result = 0;
                    if (wynIa == 2 || wynUdb == 2 || wynta == 2 || wynContinueTest == 2)
                    {
                        result = 2;
                    }
                    else if (wynIa == 1 || wynUdb == 1 || wynta == 1 || wynContinueTest == 1)
                    {
                        result = 1;
                    }
                    // Remove followed by Add replaces the result whether or not the key was
                    // already in dane.
                    dane.Remove(SpecyficzneKolumny.ColumnOcena);
                    dane.Add(SpecyficzneKolumny.ColumnOcena, result.ToString());
                }
            }
        }

        /// <summary>
        /// Acts only when TAB_Select is part of the change. "✔" sets TAB_Ta to 0.5 and any other
        /// text sets 0.2, discarding any TAB_Ta already in dane. Without TAB_Select, dane is left
        /// untouched.
        /// </summary>
        private void CalculateTa(int rowIndex, Dictionary<string, object> dane)
        {
            if (dane.ContainsKey("TAB_Select"))
            {
                string Select = dane["TAB_Select"].ToString();
                dane.Remove("TAB_Ta");
                if (Select == "✔")
                {
                    dane.Add("TAB_Ta", 0.5m);
                }
                else
                {
                    dane.Add("TAB_Ta", 0.2m);
                }
            }
            return;
        }

        /// <summary>
        /// CalculateTa must run before CalculateOcena so that scoring compares against the TAB_Ta
        /// just derived from TAB_Select rather than a stored one. Exceptions are logged and not
        /// rethrown, so dane may keep a new TAB_Ta without a new result.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (CanCalculateRow(rowIndex, dane) == false)
                {
                    return;
                }
                CalculateTa(rowIndex, dane);
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR05Form.CalculateField:" + ex.Message, true);
            }

        }
        #endregion

        #region dodatkowe funkcje do ustawiania
        /// <summary>
        /// The fuse methods below look up groupFuseField[0] and match column names against this
        /// semicolon-separated string.
        /// </summary>
        protected override void SetGroupField()
        {
            base.SetGroupField();
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIdn;TAB_FuseSetup");
        }
        #endregion

        #region Bezpieczniki
        /// <summary>
        /// The fuse values are gathered into a new dictionary and written with one UpdateDataRow
        /// call. The undo label is the FillFuse text with %1% replaced by name, characteristic and
        /// In.
        /// </summary>
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);
            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }

        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            dane = dane ?? new Dictionary<string, object>();
            // Matching uses the column name followed by ";". For example, "TAB_FuseType;" is found
            // in the group string and the four fuse columns plus TAB_In are overwritten.
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIdn");
                dane.Add("TAB_FuseIdn", bezpiecznik.Idn);
                dane.Remove("TAB_In");
                dane.Add("TAB_In", bezpiecznik.In);
                dane.Remove("TAB_FuseSetup");
                // The fuse type enum is stored as a long; GetFuseFromGroup parses it back and
                // casts it to FuseType.
                dane.Add("TAB_FuseSetup", (long)bezpiecznik.Typ);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when the column is not in the fuse group. Otherwise it rebuilds a Fuse from
        /// the stored row, taking both In and Idn from TAB_FuseIdn and ta from the caller. An
        /// unparsable TAB_FuseIdn leaves In and Idn at 0, because TryParse writes 0 on failure.
        /// </summary>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, taValueEnum newTa)
        {
            Fuse output = null;
            if (groupFuseField[0].Contains(columnName))
            {
                output = new Fuse();
                output.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                output.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIdn").ToString(), out output.In);
                output.ta = newTa;
                output.Idn = output.In;

                if (string.IsNullOrEmpty(output.Name) && string.IsNullOrEmpty(output.Characteristic))
                {
                    output.Typ = FuseType.NaN;
                }
                // TAB_FuseSetup holds the long written by InsertFuseIntoField. An unparsable value
                // gives 0 before the cast to FuseType.
                try
                {
                    long typ;
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out typ);
                    output.Typ = (FuseType)typ;
                }
                catch (Exception)
                {

                }
            }
            return output;
        }
        #endregion
    }
}
