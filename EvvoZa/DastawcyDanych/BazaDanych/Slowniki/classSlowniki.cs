/*
 * Keeps a SQLite file of named value lists, a list of warning texts each with a selection number,
 * and a table of decimal values with text labels. It fills and upgrades them from a
 * language-specific dictionary.xml read through Napisy. The constructor opens the file, creating
 * it if absent; for a new file it builds the tables and loads the XML defaults. It then calls
 * versionDetect, which compares the stored "Version" entry with the XML's version, and Update,
 * which applies the step for the XML's version when the stored one is lower. One transactionIsOn
 * flag tracks transactions, so they do not nest: an inner Begin is ignored, and the first Commit
 * or Rollback ends the outer transaction. Dispose commits, runs VACUUM and closes the connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Threading;

namespace EvvoZa.DastawcyDanych.BazaDanych.Slowniki
{
    /// <summary>
    /// Holds one connection for its whole lifetime, opened with exclusive locking. Dispose must be
    /// called to close the connection and let the file go.
    /// </summary>
    class classSlowniki : IDisposable
    {
        /// <summary>
        /// Dispose sets this to null, so a second Dispose does nothing.
        /// </summary>
        SQLiteConnection connection = null;
        string _PlikSlownika = "";
        const string nazwaPliku = "dictionary.db5";
        /// <summary>
        /// Mirrors whether this class issued BEGIN without a matching COMMIT or ROLLBACK. Only the
        /// three transaction methods change it.
        /// </summary>
        bool transactionIsOn = false;
        /// <summary>
        /// -1 means unknown. currentVersion is -1 when there is no parsable stored Version;
        /// xmlVersion is -1 when the XML file is missing or its version is unparsable. For example,
        /// stored 4 with XML 6 makes Update run; stored 6 with XML 6 makes it do nothing.
        /// </summary>
        int currentVersion = -1, xmlVersion = -1;
        /// <summary>
        /// Spliced into SQL text by string concatenation, so every statement on this table builds
        /// its SQL at run time.
        /// </summary>
        readonly string WorningsTableName = "Wornings";

        internal classSlowniki(string katalog)
        {
            // Existence is tested before Open because opening the connection creates an empty
            // file, after which the file would always look present.
            bool flaga_nowy = false;
            // A trailing backslash is added when missing, so "C:\data" and "C:\data\" both resolve
            // to the same dictionary.db5.
            if (!katalog.EndsWith("\\"))
                katalog += "\\";
            _PlikSlownika = katalog + nazwaPliku;
            if (!File.Exists(_PlikSlownika))
                flaga_nowy = true;

            // The path is wrapped in double quotes inside the connection string, so paths with
            // spaces or semicolons stay one value.
            connection = new SQLiteConnection("Data Source=\"" + _PlikSlownika + "\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;");
            connection.ParseViaFramework = true;
            connection.Open();
            // A brand-new file is closed and released before
            // ApplicationDataAndAccesInSystem.SetFileAttributes is applied to it, then reopened to
            // create and fill the tables.
            if (flaga_nowy)
            {
                connection.Close();
                // Clearing pools, collecting and waiting for finalizers releases file handles this
                // process still holds. The short pauses with DoEvents keep the window message loop
                // running in between.
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikSlownika);
                Thread.Sleep(100);
                Application.DoEvents();
                connection.Open();
                // Tables must exist before restoreDefault inserts into them. Because
                // restoreDefault copies every XML section except Kg, a Version section in the XML
                // becomes the stored version here.
                CreateStructure();
                restoreDefault();

            }
            // versionDetect must run first, because Update decides what to do only from the two
            // version fields it sets.
            versionDetect();
            Update();
        }

        private void CreateStructure()
        {
            // IF NOT EXISTS makes this harmless to repeat on an existing file. Each *_1_ID INTEGER
            // PRIMARY KEY column aliases the rowid, so inserts that omit it get a fresh number.
            string sql = "CREATE TABLE IF NOT EXISTS `Dictionary` (DICk_1_ID INTEGER PRIMARY KEY,DIC_DictionaryName TEXT,DIC_Value TEXT);";
            SQLiteCommand sqlite_cmd = new SQLiteCommand(connection) { CommandText = sql };
            sqlite_cmd.ExecuteNonQuery();
            sqlite_cmd.CommandText = "CREATE TABLE IF NOT EXISTS `KgTable` (KGTk_1_ID INTEGER PRIMARY KEY,KGT_Value TEXT,KGT_Text TEXT);";
            sqlite_cmd.ExecuteNonQuery();
            sqlite_cmd.CommandText = "CREATE TABLE IF NOT EXISTS `"+WorningsTableName+"` (WORk_1_ID INTEGER PRIMARY KEY,WOR_Text TEXT,WOR_Select INT);";
            sqlite_cmd.ExecuteNonQuery();
            sqlite_cmd.Dispose();
        }

        /// <summary>
        /// Commits first because VACUUM cannot run inside an open transaction. Afterwards pools are
        /// cleared and finalizers awaited so the exclusive lock on the file is released.
        /// </summary>
        public void Dispose()
        {
            if (connection != null)
            {
                CommitTransaction();
                Defragmentacja();
                connection.Close();
                connection.Dispose();
                connection = null;
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Does nothing if a transaction is already flagged open, so callers inside another
        /// method's transaction share it rather than nesting.
        /// </summary>
        internal void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand cmmd = new SQLiteCommand("BEGIN TRANSACTION", connection);
                cmmd.ExecuteNonQuery();
                cmmd.Dispose();
                transactionIsOn = true;
            }
        }

        /// <summary>
        /// Does nothing when the flag is clear. A method that wraps its work in Begin/Commit
        /// therefore commits its caller's transaction too when called inside one.
        /// </summary>
        internal void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand cmmd = new SQLiteCommand("COMMIT TRANSACTION", connection);
                cmmd.ExecuteNonQuery();
                cmmd.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Undoes everything since the flagged BEGIN, including work done by any callee that joined
        /// the same transaction.
        /// </summary>
        internal void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand cmmd = new SQLiteCommand("ROLLBACK TRANSACTION", connection);
                cmmd.ExecuteNonQuery();
                cmmd.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Compacts the file. Any open transaction is committed first, because VACUUM inside a
        /// transaction fails. Errors are only logged, so callers carry on even if compaction did
        /// not happen.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                CommitTransaction();
                SQLiteCommand sqlite_cmd = new SQLiteCommand
                {
                    CommandText = "VACUUM;",
                    Connection = connection
                };
                sqlite_cmd.ExecuteNonQuery();
                sqlite_cmd.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true);
            }

        }

        /// <summary>
        /// Dictionary, KgTable and Wornings are all emptied. The call to
        /// Defragmentacja at the end commits any transaction opened by the caller.
        /// </summary>
        private void ClearAll()
        {
            // One command is reused by swapping CommandText; none of these statements take
            // parameters.
            SQLiteCommand sqlite_cmd = new SQLiteCommand
            {
                Connection = connection,
                CommandText = "DELETE FROM `Dictionary`"
            };
            sqlite_cmd.ExecuteNonQuery();
            sqlite_cmd.CommandText = "DELETE FROM `"+WorningsTableName+"`";
            sqlite_cmd.ExecuteNonQuery();
            sqlite_cmd.CommandText = "DELETE FROM `KgTable`";
            sqlite_cmd.ExecuteNonQuery();

            sqlite_cmd.Dispose();
            Defragmentacja();
        }

        /// <summary>
        /// currentVersion is taken only when exactly one Version row exists. With zero or several
        /// rows the field keeps its previous value, which is -1 on the first call. For example,
        /// ["5"] gives 5 and ["x"] gives -1.
        /// </summary>
        private void versionDetect()
        {
            string[] tab = DajSlownik("Version");
            if (tab.Length == 1)
            {
                if (int.TryParse(tab[0], out currentVersion))
                {
                }
                else currentVersion = -1;
            }

            // The XML is looked up under Data\<language>\dictionary.xml next to the executable,
            // using the language Program.interfaceLang reports at this moment.
            string fileName = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
            if (File.Exists(fileName))
            {
                Napisy file_dictionary = new Napisy(fileName, false);
                // "0" is passed to ReadString as the fallback text. Any result that does not parse
                // as an int sets xmlVersion to -1.
                if (int.TryParse(file_dictionary.ReadString("Version", "value1", "0"), out xmlVersion))
                {
                }
                else xmlVersion = -1;
            }
            else xmlVersion = -1;
        }
        /// <summary>
        /// Deleting before adding leaves exactly one Version row, which is what versionDetect
        /// requires. When called inside an outer transaction, its CommitTransaction commits that
        /// outer transaction as well.
        /// </summary>
        private void versionSet(int newVersion)
        {
            BeginTransaction();
            UsunSlownik("Version");
            DodajDoSlownika("Version", newVersion.ToString());
            CommitTransaction();
        }

        /// <summary>
        /// Runs only when the XML is newer than the stored data. Each block below tests xmlVersion
        /// for one exact value, so only the block matching the XML's version runs. For example,
        /// stored 3 with XML 5 runs only the version-5 block, since 3 &lt;= 4.
        /// </summary>
        private void Update()
        {
            if (xmlVersion > currentVersion)
            {
                // No usable stored version: everything is reloaded from the XML and the versions
                // are re-read. If the XML carries a Version section, currentVersion then equals
                // xmlVersion and no block below matches.
                if (currentVersion == -1)
                {
                    restoreDefault();
                    versionDetect();
                }

                if (xmlVersion == 3 && currentVersion <= 2)
                {
                    string fileName = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
                    if (File.Exists(fileName))
                    {
                        Napisy file_dictionary = new Napisy(fileName, false);
                        // Values and texts are paired by index, so the text list must have at
                        // least as many entries as the value list.
                        List<string> tmpList_value = file_dictionary.ReadeSectionValues("Kg", "value");
                        List<string> tmpList_text = file_dictionary.ReadeSectionValues("Kg", "text");
                        BeginTransaction();
                        for (int i = 0; i < tmpList_value.Count; i++)
                        {
                            {
                                // TryParse uses the current culture. Entries whose value does not
                                // parse are skipped, and existing KgTable rows are kept, so the
                                // new rows are added to them.
                                if (decimal.TryParse(tmpList_value[i], out decimal tmpValue))
                                {
                                    KgAddElement(tmpValue, tmpList_text[i]);
                                }
                            }
                        }
                        CommitTransaction();
                        // The version is stamped after the Kg rows are committed. The re-read
                        // updates currentVersion for the blocks that follow.
                        versionSet(xmlVersion);
                        versionDetect();

                    }
                }

                // Appends four value lists. DodajDoSlownika deletes a matching value before
                // inserting it, so re-running this step does not create duplicates.
                if (xmlVersion == 4 && currentVersion <= 3)
                {
                    string fileName = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
                    if (File.Exists(fileName))
                    {
                        Napisy file_dictionary = new Napisy(fileName, false);
                        try
                        {
                            BeginTransaction();
                            List<string> tmpList = file_dictionary.ReadeSectionValues("Metryka1a", "value");
                            for (int i = 0; i < tmpList.Count; i++)
                            {
                                DodajDoSlownika("Metryka1a", tmpList[i]);
                            }
                            tmpList = file_dictionary.ReadeSectionValues("Metryka1b", "value");
                            for (int i = 0; i < tmpList.Count; i++)
                            {
                                DodajDoSlownika("Metryka1b", tmpList[i]);
                            }
                            tmpList = file_dictionary.ReadeSectionValues("Metryka1c", "value");
                            for (int i = 0; i < tmpList.Count; i++)
                            {
                                DodajDoSlownika("Metryka1c", tmpList[i]);
                            }
                            tmpList = file_dictionary.ReadeSectionValues("Metryka1d", "value");
                            for (int i = 0; i < tmpList.Count; i++)
                            {
                                DodajDoSlownika("Metryka1d", tmpList[i]);
                            }
                            // versionSet's own commit ends the transaction opened above, so the
                            // CommitTransaction after it finds the flag clear and does nothing.
                            versionSet(xmlVersion);
                            CommitTransaction();
                        }
                        catch (Exception ex)
                        {
                            // A failure before versionSet rolls back all the inserts and leaves
                            // the stored version unchanged, so the step is tried again on the next
                            // start.
                            RollBackTransaction();
                            Logger.WriteError(ex);
                        }
                        // Re-read even after a failure, so currentVersion reflects what actually
                        // reached the file.
                        versionDetect();
                    }
                }//if (xmlVersion == 4 && currentVersion <= 3)

                // Same pattern as the version-4 step, for one value list.
                if (xmlVersion == 5 && currentVersion <= 4)
                {
                    string fileName = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
                    if (File.Exists(fileName))
                    {
                        Napisy file_dictionary = new Napisy(fileName, false);
                        try
                        {
                            BeginTransaction();
                            List<string> tmpList = file_dictionary.ReadeSectionValues("ControlZalacznik5.DefaultSetting.DataTable1", "value");
                            for (int i = 0; i < tmpList.Count; i++)
                            {
                                DodajDoSlownika("ControlZalacznik5.DefaultSetting.DataTable1", tmpList[i]);
                            }
                            versionSet(xmlVersion);
                            CommitTransaction();
                        }
                        catch (Exception ex)
                        {
                            RollBackTransaction();
                            Logger.WriteError(ex);
                        }
                        versionDetect();
                    }
                }//if (xmlVersion == 5 && currentVersion <= 4)

                // Same pattern again, for another single value list.
                if (xmlVersion == 6 && currentVersion <= 5)
                {
                    string fileName = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
                    if (File.Exists(fileName))
                    {
                        Napisy file_dictionary = new Napisy(fileName, false);
                        try
                        {
                            BeginTransaction();
                            List<string> tmpList = file_dictionary.ReadeSectionValues("ControlZalacznik9.DefaultSetting.DataTable1", "value");
                            for (int i = 0; i < tmpList.Count; i++)
                            {
                                DodajDoSlownika("ControlZalacznik9.DefaultSetting.DataTable1", tmpList[i]);
                            }
                            versionSet(xmlVersion);
                            CommitTransaction();
                        }
                        catch (Exception ex)
                        {
                            RollBackTransaction();
                            Logger.WriteError(ex);
                        }
                        versionDetect();
                    }
                }//if (xmlVersion == 6 && currentVersion <= 5)
            }
        }

        /// <summary>
        /// Replaces one named section with the XML's values. The old entries are deleted only when
        /// the XML supplies at least one value, so a missing or empty section leaves the stored
        /// list as it was. The stored version is also stamped with xmlVersion.
        /// </summary>
        internal void RestoreFabrical(string section)
        {
            string fileName = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
            if (File.Exists(fileName))
            {
                Napisy file_dictionary = new Napisy(fileName, false);
                try
                {
                    BeginTransaction();
                    List<string> tmpList = file_dictionary.ReadeSectionValues(section, "value");
                    if (tmpList.Count > 0)
                        UsunSlownik(section);
                    for (int i = 0; i < tmpList.Count; i++)
                    {
                        DodajDoSlownika(section, tmpList[i]);
                    }
                    versionSet(xmlVersion);
                    CommitTransaction();
                }
                catch (Exception ex)
                {
                    RollBackTransaction();
                    Logger.WriteError(ex);
                }
            }
        }
        /// <summary>
        /// Wipes all three tables, copies every XML section except Kg into Dictionary, then loads
        /// Kg pairs into KgTable. Warnings are not refilled here.
        /// </summary>
        internal void restoreDefault()
        {
            BeginTransaction();
            // ClearAll commits through Defragmentacja, so the transaction opened just above is
            // already closed before the inserts below run.
            ClearAll();

            string fileName = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
            if (File.Exists(fileName))
            {
                Napisy file_dictionary = new Napisy(fileName, false);
                {
                    int licznik_sekcji = file_dictionary.GetSectionCount();
                    for (int i = 0; i < licznik_sekcji; i++)
                    {
                        string nazwa_sekcji = file_dictionary.GetSectionName(i);
                        if (nazwa_sekcji != "Kg")
                        {
                            List<string> tmpList = file_dictionary.ReadeSectionValues(nazwa_sekcji);
                            for (int e = 0; e < tmpList.Count; e++)
                            {
                                DodajDoSlownika(nazwa_sekcji, tmpList[e]);
                            }
                        }
                    }

                }

                // Kg is handled apart from the other sections because it holds value/text pairs.
                // The same pairing-by-index rule applies: a text entry is needed for each value.
                List<string> tmpList_value = file_dictionary.ReadeSectionValues("Kg", "value");
                List<string> tmpList_text = file_dictionary.ReadeSectionValues("Kg", "text");
                for (int i = 0; i < tmpList_value.Count; i++)
                {
                    {
                        if (decimal.TryParse(tmpList_value[i], out decimal tmpValue))
                        {
                            KgAddElement(tmpValue, tmpList_text[i]);
                        }
                    }

                }
            }
            // The flag was cleared by ClearAll, so this commit normally does nothing; the final
            // VACUUM compacts the file after the bulk delete and reload.
            CommitTransaction();
            Defragmentacja();
        }

        /// <summary>
        /// Returns null for a null or empty name, and an empty array when the name has no rows.
        /// Each row's DIC_Value becomes one string.
        /// </summary>
        internal string[] DajSlownik(string slownikName, bool orderBy = true)
        {
            if (string.IsNullOrEmpty(slownikName))
                return null;
            List<string> wynik = new List<string>();
            SQLiteCommand SQLQuery = new SQLiteCommand()
            {
                Connection = connection,
                CommandText = " SELECT `DIC_Value` FROM `Dictionary` WHERE `DIC_DictionaryName`=@DIC_DictionaryName",
                Parameters = { { "@DIC_DictionaryName", DbType.String } }
            };
            SQLQuery.Parameters["@DIC_DictionaryName"].Value = slownikName;
            SQLiteDataReader query = SQLQuery.ExecuteReader();
            if (query != null)
            {
                while (query.Read())
                {
                    wynik.Add(query.GetString(0));
                }
                query.Close();
                query.Dispose();
            }
            return wynik.ToArray();
        }

        /// <summary>
        /// Returns a DataTable with the single column DIC_Value, sorted by value, or null for an
        /// empty name. A non-empty fraza filters by substring: "ab" becomes the pattern "%ab%",
        /// which matches "xabc". SQLite's LIKE ignores ASCII case, and % or _ typed in fraza act as
        /// wildcards.
        /// </summary>
        internal DataTable DajSlownik(string slownikName, string fraza)
        {
            if (string.IsNullOrEmpty(slownikName))
                return null;
            DataTable wynik = new DataTable();

            SQLiteCommand SQLQuery = new SQLiteCommand
            {
                Connection = connection,
                CommandText = "SELECT `DIC_Value` FROM `Dictionary` WHERE ((`DIC_DictionaryName`=@DIC_DictionaryName)"
            };

            SQLQuery.Parameters.Add("@DIC_DictionaryName", DbType.String);
            SQLQuery.Parameters["@DIC_DictionaryName"].Value = slownikName;

            if (!string.IsNullOrEmpty(fraza))
            {
                SQLQuery.CommandText += " AND (`DIC_Value` LIKE @DIC_Value)";
                SQLQuery.Parameters.Add("@DIC_Value", DbType.String);
                SQLQuery.Parameters["@DIC_Value"].Value = "%" + fraza + "%";
            }

            // Closes the parenthesis opened in the WHERE clause whether or not the LIKE condition
            // was added, so both variants stay balanced.
            SQLQuery.CommandText += ")ORDER BY `DIC_Value`";

            SQLiteDataAdapter adapter = new SQLiteDataAdapter(SQLQuery);
            adapter.Fill(wynik);
            adapter.Dispose();


            return wynik;
        }

        /// <summary>
        /// Stores one value after trimming; null, empty or all-whitespace values are ignored. For
        /// example, "  abc " is stored as "abc". Deleting an equal value first keeps each value
        /// unique within a dictionary name, and the re-inserted row gets a new id.
        /// </summary>
        internal void DodajDoSlownika(string slownikName, string value)
        {
            if (string.IsNullOrEmpty(slownikName) || string.IsNullOrEmpty(value))
                return;
            value = value.Trim();
            if (string.IsNullOrEmpty(value))
                return;

            SQLiteCommand SQLQuery = new SQLiteCommand()
            {
                Connection = connection,
                CommandText = "DELETE FROM `Dictionary` WHERE (`DIC_DictionaryName` = @DIC_DictionaryName) AND (`DIC_Value` = @DIC_Value)",
                Parameters = { { "@DIC_DictionaryName", DbType.String } }
            };
            SQLQuery.Parameters["@DIC_DictionaryName"].Value = slownikName;
            SQLQuery.Parameters.Add("@DIC_Value", DbType.String);
            SQLQuery.Parameters["@DIC_Value"].Value = value;
            SQLQuery.ExecuteNonQuery();
            // The same command runs the insert, so both parameters stay bound from the delete.
            SQLQuery.CommandText = "INSERT INTO `Dictionary` (`DIC_DictionaryName`,`DIC_Value`) VALUES (@DIC_DictionaryName,@DIC_Value)";
            SQLQuery.ExecuteNonQuery();
            SQLQuery.Dispose();
        }

        /// <summary>
        /// Replaces a whole dictionary with the given array. The values are stored as given,
        /// without the trimming or duplicate removal that DodajDoSlownika applies. A null or empty
        /// array leaves the existing list untouched.
        /// </summary>
        internal void DodajSlownik(string slownikName, string[] values)
        {
            if (string.IsNullOrEmpty(slownikName) || values == null || values.Length == 0)
                return;
            UsunSlownik(slownikName);
            SQLiteCommand SQLQuery = new SQLiteCommand
            {
                Connection = connection
            };
            BeginTransaction();
            SQLQuery.CommandText = "INSERT INTO `Dictionary` (`DIC_DictionaryName`,`DIC_Value`) VALUES (@DIC_DictionaryName,@DIC_Value)";
            for (int i = 0; i < values.Length; i++)
            {
                // Parameters are rebuilt on each pass, with the name re-added alongside the
                // current value.
                SQLQuery.Parameters.Clear();
                SQLQuery.Parameters.Add("@DIC_DictionaryName", DbType.String);
                SQLQuery.Parameters["@DIC_DictionaryName"].Value = slownikName;
                SQLQuery.Parameters.Add("@DIC_Value", DbType.String);
                SQLQuery.Parameters["@DIC_Value"].Value = values[i];
                SQLQuery.ExecuteNonQuery();
            }
            CommitTransaction();
            SQLQuery.Dispose();
        }

        /// <summary>
        /// Removes any row equal to the value in that dictionary, then adds the value as given,
        /// without trimming.
        /// </summary>
        internal void AddDictionaryElement(string slownikName, string values)
        {
            if (string.IsNullOrEmpty(slownikName) || values == null || values.Length == 0)
                return;

            SQLiteCommand SQLQuery = new SQLiteCommand
            {
                Connection = connection
            };
            UsunZeSlownika(slownikName, values);
            BeginTransaction();
            SQLQuery.CommandText = "INSERT INTO `Dictionary` (`DIC_DictionaryName`,`DIC_Value`) VALUES (@DIC_DictionaryName,@DIC_Value)";

            SQLQuery.Parameters.Clear();
            SQLQuery.Parameters.Add("@DIC_DictionaryName", DbType.String);
            SQLQuery.Parameters["@DIC_DictionaryName"].Value = slownikName;
            SQLQuery.Parameters.Add("@DIC_Value", DbType.String);
            SQLQuery.Parameters["@DIC_Value"].Value = values;
            CommitTransaction();
            SQLQuery.ExecuteNonQuery();
            SQLQuery.Dispose();
        }

        /// <summary>
        /// Removes rows matching both name and value exactly, with no trimming. A value that is not
        /// present changes nothing.
        /// </summary>
        internal void UsunZeSlownika(string slownikName, string value)
        {
            if (string.IsNullOrEmpty(slownikName) || string.IsNullOrEmpty(value))
                return;
            SQLiteCommand SQLQuery = new SQLiteCommand()
            {
                Connection = connection,
                CommandText = "DELETE FROM `Dictionary` WHERE (`DIC_DictionaryName` = @DIC_DictionaryName) AND (`DIC_Value` = @DIC_Value)",
                Parameters = { { "@DIC_DictionaryName", DbType.String } }
            };
            SQLQuery.Parameters["@DIC_DictionaryName"].Value = slownikName;
            SQLQuery.Parameters.Add("@DIC_Value", DbType.String);
            SQLQuery.Parameters["@DIC_Value"].Value = value;
            SQLQuery.ExecuteNonQuery();
            SQLQuery.Dispose();
        }

        /// <summary>
        /// Deletes every value stored under the name; an unknown name affects no rows.
        /// </summary>
        internal void UsunSlownik(string slownikName)
        {
            if (string.IsNullOrEmpty(slownikName))
                return;
            SQLiteCommand SQLQuery = new SQLiteCommand()
            {
                Connection = connection,
                CommandText = "DELETE FROM `Dictionary` WHERE (`DIC_DictionaryName` = @DIC_DictionaryName)",
                Parameters = { { "@DIC_DictionaryName", DbType.String } }
            };
            SQLQuery.Parameters["@DIC_DictionaryName"].Value = slownikName;
            SQLQuery.ExecuteNonQuery();
            SQLQuery.Dispose();
        }

        /// <summary>
        /// Returns all warning columns (id, text and selection) sorted by text, optionally filtered
        /// by the substring fraza. It returns an empty table when nothing matches and null if any
        /// exception is thrown.
        /// </summary>
        internal DataTable GetWornings(string fraza)
        {
            try
            {
                DataTable wynik = new DataTable();
                SQLiteCommand SQLQuery = new SQLiteCommand
                {
                    Connection = connection,
                    CommandText = "SELECT * FROM `"+ WorningsTableName + "` "
                };
                if (!string.IsNullOrEmpty(fraza))
                {
                    SQLQuery.CommandText += " WHERE (`WOR_Text` LIKE @WOR_Text)";
                    SQLQuery.Parameters.Add("@WOR_Text", DbType.String);
                    SQLQuery.Parameters["@WOR_Text"].Value = "%" + fraza + "%";
                }
                SQLQuery.CommandText += " ORDER BY `WOR_Text`";

                SQLiteDataAdapter adapter = new SQLiteDataAdapter(SQLQuery);
                adapter.Fill(wynik);
                adapter.Dispose();
                return wynik;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Stores a trimmed warning text with its selection number, replacing any row with the same
        /// text so texts stay unique. Exceptions are swallowed, so a failed write leaves the caller
        /// unaware.
        /// </summary>
        internal void DodajWornings(string text, int selected)
        {
            try
            {
                if (string.IsNullOrEmpty(text))
                    return;
                text = text.Trim();
                if (string.IsNullOrEmpty(text))
                    return;

                SQLiteCommand SQLQuery = new SQLiteCommand()
                {
                    Connection = connection,
                    CommandText = "DELETE FROM `"+ WorningsTableName + "` WHERE (`WOR_Text` = @WOR_Text)",
                    Parameters = { { "@WOR_Text", DbType.String } }
                };
                SQLQuery.Parameters["@WOR_Text"].Value = text;
                SQLQuery.ExecuteNonQuery();
                // Cleared because the insert needs a second parameter, and @WOR_Text is re-added
                // in the same order as the columns.
                SQLQuery.Parameters.Clear();
                SQLQuery.CommandText = "INSERT INTO `" + WorningsTableName + "` (`WOR_Text`,`WOR_Select`) VALUES (@WOR_Text,@WOR_Select)";
                SQLQuery.Parameters.Add("@WOR_Text", DbType.String);
                SQLQuery.Parameters["@WOR_Text"].Value = text;
                SQLQuery.Parameters.Add("@WOR_Select", DbType.Int32);
                SQLQuery.Parameters["@WOR_Select"].Value = selected;
                SQLQuery.ExecuteNonQuery();
                SQLQuery.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the warning with this id; exceptions are swallowed, and an unknown id affects no
        /// rows.
        /// </summary>
        internal void UsunZeWornings(int id)
        {
            try
            {
                SQLiteCommand SQLQuery = new SQLiteCommand()
                {
                    Connection = connection,
                    CommandText = "DELETE FROM `"+ WorningsTableName + "` WHERE (`WORk_1_ID` = @WORk_1_ID)",
                    Parameters = { { "@WORk_1_ID", DbType.Int32 } }
                };
                SQLQuery.Parameters["@WORk_1_ID"].Value = id;
                SQLQuery.ExecuteNonQuery();
                SQLQuery.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Empties the warnings table; any exception is swallowed.
        /// </summary>
        internal void UsunWornings()
        {
            try
            {
                SQLiteCommand SQLQuery = new SQLiteCommand()
                {
                    Connection = connection,
                    CommandText = "DELETE FROM `"+ WorningsTableName + "`"
                };
                SQLQuery.ExecuteNonQuery();
                SQLQuery.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns every KgTable column plus a computed KGT_View column for display. For example,
        /// value "1.5" with text "abc" gives "1.5 - abc".
        /// </summary>
        internal DataTable KgGetLista()
        {
            DataTable wynik = new DataTable();
            SQLiteCommand SQLQuery = new SQLiteCommand(connection) { CommandText = "SELECT *,`KGT_Value`||' - '||`KGT_Text` AS `KGT_View`  FROM `KgTable`" };
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(SQLQuery);
            adapter.Fill(wynik);
            adapter.Dispose();
            SQLQuery.Dispose();
            return wynik;
        }

        /// <summary>
        /// The decimal is stored as text through ToString, so it uses the current culture's format
        /// (for example "1,5" under a comma-decimal culture). The id is assigned by SQLite.
        /// </summary>
        internal void KgAddElement(decimal value, string tekst)
        {
            SQLiteCommand SQLQuery = new SQLiteCommand(connection) { CommandText = "INSERT INTO `KgTable` (`KGT_Value`,`KGT_Text`) VALUES (@KGT_Value,@KGT_Text);", Parameters = { { "@KGT_Value", DbType.String } } };
            SQLQuery.Parameters["@KGT_Value"].Value = value.ToString();
            SQLQuery.Parameters.Add("@KGT_Text", DbType.String);
            SQLQuery.Parameters["@KGT_Text"].Value = tekst;
            SQLQuery.ExecuteNonQuery();
            SQLQuery.Dispose();
        }

        /// <summary>
        /// Overwrites the value and text of the row with this id. If no row has that id, nothing
        /// changes.
        /// </summary>
        internal void KgEditElement(long id, decimal value, string tekst)
        {

            SQLiteCommand SQLQuery = new SQLiteCommand(connection) { CommandText = "UPDATE `KgTable` SET `KGT_Value`=@KGT_Value,`KGT_Text`=@KGT_Text WHERE `KGTk_1_ID`=" + id.ToString() + ";", Parameters = { { "@KGT_Value", DbType.String } } };
            SQLQuery.Parameters["@KGT_Value"].Value = value.ToString();
            SQLQuery.Parameters.Add("@KGT_Text", DbType.String);
            SQLQuery.Parameters["@KGT_Text"].Value = tekst;
            SQLQuery.ExecuteNonQuery();
            SQLQuery.Dispose();
        }

        /// <summary>
        /// Deletes the row with this id, if there is one.
        /// </summary>
        internal void KgDeleteElement(long id)
        {
            SQLiteCommand SQLQuery = new SQLiteCommand(connection) { CommandText = "DELETE FROM `KgTable` WHERE `KGTk_1_ID`=" + id.ToString() };
            SQLQuery.ExecuteNonQuery();
            SQLQuery.Dispose();
        }

    }
}
