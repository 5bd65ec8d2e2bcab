/*
 * Defines the R08 protocol table. Its rows hold four fuse columns and ten R columns named after
 * pairs of L1, L2, L3, N and PE, plus Ra, Uiso, three user columns, Pom and the evaluation and
 * remark columns. Imported instrument data passes through TransformSingleEsonel, which copies the
 * reading of a named pair under a normalized key before the base transform runs. Edited or stored
 * values then reach CalculateField, which sets the evaluation by comparing each R value with Ra.
 * FillStatisticForFactura and FillStatisticProtocol count header rows in SQLite to fill statistics
 * DataTables. The fuse methods move a Fuse into and out of the fuse columns through the group
 * entry that SetGroupField registers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

using EvvoZa.DastawcyDanych.BazaDanych;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;
using EvvoZa.DastawcyDanych.Config.Esonel;
using static EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTable;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Each instance is built for one TREk_1_ID value, which is handed unchanged to
    /// ProtocolTableBase.
    /// </summary>
    class ProtocolTableR08 : ProtocolTableBase
    {
        /// <summary>
        /// The column to clear.
        /// </summary>
        /// <returns>An array of string.</returns>
        internal static String[] columnToClear()
        {
            // SpecificColumnNameClass supplies the evaluation and remark column names for
            // TableR08, which are appended after the eleven fixed columns.
            SpecificColumnNameClass specificColumn = new SpecificColumnNameClass(TableAndElements.TableR08);

            // The list holds the ten R columns and Uiso but not Ra, the fuse columns, the user
            // columns or Pom, so clearing these columns leaves Ra and the fuse data in place.
            return new String[] { DefTabName.RL1L2, DefTabName.RL2L3, DefTabName.RL3L1,
                                  DefTabName.RL1PE, DefTabName.RL2PE, DefTabName.RL3PE,
                                  DefTabName.RL1N, DefTabName.RL2N, DefTabName.RL3N,
                                  DefTabName.RNPE, DefTabName.Uiso, specificColumn.ColumnOcena, specificColumn.ColumnUwagi
                };
        }

        protected override string createString()
        {
            // The base text is extended rather than closed: this method adds a leading comma, its
            // own column list and then the closing parenthesis.
            string stringCommand = base.createString();
            // Every column, the numeric ones included, is declared TEXT, so CalculateOcena and
            // GetFuseFromGroup parse stored values instead of relying on a stored type. The last
            // entry has no trailing comma because the list is closed right after it.
            stringCommand += String.Concat(",", DefTabName.FuseName, " TEXT,", DefTabName.FuseType, " TEXT,",
                                                DefTabName.FuseIn, " TEXT,", DefTabName.FuseSetup, " TEXT,",

                                                DefTabName.RL1L2, " TEXT,", DefTabName.RL2L3, " TEXT,", DefTabName.RL3L1, " TEXT,",
                                                DefTabName.RL1PE, " TEXT,", DefTabName.RL2PE, " TEXT,", DefTabName.RL3PE, " TEXT,",
                                                DefTabName.RL1N, " TEXT,", DefTabName.RL2N, " TEXT,", DefTabName.RL3N, " TEXT,",
                                                DefTabName.RNPE, " TEXT,", DefTabName.Ra, " TEXT,", DefTabName.Uiso, " TEXT,",
                                                DefTabName.User1, " TEXT,", DefTabName.User2, " TEXT,", DefTabName.User3, " TEXT,",

                                                DefTabName.Pom, " TEXT,",
                                                SpecyficzneKolumny.ColumnOcena, " TEXT,", SpecyficzneKolumny.ColumnUwagi, " TEXT"
                                                );

            stringCommand += ")";

            return stringCommand;
        }

        #region Contruct and transform external parametrs
        public ProtocolTableR08(long TREk_1_ID) : base(TREk_1_ID)
        {
            // TypProtokolu is assigned before TRECreateTable runs, so anything the creation reads
            // from it already sees TableR08.
            TypProtokolu = TableAndElements.TableR08;

            // If creation fails, construction aborts with an exception, so a constructed instance
            // always had TRECreateTable return true.
            if (!TRECreateTable()) throw new Exception("ProtocolTableR08: Table not exist and can't create.");
        }

        #region Esonel
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // Everything before the base call sits inside a try whose catch is empty. Any
            // exception stops the remaining steps silently, including the ArgumentException from
            // Dictionary.Add when the target key already exists. base.TransformSingleEsonel still
            // runs on data as far as it was changed.
            try
            {
                string idName;
                // The three keys are tried in order, and the first one present supplies idName.
                // The ZLoop branch is considered only when none of them is present.
                if (data.TryGetValue(EsonelParameterName.RisoPairName, out idName) ||
                    data.TryGetValue(EsonelParameterName.EvseRisoMeasureType, out idName) ||
                    data.TryGetValue(EsonelParameterName.CableOptions, out idName)
                    )
                {
                    // data contain parameter for R-iso (R08 or R-evse or cabel R-iso)
                    idName = idName.Replace("/", null).Replace("-", null).Replace("Out", null).ToUpper();
                    // idName has had every "/", "-" and "Out" removed and been uppercased, so
                    // "L1/L2" becomes "L1L2". It counts as predefined only if the result equals
                    // one of the fourteen constants in CheckIfPairIsPredefined.
                    if (CheckIfPairIsPredefined(idName))
                    {
                        string stringValue;
                        // A predefined pair takes its reading from the key formed by
                        // RisoPrefixName plus the normalized name and copies it under the bare
                        // name. For example, "L1L2" is read from RisoPrefixName + "L1L2".
                        if (data.TryGetValue(String.Concat(EsonelParameterName.RisoPrefixName, idName), out stringValue))
                        {
                            data.Add(idName, stringValue);
                        }
                        else if (data.ContainsKey(EsonelParameterName.RisoOnePair))
                        {
                            // When the prefixed key is missing, a single-pair reading is filed
                            // under RisoOutL1N rather than under the normalized name.
                            data.Add(EsonelParameterName.RisoOutL1N, data[EsonelParameterName.RisoOnePair]);
                        }
                    }
                    else if (data.ContainsKey(EsonelParameterName.RisoOnePair))
                    {
                        // A pair name that is not predefined still receives the single-pair
                        // reading, under its own normalized name.
                        data.Add(idName, data[EsonelParameterName.RisoOnePair]);
                    }
                    else
                    {
                        // With neither source present, nothing is added to data; only this log
                        // entry records the case.
                        Logger.LogInfo("Unknown pair:" + idName);
                    }

                    string interfaceValue;
                    if (data.TryGetValue(EsonelParameterName.InterfaceOptions, out interfaceValue))
                    {
                        // The interface option is replaced by its text from the
                        // EsonelParameterValues section, with the raw value as fallback, so an
                        // unknown value stays as it was.
                        data[EsonelParameterName.InterfaceOptions] = Program.interfaceLang.ReadString("EsonelParameterValues", interfaceValue, interfaceValue);
                    }

                }
                else if (data.TryGetValue(EsonelParameterName.ZLoopMeasureType, out idName))
                {
                    // Same normalization as in the R-iso branch.
                    idName = idName.Replace("/", null).Replace("-", null).Replace("Out", null).ToUpper();
                    if (CheckIfPairIsPredefined(idName))
                    {
                        string stringValue;
                        // Uses ZloopPrefixName. Unlike the R-iso branch, there is no single-pair
                        // fallback when the prefixed key is missing, so nothing is added in that
                        // case.
                        if (data.TryGetValue(String.Concat(EsonelParameterName.ZloopPrefixName, idName), out stringValue))
                        {
                            data.Add(idName, stringValue);
                        }
                    }
                    else if (data.ContainsKey(EsonelParameterName.LoopZLN))
                    {
                        // A loop pair that is not predefined copies LoopZLN under RisoL1N,
                        // whatever the pair name was.
                        data.Add(EsonelParameterName.RisoL1N, data[EsonelParameterName.LoopZLN]);
                    }
                    else
                    {
                        Logger.LogInfo("Unknown pair:" + idName);
                    }

                    string interfaceValue;
                    if (data.TryGetValue(EsonelParameterName.InterfaceOptions, out interfaceValue))
                    {
                        data[EsonelParameterName.InterfaceOptions] = Program.interfaceLang.ReadString("EsonelParameterValues", interfaceValue, interfaceValue);
                    }

                }
            }
            catch (Exception)
            {
            }
            // Runs whether or not the steps above succeeded.
            base.TransformSingleEsonel(data);
        }

        public static bool CheckIfPairIsPredefined(string pair)
        {
            // Exact, case-sensitive comparison against fourteen constants. TransformSingleEsonel
            // passes names already stripped and uppercased, so a constant matches there only if
            // its value has that form.
            switch (pair)
            {
                case EsonelParameterName.RisoOutL1LN:
                case EsonelParameterName.RisoL1L2:
                case EsonelParameterName.RisoL1L3:
                case EsonelParameterName.RisoL1PE:
                case EsonelParameterName.RisoL2L1:
                case EsonelParameterName.RisoL2L3:
                case EsonelParameterName.RisoL2PE:
                case EsonelParameterName.RisoL3L2:
                case EsonelParameterName.RisoL3L1:
                case EsonelParameterName.RisoL3PE:
                case EsonelParameterName.RisoL1N:
                case EsonelParameterName.RisoL2N:
                case EsonelParameterName.RisoL3N:
                case EsonelParameterName.RisoNPE:
                    return true;
                default:
                    return false;
            }
        }
        #endregion
        #endregion

        #region Protocol structure functions
        /// <summary>
        /// Calculates the ocena.
        /// </summary>
        /// <param name="rowIndex">The row index.</param>
        /// <param name="dane">The dane.</param>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            // Ra stays null when no numeric value is found. If any R value then parses, the
            // comparison unboxes null and throws NullReferenceException; CalculateField catches
            // and logs it, and the evaluation in dane stays unchanged. If no R value parses, '0'
            // is stored without error.
            object Ra = null;

            // CanCalculateEvaluate can veto evaluation for this row before any value is read.
            if (!CanCalculateEvaluate(rowIndex, dane)) return;
            // These ten columns are compared with Ra; Uiso and the user columns take no part.
            String[] RiValid = new String[]{ DefTabName.RL1L2, DefTabName.RL2L3, DefTabName.RL3L1,
                                             DefTabName.RL1PE, DefTabName.RL2PE, DefTabName.RL3PE,
                                             DefTabName.RL1N, DefTabName.RL2N, DefTabName.RL3N,
                                             DefTabName.RNPE
            };
            // Work is done only when dane touches Ra, one of the ten R columns or the evaluation
            // itself; any other edit leaves dane untouched.
            if (dane.ContainsKey(DefTabName.Ra) ||

                dane.ContainsKey(DefTabName.RL1L2) || dane.ContainsKey(DefTabName.RL2L3) || dane.ContainsKey(DefTabName.RL3L1) ||
                dane.ContainsKey(DefTabName.RL1PE) || dane.ContainsKey(DefTabName.RL2PE) || dane.ContainsKey(DefTabName.RL3PE) ||
                dane.ContainsKey(DefTabName.RL1N) || dane.ContainsKey(DefTabName.RL2N) || dane.ContainsKey(DefTabName.RL3N) ||
                dane.ContainsKey(DefTabName.RNPE) ||

                dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)
                )
            { //zawiera które ze zmiennych na które należy reagować
                object rowValue;
                // '0' survives only when no R value could be parsed. '1' means every parsed value
                // was at least Ra, and '2' means one was below it.
                decimal tryResult; char ocena = '0';


                #region Ra
                // A Ra present in dane wins. If it is present but not numeric, the stored value is
                // not consulted and Ra stays null.
                if (dane.TryGetValue(DefTabName.Ra, out rowValue)) // try from setup
                {
                    if (decimal.TryParse(rowValue.ToString(), out tryResult))
                    { // value is number
                        Ra = tryResult;
                    }
                }
                else if (rowIndex > -1) // need from base
                {
                    // A rowIndex of -1 or less means there is no stored row, so only values in
                    // dane can be used.
                    rowValue = ValueNeed(rowIndex, DefTabName.Ra);

                    // ToString on a null stored value throws, and that exception ends up in
                    // CalculateField's catch.
                    if (decimal.TryParse(rowValue.ToString(), out tryResult))
                    { // value is number
                        Ra = tryResult;
                    }
                }
                #endregion
                #region Ri
                // Each column comes from dane if present, otherwise from the stored row. A value
                // that cannot be parsed is skipped with continue and has no effect on the result.
                for (int i = 0; i < RiValid.Length; i++)
                {
                    object Ri;
                    if (dane.ContainsKey(RiValid[i]))
                    {
                        string value = dane[RiValid[i]].ToString().Trim();

                        // A leading '>' or '<' marks a bound. TrimStart removes every leading
                        // bound character, so ">500" and ">>500" both parse as 500 and are
                        // compared as plain numbers.
                        if (value.StartsWith(">") || value.StartsWith("<"))
                        {
                            if (!decimal.TryParse(value.TrimStart(new Char[] { '>', '<' }), out tryResult))
                                continue;

                            Ri = tryResult;
                        }
                        else
                        {
                            // decimal.TryParse uses the current culture here, so which decimal
                            // separator is accepted depends on the machine settings.
                            if (!decimal.TryParse(dane[RiValid[i]].ToString(), out tryResult))
                                continue;

                            Ri = tryResult;
                        }
                    }
                    else
                    {
                        // Without a stored row, a column missing from dane is simply skipped.
                        if (rowIndex <= -1) continue; // parametr nie został zdefiniowany
                        rowValue = ValueNeed(rowIndex, RiValid[i]);

                        if (rowValue == null) continue; // w bazie paramter jest pusty

                        // A stored decimal is used directly; any other value goes through its
                        // text.
                        if (rowValue is decimal)
                        {
                            Ri = rowValue;
                        }
                        else // array or string
                        {
                            string value = rowValue.ToString().Trim();

                            // Stored text starting with '>' or '<' has the bound prefix stripped
                            // before parsing, as for edited values.
                            if (value.StartsWith(">") || value.StartsWith("<"))
                            {
                                if (!decimal.TryParse(value.TrimStart(new Char[] { '>', '<' }), out tryResult)) // problem with convert to number
                                    continue;
                                Ri = tryResult;
                            }
                            else
                            {
                                if (!decimal.TryParse(rowValue.ToString(), out tryResult)) // problem with convert to number
                                    continue;
                                Ri = tryResult;
                            }
                        }

                    }

                    // Worked example with Ra = 1: RL1L2 = "200" gives '1' and the loop continues;
                    // RL2L3 = "<0.5" parses as 0.5, gives '2' and stops the loop. Because the loop
                    // breaks on the first value below Ra, column order cannot change the final
                    // outcome.
                    if ((decimal)Ri < (decimal)Ra)
                    {
                        ocena = '2';
                        break;
                    }
                    else
                    {
                        ocena = '1';
                    }
                }
                #endregion

                // Remove followed by Add replaces any evaluation already in dane. The result is
                // stored as the text "0", "1" or "2", which FillStatisticProtocol counts as not
                // set, OK and not OK.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocena.ToString());
            }
            return;
        }

        /// <summary>
        /// Calculates the field.
        /// </summary>
        /// <param name="dane">The dane.</param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // CanCalculateRow is checked first. Exceptions from either step are logged with the
            // stack trace through Logger.WriteError and not rethrown, so the caller keeps dane as
            // far as it was changed.
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) return;

                CalculateOcena(rowIndex, dane);
            }
            catch (Exception err)
            {
                Logger.WriteError("tableR08Form.CalculateField:" + err.Message + "\n" + err.StackTrace, true);
            }
        }
        #endregion

        #region Statistick to factura
        /// <summary>
        /// Counts qualifying header rows of the table named by typ and appends a title row plus one
        /// row per count to tabela. The column names in these queries are fixed TAB_ names, not
        /// taken from SpecificColumnNameClass.
        /// </summary>
        internal static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            // The command gets no connection here. Program.protokol.ExecuteScalar runs it, and the
            // same object is reused for both queries.
            SQLiteCommand conn = new SQLiteCommand();

            // Counts named header rows whose three L-L columns are all empty and which have
            // exactly one PE column filled together with its matching N column. The L1 case also
            // requires L2N and L3N to be empty; the L2 and L3 cases check only the other two PE
            // columns.
            conn.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` ="
                                + (int)RowTyp.Header + " AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)  AND "
                                + " ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL)  AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL)  AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL)) AND "
                                + " (((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) "
                                + "       AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL) "
                                + "       AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL))"
                                + "   OR ((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) "
                                + "       AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL))"
                                + "   OR ((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL) "
                                + "       AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL))"
                                + ")";

            Object pomiar1f = Program.protokol.ExecuteScalar(conn);

            // Counts named header rows with at least one complete triple filled: all three L-L
            // columns, all three PE columns, or all three N columns.
            conn.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` "
                                + " WHERE `TAB_RowTyp` = " + (int)RowTyp.Header + " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) "
                                + " AND (((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL)  AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL))"
                                + "   OR ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL))"
                                + "   OR ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL)  AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";
            Object pomiar3f = Program.protokol.ExecuteScalar(conn);

            // Results are used only when they are long, the type COUNT yields through
            // System.Data.SQLite. If neither result is long, or both are zero, nothing is added.
            if (!(pomiar1f is long) && !(pomiar3f is long)) return;
            // If only one result is long and it is zero, this test does not return, so a title row
            // and a zero-count row are still added.
            if ((pomiar1f is long && (long)pomiar1f <= 0) && (pomiar3f is long && (long)pomiar3f <= 0)) return;

            #region Table for fill
            // A table created here is local to the method, so when the argument is null the caller
            // never sees the rows.
            if (tabela == null) tabela = new DataTable();

            // Columns are added only to an empty schema. A table passed in with columns must
            // already have all five names, or the row indexers below throw.
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add(DefTabName.RowTyp);
                tabela.Columns.Add(DefTabName.TableTyp);

                tabela.Columns.Add(DefTabName.ObjectName);

                tabela.Columns.Add(DefTabName.RowCount1);
                // RowCount2 is created but never filled by this method.
                tabela.Columns.Add(DefTabName.RowCount2);
            }
            #endregion
            
            #region Add row "Rezystancja doziemienia"
            DataRow newRow;
            newRow = tabela.NewRow();
            newRow[DefTabName.RowTyp] = (int)(RowTyp.TitleInTable);
            newRow[DefTabName.ObjectName] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
            tabela.Rows.Add(newRow);
            #endregion

            #region Add row "pomiar1f", row3g
            // Unlike FillStatisticProtocol, a count of zero still produces a row here, as long as
            // it is long.
            if (pomiar1f is long)
            {
                newRow = tabela.NewRow();
                newRow[DefTabName.RowTyp] = (int)(RowTyp.SimpleStatistickInfo);
                // TableTyp carries the numeric table type with ".1" for the first count and ".2"
                // for the second, so a type value n gives "n.1" and "n.2".
                newRow[DefTabName.TableTyp] = ((int)typ).ToString() + ".1";
                newRow[DefTabName.ObjectName] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                newRow[DefTabName.RowCount1] = pomiar1f;
                tabela.Rows.Add(newRow);
            }
            if (pomiar3f is long)
            {
                newRow = tabela.NewRow();
                newRow[DefTabName.RowTyp] = (int)(RowTyp.SimpleStatistickInfo);
                newRow[DefTabName.TableTyp] = ((int)typ).ToString() + ".2";
                newRow[DefTabName.ObjectName] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                newRow[DefTabName.RowCount1] = pomiar3f;
                tabela.Rows.Add(newRow);
            }
            #endregion
        }
        #endregion

        #region Statistick to Protocol
        /// <summary>
        /// Builds the protocol statistics as rows keyed by TableTyp and InfoTyp: the two
        /// measurement counts, evaluation counts, rows with remarks, and an object count. From the
        /// evaluation queries onward, column names come from SpecificColumnNameClass.
        /// </summary>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass specificColumn = new SpecificColumnNameClass(typ);
            SQLiteCommand conn = new SQLiteCommand();

            #region Table for fill
            // Same null handling as FillStatisticForFactura: a table created here never reaches
            // the caller.
            if (tabela == null) tabela = new DataTable();

            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add(DefTabName.RowTyp);
                tabela.Columns.Add(DefTabName.TableTyp);

                tabela.Columns.Add(DefTabName.InfoTyp);
                tabela.Columns.Add(DefTabName.ObjectName);

                tabela.Columns.Add(DefTabName.RowCount1);
            }
            #endregion

            #region measurement type
            // Same two queries as in FillStatisticForFactura.
            conn.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` ="
                                    + (int)RowTyp.Header + " AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)  AND "
                                    + " ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL)  AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL)  AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL)) AND "
                                    + " (((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) "
                                    + "       AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL) "
                                    + "       AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL))"
                                    + "   OR ((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) "
                                    + "       AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL))"
                                    + "   OR ((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL) "
                                    + "       AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL))"
                                    + ")";

            Object pomiar1f = Program.protokol.ExecuteScalar(conn);

            conn.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` "
                                + " WHERE `TAB_RowTyp` = " + (int)RowTyp.Header + " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) "
                                + " AND (((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL)  AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL))"
                                + "   OR ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL))"
                                + "   OR ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL)  AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";

            Object pomiar3f = Program.protokol.ExecuteScalar(conn);

            // If neither count is long, this block is skipped and the method goes on to the later
            // sections without a title row.
            if (pomiar1f is long || pomiar3f is long)
            {
                // When a count is long but none is positive, the method returns here, so the
                // evaluation, remark and object rows are not produced either.
                if ((pomiar1f is long && (long)pomiar1f > 0) || (pomiar3f is long && (long)pomiar3f > 0))
                {
                    DataRow newRow;
                    newRow = tabela.NewRow();

                    newRow[DefTabName.RowTyp] = (int)(RowTyp.TitleInTable);
                    newRow[DefTabName.ObjectName] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(newRow);
                }
                else
                {
                    return;
                }
                
                // Rows are added only for positive counts, and they are told apart by InfoTyp
                // rather than by a suffix on TableTyp.
                if (pomiar1f is long && (long)pomiar1f > 0)
                {
                    DataRow newRow;
                    newRow = tabela.NewRow();
                    newRow[DefTabName.RowTyp] = (int)RowTyp.SimpleStatistickInfo;
                    newRow[DefTabName.TableTyp] = ((int)typ).ToString();
                    newRow[DefTabName.InfoTyp] = (int)SimpleStatistickInfo.pomiar1f;
                    newRow[DefTabName.ObjectName] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    newRow[DefTabName.RowCount1] = pomiar1f;
                    tabela.Rows.Add(newRow);
                }
                

                if (pomiar3f is long && (long)pomiar3f > 0)
                {
                    DataRow newRow;
                    newRow = tabela.NewRow();

                    newRow[DefTabName.RowTyp] = (int)RowTyp.SimpleStatistickInfo;
                    newRow[DefTabName.TableTyp] = ((int)typ).ToString();
                    newRow[DefTabName.InfoTyp] = (int)SimpleStatistickInfo.pomiar3f;
                    newRow[DefTabName.ObjectName] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    newRow[DefTabName.RowCount1] = pomiar3f;
                    tabela.Rows.Add(newRow);
                }
            }
            #endregion

            // Evaluation rows need an evaluation column; the remark and object counts below run
            // regardless.
            if (specificColumn.ColumnOcena != null)
            {
                #region Evaluate OK,NOK
                //oceny
                conn.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specificColumn.ColumnNameRowTyp + "` = " + (int)RowTyp.Header
                                        + " AND `" + specificColumn.ColumnTitleText + "`<>'' AND `" + specificColumn.ColumnTitleText + "` IS NOT NULL "
                                        + " AND `" + specificColumn.ColumnOcena + "`=1 ";

                // Counts named header rows whose evaluation is 1, the value CalculateOcena writes
                // when no R value is below Ra.
                pomiar1f = Program.protokol.ExecuteScalar(conn);
                if (pomiar1f is long && (long)pomiar1f > 0)
                {
                    DataRow newRow;
                    newRow = tabela.NewRow();

                    newRow[DefTabName.RowTyp] = (int)RowTyp.SimpleStatistickInfo;
                    newRow[DefTabName.TableTyp] = (int)typ;
                    newRow[DefTabName.InfoTyp] = (int)SimpleStatistickInfo.evaluateOK;
                    newRow[DefTabName.ObjectName] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    newRow[DefTabName.RowCount1] = pomiar1f;
                    tabela.Rows.Add(newRow);
                }

                // Values 2 and 4 both count as not OK.
                conn.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specificColumn.ColumnNameRowTyp + "` = " + (int)RowTyp.Header
                                        + " AND `" + specificColumn.ColumnTitleText + "`<>'' AND `" + specificColumn.ColumnTitleText + "` IS NOT NULL "
                                        + " AND (`" + specificColumn.ColumnOcena + "`=2 OR `" + specificColumn.ColumnOcena + "`=4)";

                pomiar1f = Program.protokol.ExecuteScalar(conn);
                if (pomiar1f is long && (long)pomiar1f > 0)
                {
                    DataRow newRow;
                    newRow = tabela.NewRow();

                    newRow = tabela.NewRow();
                    newRow[DefTabName.RowTyp] = (int)RowTyp.SimpleStatistickInfo;
                    newRow[DefTabName.TableTyp] = (int)typ;
                    newRow[DefTabName.InfoTyp] = (int)SimpleStatistickInfo.evaluateNOK;
                    newRow[DefTabName.ObjectName] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK"); ;
                    newRow[DefTabName.RowCount1] = pomiar1f;
                    tabela.Rows.Add(newRow);
                }

                // 0, empty text and NULL all count as not set. This covers rows CalculateOcena
                // left at '0' as well as rows that were never evaluated.
                conn.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specificColumn.ColumnNameRowTyp + "` = " + (int)RowTyp.Header
                                        + " AND `" + specificColumn.ColumnTitleText + "`<>'' AND `" + specificColumn.ColumnTitleText + "` IS NOT NULL "
                                        + " AND (`" + specificColumn.ColumnOcena + "`=0 OR `" + specificColumn.ColumnOcena + "`=''OR `" + specificColumn.ColumnOcena + "` IS NULL)";

                pomiar1f = Program.protokol.ExecuteScalar(conn);
                if (pomiar1f is long && (long)pomiar1f > 0)
                {
                    DataRow newRow;
                    newRow = tabela.NewRow();

                    newRow = tabela.NewRow();
                    newRow[DefTabName.RowTyp] = (int)RowTyp.SimpleStatistickInfo;
                    newRow[DefTabName.TableTyp] = (int)typ;
                    newRow[DefTabName.InfoTyp] = (int)SimpleStatistickInfo.evaluateNotSet;
                    newRow[DefTabName.ObjectName] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet"); ;
                    newRow[DefTabName.RowCount1] = pomiar1f;
                    tabela.Rows.Add(newRow);
                }
                #endregion
            }
            #region Uwagi
            //uwagi
            conn.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specificColumn.ColumnNameRowTyp + "` = " + (int)RowTyp.Header
                                    + " AND `" + specificColumn.ColumnTitleText + "`<>'' AND `" + specificColumn.ColumnTitleText + "` IS NOT NULL "
                                    + " AND `" + specificColumn.ColumnUwagi + "`<>'' AND `" + specificColumn.ColumnUwagi + "` IS NOT NULL";

            // Counts named header rows with a non-empty remark column, reported as
            // evaluateWorning. Such a row can also appear in one of the evaluation counts.
            pomiar1f = Program.protokol.ExecuteScalar(conn);
            if (pomiar1f is long && (long)pomiar1f > 0)
            {
                DataRow newRow;
                newRow = tabela.NewRow();

                newRow = tabela.NewRow();
                newRow[DefTabName.RowTyp] = (int)RowTyp.SimpleStatistickInfo;
                newRow[DefTabName.TableTyp] = (int)typ;
                newRow[DefTabName.InfoTyp] = (int)SimpleStatistickInfo.evaluateWorning;
                newRow[DefTabName.ObjectName] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                newRow[DefTabName.RowCount1] = pomiar1f;
                tabela.Rows.Add(newRow);
            }
            #endregion

            #region Obiects list
            // With the automatic setting, exactly one source is used: the object tree when it has
            // more than one element, otherwise title rows. With manual settings, either source,
            // both or neither may be on, and the counts of enabled sources are added together.
            bool objTree = false;
            bool objRows = false;
            long obiektow = 0;

            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                //auto selection
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                {//tree exist
                    objTree = true;
                }
                else
                {//tree not exist (first any)
                    objRows = true;
                }
            }
            else
            {
                objTree = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                objRows = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }

            if (objTree)
            {
                // Counts distinct tree IDs among named header rows, that is, the tree elements
                // that own at least one such row.
                conn.CommandText = "SELECT COUNT(DISTINCT `" + specificColumn.ColumnTreeID + "`) FROM `" + typ.ToString() + "` WHERE `" + specificColumn.ColumnNameRowTyp + "` = " + (int)RowTyp.Header
                                           + " AND (`" + specificColumn.ColumnTitleText + "`<>''  AND `" + specificColumn.ColumnTitleText + "` IS NOT NULL)";
                pomiar1f = Program.protokol.ExecuteScalar(conn);
                if (pomiar1f is long && (long)pomiar1f > 0)
                {
                    obiektow += (long)pomiar1f;
                }
            }
            if (objRows)
            {
                // Counts title rows in the table itself, whatever their name.
                conn.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specificColumn.ColumnNameRowTyp + "` = " + (int)RowTyp.TitleInTable;
                                       
                pomiar1f = Program.protokol.ExecuteScalar(conn);
                if (pomiar1f is long && (long)pomiar1f > 0)
                {
                    obiektow += (long)pomiar1f;
                }
            }

            // The objects row appears only for a positive total.
            if (obiektow > 0)
            {
                DataRow newRow;
                newRow = tabela.NewRow();

                newRow = tabela.NewRow();
                newRow[DefTabName.RowTyp] = (int)RowTyp.SimpleStatistickInfo;
                newRow[DefTabName.TableTyp] = (int)typ;
                newRow[DefTabName.InfoTyp] = (int)SimpleStatistickInfo.evaluateObiects;
                newRow[DefTabName.ObjectName] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                newRow[DefTabName.RowCount1] = obiektow;
                tabela.Rows.Add(newRow);
            }
            #endregion
        }
        #endregion
        #region Fuse

        /// <summary>
        /// try fill the fuse field
        /// </summary>
        protected override void SetGroupField()
        {
            // The base groups are registered first, and the fuse group is appended after them. The
            // fuse methods below test membership against groupFuseField[0].
            base.SetGroupField();

            // The four names are joined with ';' so that one Contains call on a single string can
            // test membership. Only the first three names are followed by ';', so a test for
            // columnName + ";" matches FuseName, FuseType and FuseIn but not FuseSetup.
            groupFuseField.Add(DefTabName.FuseName + ";" + DefTabName.FuseType + ";" + DefTabName.FuseIn + ";" + DefTabName.FuseSetup);
        }

        /// <summary>
        /// Gets the ta for fuse group.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="rowIndex">The row index.</param>
        /// <returns>A taValueEnum.</returns>
        internal override taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            // NaN is returned for columns outside the fuse group and for rows whose Ta value is
            // null.
            taValueEnum taValue = taValueEnum.taValue_NaN;

            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                Object objTaValue = ValueNeed(rowIndex, DefTabName.Ta);
                if (objTaValue == null) return taValueEnum.taValue_NaN;
                // Convert.ToInt32 accepts numbers or numeric text. Any other text throws
                // FormatException, which is not caught here.
                taValue = (taValueEnum)Convert.ToInt32(objTaValue);
            }


            return taValue;
        }
        /// <summary>
        /// Inserts the fuse into the field.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="bezpiecznik">The bezpiecznik.</param>
        /// <param name="rowIndex">The row index.</param>
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            // The dictionary is filled by the overload below and then written back to the row
            // together with an undo entry.
            Dictionary<string, object> data = new Dictionary<string, object>();


            this.InsertFuseIntoField(columnName, bezpiecznik, data);
            // The overload's return value is not checked, so a column outside the group still
            // reaches UpdateDataRow, with an empty dictionary. The undo text replaces %1% with the
            // fuse name, characteristic and In, separated by spaces.
            UpdateDataRow(rowIndex, data, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", (bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In)));
        }

        /// <summary>
        /// Inserts the fuse into the field.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="bezpiecznik">The bezpiecznik.</param>
        /// <param name="dane">The dane.</param>
        internal override Boolean InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {

            // A dictionary created here is local, so when dane is null the values are lost to the
            // caller and only the return value reports the match.
            if (dane == null) dane = new Dictionary<string, object>();

            // Any of the first three fuse columns triggers writing all four, so changing one fuse
            // field refreshes the whole fuse.
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                // Removing before each Add overwrites existing entries instead of throwing on a
                // duplicate key.
                dane.Remove(DefTabName.FuseName);
                dane.Add(DefTabName.FuseName, bezpiecznik.Name);
                dane.Remove(DefTabName.FuseType);
                dane.Add(DefTabName.FuseType, bezpiecznik.Characteristic);
                dane.Remove(DefTabName.FuseIn);
                dane.Add(DefTabName.FuseIn, bezpiecznik.In);
                dane.Remove(DefTabName.FuseSetup);
                // The FuseType value is stored as long, going through int.
                dane.Add(DefTabName.FuseSetup, (long)(int)bezpiecznik.Typ);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the fuse from group.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <param name="rowIndex">The row index.</param>
        /// <param name="newTa">The new ta.</param>
        /// <returns>A Fuse.</returns>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, taValueEnum newTa)
        {
            // null is returned for columns outside the fuse group.
            Fuse fuse = null;

            // This test uses Contains without the ';', so any substring of the joined names
            // matches, FuseSetup included.
            if (groupFuseField[0].Contains(columnName))
            {
                fuse = new Fuse();
                // Each read calls ToString on ValueNeed's result, so a null stored value makes
                // this method throw.
                fuse.Name = ValueNeed(rowIndex, DefTabName.FuseName).ToString();
                fuse.Characteristic = ValueNeed(rowIndex, DefTabName.FuseType).ToString();
                // A value that does not parse leaves In at 0, and Idn is copied from In.
                decimal.TryParse(ValueNeed(rowIndex, DefTabName.FuseIn).ToString(), out fuse.In);
                fuse.ta = newTa;
                fuse.Idn = fuse.In;

                // This NaN is overwritten by the FuseSetup read whenever that read succeeds. A
                // failed parse gives fuseTyp 0 and so (FuseType)0; NaN survives only if reading
                // FuseSetup throws inside the try.
                if (String.IsNullOrEmpty(fuse.Name) && String.IsNullOrEmpty(fuse.Characteristic)) fuse.Typ = FuseType.NaN;
                try
                {
                    Int64 fuseTyp;
                    Int64.TryParse(ValueNeed(rowIndex, DefTabName.FuseSetup).ToString(), out fuseTyp);
                    fuse.Typ = (FuseType)fuseTyp;
                }
                catch (Exception) { }
            }

            return fuse;
        }
        #endregion
    }
}
