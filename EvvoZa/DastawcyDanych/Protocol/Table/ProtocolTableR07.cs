/*
 * Defines the R07 protocol table. It covers the table's SQLite columns and maps a pair name in
 * incoming meter data onto one of six pair columns. It evaluates each pair reading against the
 * limit in TAB_Ra, counts statistics from the stored table and handles a fuse field group.
 * Incoming data passes through TransformSingleEsonel before the base transformation, and edits
 * reach CalculateOcena through CalculateField, taking missing values from the stored row via
 * ValueNeed. The static statistic methods run COUNT queries through Program.protokol and append
 * the results as rows of a DataTable. The fuse methods locate their group through
 * groupFuseField[0], which SetGroupField fills.
 */
using EvvoZa.DastawcyDanych.BazaDanych;
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR07 : ProtocolTableBase
    {
        #region oprtacje ogólne
        /// <summary>
        /// Lists the six pair readings, TAB_Uiso and the evaluation and remarks columns; fuse data,
        /// TAB_Ra and the user columns are not listed.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass scn = new SpecificColumnNameClass(TableAndElements.TableR07);
            string[] ret = new string[] {
                "TAB_RL1L2",
                 "TAB_RL2L3",
                 "TAB_RL3L1",
                 "TAB_RL1PEN",
                 "TAB_RL2PEN",
                 "TAB_RL3PEN",
                 "TAB_Uiso" ,
                  scn.ColumnOcena,
                  scn.ColumnUwagi
            };
            return ret;
        }
        protected override string createString()
        {
            string ret = base.createString();

            // Fuse columns come first, then the six pair readings, the TAB_Ra limit and TAB_Uiso.
            // The string continues the base column list and is closed below.
            ret += ",TAB_FuseName TEXT,TAB_FuseType TEXT,TAB_FuseIn TEXT,TAB_FuseSetup TEXT,TAB_RL1L2 TEXT,TAB_RL2L3 TEXT,TAB_RL3L1 TEXT,TAB_RL1PEN TEXT,TAB_RL2PEN TEXT,TAB_RL3PEN TEXT,TAB_Ra TEXT,TAB_Uiso TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            ret += ")";
            return ret;
        }
        public ProtocolTableR07(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR07;
            // TypProtokolu is assigned before TRECreateTable is called, and a failed creation
            // makes the constructor throw.
            if (!TRECreateTable()) throw new Exception("ProtocolTableR07: Table not exist and can't create.");
        }
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // The short-circuit || keeps the value of the first key present among RisoPairName,
            // EvseRisoMeasureType and CableOptions.
            if (data.TryGetValue("RisoPairName", out string value) || data.TryGetValue("EvseRisoMeasureType", out value) || data.TryGetValue("CableOptions", out value))
            {
                // Turns the pair name into a column suffix: "L1-PE/N" becomes "L1PEN" and "L2/L3"
                // becomes "L2L3". "Out" is removed before upper-casing, so only that exact casing
                // is stripped.
                value = value.Replace("/", null).Replace("-", null).Replace("Out", null).ToUpper();
                if (CheckIfPairIsPredefined(value))
                {
                    // Copies the single-pair reading under the pair name as its key. RisoOnePair
                    // must be present and that key must not exist yet, or the dictionary throws.
                    data.Add(value, data["RisoOnePair"]);
                    if (data.TryGetValue("InterfaceOptions", out string ret))
                    {
                        // InterfaceOptions is replaced by the language string read from the
                        // EsonelParameterValues section, with the raw value passed as both key and
                        // default.
                        data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", ret, ret);
                    }
                }
            }
            base.TransformSingleEsonel(data);
        }
        /// <summary>
        /// Exact, case-sensitive match on the six normalised pair names, so a raw pair name must be
        /// normalised first, as TransformSingleEsonel does.
        /// </summary>
        public static bool CheckIfPairIsPredefined(string pair)
        {
            if (pair == "L1L2" || pair == "L2L3" || pair == "L3L1" || pair == "L1PEN" || pair == "L2PEN" || pair == "L3PEN") return true;
            return false;
        }
        #endregion
        #region Operacje na polach

        /// <summary>
        /// Unlike R06, a reading below the TAB_Ra limit fails. The first pair under the limit sets
        /// '2' and stops the loop, and any reading at or above the limit sets '1'. '0' remains when
        /// no pair or no limit could be read. Example: TAB_Ra 1 with pairs 2.5, "&gt;10" and 0.5
        /// gives 1, then 1, then 2 at 0.5.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            string[] pola = new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PEN", "TAB_RL2PEN", "TAB_RL3PEN", };
            if (!CanCalculateEvaluate(rowIndex, dane)) return;
            object Rn = null;
            // Evaluates only when the edit touches the limit, a pair reading or the evaluation
            // column.
            if (dane.ContainsKey("TAB_Ra") || dane.ContainsKey("TAB_RL1L2") || dane.ContainsKey("TAB_RL2L3") || dane.ContainsKey("TAB_RL3L1") || dane.ContainsKey("TAB_RL1PEN") || dane.ContainsKey("TAB_RL2PEN") || dane.ContainsKey("TAB_RL3PEN") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {

                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out decimal nRn)) Rn = nRn;
                }
                else if (rowIndex > -1)
                {
                    object cell = ValueNeed(rowIndex, "TAB_Ra");
                    if (decimal.TryParse(cell.ToString(), out decimal nRn)) Rn = nRn;
                }


                char ver = '0';
                for (int i = 0; i < pola.Length; i++)
                {
                    object testValue = null;
                    if (dane.ContainsKey(pola[i]))
                    {

                        // Any leading '>' or '<' is stripped and the bound is compared as the
                        // value itself, so "<0.5" counts as 0.5.
                        string tmp = dane[pola[i]].ToString().Trim();
                        if (tmp.StartsWith(">") || tmp.StartsWith("<"))
                        {
                            if (!decimal.TryParse(tmp.TrimStart('>', '<'), out decimal odczyt)) continue;
                            testValue = odczyt;
                        }
                        else
                        {
                            // decimal.TryParse accepts the surrounding whitespace of the untrimmed
                            // text; an unparsable reading skips only this pair.
                            if (!decimal.TryParse(dane[pola[i]].ToString(), out decimal odczyt)) continue;
                            testValue = odczyt;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        object cell = ValueNeed(rowIndex, pola[i]);
                        // A null stored cell skips the pair; a cell that is already a decimal is
                        // used as it is.
                        if (cell == null) continue;
                        if (cell is decimal odczyt) testValue = odczyt;
                        else
                        {

                            string tmp = cell.ToString().Trim();
                            if (tmp.StartsWith(">") || tmp.StartsWith("<"))
                            {
                                if (!decimal.TryParse(tmp.TrimStart('>', '<'), out decimal odczytZTekstu)) continue;
                                testValue = odczytZTekstu;
                            }
                            else
                            {
                                if (!decimal.TryParse(cell.ToString(), out decimal odczytZTekstu)) continue;
                                testValue = odczytZTekstu;
                            }
                        }
                    }
                    else continue;

                    // Without a limit no pair can be judged, so ver stays '0' whatever the
                    // readings.
                    if (Rn == null) continue;
                    if ((decimal)testValue < (decimal)Rn)
                    {
                        ver = '2';
                        break;
                    }
                    else ver = '1';
                }
                // Remove before Add overwrites any evaluation already in the edit.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, ver.ToString());
            }
        }

        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {

                if (!CanCalculateRow(rowIndex, dane)) return;
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so they do not reach the caller.
                Logger.WriteError("tableR01Form.CalculateField:" + ex.Message, true);
            }
        }
        #endregion
        #region statystyki 
        /// <summary>
        /// Counts two groups of named data rows in the given table. The first group has its three
        /// PEN readings partly but not fully filled. The second has all three phase-to-phase
        /// readings or all three PEN readings filled. COUNT(*) returns a long here, and each `is
        /// long` test decides whether a count is used at all. A title row is followed by rows keyed
        /// N.1 and N.2, where N is the table type number.
        /// </summary>
        internal static void FillStatisticForFactura(TableAndElements typ, System.Data.DataTable tabela)
        {

            SQLiteCommand sqlite_command = new SQLiteCommand();
            // The two NOT clauses exclude rows with all three PEN values filled and rows with all
            // three empty. For example, L1PEN and L2PEN filled with L3PEN empty is counted.
            sqlite_command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() +
                                                "` WHERE `TAB_RowTyp` = " + ((int)TableRowType.TableRowType_Data).ToString() +
                                                " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND " +
                                                " NOT ((`TAB_RL1PEN`<>'' AND `TAB_RL1PEN`IS NOT NULL) AND (`TAB_RL2PEN`<>'' AND `TAB_RL2PEN`IS NOT NULL) AND (`TAB_RL3PEN`<>'' AND `TAB_RL3PEN`IS NOT NULL) ) " +
                                                "AND NOT((`TAB_RL1PEN`='' OR `TAB_RL1PEN` IS NULL) AND (`TAB_RL2PEN`='' OR `TAB_RL2PEN` IS NULL) AND (`TAB_RL3PEN`='' OR `TAB_RL3PEN` IS NULL))";
            object iloscPomiarow = Program.protokol.ExecuteScalar(sqlite_command);

            sqlite_command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                                                " WHERE `TAB_RowTyp` = " + ((int)TableRowType.TableRowType_Data).ToString() +
                                                " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND (((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) AND (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) AND (`TAB_RL3L1` <> '' AND `TAB_RL3L1` IS NOT NULL)) OR" +
                                                " ((`TAB_RL1PEN` <> '' AND `TAB_RL1PEN`IS NOT NULL) AND (`TAB_RL2PEN` <> '' AND `TAB_RL2PEN`IS NOT NULL) AND (`TAB_RL3PEN` <> '' AND `TAB_RL3PEN` IS NOT NULL)))";
            object iloscPomiaritrojnych = Program.protokol.ExecuteScalar(sqlite_command);

            if (iloscPomiarow is long || iloscPomiaritrojnych is long)
            {
                // Returns only when both counts are longs and neither is positive. If one query
                // gave no long, a zero from the other still produces rows.
                if (((iloscPomiarow is long) && ((long)iloscPomiarow <= 0))
                    && ((iloscPomiaritrojnych is long) && ((long)iloscPomiaritrojnych <= 0))) return;

                if (tabela == null)
                {
                    tabela = new System.Data.DataTable();
                }
                // Columns are added only to a table that has none, so a table with its own layout
                // must already contain these five names.
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                System.Data.DataRow nr = tabela.NewRow();
                nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_DataFactura;
                nr["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(nr);
                // A count that is a long is written even when it is zero.
                if (iloscPomiarow is long)
                {
                    nr = tabela.NewRow();
                    nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_Data;
                    nr["TAB_TableTyp"] = ((int)typ).ToString() + ".1";
                    nr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    nr["TAB_1"] = iloscPomiarow;
                    tabela.Rows.Add(nr);
                }
                if (iloscPomiaritrojnych is long)
                {
                    nr = tabela.NewRow();
                    nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_Data;
                    nr["TAB_TableTyp"] = ((int)typ).ToString() + ".2";
                    nr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    nr["TAB_1"] = iloscPomiaritrojnych;
                    tabela.Rows.Add(nr);
                }
            }
        }
        /// <summary>
        /// Appends a title row and then rows for the two measurement counts, the evaluation
        /// categories, rows with remarks and the number of objects. Each value comes from its own
        /// SQLite query and is added only when positive. When at least one measurement query
        /// returns a long but none is positive, the method returns before any later statistics.
        /// </summary>
        internal static void FillStatisticProtocol(TableAndElements typ, System.Data.DataTable tabela)
        {
            SpecificColumnNameClass scnE = new SpecificColumnNameClass(typ);

            SQLiteCommand sqlite_command = new SQLiteCommand();
            if (tabela == null)
            {
                tabela = new System.Data.DataTable();
            }
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }

            // Same two measurement queries as in FillStatisticForFactura.
            sqlite_command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() +
                                                "` WHERE `TAB_RowTyp` = " + ((int)TableRowType.TableRowType_Data).ToString() +
                                                " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND " +
                                                " NOT ((`TAB_RL1PEN`<>'' AND `TAB_RL1PEN`IS NOT NULL) AND (`TAB_RL2PEN`<>'' AND `TAB_RL2PEN`IS NOT NULL) AND (`TAB_RL3PEN`<>'' AND `TAB_RL3PEN`IS NOT NULL) ) " +
                                                "AND NOT((`TAB_RL1PEN`='' OR `TAB_RL1PEN` IS NULL) AND (`TAB_RL2PEN`='' OR `TAB_RL2PEN` IS NULL) AND (`TAB_RL3PEN`='' OR `TAB_RL3PEN` IS NULL))";
            object iloscPomiarow = Program.protokol.ExecuteScalar(sqlite_command);

            sqlite_command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                                                " WHERE `TAB_RowTyp` = " + ((int)TableRowType.TableRowType_Data).ToString() +
                                                " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND (((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) AND (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) AND (`TAB_RL3L1` <> '' AND `TAB_RL3L1` IS NOT NULL)) OR" +
                                                " ((`TAB_RL1PEN` <> '' AND `TAB_RL1PEN`IS NOT NULL) AND (`TAB_RL2PEN` <> '' AND `TAB_RL2PEN`IS NOT NULL) AND (`TAB_RL3PEN` <> '' AND `TAB_RL3PEN` IS NOT NULL)))";
            object iloscPomiaritrojnych = Program.protokol.ExecuteScalar(sqlite_command);
            // When neither query returned a long, this block is skipped without returning, so the
            // evaluation, remarks and object counts still run.
            if (iloscPomiarow is long || iloscPomiaritrojnych is long)
            {
                // The title row needs at least one positive count; otherwise the else branch
                // leaves the method.
                if ((iloscPomiarow is long && (long)iloscPomiarow > 0) || (iloscPomiaritrojnych is long && (long)iloscPomiaritrojnych > 0))
                {
                    System.Data.DataRow nr = tabela.NewRow();
                    nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_DataProtocol;
                    nr["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(nr);
                }
                else return;


                if (iloscPomiarow is long && (long)iloscPomiarow > 0)
                {
                    System.Data.DataRow nr = tabela.NewRow();
                    nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_Data;
                    nr["TAB_TableTyp"] = ((int)typ).ToString();
                    nr["TAB_InfoTyp"] = (int)Statystyki_RowType.Statystyki_RowType_Table_Measurement1f;
                    nr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    nr["TAB_1"] = iloscPomiarow;
                    tabela.Rows.Add(nr);
                }
                if (iloscPomiaritrojnych is long && (long)iloscPomiaritrojnych > 0)
                {
                    System.Data.DataRow nr = tabela.NewRow();
                    nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_Data;
                    nr["TAB_TableTyp"] = ((int)typ).ToString();
                    nr["TAB_InfoTyp"] = (int)Statystyki_RowType.Statystyki_RowType_Table_Measurement3f;
                    nr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    nr["TAB_1"] = iloscPomiaritrojnych;
                    tabela.Rows.Add(nr);
                }
            }



            #region Ocena

            // The evaluation counts need an evaluation column. OK counts ocenaWyniku_OK, NOK
            // groups Warning with ReguredAction, and not set also takes empty and NULL cells.
            if (scnE.ColumnOcena != null)
            {
                sqlite_command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                    "WHERE `" + scnE.ColumnNameRowTyp + "` = " + ((int)TableRowType.TableRowType_Data).ToString() +
                    " AND `" + scnE.ColumnTitleText + "`<>'' AND `" + scnE.ColumnTitleText + "` IS NOT NULL AND `" + scnE.ColumnOcena + "`=" + ((int)OcenaWyniku.ocenaWyniku_OK).ToString() + " ";

                iloscPomiarow = Program.protokol.ExecuteScalar(sqlite_command);
                if (iloscPomiarow is long && (long)iloscPomiarow > 0)
                {
                    System.Data.DataRow nr = tabela.NewRow();
                    nr = tabela.NewRow();
                    nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_Data;
                    nr["TAB_TableTyp"] = (int)typ;
                    nr["TAB_InfoTyp"] = (int)Statystyki_RowType.Statystyki_RowType_Table_EvaluateOK;
                    nr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    nr["TAB_1"] = iloscPomiarow;
                    tabela.Rows.Add(nr);
                }

                sqlite_command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                    "WHERE `" + scnE.ColumnNameRowTyp + "` = " + ((int)TableRowType.TableRowType_Data).ToString() +
                    " AND `" + scnE.ColumnTitleText + "`<>'' AND `" + scnE.ColumnTitleText + "` IS NOT NULL AND (`" + scnE.ColumnOcena + "`=" + ((int)OcenaWyniku.ocenaWyniku_Warning).ToString() + " OR " +
                    "`" + scnE.ColumnOcena + "`=" + ((int)OcenaWyniku.ocenaWyniku_ReguredAction).ToString() + ")";
                iloscPomiarow = Program.protokol.ExecuteScalar(sqlite_command);
                if (iloscPomiarow is long && (long)iloscPomiarow > 0)
                {
                    System.Data.DataRow nr = tabela.NewRow();
                    nr = tabela.NewRow();
                    nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_Data;
                    nr["TAB_TableTyp"] = (int)typ;
                    nr["TAB_InfoTyp"] = (int)Statystyki_RowType.Statystyki_RowType_Table_EvaluateNOK;
                    nr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                    nr["TAB_1"] = iloscPomiarow;
                    tabela.Rows.Add(nr);
                }


                sqlite_command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                    "WHERE `" + scnE.ColumnNameRowTyp + "` = " + ((int)TableRowType.TableRowType_Data).ToString() +
                    " AND `" + scnE.ColumnTitleText + "`<>'' AND `" + scnE.ColumnTitleText + "` IS NOT NULL AND (`" + scnE.ColumnOcena + "`=" + ((int)OcenaWyniku.ocenaWyniku_NotSet).ToString() + " " +
                    "OR `" + scnE.ColumnOcena + "`=''OR `" + scnE.ColumnOcena + "` IS NULL)";
                iloscPomiarow = Program.protokol.ExecuteScalar(sqlite_command);
                if (iloscPomiarow is long && (long)iloscPomiarow > 0)
                {
                    System.Data.DataRow nr = tabela.NewRow();
                    nr = tabela.NewRow();
                    nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_Data;
                    nr["TAB_TableTyp"] = (int)typ;
                    nr["TAB_InfoTyp"] = (int)Statystyki_RowType.Statystyki_RowType_Table_EvaluateNotSet;
                    nr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    nr["TAB_1"] = iloscPomiarow;
                    tabela.Rows.Add(nr);
                }
            }
            #endregion
            // Rows with remarks are counted whether or not an evaluation column exists, and are
            // reported under the EvaluateWorning info type.
            sqlite_command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                "WHERE `" + scnE.ColumnNameRowTyp + "` = " + ((int)TableRowType.TableRowType_Data).ToString() +
                " AND `" + scnE.ColumnTitleText + "`<>'' AND `" + scnE.ColumnTitleText + "` IS NOT NULL AND `" + scnE.ColumnUwagi + "`<>'' AND `" + scnE.ColumnUwagi + "` IS NOT NULL";
            iloscPomiarow = Program.protokol.ExecuteScalar(sqlite_command);
            if (iloscPomiarow is long && (long)iloscPomiarow > 0)
            {
                System.Data.DataRow nr = tabela.NewRow();
                nr = tabela.NewRow();
                nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_Data;
                nr["TAB_TableTyp"] = (int)typ;
                nr["TAB_InfoTyp"] = (int)Statystyki_RowType.Statystyki_RowType_Table_EvaluateWorning;
                nr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                nr["TAB_1"] = iloscPomiarow;
                tabela.Rows.Add(nr);
            }

            // With automatic selection, a tree of more than one element counts distinct tree IDs
            // of named data rows, and otherwise counts the table's object rows. Without it, the
            // two settings apply independently and both counts are added together.
            bool pomiarywgrupy = false;
            bool pomiaryglowne = false;
            long liczobiektow = 0;
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                {
                    pomiarywgrupy = true;
                }
                else pomiaryglowne = true;
            }
            else
            {
                pomiarywgrupy = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                pomiaryglowne = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }
            if (pomiarywgrupy)
            {
                // DISTINCT counts each tree node once, however many named data rows it has.
                sqlite_command.CommandText = "SELECT COUNT(DISTINCT `" + scnE.ColumnTreeID + "`) FROM `" + typ.ToString() + "` " +
                    "WHERE `" + scnE.ColumnNameRowTyp + "` = " + ((int)TableRowType.TableRowType_Data).ToString() +
                    " AND (`" + scnE.ColumnTitleText + "`<>''  AND `" + scnE.ColumnTitleText + "` IS NOT NULL)";
                iloscPomiarow = Program.protokol.ExecuteScalar(sqlite_command);
                if (iloscPomiarow is long && (long)iloscPomiarow > 0)
                    liczobiektow += (long)iloscPomiarow;
            }
            if (pomiaryglowne)
            {
                sqlite_command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                    "WHERE `" + scnE.ColumnNameRowTyp + "` = " + ((int)TableRowType.TableRowType_TableObiect).ToString();
                iloscPomiarow = Program.protokol.ExecuteScalar(sqlite_command);
                if (iloscPomiarow is long && (long)iloscPomiarow > 0)
                    liczobiektow += (long)iloscPomiarow;
            }
            // A single object row holds the sum of whichever counts were taken.
            if (liczobiektow > 0)
            {
                System.Data.DataRow nr = tabela.NewRow();
                nr = tabela.NewRow();
                nr["TAB_RowTyp"] = (int)TableRowType.TableRowType_Data;
                nr["TAB_TableTyp"] = (int)typ;
                nr["TAB_InfoTyp"] = (int)Statystyki_RowType.Statystyki_RowType_Table_Obiect;
                nr["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                nr["TAB_1"] = liczobiektow;
                tabela.Rows.Add(nr);
            }
        }

        #endregion

        #region Tworzenie struktury wewnętrznych grup parametrów specyficznych dla wiersza
        /// <summary>
        /// The fuse group is one semicolon-separated entry, which the fuse methods below read as
        /// groupFuseField[0].
        /// </summary>
        override protected void SetGroupField()
        {
            base.SetGroupField();
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIn;TAB_FuseSetup");
        }
        #endregion
        #region obsługa grup pól


        /// <summary>
        /// Returns taValue_NaN for columns outside the group or when TAB_Ta is null; otherwise the
        /// stored value is converted to int and cast to the enum.
        /// </summary>
        override internal BazaDanych.bazaFuses.taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            BazaDanych.bazaFuses.taValueEnum ta = BazaDanych.bazaFuses.taValueEnum.taValue_NaN;
            // The name plus ';' must occur in the entry. That holds for TAB_FuseName, TAB_FuseType
            // and TAB_FuseIn, while TAB_FuseSetup, the last name, has no ';' after it and returns
            // taValue_NaN.
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                object dane1 = ValueNeed(rowIndex, "TAB_Ta");
                if (dane1 == null) return BazaDanych.bazaFuses.taValueEnum.taValue_NaN;
                ta = (BazaDanych.bazaFuses.taValueEnum)Convert.ToInt32(dane1);
            }
            return ta;
        }
        /// <summary>
        /// Builds the fuse values through the dictionary overload and writes them to the row, with
        /// an undo label built from the fuse's name, characteristic and current. A column outside
        /// the group sends an empty dictionary.
        /// </summary>
        override internal void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new System.Collections.Generic.Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);
            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse")
                .Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In));

        }
        /// <summary>
        /// Remove before Add overwrites any value already in the edit, and the fuse type is stored
        /// as a long. Returns false, adding nothing, for columns outside the group.
        /// </summary>
        override internal bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, System.Collections.Generic.Dictionary<string, object> dane)
        {
            if (dane == null) dane = new Dictionary<string, object>();
            if (groupFuseField[0].Contains(columnName + ";")) //TYlko jeśli to dotyczy grupy pól związanych z bezpiecznikiem
            {
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIn");
                dane.Add("TAB_FuseIn", bezpiecznik.In);
                dane.Remove("TAB_FuseSetup");
                dane.Add("TAB_FuseSetup", (long)bezpiecznik.Typ);
                return true;
            }
            return false;
        }
        override internal Fuse GetFuseFromGroup(string columnName, int rowIndex, BazaDanych.bazaFuses.taValueEnum newTa)
        {
            Fuse bezpiecznik = null;
            // Here the plain name is searched without ';', so any column whose name occurs in the
            // entry, TAB_FuseSetup included, rebuilds the fuse; other columns get null.
            if (groupFuseField[0].Contains(columnName)) //TYlko jeśli to dotyczy grupy pól związanych z bezpiecznikiem
            {
                bezpiecznik = new Fuse();
                bezpiecznik.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                bezpiecznik.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                // A fuse current that does not parse leaves In at 0, and Idn copies In.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out bezpiecznik.In);
                bezpiecznik.Idn = bezpiecznik.In;
                bezpiecznik.ta = newTa;
                if (string.IsNullOrEmpty(bezpiecznik.Name) && string.IsNullOrEmpty(bezpiecznik.Characteristic))
                {
                    bezpiecznik.Typ = FuseType.NaN;
                }
                try
                {
                    // long.TryParse yields 0 for unparsable text, which gives the FuseType with
                    // value 0. This assignment comes after the empty-name check, so its result is
                    // the type returned.
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out long setup);
                    bezpiecznik.Typ = (FuseType)(Int32)setup;
                }
                catch (Exception)
                {
                }
            }
            return bezpiecznik;
        }
        #endregion
    }
}
