/*
 * Keeps a local SQLite database of legal acts and standards ("Akty") plus a key/value "Settings"
 * table, and keeps it in step with a template copy shipped under Data\PL next to the executable.
 * The constructor runs Load, which restores the template copy when the local file is missing,
 * opens the connection, seeds a "Version" setting if absent, and merges in template rows when the
 * template's Version is higher. OpenNewest, GetSettingsNewest and GetAktyPrawneNewest share the
 * second connection field, which must be opened by OpenNewest before the other two run and is
 * closed at the end of Aktualizuj. Write helpers share one manual transaction flag, so a commit
 * from any method ends a transaction begun elsewhere. Close and RestoreToFabrical clear SQLite
 * pools and force finalizers so that the file can be replaced or deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace EvvoZa.DastawcyDanych.BazaDanych.LangData
{
    internal class aktaPrawneDataBase : IDisposable
    {
        /// <summary>
        /// Table names are interpolated into every SQL text below; only these constants go there,
        /// while user values travel as parameters.
        /// </summary>
        internal static readonly string tableSettings = "Settings";
        internal static readonly string tableAkty = "Akty";
        /// <summary>
        /// Used as a directory prefix by plik(); it is joined to the file name with no separator,
        /// so it must end with one.
        /// </summary>
        private string _customLocation;
        private SQLiteConnection _connection;
        /// <summary>
        /// Set only after a BEGIN succeeds and cleared after a successful END or ROLLBACK, so
        /// TransactionStart does not nest and commits or rollbacks with no open transaction do
        /// nothing.
        /// </summary>
        private bool transactionIsHold = false;
        /// <summary>
        /// Wersja pliku z DATA
        /// </summary>
        int _currentFileVersion = -1;
        /// <summary>
        /// Wersja pliku z PF
        /// </summary>
        int _newFileVersion = -1;

        /// <summary>
        /// Connection to the template database; null until OpenNewest succeeds, and reset to null
        /// only when it opens in a non-Open state.
        /// </summary>
        SQLiteConnection connectionProgramFiles;


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="customLocation">Nazwa lokalizacji</param>
        public aktaPrawneDataBase(string customLocation)
        {
            _customLocation = customLocation;
            // Everything, including template restore and version upgrade, happens here, so
            // constructing the object touches the file system and the database.
            this.Load();
        }

        /// <summary>
        /// Zwolnienie zasoboów dla bazy danych
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }
        /// <summary>
        /// Zamknięcie połączenia z bazą danych
        /// </summary>
        public void Close()
        {
            if (_connection != null)
            {
                //defragmentacja
                this.Defragmentacja();
                _connection.Close();
                _connection.Dispose();

                // Pooled connections and unfinalized objects can keep the file handle open;
                // clearing pools and running finalizers releases it.
                SQLiteConnection.ClearAllPools();
                System.GC.Collect();
                GC.WaitForPendingFinalizers();


            }
        }

        /// <summary>
        /// Resolves to &lt;exe directory&gt;\Data\PL\aktyPrawneDataBase.db, the same file name that
        /// GenerateFileName gives the local copy.
        /// </summary>
        string wzorcowyPath => $"{Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath)}{Path.DirectorySeparatorChar}Data{Path.DirectorySeparatorChar}PL{Path.DirectorySeparatorChar}aktyPrawneDataBase.db";
        /// <summary>
        /// resetuje bazę danych z płyty instalacji
        /// </summary>
        public void RestoreToFabrical()
        {
            try
            {
                // The connection is closed and not disposed, so the same object can be reopened at
                // the end of this method.
                if (_connection != null)
                {
                    _connection.Close();


                    SQLiteConnection.ClearAllPools();
                    System.GC.Collect();
                    GC.WaitForPendingFinalizers();

                }

                // Any local file is deleted first; if the template is missing, the local file
                // stays deleted and only an error is logged.
                if (File.Exists(plik()))
                    File.Delete(plik());





                if (File.Exists(wzorcowyPath))
                {
                    File.Copy(wzorcowyPath, plik(), true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(plik());
                }
                else
                    Logger.WriteError("aktaPrawneDataBase.RestoreToFabrical: nie udało się znaleść pliku wzorcowego:" + wzorcowyPath, true);


            }
            catch (Exception ex)
            {
                Logger.WriteError("aktaPrawneDataBase.RestoreToFabrical: " + ex.Message, true);
            }
            // Reopens only when a connection object existed; during the first Load it is still
            // null, so nothing is opened here.
            _connection?.Open();
        }


        /// <summary>
        /// Załadowanie setread bazy danych
        /// </summary>
        protected void Load()
        {
            // A missing local file is replaced by the template copy before anything is opened.
            if (File.Exists(plik()) == false)
            {
                this.RestoreToFabrical();
            }

            // Evaluated after the restore attempt, so it is true only when the file is still
            // absent, meaning no template copy was made; opening the connection then creates a new
            // empty file.
            bool isNewFile = File.Exists(plik()) == false;

            _connection = new SQLiteConnection($"Data Source=\"{plik()}\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";", true);
            _connection.Open();


            // GetSetting returns null for a missing row and also when the query fails, and either
            // case writes Version "1".
            if (this.GetSetting("Version") == null)
                this.FillDefaultSetting();

            //czy baza jest aktualna
            if (this.isActual() == false)
                this.Aktualizuj();

            if (isNewFile)
            {
                // For a newly created file the connection is closed and pools and finalizers are
                // cleared so that file attributes can be set, then the connection is reopened and
                // the tables are created.
                _connection.Close();

                SQLiteConnection.ClearAllPools();
                System.GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(200);
                ApplicationDataAndAccesInSystem.SetFileAttributes(plik());
                _connection.Open();

                BuildStructureIfNeed();
            }
        }

        /// <summary>
        /// Czy program uzywa bieżącej bazy
        /// </summary>
        private bool isActual()
        {

            // The conditions short-circuit in order: the template must open, its Version must
            // parse (default "0" when absent), the local Version must parse, and the template must
            // be strictly newer. Any failure counts as up to date. Both version fields are filled
            // by TryParse, so Aktualizuj can read them after a false result.
            if ((this.OpenNewest() && int.TryParse(this.GetSettingsNewest("Version", "0"), out _newFileVersion) && int.TryParse(this.GetSetting("Version"), out _currentFileVersion) && _newFileVersion > _currentFileVersion))
                return false;
            return true;


        }

        /// <summary>
        /// Aktualizaja bazy z wersji instalacyjnej
        /// </summary>
        private void Aktualizuj()
        {
            // Reached only after isActual parsed both versions, so this checks the parsed local
            // version; below 1 the four listed standards are added with owner 0 unless the exact
            // text is already present.
            if (_currentFileVersion < 1)
            {
                List<string> akty = new List<string>();
                akty.Add("PN-EN 62446-1:2016-08 -  Systemy fotowoltaiczne przyłączone do sieci elektrycznej -- Minimalne wymagania dotyczące dokumentacji systemu, badania rozruchowe i wymagania kontrolne");
                akty.Add("IEC 60891:2009 - Elementy fotowoltaiczne -- Procedury dla korekcji zmierzonych charakterystyk I-V do określonych wartości temperatury i natężenia promieniowania");
                akty.Add("IEC 60364-7-712 -Instalacje elektryczne niskiego napięcia -- Część 7-712: Wymagania dotyczące specjalnych instalacji lub lokalizacji -- Fotowoltaiczne (PV) układy zasilania");
                akty.Add("IEC 61730 - Ocena bezpieczeństwa modułu fotowoltaicznego (PV) -- Część 1: Wymagania dotyczące konstrukcji");
                foreach (var akt in akty)
                    if (!containsAktPrawny(akt))
                        this.InsertToAktyPrawne(0, akt);
            }

            // Column 1 is AKT_Owner and column 2 is AKT_Text, in the table's column order; every
            // row whose owner is "0" is deleted by its text, while rows with any other owner are
            // kept.
            foreach (DataRow d in GetAktyPrawne().Rows)
            {
                if (d.ItemArray[1].ToString() == "0")
                    this.DeleteAkt(d.ItemArray[2].ToString());
            }

            // Each template row is inserted with owner 0 unless identical text is already in the
            // local table, so rows kept from the previous step are not duplicated.
            foreach (DataRow d in GetAktyPrawneNewest().Rows)
            {
                string akt = d.ItemArray[2].ToString();
                if (!containsAktPrawny(akt))
                    this.InsertToAktyPrawne(0, akt);
            }

            // Stores the template version so that isActual finds the databases equal on the next
            // load.
            this.UpdateSetting("Version", this._newFileVersion.ToString());

            // The template connection is released here, the last step of the merge.
            connectionProgramFiles?.Close();
            connectionProgramFiles?.Dispose();

        }
        /// <summary>
        /// Zwraca nazwę pliku
        /// </summary>
        /// <returns>Nazwa pliku</returns>
        private string plik()
        {
            string path;
            // With no custom location the file goes one level above CommonAppDataPath; GetFullPath
            // resolves the "..", so the result ends with a separator before the file name is
            // appended.
            if (string.IsNullOrEmpty(this._customLocation) == false)
                path = _customLocation;
            else
                path = Path.GetFullPath(System.Windows.Forms.Application.CommonAppDataPath + "\\..\\");

            path += GenerateFileName();
            return path;
        }

        internal static string GenerateFileName()
        {
            return "aktyPrawneDataBase.db";

        }


        /// <summary>
        /// Defragmentuje bazę danych
        /// </summary>
        private void Defragmentacja()
        {
            // Failures of VACUUM or optimize are only logged, so Close still closes the
            // connection.
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
                try
                {
                    //Defragmentuj bazę danych
                    cmd.CommandText = "VACUUM;";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "PRAGMA optimize;";
                    cmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    Logger.LogError($"{nameof(aktaPrawneDataBase)}.Defragmentacja:" + ex.Message);
                }
                finally
                {
                    cmd?.Dispose();
                }

        }
        /// <summary>
        /// Buduje brakujące struktury danych
        /// </summary>
        /// <returns>czy, w przypadku niepowodzenia, udała się odbudowa struktury</returns>
        private bool BuildStructureIfNeed()
        {
            // Tables are created only if missing, then Version is set to "1" whether or not they
            // already existed. Returns false and logs when any step throws.
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
                try
                {


                    //TableSetting
                    if (this.TableExist(tableSettings) == false)
                    {
                        // SET_Key is UNIQUE, so each key can have only one row; AddSettings
                        // deletes before inserting to respect this.
                        cmd.CommandText = $"CREATE TABLE IF NOT EXISTS `{tableSettings}`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT)";
                        cmd.ExecuteNonQuery();
                    }

                    //TableAkty
                    if (this.TableExist(tableAkty) == false)
                    {
                        // AKT_Owner separates rows merged from the template (owner 0) from rows
                        // with any other owner, which Aktualizuj leaves in place.
                        cmd.CommandText = $"CREATE TABLE IF NOT EXISTS `{tableAkty}`(AKTk_1_ID INTEGER PRIMARY KEY,AKT_Owner INTEGER,AKT_Text TEXT)";
                        cmd.ExecuteNonQuery();
                    }

                    this.FillDefaultSetting();


                    return true;
                }
                catch (Exception ex)
                {
                    Logger.LogError($"{nameof(aktaPrawneDataBase)}.BuildStructureIfNeed:" + ex.Message);
                    return false;
                }
                finally
                {
                    cmd?.Dispose();
                }



        }
        /// <summary>
        /// czy istnieje tablica o podanej nazwie
        /// </summary>
        /// <param name="tableName">nazwa tabeli</param>
        /// <returns>czy tabela istnieje</returns>
        private bool TableExist(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
                return false;

            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // sqlite_master lists tables, indexes, views and triggers, so any object with this
                // name counts as existing.
                cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name";
                cmd.Parameters.Add("@name", DbType.String, 255).Value = tableName;
                try
                {
                    var result = cmd.ExecuteScalar();
                    // A null result or a count of "0" means not found, and so does a query error,
                    // which is logged.
                    if (result == null || result.ToString() == "0")
                        return false;
                    else
                        return true;
                }
                catch (Exception ex)
                {
                    Logger.LogError($"{nameof(defaultSettingSQLite)}.TableExist('" + tableName + "'):" + ex.Message);
                    return false;
                }
                finally
                {
                    cmd?.Dispose();
                }
            }

        }
        /// <summary>
        /// Uzupełnia domyślne ustawienia
        /// </summary>
        private void FillDefaultSetting()
        {
            // AddSettings replaces the row, so calling this resets Version to "1" even when a
            // higher value was stored.
            AddSettings("Version", "1");
        }

        /// <summary>
        /// Zmienia parametr w ustawieniach
        /// </summary>
        /// <param name="key">Klucz parametru</param>
        /// <param name="value">Wartość parametru</param>
        /// <returns>Wartość określająca powodzenie operacji</returns>
        private bool UpdateSetting(string key, string value)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = $"Update`{tableSettings}`SET `SET_Key` = @SET_Key, `SET_Value` = @SET_Value";
                cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
                cmd.Parameters.Add("@SET_Value", DbType.String, value.Length).Value = value;
                cmd.ExecuteNonQuery();

            }
            // Ends any transaction held by TransactionStart and does nothing when none is open.
            this.TransactionCommit();
            return true;
        }

        /// <summary>
        /// Rozpoczęcie transakcji
        /// </summary>
        private void TransactionStart()
        {
            if (this.transactionIsHold)
                return;
            SQLiteCommand cmd = new SQLiteCommand(_connection);
            // Raw BEGIN/END statements are used, not an ADO.NET transaction object, so the open
            // transaction is tracked only by transactionIsHold.
            cmd.CommandText = $" BEGIN TRANSACTION;";
            try
            {
                cmd.ExecuteNonQuery();
                this.transactionIsHold = true;
            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(defaultSettingSQLite)}.TransactionStart:" + ex.Message);
            }
            finally
            {
                cmd?.Dispose();
            }
        }

        private void TransactionCommit()
        {
            if (!this.transactionIsHold)
                return;
            SQLiteCommand cmd = new SQLiteCommand(_connection);
            cmd.CommandText = $" END TRANSACTION;";
            try
            {
                cmd.ExecuteNonQuery();
                this.transactionIsHold = false;
            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(defaultSettingSQLite)}.TransactionStop:" + ex.Message);
            }
            finally
            {
                cmd?.Dispose();
            }
        }


        /// <summary>
        /// Wykonanie rollback
        /// </summary>
        private void TransactionRolback()
        {
            if (!this.transactionIsHold)
                return;
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = $"ROLLBACK TRANSACTION;";
                try
                {
                    cmd.ExecuteNonQuery();
                    this.transactionIsHold = false;
                }
                catch (Exception ex)
                {
                    Logger.LogError($"{nameof(defaultSettingSQLite)}.TransactionRollback:" + ex.Message);
                }
                finally
                {
                    cmd?.Dispose();
                }
            }
        }

        /// <summary>
        /// Dodaje parametr do ustawień
        /// </summary>
        /// <param name="key">Klucz parametru</param>
        /// <param name="value">Wartość parametru</param>
        /// <returns>Wartość określająca powodzenie operacji</returns>
        private bool AddSettings(string key, string value)
        {
            // The delete and the insert run in one transaction, so the key is either replaced or,
            // after a rollback, left as before.
            TransactionStart();

            SQLiteCommand cmd = new SQLiteCommand(_connection);
            // Delete followed by insert acts as an upsert on the UNIQUE SET_Key column.
            cmd.CommandText = $"DELETE FROM `{tableSettings}` WHERE (`SET_Key`= @SET_Key)";
            cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
            try
            {
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                cmd.CommandText = $"INSERT INTO `{tableSettings}` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
                cmd.Parameters.Add("@SET_Value", DbType.String, value.Length).Value = value;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                this.TransactionCommit();

                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(aktaPrawneDataBase)}.AddSettings:" + ex.Message);
                this.TransactionRolback();
                return false;
            }
            finally
            {
                cmd?.Dispose();
            }



        }

        /// <summary>
        /// Zwraca wartość parametru z ustawień
        /// </summary>
        /// <param name="key">Klucz parametru</param>
        /// <returns>Wartość parametru</returns>
        private string GetSetting(string key)
        {
            if (string.IsNullOrEmpty(key)) return null;

            // Returns null for an empty key, a missing row or a failed query; callers cannot tell
            // these apart.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            cmd.CommandText = $"SELECT `SET_Value` FROM `{tableSettings}` WHERE (`SET_Key`=@SET_Key)";
            cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
            string value = null;
            try
            {
                var wynik = cmd.ExecuteScalar();
                if (wynik != null)
                    value = wynik.ToString();

            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(aktaPrawneDataBase)}.GetSetting:" + ex.Message);
            }
            finally
            {
                cmd?.Dispose();
            }
            return value;

        }


        public DataTable GetAktyPrawne()
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // SELECT * returns AKTk_1_ID, AKT_Owner, AKT_Text in that order, which Aktualizuj
                // relies on through ItemArray indexes.
                cmd.CommandText = $"SELECT * FROM `{tableAkty}`;";
                SQLiteDataAdapter dataAdapter = null;
                DataTable dt = new DataTable();
                try
                {

                    dataAdapter = new SQLiteDataAdapter(cmd);

                    dataAdapter.Fill(dt);


                }
                catch (Exception ex)
                {
                    // After an error the caller still gets a DataTable, which is empty and already
                    // disposed.
                    dt.Dispose();
                    Logger.LogError($"{nameof(aktaPrawneDataBase)}.GetAktyPrawne:" + ex.Message);
                }
                finally
                {
                    cmd?.Dispose();
                    dataAdapter?.Dispose();

                }
                return dt;
            }
        }

        public DataTable GetOwnerAktyPrawne()
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // Only owner-0 rows, the ones Aktualizuj manages from the template.
                cmd.CommandText = $"SELECT * FROM `{tableAkty}` WHERE AKT_Owner = 0;";
                SQLiteDataAdapter dataAdapter = null;
                DataTable dt = new DataTable();
                try
                {

                    dataAdapter = new SQLiteDataAdapter(cmd);

                    dataAdapter.Fill(dt);


                }
                catch (Exception ex)
                {
                    dt.Dispose();
                    Logger.LogError($"{nameof(aktaPrawneDataBase)}.GetAktyPrawne:" + ex.Message);
                }
                finally
                {
                    cmd?.Dispose();
                    dataAdapter?.Dispose();

                }
                return dt;
            }
        }

        private bool containsAktPrawny(string akt)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // Exact text match; exceptions are not caught here, so they reach Aktualizuj and
                // Load.
                cmd.CommandText = $"SELECT `AKT_Text` FROM `{tableAkty}` WHERE `AKT_Text` = @AKT_Text";
                cmd.Parameters.Add("@AKT_Text", DbType.String).Value = akt;

                // ExecuteScalar returns null when no row matches, so any match, including one with
                // an empty text, counts as present.
                return (cmd.ExecuteScalar() != null);
            }

        }
        public bool AddAktyPrawne(string text)
        {
            SQLiteCommand cmd = new SQLiteCommand(_connection);
            cmd.CommandText = $"INSERT INTO `{tableAkty}` (`AKT_Owner`,`AKT_Text`) VALUES (@AKT_Owner,@AKT_Text)";
            // Uses the owner value from bazaFuses.Owners.User, so these rows are kept when
            // Aktualizuj removes owner-0 rows.
            cmd.Parameters.Add("@AKT_Owner", System.Data.DbType.Int32).Value = bazaFuses.Owners.User;
            cmd.Parameters.Add("@AKT_Text", System.Data.DbType.String).Value = text;
            try
            {
                // ExecuteNonQuery returns the number of affected rows, so a normal insert returns
                // 1 and gives true; an exception is logged and gives false.
                if (cmd.ExecuteNonQuery() == -1) return false;
                else return true;

            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(aktaPrawneDataBase)}.AddSettings:" + ex.Message);
            }
            finally
            {
                cmd?.Dispose();
            }
            return false;
        }


        /// <summary>
        /// użyte tylkona początku kiedy tworzymy  bazę danych
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="text"></param>
        public void InsertToAktyPrawne(int owner, string text)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = $"INSERT INTO `{tableAkty}` (`AKT_Owner`, `AKT_Text`) VALUES (@AKT_Owner , @AKT_Text)";
                // The owner goes in as text; with the INTEGER column affinity SQLite stores "0" as
                // the integer 0, which the AKT_Owner = 0 filter then matches.
                cmd.Parameters.Add("@AKT_Owner", DbType.String).Value = owner.ToString();
                cmd.Parameters.Add("@AKT_Text", DbType.String).Value = text;
                // Commits any transaction held by TransactionStart after each insert.
                if (cmd.ExecuteNonQuery() != -1)
                    TransactionCommit();
            }
        }


        public bool UpdateAktyPrawne(long id, string text)
        {
            SQLiteCommand cmd = new SQLiteCommand(_connection);

            cmd.CommandText = $"UPDATE `{tableAkty}` SET `AKT_Text`=@AKT_Text WHERE `AKTk_1_ID`=@ID";

            cmd.Parameters.Add("@AKT_Text", System.Data.DbType.String).Value = text;
            cmd.Parameters.Add("@ID", System.Data.DbType.Int64).Value = id;

            try
            {
                // A missing id affects 0 rows, not -1, so it still returns true.
                if (cmd.ExecuteNonQuery() == -1) return false;
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError($"{nameof(aktaPrawneDataBase)}.UpdateAktyPrawne:" + ex.Message);
            }
            finally
            {
                cmd?.Dispose();
            }
            return false;

        }
        public bool DeleteAktyPrawne(long id)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {

                cmd.CommandText = $"DELETE FROM `{tableAkty}` where `AKTk_1_ID` =  @ID";
                // Errors are only logged; the caller gets true in both paths.
                cmd.Parameters.Add("@ID", System.Data.DbType.Int32).Value = id;

                try
                {
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.LogError($"{nameof(aktaPrawneDataBase)}.UpdateAktyPrawne:" + ex.Message);
                }
                finally
                {
                    cmd?.Dispose();
                }
                return true;
            }

        }

        /// <summary>
        /// Otwiera bazę prograoweo
        /// </summary>
        private bool OpenNewest()
        {
            try
            {
                if (File.Exists(wzorcowyPath))
                {
                    connectionProgramFiles = new System.Data.SQLite.SQLiteConnection();
                    // Opens the template with an exclusive lock for the duration of the version
                    // check and merge.
                    connectionProgramFiles.ConnectionString = $"Data Source=\"{wzorcowyPath}\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
                    connectionProgramFiles.ParseViaFramework = true;
                    // Any exception, including a failed open, is swallowed and leads to false,
                    // which isActual treats as up to date.
                    connectionProgramFiles.Open();

                    if (connectionProgramFiles.State == System.Data.ConnectionState.Open)
                        return true;
                    else
                    {
                        connectionProgramFiles.Dispose();
                        connectionProgramFiles = null;
                        return false;
                    }


                }


            }
            catch (Exception)
            {
            }

            return false;

        }
        /// <summary>
        /// Zwraca wartość parametru z ustawień
        /// </summary>
        /// <param name="key">Klucz parametru</param>
        /// <param name="defaultValue">Wartość domyślna parametru</param>
        /// <returns>Wartość parametru</returns>
        private string GetSettingsNewest(string key, string defaultValue)
        {
            // Runs on the template connection and needs OpenNewest to have succeeded first.
            using (System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(connectionProgramFiles))
            {
                cmd.CommandText = $"SELECT `SET_Value` FROM `{tableSettings}` WHERE `SET_Key`=@Key;";
                cmd.Parameters.Add("@Key", System.Data.DbType.String, 255).Value = key;
                try
                {
                    var row = cmd.ExecuteScalar();
                    if (row != null)
                        return row.ToString();

                }
                catch (Exception ex)
                {
                    Logger.WriteError($"bazaFuses.GetSettings: key=[{key}] info:" + ex.Message, true);
                }
                finally
                {
                    cmd?.Dispose();
                }
            }
            // Returned when the key is absent or the query fails; isActual passes "0".
            return defaultValue;

        }

        private DataTable GetAktyPrawneNewest()
        {


            // Same column layout as GetAktyPrawne; on error an empty table is returned and the
            // merge inserts nothing.
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = connectionProgramFiles;
                cmd.CommandText = $"SELECT * FROM `{tableAkty}`;";
                DataTable dt = new DataTable();
                SQLiteDataAdapter dataAdapter = null;

                try
                {


                    dataAdapter = new SQLiteDataAdapter(cmd);

                    dataAdapter.Fill(dt);


                }
                catch (Exception ex)
                {
                    Logger.LogError($"{nameof(aktaPrawneDataBase)}.GetAktyPrawne:" + ex.Message);
                }
                finally
                {
                    cmd?.Dispose();
                    dataAdapter?.Dispose();
                }
                return dt;
            }
        }

        private void DeleteAkt(string akt)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // Removes every row with exactly this text, whatever its owner or id; errors are
                // ignored.
                cmd.CommandText = $"DELETE FROM `{tableAkty}` where `AKT_Text` = @AKT";
                cmd.Parameters.Add("@AKT", System.Data.DbType.String).Value = akt;

                try
                {
                    cmd.ExecuteNonQuery();

                }
                catch (Exception)
                {
                }
                finally
                {
                    cmd?.Dispose();
                }

            }


        }
    }
}
