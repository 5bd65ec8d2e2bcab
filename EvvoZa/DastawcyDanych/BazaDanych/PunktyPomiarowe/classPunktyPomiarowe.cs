/*
 * Opens or creates a local SQLite file of measurement points and groups, and exposes the read,
 * add, edit and delete operations on it. The constructor works in a fixed order: it resolves the
 * local and template paths, seeds the local file from the template or builds the schema, then runs
 * CheckVersion and UpateIfNeed. These share `thisFileVersion` and `programFilesFileVersion` to
 * decide whether the one-time name corrections run. The data methods all go through the single
 * `_connection` held for the object's lifetime. The selection window is created lazily, reused
 * across calls, and saved and released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    class classPunktyPomiarowe : IDisposable
    {
        /// <summary>
        /// The same file name is used in both the local data folder and the template folder.
        /// </summary>
        readonly string nazwaPliku = "point.db5";

        //baza danych
        String _PlikBazyPunktow;
        SQLiteConnection _connection = null;

        /// <summary>
        /// Full path of the template copy in the folder passed as `wzorzecPath`. It seeds a missing
        /// local file, and its Version row drives UpateIfNeed.
        /// </summary>
        string plikWorcowy;

        public string PlikBazyPunktow
        {
            get
            {
                return _PlikBazyPunktow;
            }
        }


        /// <summary>
        /// Version of the local file. The default 1 is what CreateStructure writes into a new file,
        /// and CheckVersion then replaces it with the stored value.
        /// </summary>
        long thisFileVersion = 1;
        /// <summary>
        /// Version read from the template file. It stays at -1 when the template is missing or
        /// cannot be read, and UpateIfNeed treats -1 as "do nothing".
        /// </summary>
        long programFilesFileVersion = -1;

        /// <summary>
        /// Guards against issuing a nested BEGIN, or a COMMIT or ROLLBACK with no open transaction.
        /// </summary>
        bool transactionIsOn = false;
        public classPunktyPomiarowe(string dataBaseLocalisation, string wzorzecPath)
        {
            // Both folders get a trailing backslash so the file name can be appended by plain
            // concatenation.
            if (!dataBaseLocalisation.EndsWith("\\")) dataBaseLocalisation += "\\";
            if (!wzorzecPath.EndsWith("\\")) wzorzecPath += "\\";

            _PlikBazyPunktow = dataBaseLocalisation + nazwaPliku;
            plikWorcowy = wzorzecPath + nazwaPliku;

            bool createStructure = false;

            //czy jest plik?
            if (!File.Exists(_PlikBazyPunktow))
            {
                // A missing local file is first seeded from the template copy. Only when there is
                // no template does the code fall back to building an empty schema.
                if (File.Exists(plikWorcowy))
                {
                    //kopiowanie
                    File.Copy(plikWorcowy, _PlikBazyPunktow, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyPunktow);

                }
                else
                {
                    createStructure = true;
                }
            }

            // This check also covers a copy that did not produce the file. Either way the schema
            // is built on a fresh file.
            if (!File.Exists(_PlikBazyPunktow))
            {
                createStructure = true;
            }

            // The second constructor argument turns on framework parsing of the connection string,
            // the same setting CheckVersion applies to the template connection. Opening creates
            // the file if it does not exist yet.
            _connection = new SQLiteConnection("Data Source=\"" + _PlikBazyPunktow + "\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
            _connection.Open();

            if (createStructure)
            {

                // Closing, clearing the pools, forcing finalizers and pausing lets go of the
                // handle on the just-created file before its attributes are set, and then it is
                // reopened for schema creation.
                _connection.Close();
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(100);
                Application.DoEvents();

                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyPunktow);
                Thread.Sleep(100);
                Application.DoEvents();

                _connection.Open();

                CreateStructure();
            }

            // CheckVersion must run before UpateIfNeed, because the update decision rests on the
            // template version that CheckVersion reads.
            CheckVersion();
            UpateIfNeed();

        }

        void CreateStructure()
        {

            // Config holds key/value pairs. The Version row is inserted first, so in a file built
            // here it gets id 1, which is the row versionUpdate rewrites.
            string createStructureCommandText = @"CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY,CON_Key TEXT,CON_Value TEXT);";
            SQLiteCommand createStructure = new SQLiteCommand(_connection);
            createStructure.CommandText = createStructureCommandText;
            createStructure.ExecuteNonQuery();

            createStructure.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + thisFileVersion.ToString() + "')";
            createStructure.ExecuteNonQuery();


            createStructureCommandText = @"CREATE TABLE IF NOT EXISTS `PUNKTYPOMIAROWE` (PUNk_1_ID INTEGER PRIMARY KEY,PUN_Filtr INTEGER,PUN_Name TEXT);";
            SQLiteCommand createStructure1 = new SQLiteCommand(_connection);
            createStructure1.CommandText = createStructureCommandText;
            createStructure1.ExecuteNonQuery();

            // `GRU_ShowTitle` is INTEGER, so the booleans written by the group methods are stored
            // as numbers.
            createStructureCommandText = @"CREATE TABLE IF NOT EXISTS `GRUPYPOMIAROWE` (GRUk_1_ID INTEGER PRIMARY KEY,GRU_Filtr INTEGER,GRU_ShowTitle INTEGER,GRU_Name TEXT);";
            SQLiteCommand createStructure2 = new SQLiteCommand(_connection);
            createStructure2.CommandText = createStructureCommandText;
            createStructure2.ExecuteNonQuery();


            // Each row is one element of a group. `GRU_ID` points at `GRUk_1_ID` in
            // GRUPYPOMIAROWE, and `GRM_Index` gives the element's position within that group.
            createStructureCommandText = @"CREATE TABLE IF NOT EXISTS `GRUPYPOMIAROWE_merge` (GRMk_1_ID INTEGER PRIMARY KEY,GRU_ID INTEGER,GRM_Index INTEGER,GRM_Name TEXT);";
            SQLiteCommand createStructure3 = new SQLiteCommand(_connection);
            createStructure3.CommandText = createStructureCommandText;
            createStructure3.ExecuteNonQuery();


            // This trigger removes a group's elements before the group row is deleted, so
            // PunktyPomiarowe_UsunGrupe leaves no orphaned element rows.
            SQLiteCommand createAditionalStructure = new SQLiteCommand("CREATE TRIGGER IF NOT EXISTS `ClearElementOnGrupaPunktow` BEFORE DELETE ON `GRUPYPOMIAROWE` FOR EACH ROW BEGIN DELETE FROM `GRUPYPOMIAROWE_merge` WHERE OLD.`GRUk_1_ID`=`GRUPYPOMIAROWE_merge`.`GRU_ID`; END", _connection);
            createAditionalStructure.ExecuteNonQuery();
            createAditionalStructure.Dispose();
        }

        /// <summary>
        /// Reads the local Version value, then opens the template file read-only in effect, takes
        /// its Version, and closes it and clears pools so the template file is not left locked.
        /// </summary>
        void CheckVersion()
        {
            SQLiteCommand command = new SQLiteCommand(@"SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = _connection };
            object result = command.ExecuteScalar();


            // `CON_Value` is a TEXT column, so the value usually comes back as a string and is
            // handled by the TryParse branch. An unparsable or missing value leaves the default.
            if (result is long) thisFileVersion = (long)result;
            else
            if (result != null)
            {
                if (long.TryParse(result.ToString(), out long longValue))
                {
                    thisFileVersion = longValue;
                }
            }

            SQLiteConnection connection = null;
            try
            {
                // Without a template file, `programFilesFileVersion` stays -1 and no update runs.
                if (File.Exists(plikWorcowy))
                {
                    connection = new SQLiteConnection();
                    connection.ConnectionString = "Data Source=\"" + plikWorcowy + "\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
                    connection.ParseViaFramework = true;
                    connection.Open();

                    command = new SQLiteCommand(@"SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = connection };

                    result = command.ExecuteScalar();

                    if (result is long) programFilesFileVersion = (long)result;
                    else
                    if (result != null)
                    {
                        if (long.TryParse(result.ToString(), out long longValue))
                        {
                            programFilesFileVersion = longValue;
                        }
                    }

                    connection.Close();
                    connection.Dispose();
                    SQLiteConnection.ClearAllPools();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("classPunktyPomiarowe.CheckVersion:" + e.Message, true);
                // Any failure while reading the template resets the version to -1, so UpateIfNeed
                // skips all corrections.
                programFilesFileVersion = -1;

                if (connection != null)
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                    connection.Dispose();
                }

                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

        }
        /// <summary>
        /// Runs three rename corrections on point names when the template version is 4 or lower.
        /// For example, a template with version 1 triggers them, and a missing template (-1) does
        /// not.
        /// </summary>
        void UpateIfNeed()
        {
            if (programFilesFileVersion == -1) return;

            if (programFilesFileVersion <= 4)
            {
                // The && chain stops at the first rename that throws. A rename that matches no
                // rows still returns true, so the version becomes 4 whenever no database error
                // occurs.
                if (PunktyPomiarowe_EditPunkt("Gniazdo komput.TOKENRING ze zӚcze", "Gniazdo komput.TOKENRING ze zӹczem")
                    && PunktyPomiarowe_EditPunkt("Skrzynka zasilajڣa", "Skrzynka zasilaj٣a")
                    && PunktyPomiarowe_EditPunkt("PrzeӚcznik", "Przeӹcznik")) thisFileVersion = 4;
                // The version is written back even when a rename failed. In that case the value
                // written is the unchanged local version.
                versionUpdate(thisFileVersion.ToString());
            }

        }

        /// <summary>
        /// Starts a transaction only if none is open, so repeated calls stay harmless until Commit
        /// or RollBack clears the flag.
        /// </summary>
        void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();

                transactionIsOn = true;
            }

        }
        void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();

                transactionIsOn = false;
            }

        }
        void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();


                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Empties elements first, then groups, then points, and finally compacts the file. The
        /// deletes are not wrapped in a transaction, so an error partway leaves the earlier tables
        /// already emptied, and the error is only logged.
        /// </summary>
        internal void ClearAll()
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = _connection;
                command.CommandText = "DELETE FROM `GRUPYPOMIAROWE_merge`;";
                command.ExecuteNonQuery();
                command.CommandText = "DELETE FROM `GRUPYPOMIAROWE`;";
                command.ExecuteNonQuery();
                command.CommandText = "DELETE FROM `PUNKTYPOMIAROWE`;";
                command.ExecuteNonQuery();
                command.Dispose();

                Defragmentacja();
            }
            catch (Exception exc)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + exc.Message, true);
            }
        }
        /// <summary>
        /// VACUUM rebuilds the file to reclaim space freed by deletes. Failures are logged and not
        /// rethrown.
        /// </summary>
        public void Defragmentacja()
        {

            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "VACUUM;";
                command.Connection = _connection;
                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception exc)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + exc.Message, true);
            }
        }

        /// <summary>
        /// Saves and releases the window first, then compacts and closes the connection.
        /// `_connection` is set to null, so a second call does nothing further and later data reads
        /// return null.
        /// </summary>
        public void Dispose()
        {
            DisposePunktyPomiaroweForm();

            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    Defragmentacja();
                    _connection.Close();
                }
                _connection.Dispose();
                _connection = null;
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }


        #region punkty pomiarowe

        /// <summary>
        /// Returns null when the window reports no selection. Otherwise it returns a callback
        /// filled in from the window's current state.
        /// </summary>
        internal classPunktyPomiarowe.CallbackPunktyPomiarowe PunktyPomiarowe_ShowSelectPunkty(enumFiltryPunktowPomirowych filtr, string defaultText, frmPunktyPomiarowe.DelegatAnimacji _funkcjaAnimacji, Rectangle cellRectangle, bool extendMode)
        {
            classPunktyPomiarowe.CallbackPunktyPomiarowe callbackPunktyPomiarowe = null;

            // The window is created once and kept in `oknoPunktowPomiarowych`, so later calls
            // reuse it along with its state.
            if (oknoPunktowPomiarowych == null) oknoPunktowPomiarowych = new frmPunktyPomiarowe();
            if (oknoPunktowPomiarowych.SelectPunkt(filtr, defaultText, _funkcjaAnimacji, cellRectangle, extendMode))
            {
                callbackPunktyPomiarowe = new CallbackPunktyPomiarowe();
                callbackPunktyPomiarowe.metodSelect = oknoPunktowPomiarowych.CurrentMetodSelect;


                // Select method 1 copies the single-point fields. Any other value is handled as a
                // group selection, where `count` becomes the number of group elements.
                if (callbackPunktyPomiarowe.metodSelect == 1)
                {
                    callbackPunktyPomiarowe.punktName = oknoPunktowPomiarowych.CurrentPunktName;
                    callbackPunktyPomiarowe.count = oknoPunktowPomiarowych.CurrentCount;
                    callbackPunktyPomiarowe.numericStart = oknoPunktowPomiarowych.CurrentNumericStart;
                    callbackPunktyPomiarowe.addAsNewRow = oknoPunktowPomiarowych.CurrentAddAsNewRow;
                    callbackPunktyPomiarowe.fillOnlyEmpty = oknoPunktowPomiarowych.CurrentFillOnlyEmptyCell;
                    callbackPunktyPomiarowe.createStandardRow = oknoPunktowPomiarowych.CurrentCreateStardardRow;
                }
                else
                {
                    callbackPunktyPomiarowe.groupName = oknoPunktowPomiarowych.CurrentGroupName;
                    callbackPunktyPomiarowe.groupElements = oknoPunktowPomiarowych.CurrentGroupElements;
                    callbackPunktyPomiarowe.count = callbackPunktyPomiarowe.groupElements.Count;
                    callbackPunktyPomiarowe.createStandardRow = oknoPunktowPomiarowych.CurrentCreateStardardRow;
                }



            }

            return callbackPunktyPomiarowe;
        }

        /// <summary>
        /// Carries the user's choice back to the caller. `count` and `numericStart` stay at -1 when
        /// not set, and group fields are null in point mode.
        /// </summary>
        internal class CallbackPunktyPomiarowe
        {
            internal int metodSelect;
            internal string punktName;
            internal int count = -1;
            internal int numericStart = -1;
            internal bool addAsNewRow;
            internal bool fillOnlyEmpty;
            internal bool createStandardRow;

            internal string groupName;
            internal List<string> groupElements;
        }
        /// <summary>
        /// Opens the same shared window in its mode for editing the stored points and groups.
        /// </summary>
        internal void PunktyPomiarowe_ShowToEditDataBase()
        {
            if (oknoPunktowPomiarowych == null) oknoPunktowPomiarowych = new frmPunktyPomiarowe();
            oknoPunktowPomiarowych.SetWindowToEditDataBase();
        }
        /// <summary>
        /// The window's data is saved before disposal, so edits made in it are persisted when this
        /// object is disposed.
        /// </summary>
        void DisposePunktyPomiaroweForm()
        {
            if (oknoPunktowPomiarowych != null)
            {
                oknoPunktowPomiarowych.SaveData();
                oknoPunktowPomiarowych.Dispose();
                oknoPunktowPomiarowych = null;
            }
        }

        /// <summary>
        /// Filter values are stored as plain integers in `PUN_Filtr` and `GRU_Filtr`. The queries
        /// compare for equality, so a combined value such as Obwody|Kable (6) matches only rows
        /// stored as exactly 6.
        /// </summary>
        [Flags]
        internal enum enumFiltryPunktowPomirowych
        {
            All = 1,
            Obwody = 2,
            Kable = 4,
            Uziemienia = 8,
            MaszynyIUrzadzenia = 16,
            PunktyOdbiorcze = 32
        }

        frmPunktyPomiarowe oknoPunktowPomiarowych = null;

        /// <summary>
        /// Returns all points matching the filter with no name restriction.
        /// </summary>
        public DataTable PunktyPomiarowe_DajPunkty(enumFiltryPunktowPomirowych filtr, bool showAll)
        {
            return PunktyPomiarowe_DajPunkty(filtr, showAll, null);
        }
        /// <summary>
        /// Returns null, not an empty table, when there is no connection or the query fails, so
        /// callers can tell failure apart from no rows.
        /// </summary>
        public DataTable PunktyPomiarowe_DajPunkty(enumFiltryPunktowPomirowych filtr,bool showAll, String nameFilter)
        {
            if (_connection == null) return null;
            try
            {
                DataTable metry = new DataTable();
                SQLiteCommand command = new SQLiteCommand(_connection);

                command.CommandText = @"SELECT * FROM `PUNKTYPOMIAROWE`";

                string whereString = "";

                // With All, no filter condition is added. Otherwise rows of the given filter
                // match, plus rows stored as All when `showAll` is set.
                if (filtr != enumFiltryPunktowPomirowych.All)
                {
                    whereString += "(PUN_Filtr='" + ((int)filtr).ToString() + "')";
                    if (showAll)
                    {
                        if (!string.IsNullOrEmpty(whereString))
                        {
                            whereString += " OR ";
                        }
                        whereString += "(PUN_Filtr='" + ((int)enumFiltryPunktowPomirowych.All).ToString() + "')";
                    }
                }
                
                

                if(!string.IsNullOrEmpty(nameFilter))
                {
                    if(!string.IsNullOrEmpty(whereString))
                    {
                        // The OR pair is parenthesised so the name condition applies to both
                        // branches. For example, Kable with showAll and "ab" gives WHERE
                        // (((PUN_Filtr='4') OR (PUN_Filtr='1')) AND (`PUN_Name` LIKE @PUN_Name)),
                        // with the parameter '%ab%'.
                        whereString = "(" + whereString + ") AND ";
                    }

                    whereString += "(`PUN_Name` LIKE @PUN_Name)";

                    // Wrapping the text in % makes LIKE match the text anywhere in the name.
                    command.Parameters.Add("@PUN_Name", DbType.String).Value = "%" + nameFilter + "%";
                }


                if (!string.IsNullOrEmpty(whereString))
                {
                    command.CommandText += " WHERE (" + whereString + ")";
                }


                command.CommandText += " ORDER BY `PUN_Name`";


                SQLiteDataAdapter czidachBazy = new SQLiteDataAdapter(command);
                czidachBazy.Fill(metry);
                return metry;
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z odczytem danych z punktow pomiarowych.\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
                return null;
            }
        }
        /// <summary>
        /// Returns true once the insert runs and false after logging any error. The new row id is
        /// not returned.
        /// </summary>
        public bool PunktyPomiarowe_DodajPunkt(enumFiltryPunktowPomirowych filtr, string punkt)
        {

            try
            {
                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `PUNKTYPOMIAROWE` (`PUN_Filtr`,`PUN_Name`) VALUES (@PUN_Filtr,@PUN_Name)", _connection)
                {
                    Parameters = { { "@PUN_Filtr", DbType.Int32 } }
                };

                command.Parameters[0].Value = (int)filtr;

                command.Parameters.Add("@PUN_Name", DbType.String,255);
                command.Parameters[1].Value = punkt;

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
                return false;
            }
        }
        /// <summary>
        /// Renames the single point whose primary key equals `id`. It returns true even when no row
        /// has that id.
        /// </summary>
        public bool PunktyPomiarowe_EditPunkt(long id, string punkt)
        {

            try
            {
                SQLiteCommand command = new SQLiteCommand("UPDATE  `PUNKTYPOMIAROWE`  SET `PUN_Name` = @PUN_Name WHERE `PUNk_1_ID`=" + id.ToString(), _connection)
                {
                    Parameters = { { "@PUN_Name", DbType.String,255 } }
                };

                command.Parameters[0].Value = punkt;


                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z edycj٠punktu pomiarowego:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
                return false;
            }
        }
        /// <summary>
        /// Renames every point whose name equals `oldName` exactly, so duplicates are all renamed.
        /// A null argument is treated as an empty string.
        /// </summary>
        public bool PunktyPomiarowe_EditPunkt(string oldName, string newName)
        {

            try
            {

                SQLiteCommand command = new SQLiteCommand("Update 'PUNKTYPOMIAROWE' SET  `PUN_Name` = @newName WHERE `PUN_Name` = @oldName", _connection);
                command.Parameters.AddWithValue("@newName", newName ?? string.Empty);
                command.Parameters.AddWithValue("@oldName", oldName ?? string.Empty);


                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z edycj٠punktu pomiarowego:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Writes the version into the Config row with id 1. Errors are logged and swallowed, so
        /// the stored version may stay unchanged.
        /// </summary>
        void versionUpdate(string newVersion)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("Update 'Config' SET  `CON_Value` = @newVersion WHERE `CONk_1_ID` = '1'", _connection);
                command.Parameters.AddWithValue("@newVersion", newVersion ?? string.Empty);


                command.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z edycj٠punktu pomiarowego:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
            }
        }
        /// <summary>
        /// Deletes the point by primary key. A missing id deletes nothing, and errors are only
        /// logged.
        /// </summary>
        public void PunktyPomiarowe_UsunPunkt(long id)
        {

            try
            {
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `PUNKTYPOMIAROWE` WHERE PUNk_1_ID=" + id.ToString(), _connection);

                command.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
            }
        }

        /// <summary>
        /// Returns groups ordered by name, or null on no connection or error. The filter works as
        /// in PunktyPomiarowe_DajPunkty, without the name search.
        /// </summary>
        public DataTable PunktyPomiarowe_DajGrupyPomiarowe(enumFiltryPunktowPomirowych filtr, bool showAll)
        {
            if (_connection == null) return null;
            try
            {
                DataTable metry = new DataTable();


                string commandText = @"SELECT * FROM `GRUPYPOMIAROWE`";

                if (filtr != enumFiltryPunktowPomirowych.All)
                {
                    commandText += " WHERE (`GRU_Filtr`='" + ((int)filtr).ToString() + "')";
                    if (showAll)
                    {
                        commandText += " OR (`GRU_Filtr`='" + ((int)enumFiltryPunktowPomirowych.All).ToString() + "')";
                    }
                }

                commandText += " ORDER BY `GRU_Name`";

                SQLiteDataAdapter czidachBazy = new SQLiteDataAdapter(new SQLiteCommand(commandText, _connection));
                czidachBazy.Fill(metry);
                return metry;
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z odczytem danych z grup pomiarowych.\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Returns a group's elements in their stored `GRM_Index` order, or null on no connection
        /// or error.
        /// </summary>
        public DataTable PunktyPomiarowe_DajElementyGrupy(long GRU_ID)
        {
            if (_connection == null) return null;
            try
            {
                DataTable metry = new DataTable();


                string commandText = @"SELECT * FROM `GRUPYPOMIAROWE_merge` WHERE (GRU_ID=" + GRU_ID.ToString() + ") ORDER BY `GRM_Index`";

                SQLiteDataAdapter czidachBazy = new SQLiteDataAdapter(new SQLiteCommand(commandText, _connection));
                czidachBazy.Fill(metry);
                return metry;
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z odczytem elementٷ grup pomiarowych.\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
                return null;
            }
        }
        /// <summary>
        /// The insert and last_insert_rowid() run in one command on the same connection, so the
        /// scalar result is the id of the new group. It returns -1 if that id is not a long or if
        /// the insert fails.
        /// </summary>
        public long PunktyPomiarowe_DodajGrupe(enumFiltryPunktowPomirowych filtr, string nazwaGrupy, bool showAsTitle)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `GRUPYPOMIAROWE` (`GRU_Filtr`,`GRU_Name`,`GRU_ShowTitle`) VALUES (@GRU_Filtr,@GRU_Name,@GRU_ShowTitle);Select last_insert_rowid();", _connection)
                {
                    Parameters = { { "@GRU_Filtr", DbType.Int32 } }
                };

                command.Parameters[0].Value = (int)filtr;

                command.Parameters.Add("@GRU_Name", DbType.String, 255);
                command.Parameters[1].Value = nazwaGrupy;

                command.Parameters.Add("@GRU_ShowTitle", DbType.Boolean);
                command.Parameters[2].Value = showAsTitle;

                object id = command.ExecuteScalar();
                if (id is long) return (long)id;
                else return -1;
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
                return -1;
            }
        }

        public bool PunktyPomiarowe_EdytujNameGrup(long GRUk_1_ID, string newName, bool showAsTitle)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("UPDATE `GRUPYPOMIAROWE` SET `GRU_Name`=@GRU_Name,`GRU_ShowTitle`=@GRU_ShowTitle WHERE `GRUk_1_ID`=" + GRUk_1_ID.ToString(), _connection)
                {
                    Parameters = { { "@GRU_Name", DbType.String,255 } }
                };

                command.Parameters[0].Value = newName;

                command.Parameters.Add("@GRU_ShowTitle", DbType.Boolean);
                command.Parameters[1].Value = showAsTitle;


                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Appends an element at the end of the group and returns its new row id, or -1 on failure.
        /// </summary>
        public long PunktyPomiarowe_DodajElementDoGrupy(long GRU_ID, string nazwaElementu)
        {
            try
            {
                long maxIndexValue = 0;
                object resultObject = new SQLiteCommand("SELECT MAX(`GRM_Index`) FROM `GRUPYPOMIAROWE_merge` WHERE `GRU_ID`=" + GRU_ID.ToString(), _connection).ExecuteScalar(); 
                
                // MAX over an empty group yields NULL, which is not a long, so the value stays 0
                // and the first element gets index 1. If the group already has indexes 1, 2 and 3,
                // the new element gets 4.
                if (resultObject is long result) maxIndexValue = result;


                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `GRUPYPOMIAROWE_merge` (`GRU_ID`,`GRM_Index`,`GRM_Name`) VALUES (@GRU_ID,@GRM_Index,@GRM_Name);Select last_insert_rowid();", _connection)
                {
                    Parameters = { { "@GRU_ID", DbType.Int64 } }
                };

                command.Parameters[0].Value = GRU_ID;

                command.Parameters.Add("@GRM_Index", DbType.Int64);
                command.Parameters[1].Value = maxIndexValue + 1;


                command.Parameters.Add("@GRM_Name", DbType.String, 255);
                command.Parameters[2].Value = nazwaElementu;

                resultObject = command.ExecuteScalar();


                if (resultObject is long id) return id;
                else return -1;
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z dodaniem elementu do grupy:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
                return -1;
            }
        }

        /// <summary>
        /// Removes one element and closes the gap in the numbering. Deleting index 2 from 1..4
        /// turns indexes 3 and 4 into 2 and 3.
        /// </summary>
        public void PunktyPomiarowe_UsunElementZGrupy(long GRU_ID, long GRMk_1_ID)
        {
            try
            {
                long maxIndexValue = -1;
                object resultObject = new SQLiteCommand("SELECT `GRM_Index` FROM `GRUPYPOMIAROWE_merge` WHERE `GRMk_1_ID`=" + GRMk_1_ID.ToString(), _connection).ExecuteScalar(); 
                
                // When the element id is not found, the index stays -1, the delete removes
                // nothing, and no renumbering is done.
                if (resultObject is long) maxIndexValue = (long)resultObject;


                new SQLiteCommand("DELETE FROM `GRUPYPOMIAROWE_merge` WHERE `GRMk_1_ID`=" + GRMk_1_ID.ToString(), _connection).ExecuteScalar();
                if (maxIndexValue > -1)
                {
                    // The shift is limited to `GRU_ID` as passed by the caller, so this argument
                    // must be the element's own group for the indexes to stay contiguous.
                    new SQLiteCommand("UPDATE `GRUPYPOMIAROWE_merge` SET `GRM_Index`=`GRM_Index`-1 WHERE `GRU_ID`=" + GRU_ID.ToString() + " AND `GRM_Index`>" + maxIndexValue.ToString(), _connection).ExecuteScalar();
                }
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z usunieciem elementu z grupy:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);
            }
        }
        /// <summary>
        /// The BEFORE DELETE trigger created in CreateStructure removes the group's element rows as
        /// part of this delete.
        /// </summary>
        public void PunktyPomiarowe_UsunGrupe(long GRUk_1_ID)
        {
            try
            {
                new SQLiteCommand("DELETE FROM `GRUPYPOMIAROWE` WHERE `GRUk_1_ID`=" + GRUk_1_ID.ToString(), _connection).ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                Logger.WriteError("Problem z usni꣩em grupy punktuw pomiarowego:\nMESSAGE:" + exc.Message + "\nSOURCE:" + exc.Source, true);

            }
        }


        #endregion


    }
}
