/*
 * Defines the TableR20 protocol table, whose rows hold fuse data, one value per conductor pair in
 * TAB_RL1L2 to TAB_RL3PE, TAB_Ra, TAB_Uiso, and evaluation and remarks columns. Incoming single
 * measurements pass through TransformSingleEsonel, which copies the RisoOnePair value under the
 * key of the named pair before the base processing runs. On edits, CalculateField checks the row
 * and calls CalculateOcena, which rewrites the evaluation by comparing the pair values with Ra.
 * Two static methods count matching rows with SQL and append labelled rows to a statistics
 * DataTable. The fuse methods read and write the four fuse columns as the group registered in
 * SetGroupField.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EvvoZa.DastawcyDanych.BazaDanych;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// //Badanie instalacji elektrycznych
    /// </summary>
    class ProtocolTableR20 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            // Being static, it builds its own SpecificColumnNameClass for TableR20 to get the
            // evaluation and remarks names. The list covers the six pair values, Uiso, evaluation
            // and remarks, but not the fuse, Ra, name or user columns.
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableR20);
            string[] test = new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL2PE", "TAB_RL3PE",
                                   "TAB_Uiso",specyficzneKolumny.ColumnOcena,specyficzneKolumny.ColumnUwagi  };
            return test;
        }

        protected override string createString()
        {
            string query = base.createString();
            // Adds four fuse columns, the six pair columns, Ra, Uiso, three user columns, and the
            // evaluation and remarks columns, all declared TEXT. The parsing in CalculateOcena and
            // GetFuseFromGroup is what turns these values into numbers. The closing parenthesis is
            // appended only after the last column.
            query += ",TAB_FuseName TEXT," +
                        "TAB_FuseType TEXT," +
                        "TAB_FuseIn TEXT," +
                        "TAB_FuseSetup TEXT," +
                        "TAB_RL1L2 TEXT," +
                        "TAB_RL2L3 TEXT," +
                        "TAB_RL3L1 TEXT," +
                        "TAB_RL1PE TEXT," +
                        "TAB_RL2PE TEXT," +
                        "TAB_RL3PE TEXT," +
                        "TAB_Ra TEXT," +
                        "TAB_Uiso TEXT," +
                        "TAB_User1 TEXT," +
                        "TAB_User2 TEXT," +
                        "TAB_User3 TEXT," +
                        SpecyficzneKolumny.ColumnOcena + " TEXT," +
                        SpecyficzneKolumny.ColumnUwagi + " TEXT";
            query += ")";
            return query;
        }
        public ProtocolTableR20(long TREk_1_ID)
            : base (TREk_1_ID)
        {
            // The protocol type is set before TRECreateTable runs, and a false result ends
            // construction with an exception, so no instance exists without its table.
            TypProtokolu = TableAndElements.TableR20;
            if (!TRECreateTable())
            {
                //rzuc wyjkatkiem
                throw new Exception("ProtocolTableR20: Table not exist and can't create.");
            }
        }

        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            //pary pomiarowe w przypadku 
            //różnych wariantów pomiaru rezystancji i ciągłości po I-Lo
            string riso_pair;
            // The pair name comes from the first of RisoPairName, EvseRisoMeasureType and
            // CableOptions that is present. Later keys are not consulted once one is found, even
            // if its value is not a known pair.
            if(data.TryGetValue("RisoPairName",out riso_pair) || 
                data.TryGetValue("EvseRisoMeasureType",out riso_pair) || 
                data.TryGetValue("CableOptions",out riso_pair))
            {
                // Normalises the name by deleting "/", "-" and "Out" and then upper-casing, e.g.
                // "L1/PE" becomes "L1PE" and "l2-l3" becomes "L2L3". The "Out" removal is
                // case-sensitive because it runs before upper-casing.
                riso_pair = riso_pair.Replace("/", null)
                    .Replace("-", null)
                    .Replace("Out", null)
                    .ToUpper();
              
                if (CheckIfPairIsPredefined(riso_pair))
                {
                    // Copies the single measured value under the pair key, e.g. "L1PE", in the
                    // caller's own dictionary. RisoOnePair must be present and the pair key must
                    // not exist yet, since the indexer and Add throw otherwise.
                    data.Add(riso_pair, data["RisoOnePair"]);
                }
            }
            // Runs on every call, whether or not a pair was mapped.
            base.TransformSingleEsonel(data);
        }

        public static bool CheckIfPairIsPredefined(string pair)
        {
            // Exact, case-sensitive match against the six pair names; a reversed order such as
            // "L2L1" or a lower-case name returns false.
            if (pair == "L1L2" || pair == "L2L3" || pair == "L3L1" ||
                pair == "L1PE" || pair == "L2PE" || pair == "L3PE")
                return true;
            return false;
        }

        /// <summary>
        /// metoda do wyliczania wartości stanu ocenianego obwodu
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            // ra stays null unless TAB_Ra parses, taken from the incoming changes or, for an
            // existing row (rowIndex above -1), from the stored row.
            object ra = null;
            if (!CanCalculateEvaluate(rowIndex, dane))
                return;
            //pamtaj oba dane musza byc w bazie zeby liczenie zachdozilo
            string[] evaluateGroup =
            {
                "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1",
                "TAB_RL1PE", "TAB_RL2PE", "TAB_RL3PE"
            };
            // Recalculation runs only when the changes touch Ra, any pair value or the evaluation
            // column itself. A manual evaluation entry is therefore replaced by the computed one.
            if (dane.ContainsKey("TAB_Ra") || dane.ContainsKey(evaluateGroup[0]) || dane.ContainsKey(evaluateGroup[1]) || dane.ContainsKey(evaluateGroup[2])
                || dane.ContainsKey(evaluateGroup[3]) || dane.ContainsKey(evaluateGroup[4]) || dane.ContainsKey(evaluateGroup[5]) || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                object number;
                decimal number2;
                // Result codes: '0' when no pair value parses, '2' when one is below Ra, and '1'
                // when every parsed value is at least Ra. FillStatisticProtocol counts 1 as
                // evaluateOK, 2 as evaluateNOK and 0 as not set.
                char ocenaChar = '0';
                // An Ra in the changes takes precedence over the stored one. When it is present
                // but not numeric, the stored value is not used as a fallback.
                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out number2))
                        ra = number2;
                }
                else if (rowIndex > -1)
                {
                    number = ValueNeed(rowIndex, "TAB_Ra");
                    if (decimal.TryParse(number.ToString(), out number2))
                        ra = number2;
                }
                // Each pair prefers the value from the changes and falls back to the stored row. A
                // value missing from both, or not numeric, is skipped rather than counted as a
                // result.
                for (int i = 0; i < evaluateGroup.Length; i++)
                {
                    object numer;
                    if (dane.ContainsKey(evaluateGroup[i]))
                    {
                        string daneToNumber = dane[evaluateGroup[i]].ToString().Trim();
                        // Values written with a leading ">" or "<" are compared by their number
                        // alone, e.g. ">999" counts as 999.
                        if (daneToNumber.StartsWith(">") || daneToNumber.StartsWith("<"))
                        {
                            if (!decimal.TryParse(daneToNumber.TrimStart(new char[] { '>', '<' }), out number2))
                                continue;
                            numer = number2;
                        }
                        else
                        {
                            if (!decimal.TryParse(dane[evaluateGroup[i]].ToString(), out number2))
                                continue;
                            numer = number2;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        number = ValueNeed(rowIndex, evaluateGroup[i]);
                        if (number == null)
                            continue;

                        // A stored value that is already decimal is used as it is. Other stored
                        // values are parsed from their text the same way as values from the
                        // changes.
                        if (number is decimal)
                        {
                            numer = number;
                        }
                        else
                        {
                            string daneToNumber = number.ToString().Trim();
                            if (daneToNumber.StartsWith(">") || daneToNumber.StartsWith("<"))
                            {
                                if (!decimal.TryParse(daneToNumber.TrimStart(new char[] { '>', '<' }), out number2))
                                    continue;
                                numer = number2;
                            }
                            else
                            {
                                number = ValueNeed(rowIndex, evaluateGroup[i]);
                                if (!decimal.TryParse(number.ToString(), out number2))
                                    continue;
                                numer = number2;
                            }
                        }
                    }
                    else
                        continue;
                    // The first pair below Ra sets '2' and ends the loop. For example, with Ra 1
                    // and pair values 250, >999 and 0.5, the result goes 1, 1, then 2. Ra must
                    // have parsed whenever a pair value did, because unboxing the null ra throws.
                    // CalculateField catches that exception, so the evaluation is not rewritten.
                    if ((decimal)numer < (decimal)ra)
                    {
                        ocenaChar = '2';
                        break;
                    }
                    else
                        ocenaChar = '1';

                }
                // Remove before Add overwrites any existing entry, since Add alone would throw on
                // a duplicate key. The code is stored as a one-character string.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocenaChar.ToString());
            }
        }
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // CanCalculateRow can skip the row entirely. Any exception from either step is
                // logged through Logger.WriteError and not rethrown, so dane keeps the entries it
                // had before the evaluation would have been written.
                if (!CanCalculateRow(rowIndex, dane))
                    return;

                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR20Form.CalculateField:" + ex.Message, true);
            }
        }
        /// <summary>
        /// Wyliczanie statustyki dla pomiarów
        /// </summary>
        internal static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            string query;
            SQLiteCommand command = new SQLiteCommand();
            // Counts, among normal rows with a non-empty TAB_Name in the table named by typ's enum
            // name, the 1f rows: all three phase-to-phase columns empty and exactly one PE column
            // filled. The 3f query below counts rows with all three phase-to-phase columns or all
            // three PE columns filled. A row matching neither, such as one with two PE values, is
            // counted nowhere.
            query = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` = " +
                    (int)enRowTyp.Normalny_1 +
                    " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND " +
                    "((`TAB_RL1L2`='' OR `TAB_RL1L2`IS NULL) AND (`TAB_RL2L3`='' OR `TAB_RL2L3`IS NULL) AND (`TAB_RL3L1`='' OR `TAB_RL3L1`IS NULL)) AND " +
                    "(((`TAB_RL1PE`<>'' AND `TAB_RL1PE`IS NOT NULL)AND (`TAB_RL2PE`='' OR `TAB_RL2PE`IS NULL)AND (`TAB_RL3PE`='' OR `TAB_RL3PE`IS NULL))"+
                    "OR ((`TAB_RL2PE`<>'' AND `TAB_RL2PE`IS NOT NULL)AND (`TAB_RL1PE`='' OR `TAB_RL1PE`IS NULL)AND (`TAB_RL3PE`='' OR `TAB_RL3PE`IS NULL))"+
                    "OR ((`TAB_RL3PE`<>'' AND `TAB_RL3PE`IS NOT NULL)AND (`TAB_RL1PE`='' OR `TAB_RL1PE`IS NULL)AND (`TAB_RL2PE`='' OR `TAB_RL2PE`IS NULL)))";
            // One command object serves every query, with only its CommandText replaced before
            // Program.protokol.ExecuteScalar runs it.
            command.CommandText = query;
            object ile1f = Program.protokol.ExecuteScalar(command);

            query = "SELECT COUNT(*) FROM `" + typ.ToString() + "`  WHERE `TAB_RowTyp` = " +
                    (int)enRowTyp.Normalny_1 +
                    " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND " +
                    "(((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) AND (`TAB_RL2L3` <> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1` <> '' AND `TAB_RL3L1` IS NOT NULL)) "+
                    "OR ((`TAB_RL1PE` <> '' AND `TAB_RL1PE`IS NOT NULL) AND (`TAB_RL2PE` <> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE` <> '' AND `TAB_RL3PE` IS NOT NULL)))";
            command.CommandText = query;
            object ile3f = Program.protokol.ExecuteScalar(command);

            // Results that are not Int64 are ignored. The method stops only when both counts are
            // Int64 and neither is positive, so a zero count still gets its row when the other
            // count is positive.
            if ((ile1f is Int64) || (ile3f is Int64))
            {
                if ((ile1f is Int64 && (Int64)ile1f <= 0) && (ile3f is Int64 && (Int64)ile3f <= 0))
                    return;
                // A table created here for a null argument is local to this method, so the caller
                // sees the new rows only when it passes a table in. Columns are added only to a
                // table that has none.
                if (tabela == null)
                    tabela = new DataTable();
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                DataRow row = tabela.NewRow();
                // A Tabela_2 header row with the table title comes first, followed by one
                // Wartosc_1 row per count.
                row["TAB_RowTyp"] = (int)enStatTyp.Tabela_2;
                row["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(row);
                if (ile1f is Int64)
                {
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)enStatTyp.Wartosc_1;
                    // TAB_TableTyp tags the counts with the int value of typ plus ".1" for the 1f
                    // count and ".2" for the 3f count. The count goes into TAB_1, and TAB_2 stays
                    // empty.
                    row["TAB_TableTyp"] = ((int)typ).ToString()+".1";
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    row["TAB_1"] = ile1f;
                    tabela.Rows.Add(row);
                }
                if (ile3f is Int64)
                {
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)enStatTyp.Wartosc_1;
                    row["TAB_TableTyp"] = ((int)typ).ToString() + ".2";
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    row["TAB_1"] = ile3f;
                    tabela.Rows.Add(row);
                }
            }
        }
        /// <summary>
        /// Wyliczanie statustyki dla protokołu
        /// </summary>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            string query;
            // Builds a longer statistics block for typ: the same 1f and 3f counts, followed by
            // evaluation, remarks and object counts. These use the column names from
            // SpecificColumnNameClass for typ and add a row only for each count above zero.
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);
            SQLiteCommand command = new SQLiteCommand();
            // As in FillStatisticForFactura, a table created for a null argument stays local.
            // Columns, here with TAB_InfoTyp instead of TAB_2, are added only to an empty table.
            if (tabela == null)
                tabela = new DataTable();
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }
             // Same 1f and 3f conditions as in FillStatisticForFactura, but the results below are
             // used only when positive.
             query = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` = " +
                    (int)enRowTyp.Normalny_1 +
                    " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND " +
                    "((`TAB_RL1L2`='' OR `TAB_RL1L2`IS NULL) AND (`TAB_RL2L3`='' OR `TAB_RL2L3`IS NULL) AND (`TAB_RL3L1`='' OR `TAB_RL3L1`IS NULL)) AND " +
                    "(((`TAB_RL1PE`<>'' AND `TAB_RL1PE`IS NOT NULL)AND (`TAB_RL2PE`='' OR `TAB_RL2PE`IS NULL)AND (`TAB_RL3PE`='' OR `TAB_RL3PE`IS NULL))" +
                    "OR ((`TAB_RL2PE`<>'' AND `TAB_RL2PE`IS NOT NULL)AND (`TAB_RL1PE`='' OR `TAB_RL1PE`IS NULL)AND (`TAB_RL3PE`='' OR `TAB_RL3PE`IS NULL))" +
                    "OR ((`TAB_RL3PE`<>'' AND `TAB_RL3PE`IS NOT NULL)AND (`TAB_RL1PE`='' OR `TAB_RL1PE`IS NULL)AND (`TAB_RL2PE`='' OR `TAB_RL2PE`IS NULL)))";
            command.CommandText = query;

            object ile1f = Program.protokol.ExecuteScalar(command);

            query = "SELECT COUNT(*) FROM `" + typ.ToString() + "`  WHERE `TAB_RowTyp` = " +
                    (int)enRowTyp.Normalny_1 +
                    " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) AND " +
                    "(((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) AND (`TAB_RL2L3` <> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1` <> '' AND `TAB_RL3L1` IS NOT NULL)) " +
                    "OR ((`TAB_RL1PE` <> '' AND `TAB_RL1PE`IS NOT NULL) AND (`TAB_RL2PE` <> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE` <> '' AND `TAB_RL3PE` IS NOT NULL)))";
            command.CommandText = query;

            object ile3f = Program.protokol.ExecuteScalar(command);

            if ((ile1f is Int64) || (ile3f is Int64))
            {
                //dodaje naglowki
                if ((ile1f is Int64 && (Int64)ile1f > 0) || (ile3f is Int64 && (Int64)ile3f > 0))
                {
                    DataRow row;
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)enStatTyp.Tabela_2;
                    row["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(row);
                }
                else
                    return ;
                if ((ile1f is Int64 && (Int64)ile1f > 0))
                {
                    DataRow row;
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)enStatTyp.Wartosc_1;
                    row["TAB_TableTyp"] = ((int)typ).ToString();
                    // Each count row carries an enStatInfoTyp code in TAB_InfoTyp. Its
                    // TAB_TableTyp here is the bare int value of typ, with no suffix.
                    row["TAB_InfoTyp"] = (int)enStatInfoTyp.Statistic_WorningL2PEJestWiekszyThen0x00001;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    row["TAB_1"] = ile1f;
                    tabela.Rows.Add(row);
                }
                if ((ile3f is Int64 && (Int64)ile3f > 0))
                {
                    DataRow row = tabela.NewRow();
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)enStatTyp.Wartosc_1;
                    row["TAB_TableTyp"] = ((int)typ).ToString();
                    row["TAB_InfoTyp"] = (int)enStatInfoTyp.Statistic_WorningL2PEJestMniejszyThen01x00001;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    row["TAB_1"] = ile3f;
                    tabela.Rows.Add(row);
                }
            }
            // Evaluation counts run only when typ has an evaluation column, and each of the three
            // considers only normal rows with a non-empty title.
            if (specyficzneKolumny.ColumnOcena != null)
            {
                // In a TEXT column, such as the one createString declares, SQLite applies text
                // affinity to the literal 1. It therefore matches the stored "1" written by
                // CalculateOcena.
                query = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " +
                   (int)enRowTyp.Normalny_1 +
                   " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'' AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND " +
                   "`" + specyficzneKolumny.ColumnOcena + "`=1 ";
                command.CommandText = query;
                ile1f = Program.protokol.ExecuteScalar(command);
                if (ile1f is Int64 && (Int64)ile1f > 0)
                {
                    DataRow row = tabela.NewRow();
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)enStatTyp.Wartosc_1;
                    row["TAB_TableTyp"] = (int)typ;
                    row["TAB_InfoTyp"] = (int)enStatInfoTyp.Statistic_evaluateOK;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    row["TAB_1"] = ile1f;
                    tabela.Rows.Add(row);
                }
                // Codes 2 and 4 both count as evaluateNOK.
                query = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " +
                  (int)enRowTyp.Normalny_1 +
                  " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'' AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND " +
                  "(`" + specyficzneKolumny.ColumnOcena + "`=2 OR `" + specyficzneKolumny.ColumnOcena + "`=4)";
                command.CommandText = query;
                ile1f = Program.protokol.ExecuteScalar(command);
                if (ile1f is Int64 && (Int64)ile1f > 0)
                {
                    DataRow row = tabela.NewRow();
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)enStatTyp.Wartosc_1;
                    row["TAB_TableTyp"] = (int)typ;
                    row["TAB_InfoTyp"] = (int)enStatInfoTyp.Statistic_evaluateNOK;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                    row["TAB_1"] = ile1f;
                    tabela.Rows.Add(row);
                }
                // Rows holding 0, an empty string or NULL count together as not set, so rows never
                // evaluated and rows where no pair value parsed land in the same count.
                query = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " +
                  (int)enRowTyp.Normalny_1 +
                  " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'' AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND " +
                  "(`" + specyficzneKolumny.ColumnOcena + "`=0 OR `" + specyficzneKolumny.ColumnOcena + "`=''" +
                  "OR `" + specyficzneKolumny.ColumnOcena + "` IS NULL)";
                command.CommandText = query;
                ile1f = Program.protokol.ExecuteScalar(command);
                if (ile1f is Int64 && (Int64)ile1f > 0)
                {
                    DataRow row = tabela.NewRow();
                    row = tabela.NewRow();
                    row["TAB_RowTyp"] = (int)enStatTyp.Wartosc_1;
                    row["TAB_TableTyp"] = (int)typ;
                    row["TAB_InfoTyp"] = (int)enStatInfoTyp.Statistic_evaluateNotSet;
                    row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    row["TAB_1"] = ile1f;
                    tabela.Rows.Add(row);
                }
            }
            // The remarks count runs whether or not typ has an evaluation column, and counts named
            // normal rows with any non-empty remark.
            query = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " +
                 (int)enRowTyp.Normalny_1 +
                 " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'' AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND " +
                 "`" + specyficzneKolumny.ColumnUwagi + "`<>'' AND `" + specyficzneKolumny.ColumnUwagi + "` IS NOT NULL";
            command.CommandText = query;
            ile1f = Program.protokol.ExecuteScalar(command);
            if (ile1f is Int64 && (Int64)ile1f > 0)
            {
                DataRow row = tabela.NewRow();
                row = tabela.NewRow();
                row["TAB_RowTyp"] = (int)enStatTyp.Wartosc_1;
                row["TAB_TableTyp"] = (int)typ;
                row["TAB_InfoTyp"] = (int)enStatInfoTyp.Statistic_evaluateWorning;
                row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                row["TAB_1"] = ile1f;
                tabela.Rows.Add(row);
            }

            bool tylkoTree = false;
            bool tylkoRowTyp2 = false;
            long ileWszystkoObiektow = 0;

            // In automatic mode, a tree with more than one element selects the distinct tree IDs,
            // and otherwise the helper rows are counted. Outside automatic mode, both settings are
            // read directly, and when both are set the two counts are added together.
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                //sprawdz wszytkie obiekty 
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                    tylkoTree = true; //dodaj tylko z tree
                else
                    tylkoRowTyp2 = true;// dodaj tylko RowTyp ==2
            }
            else
            {
                tylkoTree = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                tylkoRowTyp2 = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }
            
            if (tylkoTree)
            {
                // Counts distinct tree IDs among named normal rows, e.g. four rows spread over two
                // tree IDs give 2.
                query = "SELECT COUNT(DISTINCT `" + specyficzneKolumny.ColumnTreeID + "`) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " +
                    (int)enRowTyp.Normalny_1 +
                    " AND (`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";
                command.CommandText = query;
                ile1f = Program.protokol.ExecuteScalar(command);
                if (ile1f is Int64 && (Int64)ile1f > 0)
                {
                    ileWszystkoObiektow += (Int64)ile1f;
                }
            }
            if (tylkoRowTyp2)
            {
                // Counts every Wiersz_Pomocniczy_2 row, without the title filter used by the other
                // queries.
                query = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " +
                    (int)enRowTyp.Wiersz_Pomocniczy_2;
                command.CommandText = query;
                ile1f = Program.protokol.ExecuteScalar(command);
                if (ile1f is Int64 && (Int64)ile1f > 0)
                {
                    ileWszystkoObiektow += (Int64)ile1f;
                }
            }
            // The object row is added only for a positive total.
            if (ileWszystkoObiektow > 0)
            {
                DataRow row = tabela.NewRow();
                row = tabela.NewRow();
                row["TAB_RowTyp"] = (int)enStatTyp.Wartosc_1;
                row["TAB_TableTyp"] = (int)typ;
                row["TAB_InfoTyp"] = (int)enStatInfoTyp.Statistic_evaluateObiects;
                row["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                row["TAB_1"] = ileWszystkoObiektow;
                tabela.Rows.Add(row);
            }
        }

        protected override void SetGroupField()
        {
            // The base groups are registered first. The fuse group is one semicolon-separated
            // string, and the fuse methods below read it as groupFuseField[0], so they rely on it
            // being the first entry.
            base.SetGroupField();
            this.groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIn;TAB_FuseSetup");
        }

        internal override bazaFuses.taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            bazaFuses.taValueEnum taValueEnum = bazaFuses.taValueEnum.taValue_NaN;
            // Appending ";" means the name must be followed by the separator, so a column called
            // TAB_Fuse would not match. A column outside the group keeps taValue_NaN.
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                // The stored TAB_Ta value is converted to an int and cast to the enum; a missing
                // value gives taValue_NaN.
                object dataoValue = ValueNeed(rowIndex, "TAB_Ta");
                if (dataoValue == null)
                    return bazaFuses.taValueEnum.taValue_NaN;
                taValueEnum = (bazaFuses.taValueEnum)Convert.ToInt32(dataoValue);
            }
            return taValueEnum;
        }

        /// <summary>
        /// insert bezpiecznik to Field and Undo/Redo
        /// </summary>
        internal override void InsertFuseIntoField(string columnName, DastawcyDanych.BazaDanych.Fuse bezpiecznik, int rowIndex)
        {
            // Fills a fresh dictionary and applies it as one undoable row update. The undo
            // description replaces %1% with the fuse name, characteristic and In, separated by
            // spaces. The bool result is not checked, so for a column outside the group
            // UpdateDataRow receives an empty dictionary.
            Dictionary<string, object> dane = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);
            this.UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }
        internal override bool InsertFuseIntoField(string columnName, DastawcyDanych.BazaDanych.Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            // A dictionary created here for a null argument is not handed back, so only the true
            // or false result reaches the caller.
            if (dane == null)
                dane = new Dictionary<string, object>();
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                // Each Remove before Add overwrites a previous entry. TAB_FuseIn takes In as it is
                // held, and TAB_FuseSetup gets the fuse type as a long.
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
            else
                return false;
        }

        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, bazaFuses.taValueEnum newTa)
        {
            Fuse fuse = null;
            // Returns null for a column outside the group. Here the test is a plain substring
            // match, without the ";" used by the other fuse methods.
            if (groupFuseField[0].Contains(columnName))
            {
                fuse = new Fuse();
                fuse.Name = this.ValueNeed(rowIndex, "TAB_FuseName").ToString();
                fuse.Characteristic = this.ValueNeed(rowIndex, "TAB_FuseType").ToString();
                // decimal.TryParse leaves In at 0 when the stored text is not a number. Idn copies
                // In, and ta comes from the caller.
                decimal.TryParse(this.ValueNeed(rowIndex, "TAB_FuseIn").ToString(),out fuse.In);
                fuse.Idn = fuse.In;
                fuse.ta = newTa;
                // Typ is set again from TAB_FuseSetup inside the try below, so this NaN remains
                // only when that step throws. An unparsable setup value gives (FuseType)0.
                if (String.IsNullOrEmpty(fuse.Name) && String.IsNullOrEmpty(fuse.Characteristic))
                {
                    fuse.Typ = FuseType.NaN;
                }
                // Any exception while reading the setup value, such as calling ToString on a null
                // from ValueNeed, is swallowed and leaves Typ as it was.
                try
                {
                    long number;
                    long.TryParse(this.ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out number);
                    fuse.Typ = (FuseType)(int)number;
                }
                catch (Exception)
                {
                }
            }
            return fuse;
        }
    }
}
