/*
 * Wraps one SQLite connection to a protocol database file and sends SQL through helper methods.
 * Each helper attaches the shared _Connection field to the command, catches exceptions, logs them
 * through Logger, and returns a flag or null instead of throwing. The constructor only stores the
 * path, so Open has to create the connection before any other call can use it. Settings are string
 * key/value pairs in the SettingShortString table, and typed getters parse them.
 * GenerateProtocolStatistic walks the table list from GetOnlyTable, skips tables missing from the
 * file, and appends a title row and count rows per table into one DataTable. Close compacts the
 * file before it releases the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;

namespace EvvoZa.Protocol
{
    /// <summary>
    /// Keeps at most one live connection at a time in _Connection; every query helper below
    /// reassigns cmd.Connection to it, so commands built by callers need no connection of their
    /// own.
    /// </summary>
    internal class classProtokol
    {
        #region Private and Public fileds
        /// <summary>
        /// Null until Open succeeds, and set back to null when Open fails.
        /// </summary>
        private SQLiteConnection _Connection = null;
        /// <summary>
        /// Exposes the current connection as it stands, including null before Open or after a
        /// failed Open.
        /// </summary>
        public SQLiteConnection Conneciton
        {
            get { return _Connection; }
        }
        #endregion

        // --------------------------------------------------------------------------

        private string plik = null;
        /// <summary>
        /// Path given to the constructor, later inserted into the connection string's Data Source.
        /// </summary>
        internal string FileName { get { return plik; } }
        // --------------------------------------------------------------------------
        // konstruktor - tworzenie pustego połączenia
        internal classProtokol(string _plik) { plik = _plik; }
        // --------------------------------------------------------------------------

        private string generateConnectionString(string plik)
        {
            // Built by plain concatenation, so the path is inserted as is; a semicolon in it would
            // end the Data Source value early and break the key/value list.
            return
                "Data Source=" + plik + ";" +
                "Version=3;" +
                "PRAGMA count_changes=OFF;" +           //optymalizacja
                "PRAGMA temp_store=MEMORY;" +           //optymalizacja
                "PRAGMA encoding = \"UTF-8\";" +          //wymuszenie kodowania UTF-8
                "PRAGMA locking_mode = EXCLUSIVE;" +    //optymalizacja na wyłączne połączenie
                "UseUTF8Encoding=True;"       //wymuszenie kodowania UTF-8        
                ;
        }

        #region Open
        /// <summary>
        /// Creates a new connection on every call without closing an earlier one, then opens it; on
        /// any exception the field is cleared, the message is logged and false is returned, so
        /// callers must check the result before querying.
        /// </summary>
        public bool Open(bool openCopyIfExist, bool asNew, bool fastOpen)
        {
            try
            {
                
                // The second constructor argument selects the framework's connection-string parser
                // in System.Data.SQLite.
                _Connection = new SQLiteConnection(generateConnectionString(plik), true); 
  
                // A missing or locked file surfaces here as an exception and lands in the catch
                // below.
                _Connection.Open();
                return true;
            }
            catch (Exception ex)
            {
                // Leaves the object as if Open had never run, so later helpers fail and log rather
                // than use a half-opened connection.
                _Connection = null;
                Logger.WriteError("Open: " + ex.Message,true);
                return false;
            }
        }
        #endregion

        #region Close
        /// <summary>
        /// Does nothing unless the connection is currently open; the order is compact first, then
        /// close and dispose, then release pools and force finalization.
        /// </summary>
        public void Close(bool saveChange)
        {
            // The null-conditional also covers the case where Open was never called or failed.
            if (_Connection?.State == ConnectionState.Open)
            {
                // VACUUM needs an open connection, so this has to come before Close.
                Defragmentacja();
                this._Connection?.Close();
                this._Connection?.Dispose();
                // Pooled connections can keep the database file open after Close; clearing every
                // pool drops them.
                SQLiteConnection.ClearAllPools();
                // Forcing collection and waiting for finalizers lets any undisposed SQLite objects
                // release their native handles now rather than later.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion

        // --------------------------------------------------------------------------

        internal void Defragmentacja()
        {
            // Called from Close, but also internal, so it can run on its own; it needs _Connection
            // open, and an exception from either statement is not caught here.
            GC.Collect();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _Connection;
                // VACUUM rebuilds the whole database file and returns unused pages to the file
                // system; SQLite refuses it inside an open transaction.
                cmd.CommandText = "VACUUM;";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "PRAGMA optimize;";
                cmd.ExecuteNonQuery();
            }
            // Blocks the calling thread for half a second and then pumps the Windows Forms message
            // queue, so this belongs on the UI thread.
            System.Threading.Thread.Sleep(500);
            Application.DoEvents();
        }
        // --------------------------------------------------------------------------

        #region vielokrotne uzycie
        internal bool WykonajPolecenie(SQLiteCommand cmd, string transacrionLabel, out Object odp)
        {
             try
            {
                // Runs the command as a scalar query; odp gets the first column of the first row,
                // or null when there is no row. True means only that no exception was thrown, so a
                // null odp with true is a valid empty result.
                cmd.Connection = _Connection;
                odp = cmd.ExecuteScalar();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                odp = null;
                return false;
            }

        }

        /// <summary>
        /// Same as the overload above, with the scalar result thrown away; suited to statements run
        /// only for their effect.
        /// </summary>
        internal bool WykonajPolecenie(SQLiteCommand cmd, string transacrionLabel)
        {
            Object odp;
            return WykonajPolecenie(cmd, transacrionLabel, out odp);
            
        }

        /// <summary>
        /// Logs failures; use the two-argument overload with runAsTry set to true when a failure is
        /// expected.
        /// </summary>
        internal Object ExecuteScalar(SQLiteCommand cmd)
        {
            return ExecuteScalar(cmd, false);
        }

        /// <summary>
        /// Returns null both on error and when the query yields no value, so callers cannot tell
        /// the two apart; runAsTry only silences the log entry.
        /// </summary>
        internal Object ExecuteScalar(SQLiteCommand cmd, bool runAsTry)
        {
            try
            {
                cmd.Connection = _Connection;
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                if(!runAsTry)
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                return null;
            }
        }
        /// <summary>
        /// Runs the command for its effect and reports success as a flag; the affected-row count is
        /// discarded.
        /// </summary>
        internal bool ExecuteNonQuery(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("ExecuteNonQuery=" + cmd.CommandText + " :" + ex.Message, true);
                return false;
            }
        }
        /// <summary>
        /// The Execute overloads all funnel into the four-argument version, passing null for
        /// whatever they omit.
        /// </summary>
        internal bool Execute(SQLiteCommand cmd)
        {
            return Execute(cmd, null, null);
        }
        internal bool Execute(SQLiteCommand cmd, string undoText)
        {
            return Execute(cmd, null, undoText);
        }
        internal bool Execute(SQLiteCommand cmd, DataTable tabela)
        {
            return Execute(cmd, tabela, null);
        }
        /// <summary>
        /// With no table the command runs as a non-query; with a table its result set is loaded
        /// through a data adapter. Both paths log and return false on any exception.
        /// </summary>
        internal bool Execute(SQLiteCommand cmd, DataTable tabela, string undoText)
        {
            try
            {
                cmd.Connection = _Connection;
                if (tabela == null) 
                {
                    cmd.ExecuteNonQuery();
                }
                else
                {
                   
                    // Fill appends rows to tabela and adds any result columns it does not have
                    // yet, so one table can collect several queries.
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                    {
                        da.Fill(tabela);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                return false;
            }
        }
        // --------------------------------------------------------------------------
        internal SQLiteDataReader ExecuteDataReader(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                // The reader is returned open and owned by the caller, who must dispose it; on
                // failure null is returned after logging, so check for null before Read.
                SQLiteDataReader reader = cmd.ExecuteReader();
                return reader;
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                return null;
            }
            

        }
        #endregion



        #region "store Settings"
        /// <summary>
        /// Returns defaultValue when the key is null or empty, when no row matches, or on any
        /// error; a stored SQL NULL comes back from ExecuteScalar as DBNull, whose ToString is an
        /// empty string, not the default.
        /// </summary>
        public string SettingShortStringGet(string key, string defaultValue)
        {
            string szukanyString = defaultValue;
            try
            {
                if (!String.IsNullOrEmpty(key))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = _Connection;
                        // Reopens a connection that exists but is closed; with a null connection
                        // the query throws and the catch returns the default.
                        if (cmd.Connection?.State == ConnectionState.Closed)
                        {
                            cmd.Connection.Open();
                        }

                        // Only the first matching row is read, so if the key occurs twice the
                        // value from whichever row SQLite returns first wins.
                        cmd.CommandText = "SELECT `SET_Value` FROM `SettingShortString` WHERE `SET_Key`=@SET_Key";
                        cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                        cmd.Parameters["@SET_Key"].Value = key;
                        object odp = cmd.ExecuteScalar();
                        cmd.Dispose();

                        if (odp != null)
                        {
                            szukanyString = odp.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("GetSettingShortString(Key:[" + key + "]):" + ex.Message, true);
                szukanyString = defaultValue;
            }
            return szukanyString;
        }
        /// <summary>
        /// Example: stored "12" gives 12, stored "abc" or a missing key gives defaultValue. Passing
        /// null to the string overload is what lets a missing key be told apart from a stored
        /// value.
        /// </summary>
        public int SettingShortStringGet(string key, int defaultValue)
        {
            string strValue = SettingShortStringGet(key, null);
            if (strValue == null)
            {
                return defaultValue;
            }
            else
            {
                int value;
                // int.TryParse uses the current culture and rejects decimals and values outside
                // the Int32 range, all of which fall back to the default.
                if (!int.TryParse(strValue, out value)) value = defaultValue;
                return value;
            }
        }
        /// <summary>
        /// bool.TryParse accepts only "True" or "False" in any letter case, with surrounding
        /// whitespace allowed, so a stored "1" or "yes" yields defaultValue.
        /// </summary>
        public bool SettingShortStringGet(string key, bool defaultValue)
        {
            string strValue = SettingShortStringGet(key, null);
            if (strValue == null)
            {
                return defaultValue;
            }
            else
            {
                bool value;
                if (!bool.TryParse(strValue, out value)) value = defaultValue;
                return value;
            }
        }
        /// <summary>
        /// double.TryParse follows the current culture's decimal separator, so a value written
        /// under one culture can fail to parse under another and fall back to defaultValue.
        /// </summary>
        public double SettingShortStringGet(string key, double defaultValue)
        {
            string strValue = SettingShortStringGet(key, null);
            if (strValue == null)
            {
                return defaultValue;
            }
            else
            {
                double value;
                if (!double.TryParse(strValue, out value)) value = defaultValue;
                return value;
            }
        }


        /// <summary>
        /// With like set, key is used as a SQL LIKE pattern, so % and _ in it act as wildcards;
        /// otherwise it must match exactly. Returns true only when the count is above zero, and
        /// false on an empty key or any error.
        /// </summary>
        public bool SettingShortStringExistKey(string key, bool like)
        {
            bool szukanyString = false;
            try
            {
                if (!String.IsNullOrEmpty(key))
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = _Connection;
                        if (cmd.Connection.State == ConnectionState.Closed)
                        {
                            cmd.Connection.Open();
                        }
                        // Only the fixed comparison text is appended; the key itself always
                        // travels as a parameter.
                        cmd.CommandText = "SELECT COUNT(*) FROM `SettingShortString`  WHERE ";
                        if (like)
                        {
                            cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                        }
                        else
                        {
                            cmd.CommandText += "`SET_Key`=@SET_Key";
                        }

                        cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                        cmd.Parameters["@SET_Key"].Value = key;
                        object odp = cmd.ExecuteScalar();
                        cmd.Dispose();


                        // COUNT(*) comes back as a 64-bit integer, so it is parsed from its text
                        // form rather than cast to int.
                        if (odp != null)
                        {
                            int ile = 0;
                            if (int.TryParse(odp.ToString(), out ile))
                            {
                                if (ile > 0)
                                    return true;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:"+like.ToString()+"): " + ex.Message, true);
                szukanyString = false;
            }
            return szukanyString;
        }

        /// <summary>
        /// Returns the matching rows keyed by the stored key with the search text removed. Example:
        /// key "Grid.%" with like set matches "Grid.Width", which is stored under "Width". An empty
        /// key or an error gives an empty or partial dictionary.
        /// </summary>
        public Dictionary<string, string> LoadToDictionaryWithKeySettingShort(string key, bool like)
        {
            SQLiteCommand cmd = null;
            SQLiteDataReader reader = null;
            Dictionary<string, string> odp = new Dictionary<string, string>();
            try
            {
                if (!String.IsNullOrEmpty(key))
                {
                    cmd = new SQLiteCommand();
                    cmd.Connection = _Connection;
                    if (cmd.Connection.State == ConnectionState.Closed)
                    {
                        cmd.Connection.Open();
                    }
                    cmd.CommandText = "SELECT `SET_Key`,`SET_Value` FROM `SettingShortString`  WHERE ";
                    if (like)
                    {
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                    }
                    else
                    {
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                    }

                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    // The query runs with the original key, wildcards included; only the copy used
                    // for trimming loses them below.
                    reader = cmd.ExecuteReader();

                    // Removes every % so the remaining literal text can be cut out of each
                    // returned key; an underscore wildcard is left in place and then matches
                    // nothing in the Replace.
                    key=key.Replace("%", null);

                    while (reader.Read())
                    {
                        // Replace removes every occurrence of the text, not just a prefix. If two
                        // keys become equal after trimming, Add throws and the catch keeps the
                        // entries added so far.
                        odp.Add(reader.GetString(0).Replace(key,null), reader.GetString(1));
                    }
                }
            }
            catch (Exception ex)
            {
                // The dictionary is still returned after an error, holding whatever rows were read
                // before it.
                Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:" + like.ToString() + "): " + ex.Message, true);
            }
            finally
            {
                reader?.Dispose();
                cmd?.Dispose();
            }

            return odp;
        }

        #endregion

        #region statystyki
        /// <summary>
        /// Values are written into the TAB_RowTyp column: 2 marks a title row and 1 a data row,
        /// both in the source tables and in the statistics output.
        /// </summary>
        [Flags]
        internal enum rowType : long { NaN = 0, DataRow = 1, TitleRow =2 }
        /// <summary>
        /// Maps logical column roles to physical column names. The defaults fit most tables, and
        /// the constructor overrides some of them per table type.
        /// </summary>
        internal class SpecificColumnNameClass
        {
                protected string columnNameTABk_1_ID = @"TABk_1_ID";
                protected string columnRowInfo = @"TAB_ImportFrom";
                protected string columnNameTAB_Index = @"TAB_Index";
                protected string columnNameRowTyp = @"TAB_RowTyp";
                protected string columnTitleText = @"TAB_Name";
                protected string columnSymbol = @"TAB_Symbol";
                protected string columnOcena = @"TAB_Evaluate";
                protected string columnUwagi = @"TAB_Warnings";
                protected string columnNo = @"TAB_1";
                protected string columnTreeID = @"TAB_TreID";
            /// <summary>
            /// Only TableH changes anything: its title text sits in TAB_2, its symbol in TAB_1a,
            /// and it has no evaluation column, so ColumnOcena is null for it.
            /// </summary>
            public SpecificColumnNameClass(TableAndElements typ)
            {
                switch (typ)
                {
                    case TableAndElements.TableH:
                        columnTitleText = @"TAB_2";
                        columnOcena = null;
                        columnSymbol = @"TAB_1a";
                        break;
                }
            }


            internal string ColumnNameTABk_1_ID { get { return columnNameTABk_1_ID; } }
            internal string ColumnRowInfo { get { return columnRowInfo; } }
            internal string ColumnNameTAB_Index { get { return columnNameTAB_Index; } }
            internal string ColumnNameRowTyp { get { return columnNameRowTyp; } }
            internal virtual string ColumnTitleText { get { return columnTitleText; } }
            internal virtual string ColumnSymbol { get { return columnSymbol; } }
            internal string ColumnOcena { get { return columnOcena; } }
            internal string ColumnUwagi { get { return columnUwagi; } }
            internal string ColumnNo { get { return columnNo; } }
            internal string ColumnTreeID { get { return columnTreeID; } }
        }

        #region GenerateProtocolStatistic
        /// <summary>
        /// The result is created here with five string columns, so the fill methods see a non-empty
        /// column set and do not add their own. Each existing table contributes either nothing or
        /// one title row followed by one or two count rows.
        /// </summary>
        internal DataTable GenerateProtocolStatistic()
        {
            DataTable result = new DataTable();
            result.Columns.Add("TAB_RowTyp");
            result.Columns.Add("TAB_TableTyp");
            result.Columns.Add("TAB_InfoTyp");
            result.Columns.Add("TAB_Name");
            result.Columns.Add("TAB_1");
            // Tables come in the order from GetOnlyTable, and absent tables are skipped, so a file
            // holding only some tables still yields statistics.
            foreach (TableAndElements typ in GetOnlyTable())
            {
                if (TableExist(typ.ToString()))
                    GetStatystykiForFaktura(typ,result);
            }
            return result;
        }
        /// <summary>
        /// Reads the display title from the settings under a key such as
        /// "TableAndElements.TableR07.Title"; returns null when the key is missing.
        /// </summary>
        internal string TableAndObjectElements_Title(TableAndElements element)
        {
            string key= @"TableAndElements." + System.Enum.GetName(typeof(TableAndElements), element) + @".Title";
            string odp=SettingShortStringGet(key, null);
           return odp;
        }

                /// <summary>
                /// sqlite_master lists indexes, views and triggers as well as tables, so any object
                /// with that name counts; the name match is case-sensitive. A failed query returns
                /// false.
                /// </summary>
                internal bool TableExist(string tableName)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            {
                cmd.CommandText = @"SELECT COUNT(*) FROM sqlite_master WHERE name=@name";
                cmd.Parameters.Add("@name", DbType.String, 255);
                cmd.Parameters["@name"].Value = tableName;
            }            
            object odp=ExecuteScalar(cmd);
            if (odp == null) return false;
            if (odp.ToString() == "0") return false;
            return true;
        }
        /// <summary>
        /// Four table types have their own queries that yield two counts; every other type uses the
        /// single-count base query.
        /// </summary>
        internal void GetStatystykiForFaktura(TableAndElements typ, DataTable tabela)
        {
            switch (typ)
            {
                case TableAndElements.TableR07:
                    ProtocolTableR07_FillStatisticForFactura(typ, tabela);break;
                case TableAndElements.TableR08:
                    ProtocolTableR08_FillStatisticForFactura(typ, tabela); break;
                case TableAndElements.TableR20:
                    ProtocolTableR20_FillStatisticForFactura(typ, tabela); break;
                case TableAndElements.TableR21:
                    ProtocolTableR21_FillStatisticForFactura(typ, tabela); break;
                default:
                    ProtocolTableBase_FillStatisticForFactura(typ, tabela);break;
            }
            
        }
        /// <summary>
        /// Counts data rows whose title column is filled, using the per-table column names. A
        /// failed query yields null, which is not a long, so the table is skipped without rows.
        /// </summary>
        internal void ProtocolTableBase_FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass col = new SpecificColumnNameClass(typ);
            SQLiteCommand cmd = new SQLiteCommand();
            // Table and column names come from the enum and from SpecificColumnNameClass, so they
            // are spliced into the SQL text rather than passed as parameters.
            cmd.CommandText = @"SELECT COUNT(*)" +
                                                        " FROM `" + typ.ToString() + "`" +
                                                        " WHERE `" + col.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() +
                                                        " AND (`" + col.ColumnTitleText + "`<>''  AND `" + col.ColumnTitleText + "` IS NOT NULL)";
            object odp = ExecuteScalar(cmd);
            // COUNT(*) comes back from SQLite as Int64, which is why the checks test for long.
            if (odp is long)
            {
                if ((long)odp > 0)
                {
                    #region Generall/Podstawowe - wg Norm
                    if (tabela == null) tabela = new DataTable();
                    // Columns are added only to an empty table, so a table prepared by
                    // GenerateProtocolStatistic keeps its own layout.
                    if (tabela.Columns.Count == 0)
                    {
                        tabela.Columns.Add("TAB_RowTyp");
                        tabela.Columns.Add("TAB_TableTyp");
                        tabela.Columns.Add("TAB_Name");
                        tabela.Columns.Add("TAB_1");
                        tabela.Columns.Add("TAB_2");
                    }
                    //generowanie linii tytułowej
                    DataRow row1 = tabela.NewRow();
                    // The columns were added without a type and so hold strings; the enum and
                    // count values are stored in their text form.
                    row1["TAB_RowTyp"] = (int)rowType.TitleRow;
                    row1["TAB_TableTyp"] = ((int)typ);
                    row1["TAB_Name"] = TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(row1);
                    //generowanie linii z danymi
                    row1 = tabela.NewRow();
                    row1["TAB_RowTyp"] = (int)rowType.DataRow;
                    row1["TAB_TableTyp"] = (int)typ;
                    row1["TAB_Name"] = "";
                    // Example: TableR03 has the underlying value 2, so four named data rows give a
                    // title row (2, "2", title) followed by the row (1, "2", "", "4").
                    row1["TAB_1"] = odp;
                    tabela.Rows.Add(row1);
                    #endregion

                }
            }
        }
        /// <summary>
        /// Produces two counts for one table. The first covers named data rows that do not have all
        /// three of TAB_RL1L2, TAB_RL2L3 and TAB_RL3L1 filled but do have at least one PEN column.
        /// The second covers named data rows with at least one of those three columns filled.
        /// </summary>
        internal void ProtocolTableR07_FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // An empty string and NULL are both treated as not filled; each column is tested for
            // both.
            cmd.CommandText = @"SELECT COUNT(*)" +
                                                        " FROM `" + typ.ToString() + "`" +
                                                        " WHERE `TAB_RowTyp` = " + ((int)rowType.DataRow).ToString() +
                                                        " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)"+ 
                                                        @"AND  NOT((`TAB_RL1L2`<>'' AND `TAB_RL1L2`IS NOT NULL) AND (`TAB_RL2L3`<>'' AND `TAB_RL2L3`IS NOT NULL) AND (`TAB_RL3L1`<>'' AND `TAB_RL3L1`IS NOT NULL)) "+
                                                        @"AND ((`TAB_RL1PEN`<>'' AND `TAB_RL1PEN`IS NOT NULL) OR (`TAB_RL2PEN`<>'' AND `TAB_RL2PEN`IS NOT NULL) OR (`TAB_RL3PEN`<>'' AND `TAB_RL3PEN`IS NOT NULL) )";
            object odp2 =ExecuteScalar(cmd);

            // The same command object is reused with new text; no parameters are involved, so
            // nothing needs clearing.
            cmd.CommandText = "SELECT COUNT(*)" +
                                                        " FROM `" + typ.ToString() + "` " +
                                                        " WHERE `TAB_RowTyp` = " + ((int)rowType.DataRow).ToString() +
                                                        " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)"+
                                                        @" AND ((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) OR (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) OR (`TAB_RL3L1` IS NOT NULL AND `TAB_RL3L1` <> ''))";
            object odp =ExecuteScalar(cmd);

            // Rows are written when at least one query succeeded and the counts are not both zero
            // or less. Example: a failed first query (null) and a second count of 0 still give a
            // title row plus one row with 0.
            if (odp2 is long || odp is long)
            {
                // Without this guard a table with no matching rows would still produce a title
                // row.
                if (!(odp2 is long && (long)odp2 <= 0 && odp is long && (long)odp <= 0))
                {
                    #region Generall/Podstawowe - wg Norm
                    if (tabela == null) tabela = new DataTable();
                    if (tabela.Columns.Count == 0)
                    {
                        tabela.Columns.Add("TAB_RowTyp");
                        tabela.Columns.Add("TAB_TableTyp");
                        tabela.Columns.Add("TAB_Name");
                        tabela.Columns.Add("TAB_1");
                        tabela.Columns.Add("TAB_2");
                    }
                    //generowanie linii tytułowej
                    DataRow row1 = tabela.NewRow();
                    row1["TAB_RowTyp"] = (int)rowType.TitleRow;
                    row1["TAB_TableTyp"] = ((int)typ);
                    row1["TAB_Name"] = TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(row1);
                    //generowanie linii z danymi
                    if (odp2 is long)
                    {
                        row1 = tabela.NewRow();
                        row1["TAB_RowTyp"] = (int)rowType.DataRow;
                        // Sub-rows are told apart by suffixing the table value: TableR07 has the
                        // value 5, so its rows are marked "5.1" for the first count and "5.2" for
                        // the second.
                        row1["TAB_TableTyp"] = ((int)typ).ToString()+@".1";
                        row1["TAB_Name"] = "";
                        row1["TAB_1"] = odp2;
                        tabela.Rows.Add(row1);
                    }
                    if (odp is long)
                    {
                        row1 = tabela.NewRow();
                        row1["TAB_RowTyp"] = (int)rowType.DataRow;
                        row1["TAB_TableTyp"] = ((int)typ).ToString() + @".2";
                        row1["TAB_Name"] = "";
                        row1["TAB_1"] = odp;
                        tabela.Rows.Add(row1);
                    }
                    #endregion

                }
            }
        }
        /// <summary>
        /// Follows the R07 pattern, except that the first count accepts any of the PE or N columns
        /// (TAB_RL1PE to TAB_RL3PE, TAB_RL1N to TAB_RL3N) in place of the PEN columns.
        /// </summary>
        internal void ProtocolTableR08_FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // The line-to-line columns must not all be filled, and at least one of the six PE/N
            // columns must be filled.
            cmd.CommandText = @"SELECT COUNT(*)" +
                                                        " FROM `" + typ.ToString() + "`" +
                                                        " WHERE `TAB_RowTyp` =" + ((int)rowType.DataRow).ToString()+
                                                        @" AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)  AND   NOT((`TAB_RL1L2`<>'' AND `TAB_RL1L2` IS NOT NULL)  AND (`TAB_RL2L3`<>'' AND `TAB_RL2L3` IS NOT NULL)  AND (`TAB_RL3L1`<>'' AND `TAB_RL3L1` IS NOT NULL))"+
                                                        @" AND ((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL)"+
                                                        @" OR(`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL)"+
                                                        @" OR(`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL)"+
                                                        @" OR(`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL)"+
                                                        @" OR(`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL)"+
                                                        @" OR(`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL))";
            object odp2 = ExecuteScalar(cmd);

            // Same line-to-line count as the R07 version.
            cmd.CommandText = "SELECT COUNT(*)" +
                                                        " FROM `" + typ.ToString() + "` " +
                                                        " WHERE `TAB_RowTyp` = " + ((int)rowType.DataRow).ToString() +
                                                        " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +
                                                        @" AND ((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) OR (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) OR (`TAB_RL3L1` IS NOT NULL AND `TAB_RL3L1` <> ''))";
            object odp = ExecuteScalar(cmd);

            // Same row rules as R07; for TableR08, whose value is 6, the sub-rows are marked "6.1"
            // and "6.2".
            if (odp2 is long || odp is long)
            {
                if (!(odp2 is long && (long)odp2 <= 0 && odp is long && (long)odp <= 0))
                {
                    #region Generall/Podstawowe - wg Norm
                    if (tabela == null) tabela = new DataTable();
                    if (tabela.Columns.Count == 0)
                    {
                        tabela.Columns.Add("TAB_RowTyp");
                        tabela.Columns.Add("TAB_TableTyp");
                        tabela.Columns.Add("TAB_Name");
                        tabela.Columns.Add("TAB_1");
                        tabela.Columns.Add("TAB_2");
                    }
                    //generowanie linii tytułowej
                    DataRow row1 = tabela.NewRow();
                    row1["TAB_RowTyp"] = (int)rowType.TitleRow;
                    row1["TAB_TableTyp"] = ((int)typ);
                    row1["TAB_Name"] = TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(row1);
                    //generowanie linii z danymi
                    if (odp2 is long)
                    {
                        row1 = tabela.NewRow();
                        row1["TAB_RowTyp"] = (int)rowType.DataRow;
                        row1["TAB_TableTyp"] = ((int)typ).ToString() + @".1";
                        row1["TAB_Name"] = "";
                        row1["TAB_1"] = odp2;
                        tabela.Rows.Add(row1);
                    }
                    if (odp is long)
                    {
                        row1 = tabela.NewRow();
                        row1["TAB_RowTyp"] = (int)rowType.DataRow;
                        row1["TAB_TableTyp"] = ((int)typ).ToString() + @".2";
                        row1["TAB_Name"] = "";
                        row1["TAB_1"] = odp;
                        tabela.Rows.Add(row1);
                    }
                    #endregion

                }
            }
        }
        /// <summary>
        /// Same queries as R07, except that the first count checks the PE columns rather than the
        /// PEN columns; TableR20 has the value 17, so its sub-rows become "17.1" and "17.2".
        /// </summary>
        internal void ProtocolTableR20_FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // Text pieces are joined with no separating space; the closing parenthesis before AND
            // still lets SQLite split the tokens.
            cmd.CommandText = @"SELECT COUNT(*)" +
                                                        " FROM `" + typ.ToString() + "`" +
                                                        " WHERE `TAB_RowTyp` = " + ((int)rowType.DataRow).ToString() +
                                                        " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +
                                                        @"AND  NOT((`TAB_RL1L2`<>'' AND `TAB_RL1L2`IS NOT NULL) AND (`TAB_RL2L3`<>'' AND `TAB_RL2L3`IS NOT NULL) AND (`TAB_RL3L1`<>'' AND `TAB_RL3L1`IS NOT NULL)) " +
                                                        @"AND ((`TAB_RL1PE`<>'' AND `TAB_RL1PE`IS NOT NULL) OR (`TAB_RL2PE`<>'' AND `TAB_RL2PE`IS NOT NULL) OR (`TAB_RL3PE`<>'' AND `TAB_RL3PE`IS NOT NULL) )";
            object odp2 = ExecuteScalar(cmd);

            cmd.CommandText = "SELECT COUNT(*)" +
                                                        " FROM `" + typ.ToString() + "` " +
                                                        " WHERE `TAB_RowTyp` = " + ((int)rowType.DataRow).ToString() +
                                                        " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +
                                                        @" AND ((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) OR (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) OR (`TAB_RL3L1` IS NOT NULL AND `TAB_RL3L1` <> ''))";
            object odp = ExecuteScalar(cmd);

            // Rows are skipped only when both queries returned counts of zero or less.
            if (odp2 is long || odp is long)
            {
                if (!(odp2 is long && (long)odp2 <= 0 && odp is long && (long)odp <= 0))
                {
                    #region Generall/Podstawowe - wg Norm
                    if (tabela == null) tabela = new DataTable();
                    if (tabela.Columns.Count == 0)
                    {
                        tabela.Columns.Add("TAB_RowTyp");
                        tabela.Columns.Add("TAB_TableTyp");
                        tabela.Columns.Add("TAB_Name");
                        tabela.Columns.Add("TAB_1");
                        tabela.Columns.Add("TAB_2");
                    }
                    //generowanie linii tytułowej
                    DataRow row1 = tabela.NewRow();
                    row1["TAB_RowTyp"] = (int)rowType.TitleRow;
                    row1["TAB_TableTyp"] = ((int)typ);
                    row1["TAB_Name"] = TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(row1);
                    //generowanie linii z danymi
                    if (odp2 is long)
                    {
                        row1 = tabela.NewRow();
                        row1["TAB_RowTyp"] = (int)rowType.DataRow;
                        row1["TAB_TableTyp"] = ((int)typ).ToString() + @".1";
                        row1["TAB_Name"] = "";
                        row1["TAB_1"] = odp2;
                        tabela.Rows.Add(row1);
                    }
                    if (odp is long)
                    {
                        row1 = tabela.NewRow();
                        row1["TAB_RowTyp"] = (int)rowType.DataRow;
                        row1["TAB_TableTyp"] = ((int)typ).ToString() + @".2";
                        row1["TAB_Name"] = "";
                        row1["TAB_1"] = odp;
                        tabela.Rows.Add(row1);
                    }
                    #endregion

                }
            }
        }
        /// <summary>
        /// Same queries as the R08 version; TableR21 has the value 18, so its sub-rows become
        /// "18.1" and "18.2".
        /// </summary>
        internal void ProtocolTableR21_FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // Data rows with a name, not all three line-to-line columns filled, and at least one
            // of the six PE/N columns filled.
            cmd.CommandText = @"SELECT COUNT(*)" +
                                                        " FROM `" + typ.ToString() + "`" +
                                                        " WHERE `TAB_RowTyp` =" + ((int)rowType.DataRow).ToString()+
                                                        @" AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)  AND   NOT((`TAB_RL1L2`<>'' AND `TAB_RL1L2` IS NOT NULL)  AND (`TAB_RL2L3`<>'' AND `TAB_RL2L3` IS NOT NULL)  AND (`TAB_RL3L1`<>'' AND `TAB_RL3L1` IS NOT NULL))"+
                                                        @" AND ((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL)"+
                                                        @" OR(`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL)"+
                                                        @" OR(`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL)"+
                                                        @" OR(`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL)"+
                                                        @" OR(`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL)"+
                                                        @" OR(`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL))";
            object odp2 = ExecuteScalar(cmd);

            cmd.CommandText = "SELECT COUNT(*)" +
                                                        " FROM `" + typ.ToString() + "` " +
                                                        " WHERE `TAB_RowTyp` = " + ((int)rowType.DataRow).ToString() +
                                                        " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +
                                                        @" AND ((`TAB_RL1L2` <> '' AND `TAB_RL1L2`IS NOT NULL) OR (`TAB_RL2L3` <> '' AND `TAB_RL2L3`IS NOT NULL) OR (`TAB_RL3L1` IS NOT NULL AND `TAB_RL3L1` <> ''))";
            object odp = ExecuteScalar(cmd);

            // A query that fails produces no sub-row while the other one still does, so a table
            // can show a title with just one count.
            if (odp2 is long || odp is long)
            {
                if (!(odp2 is long && (long)odp2 <= 0 && odp is long && (long)odp <= 0))
                {
                    #region Generall/Podstawowe - wg Norm
                    if (tabela == null) tabela = new DataTable();
                    if (tabela.Columns.Count == 0)
                    {
                        tabela.Columns.Add("TAB_RowTyp");
                        tabela.Columns.Add("TAB_TableTyp");
                        tabela.Columns.Add("TAB_Name");
                        tabela.Columns.Add("TAB_1");
                        tabela.Columns.Add("TAB_2");
                    }
                    //generowanie linii tytułowej
                    DataRow row1 = tabela.NewRow();
                    row1["TAB_RowTyp"] = (int)rowType.TitleRow;
                    row1["TAB_TableTyp"] = ((int)typ);
                    row1["TAB_Name"] = TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(row1);
                    //generowanie linii z danymi
                    if (odp2 is long)
                    {
                        row1 = tabela.NewRow();
                        row1["TAB_RowTyp"] = (int)rowType.DataRow;
                        row1["TAB_TableTyp"] = ((int)typ).ToString() + @".1";
                        row1["TAB_Name"] = "";
                        row1["TAB_1"] = odp2;
                        tabela.Rows.Add(row1);
                    }
                    if (odp is long)
                    {
                        row1 = tabela.NewRow();
                        row1["TAB_RowTyp"] = (int)rowType.DataRow;
                        row1["TAB_TableTyp"] = ((int)typ).ToString() + @".2";
                        row1["TAB_Name"] = "";
                        row1["TAB_1"] = odp;
                        tabela.Rows.Add(row1);
                    }
                    #endregion

                }
            }
        }


        #endregion

        #endregion


        /// <summary>
        /// Static filter that turns the enum into the list of table types that have statistics, in
        /// enum order; values not named in the switch are dropped.
        /// </summary>
        internal static TableAndElements[] GetOnlyTable()
        {
            List<TableAndElements> result = new List<TableAndElements>();

            // Enum.GetValues returns values sorted by their underlying number, which fixes the
            // order of the statistics output.
            foreach (TableAndElements typ in System.Enum.GetValues(typeof(TableAndElements)))
            {               
                // Cases share one body through fall-through; adding a table type to the statistics
                // means adding a case here.
                switch (typ)
                {
                    case TableAndElements.TableH:
                    case TableAndElements.TableR01:
                    case TableAndElements.TableR02:
                    case TableAndElements.TableR03:
                    case TableAndElements.TableR05:
                    case TableAndElements.TableR06:
                    case TableAndElements.TableR07:
                    case TableAndElements.TableR08:
                    case TableAndElements.TableR09:
                    case TableAndElements.TableR10:
                    case TableAndElements.TableR12:
                    case TableAndElements.TableR13:
                    case TableAndElements.TableR14:
                    case TableAndElements.TableR15:
                    case TableAndElements.TableR16:
                    case TableAndElements.TableR17:
                    case TableAndElements.TableR18:
                    case TableAndElements.TableR19:
                    case TableAndElements.TableR20:
                    case TableAndElements.TableR21:
                    case TableAndElements.TableR22:
                    case TableAndElements.TableR23:
                    case TableAndElements.TableR24:
                    case TableAndElements.TableR25:
                    case TableAndElements.TableR26:
                    case TableAndElements.TableR27:
                    case TableAndElements.TableR28:
                        result.Add(typ);                        
                        break;
                }
            }
            // A new array is built on every call.
            return result.ToArray();
        
        }
    }
}
