/*
 * Defines the R28 protocol table, which lists no columns for clearing, and builds its statistics.
 * FillStatisticProtocol runs a series of SQLite COUNT queries over rows of type Row with a
 * non-empty title and appends one summary row per non-zero count to a DataTable, labelled through
 * Program.interfaceLang. The counts cover measured rows, rows judged by TAB_Assembly and
 * TAB_VisualAssessment, rows with warnings, and objects counted by tree ID, by title rows or both,
 * as user settings decide.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR28 : ProtocolTableBase
    {
        /// <summary>
        /// Returns null rather than an empty array, so callers get no column list for this table.
        /// </summary>
        internal static string[] columnToClear()
        {
            return null;
        }

        /// <summary>
        /// Appends the R28 columns and closes the column list opened by base.createString().
        /// </summary>
        protected override string createString()
        {
            string Zapytanie = base.createString();
            Zapytanie += ",TAB_PlaceOfInstallation TEXT,TAB_SecurityType TEXT," +
                         "TAB_Assembly TEXT,TAB_VisualAssessment TEXT,TAB_WarningsInRow," +
                         SpecyficzneKolumny.ColumnOcena + " TEXT," +
                         SpecyficzneKolumny.ColumnUwagi + " TEXT";
            Zapytanie += ")";
            return Zapytanie;
        }

        public ProtocolTableR28(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR28;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR28: Table not exist and can't create."); }
        }
        #region Statistic
        /// <summary>
        /// Appends statistic rows for table typ to tabela; the five columns are created only when
        /// tabela has none, so successive calls for several tables can fill one DataTable. Each
        /// query names the table by typ's enum name in backticks, and a scalar is used only when it
        /// is a positive long, the type System.Data.SQLite returns for COUNT.
        /// </summary>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass SpecificProtocolTable = new SpecificColumnNameClass(typ);
            SQLiteCommand cmd = new SQLiteCommand();
            if (tabela == null) { tabela = new DataTable(); }
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }

            #region Measure
            // Counts measured rows; when there are any, a detailsTableTyp row with the table title
            // goes in before the count row.
            cmd.CommandText =
                "SELECT COUNT(*) FROM `" + typ + "` WHERE " +
                "`" + SpecificProtocolTable.ColumnNameRowTyp + "` = " + ((int)SpecificColumnNameClass.typeProtocolRow.Row) + " AND " +
                "(`" + SpecificProtocolTable.ColumnTitleText + "`<>''  AND `" + SpecificProtocolTable.ColumnTitleText + "` IS NOT NULL)";
            object w0 = Program.protokol.ExecuteScalar(cmd);
            if (w0 is long && (long)w0 > 0)
            {
                DataRow nRow = tabela.NewRow();
                nRow["TAB_RowTyp"] = ((int)TypRowStat.detailsTableTyp);
                nRow["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(nRow);

                nRow = tabela.NewRow();
                nRow["TAB_RowTyp"] = ((int)TypRowStat.valueCount);
                nRow["TAB_TableTyp"] = ((int)typ);
                nRow["TAB_InfoTyp"] = ((int)Statistics.TypInfo.pomiar);
                nRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                nRow["TAB_1"] = w0;
                tabela.Rows.Add(nRow);
            }


            // OK needs TAB_Assembly 1 and TAB_VisualAssessment 1 or 2.
            cmd.CommandText =
               "SELECT COUNT(*) FROM `" + typ + "` WHERE " +
               "`" + SpecificProtocolTable.ColumnNameRowTyp + "` = " + ((int)SpecificColumnNameClass.typeProtocolRow.Row) + " AND " +
               "`" + SpecificProtocolTable.ColumnTitleText + "`<>'' AND `" + SpecificProtocolTable.ColumnTitleText + "` IS NOT NULL AND " +
               "`TAB_Assembly`=1  AND (`TAB_VisualAssessment`=1 OR `TAB_VisualAssessment`=2)";
            w0 = Program.protokol.ExecuteScalar(cmd);
            if (w0 is long && (long)w0 > 0)
            {
                DataRow nRow = tabela.NewRow();
                nRow = tabela.NewRow();
                nRow["TAB_RowTyp"] = ((int)TypRowStat.valueCount);
                nRow["TAB_TableTyp"] = ((int)typ);
                nRow["TAB_InfoTyp"] = ((int)Statistics.TypInfo.evaluateOK);
                nRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                nRow["TAB_1"] = w0;
                tabela.Rows.Add(nRow);
            }

            // NOK needs TAB_Assembly 2 or TAB_VisualAssessment 3, so one of the two is enough.
            cmd.CommandText =
               "SELECT COUNT(*) FROM `" + typ + "` WHERE " +
               "`" + SpecificProtocolTable.ColumnNameRowTyp + "` = " + ((int)SpecificColumnNameClass.typeProtocolRow.Row) + " AND " +
               "`" + SpecificProtocolTable.ColumnTitleText + "`<>'' AND `" + SpecificProtocolTable.ColumnTitleText + "` IS NOT NULL AND " +
               "(`TAB_Assembly` == 2 OR `TAB_VisualAssessment` == 3)";
            w0 = Program.protokol.ExecuteScalar(cmd);
            if (w0 is long && (long)w0 > 0)
            {
                DataRow nRow = tabela.NewRow();
                nRow = tabela.NewRow();
                nRow["TAB_RowTyp"] = ((int)TypRowStat.valueCount);
                nRow["TAB_TableTyp"] = ((int)typ);
                nRow["TAB_InfoTyp"] = ((int)Statistics.TypInfo.evaluateNOK);
                nRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                nRow["TAB_1"] = w0;
                tabela.Rows.Add(nRow);
            }

            // Not set means either column is 0, empty or NULL while neither NOK value is present.
            // Example: Assembly 1 with VisualAssessment NULL counts here; Assembly 2 with
            // VisualAssessment NULL counts only as NOK.
            cmd.CommandText =
               "SELECT COUNT(*) FROM `" + typ + "` WHERE " +
               "`" + SpecificProtocolTable.ColumnNameRowTyp + "` = " + ((int)SpecificColumnNameClass.typeProtocolRow.Row) + " AND " +
               "`" + SpecificProtocolTable.ColumnTitleText + "`<>'' AND `" + SpecificProtocolTable.ColumnTitleText + "` IS NOT NULL " +
               "AND (`TAB_Assembly`=0 OR `TAB_Assembly`='' OR `TAB_Assembly` IS NULL OR `TAB_VisualAssessment`=0 OR " +
               "`TAB_VisualAssessment`='' OR `TAB_VisualAssessment` IS NULL) AND (`TAB_Assembly` != 2 OR " +
               "`TAB_Assembly` IS NULL) AND (`TAB_VisualAssessment` != 3 OR `TAB_VisualAssessment` IS NULL);";
            w0 = Program.protokol.ExecuteScalar(cmd);
            if (w0 is long && (long)w0 > 0)
            {
                DataRow nRow = tabela.NewRow();
                nRow = tabela.NewRow();
                nRow["TAB_RowTyp"] = ((int)TypRowStat.valueCount);
                nRow["TAB_TableTyp"] = ((int)typ);
                nRow["TAB_InfoTyp"] = ((int)Statistics.TypInfo.evaluateNotSet);
                nRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                nRow["TAB_1"] = w0;
                tabela.Rows.Add(nRow);
            }

            // Counts rows with a non-empty TAB_WarningsInRow, independently of the evaluation
            // counts, so one row can add to both.
            cmd.CommandText =
                "SELECT COUNT(*) FROM `" + typ + "` WHERE " +
                "`" + SpecificProtocolTable.ColumnNameRowTyp + "` = " + ((int)SpecificColumnNameClass.typeProtocolRow.Row) + " AND " +
                "`" + SpecificProtocolTable.ColumnTitleText + "`<>'' AND `" + SpecificProtocolTable.ColumnTitleText + "` IS NOT NULL AND " +
                "`TAB_WarningsInRow`<>'' AND `TAB_WarningsInRow` IS NOT NULL";
            w0 = Program.protokol.ExecuteScalar(cmd);
            if (w0 is long && (long)w0 > 0)
            {
                DataRow nRow = tabela.NewRow();
                nRow = tabela.NewRow();
                nRow["TAB_RowTyp"] = ((int)TypRowStat.valueCount);
                nRow["TAB_TableTyp"] = ((int)typ);
                nRow["TAB_InfoTyp"] = ((int)Statistics.TypInfo.evaluateWorning);
                nRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                nRow["TAB_1"] = w0;
                tabela.Rows.Add(nRow);
            }

            // With the automatic setting, objects are counted by distinct tree IDs when ObiectTree
            // has more than one element and by title rows otherwise; without it, two settings
            // switch each method on separately, and when both are on their counts are added.
            bool CountObiectsTree = false;
            bool CountObiectsRow = false;
            Int64 ValueObiects = 0;

            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                {
                    CountObiectsTree = true;
                }
                else
                {
                    CountObiectsRow = true;
                }
            }
            else
            {
                CountObiectsTree = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                CountObiectsRow = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }

            if (CountObiectsTree)
            {
                // Counts distinct ColumnTreeID values among measured rows, that is, tree nodes
                // holding at least one titled measured row.
                cmd.CommandText =
               "SELECT COUNT(DISTINCT `" + SpecificProtocolTable.ColumnTreeID + "`) FROM `" + typ + "` WHERE " +
               "`" + SpecificProtocolTable.ColumnNameRowTyp + "` = " + ((int)SpecificColumnNameClass.typeProtocolRow.Row) + " AND " +
               "(`" + SpecificProtocolTable.ColumnTitleText + "`<>''  AND `" + SpecificProtocolTable.ColumnTitleText + "` IS NOT NULL)";
                w0 = Program.protokol.ExecuteScalar(cmd);
                if (w0 is long && (long)w0 > 0)
                {
                    ValueObiects += (Int64)w0;
                }
            }

            if (CountObiectsRow)
            {
                // Counts rows of type TitleObject, with no title condition.
                cmd.CommandText =
                    "SELECT COUNT(*) FROM `" + typ + "` WHERE " +
                    "`" + SpecificProtocolTable.ColumnNameRowTyp + "` = " + ((int)SpecificColumnNameClass.typeProtocolRow.TitleObject);
                w0 = Program.protokol.ExecuteScalar(cmd);
                if (w0 is long && (long)w0 > 0)
                {
                    ValueObiects+=(Int64)w0;
                }

            }

            // A single objects row carries the sum of whichever counts ran.
            if (ValueObiects > 0)
            {
                DataRow nRow = tabela.NewRow();
                nRow = tabela.NewRow();
                nRow["TAB_RowTyp"] = ((int)TypRowStat.valueCount);
                nRow["TAB_TableTyp"] = ((int)typ);
                nRow["TAB_InfoTyp"] = ((int)Statistics.TypInfo.evaluateObiects);
                nRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects"); 
                nRow["TAB_1"] = ValueObiects;
                tabela.Rows.Add(nRow);
            }
                                    

            #endregion

        }
        #endregion
    }
}
