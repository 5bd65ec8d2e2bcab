/*
 * Defines the R21 insulation-resistance table. It covers the SQL columns, the mapping of
 * single-pair meter readings into pair columns, and a per-row evaluation that checks every pair
 * value against the limit in TAB_Ra. The class also covers protocol and invoice statistics, which
 * count single-phase and three-phase measurement rows with SQL queries. The fuse methods depend on
 * SetGroupField having put the fuse group string into groupFuseField[0]. That group is used to
 * read a fuse from a row and to write a fuse back into the four fuse columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;




namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR21 : ProtocolTableBase
    {
        /// <summary>
        /// Builds its own SpecificColumnNameClass for TableR21 because this static method has no
        /// instance field to use. It returns the nine phase-pair columns, TAB_Uiso, Ocena and
        /// Uwagi.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass SpecyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableR21);
            return new string[] {
                "TAB_RL1L2",
                "TAB_RL2L3",
                "TAB_RL3L1",
                "TAB_RL1PE",
                "TAB_RL2PE",
                "TAB_RL3PE",
                "TAB_RL1N",
                "TAB_RL2N",
                "TAB_RL3N",
                "TAB_Uiso",
                SpecyficzneKolumny.ColumnOcena,
                SpecyficzneKolumny.ColumnUwagi
            };
        }

        protected override string createString()
        {
            string SQLquery = base.createString();
            //TAB_FuseName - nazwa bezpiecznika
            //TAB_FuseType - charakterystyka bezpiecznika
            //TAB_FuseIn - pradowe bezpiecznika
            SQLquery += ",TAB_FuseName TEXT,TAB_FuseType TEXT,TAB_FuseIn TEXT,TAB_FuseSetup TEXT,TAB_RL1L2 TEXT,TAB_RL2L3 TEXT,TAB_RL3L1 TEXT,TAB_RL1PE TEXT,TAB_RL2PE TEXT,TAB_RL3PE TEXT,TAB_RL1N TEXT,TAB_RL2N TEXT,TAB_RL3N TEXT,TAB_RNPE TEXT,TAB_Ra TEXT,TAB_Uiso TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            SQLquery += ")";
            return SQLquery;
        }

        public ProtocolTableR21(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR21;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR21: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Adds one extra entry before the data is passed to the base. The pair name is taken from
        /// the first key found among RisoPairName, EvseRisoMeasureType and CableOptions. It is
        /// normalised, for example "L1/PE" becomes "L1PE" and "L2-N" becomes "L2N". If it is one of
        /// the predefined pairs, the RisoOnePair value is stored under that pair name.
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            string pair = "";
            if (data.TryGetValue("RisoPairName", out pair) || data.TryGetValue("EvseRisoMeasureType", out pair) || data.TryGetValue("CableOptions", out pair))
            {
                // Replace with a null new value removes the text. "Out" is removed before ToUpper,
                // so only that exact casing is stripped.
                pair = pair.Replace("/", null).Replace("-", null).Replace("Out", null).ToUpper();
                if (CheckIfPairIsPredefined(pair))
                {
                    // The indexer throws if RisoOnePair is absent, and Add throws if the pair key
                    // already exists.
                    data.Add(pair, data["RisoOnePair"]);
                }
            }
            base.TransformSingleEsonel(data);
        }

        /// <summary>
        /// Matches exactly and case-sensitively against the ten pair names: three phase-to-phase,
        /// three phase-to-PE, three phase-to-N, and NPE.
        /// </summary>
        public static bool CheckIfPairIsPredefined(string pair)
        {
            switch (pair)
            {
                case "L1L2":
                case "L2L3":
                case "L3L1":
                case "L1PE":
                case "L2PE":
                case "L3PE":
                case "L1N":
                case "L2N":
                case "L3N":
                case "NPE":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Writes Ocena as '2' as soon as one parseable pair value is below the limit in TAB_Ra;
        /// equal to the limit passes. It writes '1' when at least one value was checked and none
        /// failed. It writes '0' when the limit is missing or no pair value could be parsed. For
        /// example, with Ra 1, RL1L2 "&gt;999" sets '1', and a later RL2PE of 0.5 turns the result
        /// to '2' and stops the loop.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object measured = null;
            if (!CanCalculateEvaluate(rowIndex, dane)) { return; }
            string[] keys = new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL2PE", "TAB_RL3PE", "TAB_RL1N", "TAB_RL2N", "TAB_RL3N", "TAB_RNPE"};
            // The evaluation runs only when the limit, some pair value or Ocena is among the
            // edited values.
            if (dane.ContainsKey("TAB_Ra") ||
                dane.ContainsKey("TAB_RL1L2") ||
                dane.ContainsKey("TAB_RL2L3") ||
                dane.ContainsKey("TAB_RL3L1") || dane.ContainsKey("TAB_RL1PE") ||
                dane.ContainsKey("TAB_RL2PE") ||
                dane.ContainsKey("TAB_RL3PE") ||
                dane.ContainsKey("TAB_RL1N") ||
                dane.ContainsKey("TAB_RL2N") ||
                dane.ContainsKey("TAB_RL3N") ||
                dane.ContainsKey("TAB_RNPE") ||
                dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)
                )
            {
                object azsObj;
                decimal number;
                char result = '0';
                // The edited limit takes priority, and the stored row is read only when rowIndex
                // is not negative.
                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out number))
                    {
                        measured = number;
                    }
                }
                else if (rowIndex > -1)
                {
                    azsObj = ValueNeed(rowIndex, "TAB_Ra");
                    if (decimal.TryParse(azsObj.ToString(), out number))
                    {
                        measured = number;
                    }
                }
                for (int i = 0; i < keys.Length; i++)
                {
                    object valueToCompare;
                    // An edited pair value is preferred. A leading '>' or '<' is removed before
                    // parsing, and values that don't parse are skipped without affecting the
                    // result.
                    if (dane.ContainsKey(keys[i]))
                    {
                        string value = dane[keys[i]].ToString().Trim();
                        if (value.StartsWith(">") || value.StartsWith("<"))
                        {
                            if (!decimal.TryParse(value.TrimStart(new char[] { '>', '<' }), out number))
                            {
                                continue;
                            }
                            valueToCompare = number;
                        }
                        else
                        {
                            if (!decimal.TryParse(dane[keys[i]].ToString(), out number))
                            {
                                continue;
                            }
                            valueToCompare = number;
                        }
                    }
                    else
                    {
                        // Without a row index there is nothing stored to read, so a pair missing
                        // from the edits is skipped.
                        if (rowIndex <= -1)
                        {
                            continue;
                        }
                        else
                        {
                            azsObj = ValueNeed(rowIndex, keys[i]);
                            if (azsObj == null)
                            {
                                continue;
                            }
                            else if (azsObj is decimal)
                            {
                                valueToCompare = azsObj;
                            }
                            else
                            {
                                string value = azsObj.ToString().Trim();
                                if (value.StartsWith(">") || value.StartsWith("<"))
                                {
                                    if (!decimal.TryParse(value.TrimStart(new char[] { '>', '<' }), out number))
                                    {
                                        continue;
                                    }
                                    valueToCompare = number;
                                }
                                else
                                {
                                    azsObj = ValueNeed(rowIndex, keys[i]);
                                    if (!decimal.TryParse(azsObj.ToString(), out number))
                                    {
                                        continue;
                                    }
                                    valueToCompare = number;
                                }
                            }
                        }
                    }

                    // Without a limit nothing can be compared, so the loop ends with the result
                    // still '0'.
                    if (measured == null)
                    {
                        break;
                    }
                    if ((decimal)valueToCompare < (decimal)measured)
                    {
                        result = '2';
                        break;
                    }
                    else
                    {
                        result = '1';
                    }
                }
                //and store result
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // Ocena is always replaced here, even when it stays '0'.
                dane.Add(SpecyficzneKolumny.ColumnOcena, result.ToString());
            }
        }

        /// <summary>
        /// As in R19, only rows accepted by CanCalculateRow are evaluated, and any exception is
        /// logged instead of rethrown.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) { return; }
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR08Form.CalculateField:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Adds a title row and two count rows for this table to tabela, for the invoice summary.
        /// zn counts single-phase rows and zw counts three-phase rows, as defined by the two
        /// queries.
        /// </summary>
        internal static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SQLiteCommand SQLiteCmd = new SQLiteCommand();
            // Single-phase rows are named measurement rows with all three phase-to-phase values
            // empty and exactly one phase having both PE and N filled while the other phases' PE
            // and N are empty. SQLite matches column names case-insensitively, so TAB_Rl3L1 refers
            // to TAB_RL3L1.
            SQLiteCmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` =" + ((int)TableRowType.Measure).ToString() + " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)  AND ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL)  AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL)  AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL)) AND (((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL)AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL)AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL)AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL))OR ((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL)AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL)AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL)AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)AND (`TAB_RL1N`='' OR `TAB_RL1N` IS NULL)AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL))OR ((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL)AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL)AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL)AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)AND (`TAB_RL1N`='' OR `TAB_RL1N` IS NULL)AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL)))";
            object zn = Program.protokol.ExecuteScalar(SQLiteCmd);
            // Three-phase rows are named measurement rows that have all three phase-to-phase
            // values, or all three PE values, or all three N values filled.
            SQLiteCmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "`  WHERE `TAB_RowTyp` = " + ((int)TableRowType.Measure).ToString() + " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND (((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) AND (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) AND (`TAB_RL3L1` <> '' AND `TAB_Rl3L1`IS NOT NULL)) OR ((`TAB_RL1PE` <> '' AND `TAB_RL1PE`IS NOT NULL) AND (`TAB_RL2PE` <> '' AND `TAB_RL2PE`IS NOT NULL) AND (`TAB_RL3PE` <> '' AND `TAB_Rl3PE`IS NOT NULL)) OR ((`TAB_RL1N` <> '' AND `TAB_RL1N`IS NOT NULL) AND (`TAB_RL2N` <> '' AND `TAB_RL2N`IS NOT NULL) AND (`TAB_RL3N` <> '' AND `TAB_Rl3N`IS NOT NULL)))";
            object zw = Program.protokol.ExecuteScalar(SQLiteCmd);
            if (zn is long || zw is long)
            {
                // Stops only when both counts are zero. If one is positive, both count rows are
                // still added, so zn 0 and zw 3 give a title, a single-phase row with 0 and a
                // three-phase row with 3.
                if (((zn is long) && ((long)zn <= 0)) && ((zw is long) && ((long)zw <= 0)))
                {
                    return;
                }
                if (tabela == null)
                {
                    tabela = new DataTable();
                }
                // Columns are added only to an empty table, so a caller collecting several tables
                // into one DataTable keeps a single schema.
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                DataRow row = tabela.NewRow();
                row["TAB_RowTyp"] = (int)TypeTableForStatistic.Title;
                row["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(row);
                if (zn is long)
                {
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)TypeTableForStatistic.Info;
                    // TAB_TableTyp tells the two count rows apart by a suffix on the table number,
                    // ".1" for single-phase and ".2" for three-phase.
                    row["TAB_TableTyp"] = ((int)typ).ToString() + ".1";
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    row["TAB_1"] = zn;
                    tabela.Rows.Add(row);
                }               
                if (zw is long)
                {
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)TypeTableForStatistic.Info;
                    row["TAB_TableTyp"] = ((int)typ).ToString() + ".2";
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    row["TAB_1"] = zw;
                    tabela.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Builds this table's block of the protocol statistics. The block holds a title, the
        /// single-phase and three-phase counts, the evaluation counts, the count of rows with
        /// notes, and an object count. Count rows are added only when their count is positive.
        /// </summary>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass SpecyficzneKolumny = new SpecificColumnNameClass(typ);
            SQLiteCommand SQLiteCmd = new SQLiteCommand();
            if (tabela == null)
            {
                tabela = new DataTable();
            }
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }
            SQLiteCmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` =" + ((int)TableRowType.Measure).ToString() + " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)  AND ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL)  AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL)  AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL)) AND (((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL)AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL)AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL)AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL))OR ((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL)AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL)AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL)AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)AND (`TAB_RL1N`='' OR `TAB_RL1N` IS NULL)AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL))OR ((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL)AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL)AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL)AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)AND (`TAB_RL1N`='' OR `TAB_RL1N` IS NULL)AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL)))";
            object zn = Program.protokol.ExecuteScalar(SQLiteCmd);
            SQLiteCmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "`  WHERE `TAB_RowTyp` = " + ((int)TableRowType.Measure).ToString() + " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND (((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) AND (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) AND (`TAB_RL3L1` <> '' AND `TAB_Rl3L1`IS NOT NULL)) OR ((`TAB_RL1PE` <> '' AND `TAB_RL1PE`IS NOT NULL) AND (`TAB_RL2PE` <> '' AND `TAB_RL2PE`IS NOT NULL) AND (`TAB_RL3PE` <> '' AND `TAB_Rl3PE`IS NOT NULL)) OR ((`TAB_RL1N` <> '' AND `TAB_RL1N`IS NOT NULL) AND (`TAB_RL2N` <> '' AND `TAB_RL2N`IS NOT NULL) AND (`TAB_RL3N` <> '' AND `TAB_Rl3N`IS NOT NULL)))";
            object zw = Program.protokol.ExecuteScalar(SQLiteCmd);
            if (zn is long || zw is long)
            {
                // The title appears only if at least one phase count is positive. If both counts
                // are zero, the method returns before any evaluation, note or object rows are
                // added.
                if (((zn is long) && ((long)zn > 0)) || ((zw is long) && ((long)zw > 0)))
                {
                    DataRow row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)TypeTableForStatistic.Title;
                    row["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(row);
                }
                else
                {
                    return;
                }
                if (zn is long && (long)zn > 0)
                {
                    DataRow row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)TypeTableForStatistic.Info;
                    row["TAB_TableTyp"] = ((int)typ).ToString();
                    // Unlike the invoice variant, the two counts share TAB_TableTyp and are told
                    // apart by TAB_InfoTyp (InOne and InThree).
                    row["TAB_InfoTyp"] = (int)TypeInfoTableForStatistic.InOne;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    row["TAB_1"] = zn;
                    tabela.Rows.Add(row);
                }              
                if (zw is long && (long)zw > 0)
                {
                    DataRow row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)TypeTableForStatistic.Info;
                    row["TAB_TableTyp"] = ((int)typ).ToString();
                    row["TAB_InfoTyp"] = (int)TypeInfoTableForStatistic.InThree;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    row["TAB_1"] = zw;
                    tabela.Rows.Add(row);
                }
            }
            // The evaluation counts are taken only when the table has an Ocena column. They cover
            // named measurement rows with Ocena 1 (passed), with Ocena 2 or the Error result value
            // (failed), and with Ocena 0, empty or NULL (not set).
            if (SpecyficzneKolumny.ColumnOcena != null)
            {
                SQLiteCmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + SpecyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)TableRowType.Measure).ToString() + " AND `" + SpecyficzneKolumny.ColumnTitleText + "`<>'' AND `" + SpecyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND `" + SpecyficzneKolumny.ColumnOcena + "`=1 ";
                zn = Program.protokol.ExecuteScalar(SQLiteCmd);
                if (zn is long && (long)zn > 0)
                {
                    DataRow row = tabela.NewRow();
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)TypeTableForStatistic.Info;
                    row["TAB_TableTyp"] = (int)typ;
                    row["TAB_InfoTyp"] = (int)TypeInfoTableForStatistic.EvaluateOK;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    row["TAB_1"] = zn;
                    tabela.Rows.Add(row);
                }
                SQLiteCmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + SpecyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)TableRowType.Measure).ToString() + " AND `" + SpecyficzneKolumny.ColumnTitleText + "`<>'' AND `" + SpecyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND (`" + SpecyficzneKolumny.ColumnOcena + "`=2 OR `" + SpecyficzneKolumny.ColumnOcena + "`=" + ((int)ColumnSetup.TableRecords.ResultValue.Error).ToString() + ")";
                zn = Program.protokol.ExecuteScalar(SQLiteCmd);
                if (zn is long && (long)zn > 0)
                {
                    DataRow row = tabela.NewRow();
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)TypeTableForStatistic.Info;
                    row["TAB_TableTyp"] = (int)typ;
                    row["TAB_InfoTyp"] = (int)TypeInfoTableForStatistic.EvaluateBAD;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                    row["TAB_1"] = zn;
                    tabela.Rows.Add(row);
                }
                SQLiteCmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + SpecyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)TableRowType.Measure).ToString() + " AND `" + SpecyficzneKolumny.ColumnTitleText + "`<>'' AND `" + SpecyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND (`" + SpecyficzneKolumny.ColumnOcena + "`=0 OR `" + SpecyficzneKolumny.ColumnOcena + "`=''OR `" + SpecyficzneKolumny.ColumnOcena + "` IS NULL)";
                zn = Program.protokol.ExecuteScalar(SQLiteCmd);
                if (zn is long && (long)zn > 0)
                {
                    DataRow row = tabela.NewRow();
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)TypeTableForStatistic.Info;
                    row["TAB_TableTyp"] = (int)typ;
                    row["TAB_InfoTyp"] = (int)TypeInfoTableForStatistic.EvaluateNotSet;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    row["TAB_1"] = zn;
                    tabela.Rows.Add(row);
                }
            }
            // Counts named measurement rows that have a non-empty Uwagi (note) column.
            SQLiteCmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + SpecyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)TableRowType.Measure).ToString() + " AND `" + SpecyficzneKolumny.ColumnTitleText + "`<>'' AND `" + SpecyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND `" + SpecyficzneKolumny.ColumnUwagi + "`<>'' AND `" + SpecyficzneKolumny.ColumnUwagi + "` IS NOT NULL";
            zn = Program.protokol.ExecuteScalar(SQLiteCmd);
            if (zn is long && (long)zn > 0)
            {
                DataRow row = tabela.NewRow();
                row = tabela.NewRow();
                row["TAB_RowTyp"] = (int)TypeTableForStatistic.Info;
                row["TAB_TableTyp"] = (int)typ;
                row["TAB_InfoTyp"] = (int)TypeInfoTableForStatistic.Note;
                row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                row["TAB_1"] = zn;
                tabela.Rows.Add(row);
            }
            //obiekty
            bool ObiektyDrzewo = false;
            bool ObiektyTytul = false;
            long zmiennaZapytania = 0;
            // In auto mode, a tree with more than one element means objects are counted as
            // distinct tree IDs, and otherwise as title rows. Outside auto mode both user settings
            // apply, and when both are on the two counts are added together.
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                {
                    ObiektyDrzewo = true;
                }
                else
                {
                    ObiektyTytul = true;
                }
            }
            else
            {
                ObiektyDrzewo = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                ObiektyTytul = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }
            if (ObiektyDrzewo)
            {
                // Distinct tree IDs are counted only among named measurement rows.
                SQLiteCmd.CommandText = "SELECT COUNT(DISTINCT `" + SpecyficzneKolumny.ColumnTreeID + "`) FROM `" + typ.ToString() + "` WHERE `" + SpecyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)TableRowType.Measure).ToString() + " AND (`" + SpecyficzneKolumny.ColumnTitleText + "`<>''"+"  AND `" + SpecyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";
                zn = Program.protokol.ExecuteScalar(SQLiteCmd);
                if (zn is long && (long)zn > 0)
                {
                    zmiennaZapytania += (long)zn;
                }
            }
            if (ObiektyTytul)
            {
                SQLiteCmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + SpecyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)TableRowType.Title).ToString();
                zn = Program.protokol.ExecuteScalar(SQLiteCmd);
                if (zn is long && (long)zn > 0)
                {
                    zmiennaZapytania += (long)zn;
                }
            }
            if (zmiennaZapytania > 0)
            {
                DataRow row = tabela.NewRow();
                row = tabela.NewRow();
                row["TAB_RowTyp"] = (int)TypeTableForStatistic.Info;
                row["TAB_TableTyp"] = (int)typ;
                row["TAB_InfoTyp"] = (int)TypeInfoTableForStatistic.EvaluateObjects;
                row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                row["TAB_1"] = zmiennaZapytania;
                tabela.Rows.Add(row);
            }

        }

        /// <summary>
        /// Adds the four fuse columns as one semicolon-separated group. The fuse methods below read
        /// entry 0 of groupFuseField as this group.
        /// </summary>
        protected override void SetGroupField()
        {
            base.SetGroupField();
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIn;TAB_FuseSetup");
        }

        internal override BazaDanych.bazaFuses.taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            BazaDanych.bazaFuses.taValueEnum ta = BazaDanych.bazaFuses.taValueEnum.taValue_NaN;
            // Matching on name plus ";" recognises TAB_FuseName, TAB_FuseType and TAB_FuseIn.
            // TAB_FuseSetup, the last name in the group, has no trailing semicolon and does not
            // match.
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                object objTmp = ValueNeed(rowIndex, "TAB_Ta");
                if (objTmp == null)
                    return BazaDanych.bazaFuses.taValueEnum.taValue_NaN;

                // For a group column, the row's stored TAB_Ta is converted to an int and cast to
                // the enum. A null value and columns outside the group give taValue_NaN.
                ta = (BazaDanych.bazaFuses.taValueEnum)Convert.ToInt32(objTmp);
            }
            return ta;
        }

        /// <summary>
        /// Fills a new dictionary through the overload below and then applies it to the row with an
        /// undo label. The label replaces %1% with the fuse name, characteristic and In joined by
        /// spaces.
        /// </summary>
        internal override void InsertFuseIntoField(string columnName, BazaDanych.Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            this.InsertFuseIntoField(columnName, bezpiecznik, dane);
            UpdateDataRow(rowIndex, dane, false, (List<string>)null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }

        internal override bool InsertFuseIntoField(string columnName, BazaDanych.Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }
            // Each fuse column is removed before being added, so existing values are overwritten
            // instead of Add throwing. The fuse type is stored as a long.
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIn");
                dane.Add("TAB_FuseIn", bezpiecznik.In);
                dane.Remove("TAB_FuseSetup");
                dane.Add("TAB_FuseSetup", (long)(int)bezpiecznik.Typ);
                return true;
            }
            // Returns false and writes nothing when the column is not part of the fuse group.
            return false;
        }

        internal override BazaDanych.Fuse GetFuseFromGroup(string columnName, int rowIndex, BazaDanych.bazaFuses.taValueEnum newTa)
        {
            BazaDanych.Fuse bezpiecznik = null;
            // This check uses the name without ";", so all four fuse columns, including
            // TAB_FuseSetup, match here. Outside the group the method returns null.
            if (groupFuseField[0].Contains(columnName))
            {
                bezpiecznik = new BazaDanych.Fuse();
                bezpiecznik.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                bezpiecznik.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                // If TAB_FuseIn doesn't parse, TryParse leaves In at 0, and Idn copies that value.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out bezpiecznik.In);
                bezpiecznik.Idn = bezpiecznik.In;
                bezpiecznik.ta = newTa;
                // The try block that follows sets Typ again from TAB_FuseSetup. A value that
                // doesn't parse becomes 0 before the cast.
                if (string.IsNullOrEmpty(bezpiecznik.Name) && string.IsNullOrEmpty(bezpiecznik.Characteristic))
                {
                    bezpiecznik.Typ = BazaDanych.FuseType.NaN;
                }
                try
                {
                    long tmpTyp;
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out tmpTyp);
                    bezpiecznik.Typ = (BazaDanych.FuseType)(int)tmpTyp;
                }
                catch (Exception) { }
            }
            return bezpiecznik;
        }
    }
}
