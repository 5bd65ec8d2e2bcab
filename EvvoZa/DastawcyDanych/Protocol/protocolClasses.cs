/*
 * Holds two SQLite-backed helpers that run their commands through a classProtokol owner.
 * ProtocolAktyPrawne keeps a table of legal-act texts, each with an owner code and a visibility
 * flag. When constructed, it makes sure the table exists and, if the table is empty, fills it from
 * Program.bazaDanych. Each of its modifying methods first asks the owner for an undo point.
 * ProtocolClassLinkedTable stores link records that pair two table names under a LinkID. It also
 * finds and edits rows of other tables whose TAB_LinkID column holds semicolon-wrapped link ids
 * such as ";3;7;". TableWhereLinkedFuses and LinkedTableStructure only hold these values.
 */
namespace EvvoZa.DastawcyDanych.Protocol
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using EvvoZa.DastawcyDanych.BazaDanych;
    using System.Data.SQLite;
    using System.Linq;

    class ProtocolAktyPrawne : IDisposable
    {
        classProtokol owner; // undo jest w owner
        private const string tableAktyPrawneName = "AktyPrawne";

        /// <summary>
        /// Assigned at the end of the constructor, so undo points created while the initial rows
        /// load during construction carry this initial value, not the translated text.
        /// </summary>
        private string undoString = "";

        /// <summary>
        /// The order matters: the table must exist before it is counted. A count of 0 loads the
        /// starting rows, while -1 (a result that is not a long) skips the load.
        /// </summary>
        internal ProtocolAktyPrawne(classProtokol _owner)
        {
            owner = _owner;
            CreateTable();
            if (ZasobyCount() == 0)
            {
                ZaladujPoczatkoweZasoby();
            }

            undoString = Program.Lang.ReadString("Undo", "undoModificationAktyPrawne", "undoModificationAktyPrawne");
        }

        /// <summary>
        /// Returns early when the owner reports that the table exists. Otherwise a failed create
        /// throws, which aborts construction.
        /// </summary>
        private void CreateTable()
        {
            if (owner.TableExist(ProtocolAktyPrawne.tableAktyPrawneName))
            {
                return;
            }
            var cmd = new SQLiteCommand();
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS" +
                "`" + ProtocolAktyPrawne.tableAktyPrawneName + "`" +
                "(" +
                "AKTk_1_ID" + " INTEGER PRIMARY KEY," +
                "AKT_Owner" + " INTEGER," +
                "AKT_Text " + " TEXT," +
                "AKT_Using " + " INTEGER" +
                ");";
            if(owner.CreateTable(cmd, "PROGRAM") == false)
            {
                throw new Exception("ProtocolAktyPrawne.CreateTable: Error in create table AKTY PRAWNE");
            }
        }

        /// <summary>
        /// Returns -1 whenever the scalar is not a boxed long, for example when the owner returns
        /// null.
        /// </summary>
        private long ZasobyCount()
        {
            var cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT Count(*) FROM " +
                "`" + ProtocolAktyPrawne.tableAktyPrawneName + "`" +
                ";";
            object count = owner.ExecuteScalar(cmd);
            if(count is long)
            {
                return (long)count;
            }
            return -1;
        }

        /// <summary>
        /// Deletes every row. Returns false when the owner reports failure or an exception is
        /// logged.
        /// </summary>
        private bool ClearAll()
        {
            bool ret = false;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM " +
                "`" + ProtocolAktyPrawne.tableAktyPrawneName + "`" +
                ";";
                ret = owner.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                Logger.WriteError("ProtocolAktyPrawne.ClearAll:" + e.Message, true);
            }
            cmd?.Dispose();
            return ret;

        }

        /// <summary>
        /// Takes one undo point, empties the table, then copies rows from the main database. If
        /// either required column is missing, it returns with the table left empty. Each insert
        /// also takes its own undo point through AddAktPrawny.
        /// </summary>
        public void ZaladujPoczatkoweZasoby()
        {
            owner.UNDOSetNewPoint(undoString, true);
            ClearAll();

            DataTable ret = Program.bazaDanych.aktyPrawne.GetAktyPrawne();
            if (ret.Columns.Contains("AKT_Text") == false)
            {
                return;
            }
            if (ret.Columns.Contains("AKT_Owner") == false)
            {
                return;
            }

            for (int i = 0; i < ret.Rows.Count; i++)
            {
                string val = ret.Rows[i]["AKT_Text"].ToString();
                // Rows whose owner value is not a boxed Int64, such as DBNull, are skipped.
                if(ret.Rows[i]["AKT_Owner"] is Int64)
                {
                    // Casting an int to an enum accepts any value, whether or not it is a named
                    // member of bazaFuses.Owners.
                    var owPro = (bazaFuses.Owners)Convert.ToInt32(ret.Rows[i]["AKT_Owner"]);
                    AddAktPrawny(val, owPro);
                }
            }
        }

        /// <summary>
        /// New rows are stored as visible (AKT_Using = 1). Returns the owner's ExecuteNonQuery
        /// result, or false after an exception is logged.
        /// </summary>
        internal bool AddAktPrawny(string text, bazaFuses.Owners ownerProperty)
        {
            owner.UNDOSetNewPoint(undoString, true);
            bool ret = false;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "INSERT INTO " + "`" + ProtocolAktyPrawne.tableAktyPrawneName + "`"
                    + " (`AKT_Owner`,`AKT_Text`,`AKT_Using`) VALUES (@AKT_Owner,@AKT_Text,@AKT_Using)";
                cmd.Parameters.Add("@AKT_Owner", DbType.Int64).Value = Convert.ToInt64(ownerProperty);
                cmd.Parameters.Add("@AKT_Text", DbType.String).Value = text;
                cmd.Parameters.Add("@AKT_Using", DbType.Int64).Value = Convert.ToInt64(true);
                ret = owner.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                Logger.WriteError("ProtocolAktyPrawne.GetValueAddAktPrawny:" + e.Message, true);
            }
            cmd?.Dispose();
            return ret;
        }

        /// <summary>
        /// The id is a long, so formatting it into the SQL text yields only digits and an optional
        /// sign.
        /// </summary>
        internal bool DeleteAktyPrawne(long id)
        {
            owner.UNDOSetNewPoint(undoString, true);
            bool ret = false;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM" + "`" + ProtocolAktyPrawne.tableAktyPrawneName + "`" + " WHERE " +
                    "`AKTk_1_ID`=" + id.ToString();
                ret = owner.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                Logger.WriteError("ProtocolAktyPrawne.SetVisible:" + e.Message, true);
            }
            cmd?.Dispose();
            return ret;
        }

        internal bool UpdateAktyPrawny(long id, string text)
        {
            owner.UNDOSetNewPoint(undoString, true);
            bool ret = false;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "UPDATE" + "`" + ProtocolAktyPrawne.tableAktyPrawneName + "`" + " SET " +
                    "`AKT_Text`=@AKT_Text" + " WHERE " +
                    "`AKTk_1_ID`=" + id.ToString();
                cmd.Parameters.Add("@AKT_Text", DbType.String).Value = text;

                ret = owner.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                Logger.WriteError("ProtocolAktyPrawne.SetVisible:" + e.Message, true);
            }
            cmd?.Dispose();
            return ret;
        }

        /// <summary>
        /// Unlike the other modifiers this returns nothing, so failures appear only in the log.
        /// </summary>
        internal void SetVisible(long id, bool visible)
        {
            owner.UNDOSetNewPoint(undoString, true);
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "UPDATE" + "`" + ProtocolAktyPrawne.tableAktyPrawneName + "`" + " SET " +
                    "`AKT_Using`=@AKT_Using" + " WHERE " +
                    "`AKTk_1_ID`=" + id.ToString();
                cmd.Parameters.Add("@AKT_Using", DbType.Int64).Value = Convert.ToInt64(visible); // 1 - widoczne; 0 - niewidoczne

                owner.ExecuteNonQuery(cmd);
            }
            catch (Exception e)
            {
                Logger.WriteError("ProtocolAktyPrawne.SetVisible:" + e.Message, true);
            }
            cmd?.Dispose();
        }

        /// <summary>
        /// By default returns only rows with AKT_Using = 1; showHidden returns all rows. On an
        /// exception it returns null, not an empty table.
        /// </summary>
        internal DataTable GetAktyPrawne(bool showHidden = false)
        {
            SQLiteCommand cmd = null;
            SQLiteDataAdapter da = null;
            DataTable result = new DataTable();
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT * FROM" + "`" + ProtocolAktyPrawne.tableAktyPrawneName + "`";
                if(showHidden == false)
                {
                    // Convert.ToInt64(true) is 1, so the filter becomes AKT_Using=1.
                    cmd.CommandText += " WHERE `AKT_Using`=" + Convert.ToInt64(true);
                }
                owner.Execute(cmd, result);
            }
            catch (Exception e)
            {
                result.Dispose();
                result = null;
                Logger.LogError("aktaPrawneDataBase.GetAktyPrawne:" + e.Message);
            }
            cmd?.Dispose();
            da?.Dispose();

            return result;
        }
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// klasa tworzenia połączeń w bazie wzystkich tabel;
    /// </summary>
    class ProtocolClassLinkedTable
    {
        classProtokol m_owner;
        string m_tableName = "LinkedTable";

        /// <summary>
        /// The table is created only when sqlite_master has no object with this name.
        /// </summary>
        public ProtocolClassLinkedTable(classProtokol owner)
        {
            m_owner = owner;
            if(TableExist())
            {
                return;
            }
            createStructure();
        }

        /// <summary>
        /// A null result, a count of "0" or any exception all count as the table being absent.
        /// </summary>
        bool TableExist()
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name='" + m_tableName + "'";
                object result = m_owner.ExecuteScalar(command);
                if (result == null)
                {
                    return false;
                }
                if (result.ToString() == "0")
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.LogError("defaultSettingSQLite.TableExist('Settings'):" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// LinkID is the number that appears inside other tables' TAB_LinkID strings. TableOneID
        /// and TableTwoID hold table names that are later parsed as TableAndElements.
        /// </summary>
        public void createStructure()
        {
            var cmd = new SQLiteCommand();
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS" +
                            "`" + m_tableName + "`" +
                            "(" +
                                "ID" + " INTEGER PRIMARY KEY," +
                                "LinkID" + " INTEGER NOT NULL," +
                                "TableOneID" + " TEXT," +
                                "TableTwoID" + " TEXT " +
                            ");";
            m_owner.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Returns the first row with this LinkID. It returns null when the owner gives no reader,
        /// when no row matches, or when reading a column throws.
        /// </summary>
        public LinkedTableStructure getLinkedStructure(string id)
        {
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM "+ m_tableName + " where LinkID = @LinkID");
            command.Parameters.AddWithValue("@LinkID", id);
            SQLiteDataReader sqlReader = m_owner.ExecuteDataReader(command);
            if (sqlReader == null)
            {
                return null;
            }
            if(!sqlReader.Read())
            {
                return null;
            }
            try
            {
                LinkedTableStructure result = new LinkedTableStructure();

                result.ID = sqlReader["ID"].ToString();
                result.linkID = sqlReader["LinkID"].ToString();
                result.tableOneID = sqlReader["TableOneID"].ToString();
                result.tableTwoID = sqlReader["TableTwoID"].ToString();

                return result;
            }
            catch (Exception)
            {}

            return null;
        }

        /// <summary>
        /// zwraca wszystkie połączenia w obwodzie
        /// </summary>
        public List<LinkedTableStructure> getAllLinkedStructure(string id)
        {
            List<LinkedTableStructure> result = new List<LinkedTableStructure>();
            // An unknown link gives an empty list.
            LinkedTableStructure first = this.getLinkedStructure(id);
            if (first == null)
            {
                return result;
            }
            result.Add(first);
            // Looks for a circuit table among the link's two tables. If there is none, only the
            // starting link is returned.
            String circuitTable = this.findCircuitTable(result[0]);
            if(string.IsNullOrEmpty(circuitTable))
            {
                return result;
            }
            // Takes the link list from the first circuit-table row that contains this id and adds
            // every other link in it. Example: ";3;7;9;" with id "7" adds links 3 and 9. A listed
            // id that has no LinkedTable row adds a null entry.
            foreach(string tabID in this.getCircuitLinkId(circuitTable, id))
            {
                if(id == tabID)
                {
                    continue;
                }
                result.Add(getLinkedStructure(tabID));
            }
            
            return result;
        }

        /// <summary>
        /// funkcja znajduje w połączeniu tabelę obwodową
        /// </summary>
        private string findCircuitTable(LinkedTableStructure link)
        {
            TableAndElements table;
            // The TryParse result is not checked. When parsing fails, table holds the enum's
            // default value, and that value is classified. TableOneID is checked first, so it wins
            // when both tables are circuit tables.
            Enum.TryParse(link.tableOneID, out table);

            KontrolkiGlowne.badania.tabele.frmLinkToTable.GroupTable tableGrop = KontrolkiGlowne.badania.tabele.frmLinkToTable.groupTable(table);
            if (tableGrop == KontrolkiGlowne.badania.tabele.frmLinkToTable.GroupTable.Circuit)
            {
                return link.tableOneID;
            }

            Enum.TryParse(link.tableTwoID, out table);
            tableGrop = KontrolkiGlowne.badania.tabele.frmLinkToTable.groupTable(table);
            if (tableGrop == KontrolkiGlowne.badania.tabele.frmLinkToTable.GroupTable.Circuit)
            {
                return link.tableTwoID;
            }
            return "";
        }

        /// <summary>
        /// Applies valueChanged through UpdateRow to each row of the named table whose TAB_LinkID
        /// contains this link. It returns when the name parses to NoTableTyp. Every exception is
        /// swallowed.
        /// </summary>
        public void addFusses(string linkID, string table, Dictionary<string, object> valueChanged)
        {
            try
            {
                TableAndElements tableEnum = TableAndElements.NoTableTyp;
                Enum.TryParse(table, out tableEnum);
                if (tableEnum == TableAndElements.NoTableTyp)
                {
                    return;
                }
                // Wrapping the id in semicolons matches whole entries only. For example, "%;5;%"
                // matches ";2;5;" but not ";15;".
                string filter = "%;" + linkID + ";%";
                // Doubling any backtick keeps the table name inside the quoted identifier. Only
                // the filter value is passed as a parameter.
                SQLiteCommand command = new SQLiteCommand("SELECT * FROM `" + table?.Replace("`", "``") + "` where `TAB_LinkID` LIKE @filter");
                command.Parameters.AddWithValue("@filter", filter);
                SQLiteDataReader sqlReader = m_owner.ExecuteDataReader(command);
                if (sqlReader == null)
                {
                    return;
                }

                while (sqlReader.Read())
                {
                    int id = Convert.ToInt32(sqlReader["TABk_1_ID"].ToString());
                    int tre = Convert.ToInt32(sqlReader["TAB_TreID"].ToString());
                    Program.protokol.TableAndProtocolElements.UpdateRow(tre, tableEnum, id, valueChanged, "");

                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Returns the fuse fields of the first matching row only. TableR05 rows add TAB_FuseIdn,
        /// and other tables add TAB_FuseIn. It returns null when no row matches or on any
        /// exception.
        /// </summary>
        public Dictionary<string, object> getFusses(string table, string id)
        {
            try
            {
                string filter = "%;" + id + ";%";
                SQLiteCommand command = new SQLiteCommand("SELECT * FROM `" + table?.Replace("`", "``") + "` where `TAB_LinkID` LIKE @filter");
                command.Parameters.AddWithValue("@filter", filter);
                SQLiteDataReader sqlReader = m_owner.ExecuteDataReader(command);
                if (sqlReader == null)
                {
                    return null;
                }

                while (sqlReader.Read())
                {
                    Dictionary<string, object> temp = new Dictionary<string, object>();
                    temp.Add("TAB_FuseName", sqlReader["TAB_FuseName"].ToString());
                    temp.Add("TAB_FuseType", sqlReader["TAB_FuseType"].ToString());
                    temp.Add("TAB_FuseSetup", sqlReader["TAB_FuseSetup"].ToString());
                    if(table == "TableR05")
                    {
                        temp.Add("TAB_FuseIdn", sqlReader["TAB_FuseIdn"].ToString());
                        return temp;
                    }
                    temp.Add("TAB_FuseIn", sqlReader["TAB_FuseIn"].ToString());
                    return temp;

                }
            }
            catch (Exception)
            { }
            return null;
        }

        /// <summary>
        /// Reads only the first matching row and splits its list on ';' with empty parts removed.
        /// Example: ";3;7;" gives ["3", "7"], and the result still includes id itself.
        /// </summary>
        private List<string> getCircuitLinkId(string table, string id)
        {
            List<string> temp = new List<string>();

            string filter = "%;" + id + ";%";
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM `" + table?.Replace("`", "``") + "` where `TAB_LinkID` LIKE @filter");
            command.Parameters.AddWithValue("@filter", filter);
            SQLiteDataReader sqlReader = m_owner.ExecuteDataReader(command);
            if (sqlReader == null)
            {
                return temp;
            }

            while (sqlReader.Read())
            {
                string result = sqlReader["TAB_LinkID"].ToString();
                temp.AddRange(result.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                break;
            }
            return temp;
        }

        /// <summary>
        /// usuwa linka z tabeli table; linka takiego nie było to nic nie robi
        /// </summary>
        public void deleteLinkFromTable(string table, string id)
        {
            // The reader is opened before the table name is checked. Nothing is updated when the
            // name parses to NoTableTyp.
            string filter = "%;" + id + ";%";
            SQLiteCommand command = new SQLiteCommand("SELECT * FROM `" + table?.Replace("`", "``") + "` where `TAB_LinkID` LIKE @filter");
            command.Parameters.AddWithValue("@filter", filter);
            SQLiteDataReader sqlReader = m_owner.ExecuteDataReader(command);
            if (sqlReader == null)
            {
                return;
            }

            TableAndElements tableEnum = TableAndElements.NoTableTyp;
            Enum.TryParse(table, out tableEnum);
            if (tableEnum == TableAndElements.NoTableTyp)
            {
                return;
            }

            while (sqlReader.Read())
            {
                string linikId = sqlReader["TAB_LinkID"].ToString();
                // Removes just this one entry from the list. Example: for id 5, ";5;" becomes an
                // empty string and ";2;5;8;" becomes ";2;8;".
                linikId = linikId == ";" + id + ";" ? "" : linikId.Replace(";" + id + ";", ";");
                int rowId = Convert.ToInt32(sqlReader["TABk_1_ID"].ToString());
                int treId = Convert.ToInt32(sqlReader["TAB_TreID"].ToString());
                Dictionary<string, object> values = new Dictionary<string, object>();
                values.Add("TAB_LinkID", linikId);
                // The edited list is written back through the protocol's UpdateRow, not by direct
                // SQL.
                Program.protokol.TableAndProtocolElements.UpdateRow(treId, tableEnum, rowId, values, "");
            }
        }

        /// <summary>
        /// zwraca true jeśli id istniaoło już wcześniej
        /// </summary>
        public bool addLink(LinkedTableStructure link)
        {
            // When the LinkID is already present, nothing is inserted. Otherwise the insert's own
            // result is returned, so true also follows a successful insert and only a failed
            // insert gives false.
            if(getLinkedStructure(link.linkID) != null)
            {
                return true;
            }

            SQLiteCommand command = new SQLiteCommand("INSERT INTO " + m_tableName + " (LinkID, TableOneID, TableTwoID) "
                + "VALUES (@LinkID,@TableOneID,@TableTwoID)");
            command.Parameters.AddWithValue("@LinkID", link.linkID);
            command.Parameters.AddWithValue("@TableOneID", link.tableOneID);
            command.Parameters.AddWithValue("@TableTwoID", link.tableTwoID);
            return m_owner.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Returns the highest LinkID, or 0 when the owner returns null (for example, when the
        /// table is empty).
        /// </summary>
        public int lastLinkedID()
        {
            SQLiteCommand command = new SQLiteCommand("SELECT LinkID FROM ["+m_tableName+ "] ORDER BY LinkID DESC LIMIT 1");
            object obj = m_owner.ExecuteScalar(command);
            if (obj != null)
            {
                return Convert.ToInt32(obj);
            }
            return 0;
        }

        /// <summary>
        /// Deletes only the LinkedTable row. References to this link inside other tables'
        /// TAB_LinkID strings are left untouched here.
        /// </summary>
        public void deleteLink(int id)
        {
            SQLiteCommand command = new SQLiteCommand("DELETE FROM [" + m_tableName + "] WHERE LinkID = " + id);
            m_owner.ExecuteNonQuery(command);
        }
    }

    /// <summary>
    /// struktura powiązań danej tabeli
    /// </summary>
    internal class TableWhereLinkedFuses
    {
        string m_table;
        string m_linkID;

        public string LinkId { get => m_linkID; set => m_linkID = value; }
        public string table { get => m_table; set => m_table = value; }
    }

    /// <summary>
    /// struktura powiązań z obwodu
    /// </summary>
    internal class LinkedTableStructure
    {
        /// <summary>
        /// All four values are stored as strings, exactly as read from the reader's columns.
        /// </summary>
        string m_id;
        string m_linkID;
        string m_tableOneID;
        string m_tableTwoID;

        public LinkedTableStructure() { }

        public string ID { get { return m_id; } set { m_id = value; } }
        public string linkID { get { return m_linkID; } set { m_linkID = value; } }
        public string tableOneID { get { return m_tableOneID; } set { m_tableOneID = value; } }
        public string tableTwoID { get { return m_tableTwoID; } set { m_tableTwoID = value; } }
    }
}
