/*
 * Keeps a local SQLite file of fuses, their producers, tripping characteristics and each
 * characteristic's rows of current values, all through one connection that lives as long as the
 * object. The constructor places the file beside the given path. OpenDatabase copies a template
 * file when the file is missing, opens the connection, and then CheckVersionAndUpdate adds any
 * missing time columns. When the stored "Version" setting differs from the template's version, it
 * also imports characteristics before fuses. The two version fields decide whether added or
 * updated fuses are marked DASL or User. A single transactionIsOn flag means that once a
 * transaction is open, inner BeginTransaction calls do nothing, and the first commit or rollback
 * ends it for everyone.
 */
using EvvoZa.DastawcyDanych.BazaDanych.Fuses;
using EvvoZa.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych
{

    /// <summary>
    /// Holds the only connection to the file, so Dispose must run to close it and release the file.
    /// Dispose also compacts the database before closing.
    /// </summary>
    public class bazaFuses : IDisposable
    {
        /// <summary>
        /// Stored as integers in the PRO_Owner, FUS_Owner and CHA_Owner columns. updateProducer and
        /// deleteProducer only touch rows whose owner is 1 (User).
        /// </summary>
        public enum Owners
        {
            DASL = 0,
            User = 1
        }

        /// <summary>
        /// Each member other than taValue_NaN names a column of CharacteristicValue, and its number
        /// is a time in milliseconds shown by taEnumvalueToString. taValue_NaN has no column and is
        /// skipped wherever columns are built.
        /// </summary>
        public enum taValueEnum
        {
            taValue_NaN = 0,
            taValue_35 = 35,
            taValue_100 = 100,
            taValue_200 = 200,
            taValue_400 = 400,
            taValue_500 = 500,
            taValue_1000 = 1000,
            taValue_5000 = 5000,
        }

        /// <summary>
        /// Full path of the database file, fixed in the constructor.
        /// </summary>
        private string _PlikBazyFuses;
        /// <summary>
        /// These names are spliced into SQL text. Some queries below also spell out Producent,
        /// Merge, Characteristic and CharacteristicValue literally, so renaming a table means
        /// changing both.
        /// </summary>
        const string tableProducer = "Producent";
        const string tableFuse = "Fuses";
        const string tableCharacteristic = "Characteristic";
        const string tableCharacteristicValue = "CharacteristicValue";
        const string tableMergeFuseCharacteristic = "Merge";
        const string tableSettings = "Settings";

        const string fileName = "Fuses.db6";
        /// <summary>
        /// Null before opening, after Dispose or RestoreDefaultDataBaseFile, and whenever the file
        /// could not be created.
        /// </summary>
        private SQLiteConnection _connection = null;

        /// <summary>
        /// Passes the current fuse, the cell bounds and both type flags unchanged to
        /// frmFuses.ShowGetFuse and returns whatever it returns.
        /// </summary>
        internal Fuse Fuse_SelectFuse(Fuse oldFuse, Rectangle cellRectangle, bool acceptRCD, bool acceptPrzetezeniowe)
        {
            return frmFuses.ShowGetFuse(oldFuse, cellRectangle, acceptRCD, acceptPrzetezeniowe);
        }

        internal void Fuse_ShowFuseList()
        {
            frmFuses.ShowFuseList();
        }

        #region wlasciwosci

        public string PlikBazyFuses
        {
            get { return _PlikBazyFuses; }
        }

        #endregion wlasciwosci

        /// <summary>
        /// Path.GetDirectoryName keeps only the parent of katalogDanych. For "C:\Data\Program" the
        /// file becomes "C:\Data\Fuses.db6", not a file inside Program. Opening and version
        /// checking run here, so an exception thrown by Open leaves the constructor.
        /// </summary>
        public bazaFuses(string katalogDanych)
        {
            _PlikBazyFuses = Path.GetDirectoryName(katalogDanych) + Path.DirectorySeparatorChar + fileName;
            OpenDatabase();
        }
        
        #region Defekt
        /// <summary>
        /// Version reported by the template database, or -1 when the template cannot be opened.
        /// </summary>
        private int _newFileVersion = -1;
        /// <summary>
        /// Version read from the Settings table. The comparison current &lt; new makes AddFuse and
        /// UpdateFuse mark rows as DASL, which is true only while an import from a newer template
        /// is running.
        /// </summary>
        private int _currentFileVersion = -1;
        /// <summary>
        /// Przypisywanie pliku wzorcowego - gdy plik jest uszkodzony. Nie sprawdza daty wersji
        /// </summary>
        /// <returns></returns>
        internal bool RestoreDefaultDataBaseFile()
        {
            //zamknij bazę i zrób reset przywracając plik wzorcowy bazy
            if (_connection != null)
            {
                // Only an open connection is closed, but the object is disposed in either state.
                if (_connection.State == ConnectionState.Open)
                {
                    //zamknij baze.
                    _connection.Close();
                }
                // The connection is dropped, pools are cleared and finalizers are forced so that
                // no leftover handle keeps the file open when File.Copy overwrites it.
                _connection.Dispose();
                _connection = null;
                System.Data.SQLite.SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            try
            {
                // When the template file is absent, the error is logged and false is returned with
                // nothing copied.
                if (File.Exists(UniwersalData.Fuses.originalFusesDatabase.wzorcowyPath))
                {
                    // The true argument lets the copy replace a damaged existing file.
                    File.Copy(UniwersalData.Fuses.originalFusesDatabase.wzorcowyPath, _PlikBazyFuses, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFuses);
                    return true;
                }
                else
                {
                    Logger.WriteError("bazaFuses.RestoreDefaultDataBaseFile: nie udało się utworzyć pliku wzorcowego:" + UniwersalData.Fuses.originalFusesDatabase.wzorcowyPath,true);
                }
            }
            catch (Exception bl)
            {
                Logger.WriteError("bazaFuses.RestoreDefaultDataBaseFile: " + bl.Message,true);
            }
            // Reached after a missing template or any exception. On every path the connection is
            // left null, and this method never reopens it.
            return false;
        }
        #endregion
        /// <summary>
        /// Order matters: the file must exist before the connection is opened, and the connection
        /// must be open before the version check reads Settings.
        /// </summary>
        private void OpenDatabase()
        {
            //KOPIOWANIE PLIKU SAMPRLI Z DANYMI WZORCOWYMI
            if (!File.Exists(_PlikBazyFuses))
            {
                // The return value is ignored; the File.Exists check below decides whether a
                // connection is made.
                RestoreDefaultDataBaseFile();
            }

            // If the copy failed, no connection is opened, yet CheckVersionAndUpdate below still
            // runs.
            if (File.Exists(_PlikBazyFuses))
            {
                _connection = new SQLiteConnection("Data Source=\"" + _PlikBazyFuses + "\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                _connection.Open();
            }

            //Sprawdzanie wersji bazy, a w razie potrzeby aktualizacja bazy z bazy wzorcowej.
            CheckVersionAndUpdate();
        }

        private void CheckVersionAndUpdate()
        {
            // A missing key yields "0", so a file without a Version row counts as version 0: it
            // gets the step for versions below 4 and an import. A non-numeric or empty value makes
            // TryParse fail, which sets the field to 0 and returns at once, skipping the column
            // check and the import.
            if (!int.TryParse(GetSettings("Version", "0"), out _currentFileVersion)) return;
            using (var orginal = new UniwersalData.Fuses.originalFusesDatabase())
            {
                // If the template cannot be opened, _newFileVersion stays -1, so the import below
                // is skipped, but the below-4 step and the column check still run.
                if (orginal.Open())
                {
                    _newFileVersion = orginal.GetVersion();
                }

                #region aktualizacja dla wersji bazy mniejszej niż 4, producent Hager staje się własnością DASL
                // Files older than version 4 get one named producer switched to DASL ownership
                // (setDASL true writes owner 0).
                if (_currentFileVersion < 4)
                {
                    var id = GetProducerID("Hager");
                    // GetProducerID returns -1 both when the name is absent and when the query
                    // fails.
                    if (id > -1) 
                        updateProducerOwner((int)id, true);
                }
                #endregion aktualizacja dla wersji bazy mniejszej niż 4, producent Hager staje się własnością DASL

                // Runs on every open so that older files gain each time column before any import
                // writes values into them.
                CheckAndUpdateTaColumns();

                //Importowanie
                if (_currentFileVersion != -1 && _newFileVersion != -1 && _currentFileVersion != _newFileVersion)
                {
                    // Characteristics must be imported first. ImportFuses maps each fuse's
                    // characteristic names to local IDs through GetCharID, and a name not yet
                    // present locally would be dropped from the fuse's links.
                    ImportCharacteristic(orginal);
                    ImportFuses(orginal);

                    // The version is written only after both imports. Any difference triggers an
                    // import, including a template older than the file.
                    SetSetting("Version", _newFileVersion.ToString());
                    // Once the versions match, current < new is false, so later fuse edits by the
                    // user are stored with owner User.
                    _currentFileVersion = _newFileVersion;
                    // Compacts the file after the bulk changes; it runs outside any transaction,
                    // since each import step commits its own.
                    Defragmentacja();
                }
            }
            System.GC.Collect();
        }

        private void CheckAndUpdateTaColumns()
        {
            #region create (or recreate) column representation czasów zadziałania for ta_value
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                List<string> fields = new List<string>();

                // table_info returns one row per column, with the column name in the "name" field.
                cmd.CommandText = "PRAGMA table_info(CharacteristicValue);";
                SQLiteDataAdapter dane = new SQLiteDataAdapter(cmd);
                DataTable b = new DataTable();
                dane.Fill(b);

                for (int i = 0; i<b.Rows.Count; i++)
                {
                    fields.Add(b.Rows[i]["name"].ToString());
                }

                try
                {
                    // All ALTER TABLE statements share one transaction. On any error it is rolled
                    // back and logged, and no exception leaves the method.
                    BeginTransaction();
                    foreach (taValueEnum ta in Enum.GetValues(typeof(taValueEnum)))
                    {
                        // taValue_NaN never gets a column.
                        if (ta == taValueEnum.taValue_NaN) continue;
                        //sprawdzenie czy tabela posiada kolumnę
                        if (!fields.Exists(e => e == ta.ToString()))
                        {
                            //a skoro nie ma wwążna potrzeba jej dodania.
                            using (var cmdDodajKolumne = new SQLiteCommand(_connection))
                            {
                                // Columns are TEXT. AddCharacteristicValue writes decimals as
                                // strings into them, and GetIa parses them back. A fresh table
                                // gains seven columns, taValue_35 through taValue_5000.
                                cmdDodajKolumne.CommandText = "ALTER TABLE `CharacteristicValue` ADD COLUMN '" + ta.ToString() + "' TEXT;";
                                cmdDodajKolumne.ExecuteNonQuery();
                            }
                        }
                    }
                    CommitTransaction();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.CheckAndUpdateTaColumns: " + ex.Message,true);
                    RollBackTransaction();
                }
                finally
                {
                    dane?.Dispose();
                    b?.Dispose();
                }
            }
            #endregion
        }

        /// <summary>
        /// Walks the template's characteristics by name. A local one owned by DASL is updated in
        /// place, replacing its name, type and value rows. Any other case goes to AddCharacteristic
        /// as DASL; when a User-owned characteristic already has that name, that call returns -1
        /// and nothing is imported for it.
        /// </summary>
        private void ImportCharacteristic(UniwersalData.Fuses.originalFusesDatabase orginal)
        {
            using (DataTable flist = orginal.getCharacteristicList())
            {
                for (int i = 0; i < flist.Rows.Count; ++i)
                {
                    string name = flist.Rows[i]["CHA_Name"].ToString();
                    object o = GetCharacteristic(name);
                    DataTable tabWsp;
                    // The pattern test is false for null, so a missing local characteristic falls
                    // to the add branch.
                    if (o is ImportFuses fis && fis.Owner == Owners.DASL)
                    {
                        // Value rows are read from the template by the template's own ID, not the
                        // local one.
                        if (orginal.GetCharakterisitc((long)flist.Rows[i]["CHAk_1_ID"], out tabWsp))
                            UpdateCharacteristic(fis.ID, fis.Name, fis.Typ, tabWsp);
                    }
                    else
                    {
                        if (orginal.GetCharakterisitc((long)flist.Rows[i]["CHAk_1_ID"], out tabWsp))
                        {
                            // SQLite returns integers boxed as long, so the value is unboxed to
                            // long before being narrowed to int. Unboxing straight to int would
                            // throw InvalidCastException.
                            AddCharacteristic(name, (FuseType)(int)(long)(flist.Rows[i]["CHA_Typ"]), tabWsp, Owners.DASL);
                        }
                    }

                    // The value table is only needed for the add or update above.
                    if (tabWsp != null) tabWsp.Dispose();
                }
                if (flist != null) flist.Dispose();
            }
        }

        /// <summary>
        /// Each template fuse is handled inside its own try, so a bad row is logged and skipped
        /// while the rest continue.
        /// </summary>
        private void ImportFuses(UniwersalData.Fuses.originalFusesDatabase orginal)
        {
            using (DataTable flist = orginal.getFuseList())
            {
                for (int i = 0; i < flist.Rows.Count; i++)
                {
                    try
                    {
                        var name = flist.Rows[i]["FUS_Name"].ToString();
                        // Unboxed to long first for the same boxing reason as in
                        // ImportCharacteristic.
                        var type = (FuseType)(int)(long)flist.Rows[i]["FUS_Typ"];
                        var producer = flist.Rows[i]["PRO_Name"].ToString();
                        var idOriginalDataBase = (long)flist.Rows[i]["FUSk_1_ID"];

                        // Matches on name and type together, so a fuse with the same name but
                        // another type counts as new.
                        var idDefectDataBase = getFuseID(name, type);
                        // The producer is looked up by name and created as DASL when missing.
                        var producerID = ImportedProducer(producer);

                        // The template fuse's characteristic names are turned into local IDs.
                        // Names not found locally (GetCharID returns -1) are left out of the
                        // links.
                        var characteristicToFuse = orginal.GetCharForFuse(idOriginalDataBase);
                        List<long> listaIDCharakterystyk = new List<long>();
                        for(int h = 0; h < characteristicToFuse.Rows.Count; h++)
                        {
                            var ch = characteristicToFuse.Rows[h]["CHA_Name"].ToString();
                            var chkDefect = GetCharID(ch);
                            if(chkDefect != -1)
                            {
                                listaIDCharakterystyk.Add(chkDefect);
                            }
                        }

                        // AddFuse is called without forceImport, which still inserts because the
                        // lookup just returned -1.
                        if (idDefectDataBase == -1)
                        {
                            //jeżeli bezpiecznik nie istnieje w bazie to go dodaj.
                            AddFuse(name, producerID, type, listaIDCharakterystyk);
                        }
                        else
                        {
                            //bezpiecznik istnieje - zaktualizuj go.
                            UpdateFuse(idDefectDataBase, name, type, producerID, listaIDCharakterystyk);
                        }
                        characteristicToFuse?.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteError("bazaFuses.ImportFuses: " + ex.Message,true);
                    }
                }
                flist?.Dispose();
            }
        }

        /// <summary>
        /// Returns the existing producer ID, or the ID of a new DASL producer, or -1 if the insert
        /// failed.
        /// </summary>
        private long ImportedProducer(string produce)
        {
            long p = GetProducerID(produce);
            if (p == -1)
            {
                p = AddProducer(produce, Owners.DASL);
            }
            return p;
        }

        #region settings
        /// <summary>
        /// Zapisuje pod podanym kluczem w tabeli Settings określoną wartość.
        /// </summary>
        /// <param name="key">klucz</param>
        /// <param name="value">wartość</param>
        /// <returns>True jeżeli udało się zapisać wartość lub False jeżeli wystąpił błąd.</returns>
        public bool SetSetting(string key, string value)
        {
            // Deleting before inserting leaves one row per key whatever constraints the table has.
            // Errors are not caught here, and true means the insert touched exactly one row.
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "DELETE FROM `" + tableSettings + "` WHERE `SET_Key`=@Key;";
                cmd.Parameters.Add("@Key", DbType.String, 255).Value = key;
                cmd.Connection = _connection;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "INSERT INTO `" + tableSettings + "` (`SET_Key`,`SET_Value`) VALUES (@Key,@Value);";
                // Cleared so that @Key is not added twice when both parameters for the insert are
                // bound.
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@Key", DbType.String, 255).Value = key;
                cmd.Parameters.Add("@Value", DbType.String, 255).Value = value;
                return cmd.ExecuteNonQuery() == 1;
            }
        }
        /// <summary>
        /// Pobiera wartość odpowiadającą podanemu kluczowi z tabeli Settings.
        /// </summary>
        /// <param name="key">klucz</param>
        /// <param name="defaultValue">Wartość zwracana jeżeli nie uda się pobrać danych o kluczu.</param>
        /// <returns>Wartość określoną w kluczu lub domyślną wartość gdy wystąpił błąd.</returns>
        public string GetSettings(string key, string defaultValue)
        {
            // ExecuteScalar returns null when no row matches, so the default comes back. A NULL
            // SET_Value comes back as DBNull, whose ToString is an empty string, so the caller
            // gets "" rather than the default.
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "SELECT `SET_Value` FROM `" + tableSettings + "` WHERE `SET_Key`=@Key;";
                cmd.Parameters.Add("@Key", DbType.String, 255).Value = key;
                try
                {
                    object o = cmd.ExecuteScalar();
                    if (o != null)
                    {
                        return o.ToString();
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.GetSettings: key=[" + key + "] info:" + ex.Message,true);
                }
            }
            return defaultValue;
        }
        #endregion

        #region Transakcje bazy danych

        /// <summary>
        /// One flag for one SQL transaction on the connection; there is no nesting count.
        /// </summary>
        private bool transactionIsOn = false;

        /// <summary>
        /// Does nothing while a transaction is already open. A method called inside another's
        /// transaction therefore joins it, and that method's own commit or rollback ends the outer
        /// transaction too.
        /// </summary>
        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("BEGIN TRANSACTION", _connection))
                {
                    cmd.ExecuteNonQuery();
                    // The flag is raised only after BEGIN succeeded, so a failed BEGIN leaves
                    // later commits as no-ops.
                    transactionIsOn = true;
                }
            }
        }

        /// <summary>
        /// Does nothing when no transaction is marked open.
        /// </summary>
        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("COMMIT TRANSACTION", _connection))
                {
                    cmd.ExecuteNonQuery();
                    transactionIsOn = false;
                }
            }
        }

        /// <summary>
        /// Does nothing when no transaction is marked open, so the fallback rollbacks at the end of
        /// methods are harmless after a commit.
        /// </summary>
        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("ROLLBACK TRANSACTION", _connection))
                {
                    cmd.ExecuteNonQuery();
                    transactionIsOn = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Optymalizuje bazę danych.
        /// </summary>
        public void Defragmentacja()
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                try
                {
                    cmd.CommandText = "VACUUM;";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "PRAGMA optimize;";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message,true);
                }
            }
        }

        #region Disposed
        /// <summary>
        /// Zamykanie bazy danych i odłączanie pliku.
        /// </summary>
        public void Dispose()
        {
            // Calling it a second time does nothing because the connection is already null. An
            // open connection is compacted before closing.
            if (_connection != null)
            {
                //jeżeli otwarta jest baza danych to zamknij ją.
                if (_connection.State == ConnectionState.Open)
                {
                    Defragmentacja();
                    _connection.Close();
                }
                _connection.Dispose();
                _connection = null;
                // Pools are cleared and finalizers forced so the process releases the file handle.
                System.Data.SQLite.SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        #endregion
        /// <summary>
        /// taValue_200 gives "200 ms"; taValue_NaN gives "---".
        /// </summary>
        internal static string taEnumvalueToString(taValueEnum taEnum)
        {
            return (taEnum == taValueEnum.taValue_NaN) ? "---" : ((int)taEnum).ToString() + " ms";
        }

        /// <summary>
        /// Only the two listed types get a text from Program.Lang. The call passes the
        /// "EnumFuseTyp" section, the type name, and the type name followed by "!". Every other
        /// type yields an empty string.
        /// </summary>
        internal string FuseTypToString(FuseType typ)
        {
            switch (typ)
            {
                case FuseType.Przetezeniowy:
                case FuseType.RCD:
                return Program.Lang.ReadString("EnumFuseTyp", typ.ToString(), typ.ToString()+"!");
                default:
                return "";
            }
        }

        #region Producenci bezpieczników
        /// <summary>
        /// A non-empty filter matches producer names containing it anywhere (%filtr%). Results are
        /// sorted by name, and an empty row is inserted at index 0 of the filled table.
        /// </summary>
        internal DataTable GetProducer(string filtr)
        {
            DataTable dt = new DataTable();
            SQLiteDataAdapter dane = null;
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "SELECT * FROM `" + tableProducer + "`";

                if (!string.IsNullOrEmpty(filtr))
                {
                    cmd.CommandText += " WHERE `PRO_Name` LIKE @PRO_Name";
                    cmd.Parameters.Add("@PRO_Name", DbType.String).Value = "%" + filtr + "%";
                }
                cmd.CommandText += " ORDER BY `PRO_Name`;";
                try
                {
                    dane = new SQLiteDataAdapter(cmd);
                    dane.Fill(dt);
                    dt.Rows.InsertAt(dt.NewRow(), 0);
                    return dt;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.GetFuses:" + ex.Message,true);
                    return dt;
                }
                finally
                {
                    dane?.Dispose();
                    dt?.Dispose();
                }
            }
        }

        /// <summary>
        /// The new ID comes from last_insert_rowid on this same connection, read only when the
        /// insert touched one row. It returns -1 on any failure.
        /// </summary>
        internal long AddProducer(string name, Owners owner = Owners.User)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "INSERT INTO `" + tableProducer + "` (`PRO_Name`,`PRO_Owner`) VALUES (@PRO_Name, @PRO_Owner)";
                cmd.Parameters.Add("@PRO_Name", DbType.String).Value = name;
                // The enum value is bound directly; DASL is stored as 0 and User as 1.
                cmd.Parameters.Add("@PRO_Owner", DbType.Int32).Value = owner;
                try
                {
                    if (cmd.ExecuteNonQuery() == 1)
                    {
                        cmd.CommandText = "SELECT last_insert_rowid();";
                        object id = cmd.ExecuteScalar();
                        if (id != null) return Convert.ToInt64(id);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.AddProducer: " + ex.Message,true);
                }
            }
            return -1;
        }

        internal void updateProducer(int id, string name)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // The PRO_Owner = 1 condition means only User producers can be renamed. A DASL
                // producer's ID matches no row, and the call silently changes nothing.
                cmd.CommandText = "UPDATE `" + tableProducer + "` SET `PRO_Name` = @Name WHERE `PROk_1_ID` = @id AND `PRO_Owner` = 1";
                cmd.Parameters.Add("@Name", DbType.String).Value = name;
                cmd.Parameters.Add("@id", DbType.Int32).Value = id;
                cmd.ExecuteNonQuery();
            }
        }

        internal void updateProducerOwner(int id, bool setDASL = false)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "UPDATE `" + tableProducer + "` SET `PRO_Owner` = @Owner WHERE `PROk_1_ID` = @id";
                cmd.Parameters.Add("@id", DbType.Int32).Value = id;
                // true writes 0 (DASL), false writes 1 (User).
                cmd.Parameters.Add("@Owner", DbType.Int32).Value = (setDASL ? 0 : 1);
                cmd.ExecuteNonQuery();
            }
        }

        internal void deleteProducer(int id)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // Only User producers are deleted. The producer's fuses are removed only when a
                // producer row was actually deleted, and all errors are swallowed.
                cmd.CommandText = "DELETE FROM `" + tableProducer + "` where `PROk_1_ID` = @ID AND `PRO_Owner` = 1";
                cmd.Parameters.Add("@ID", DbType.Int32).Value = id;
                try
                {
                    if (cmd.ExecuteNonQuery() > 0)
                    {
                        //usunięto producenta usuń wszystkie bezpieczniki
                        cmd.CommandText = "DELETE FROM `" + tableFuse + "` where `PRO_ID` = @ID";
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("@ID", DbType.Int32).Value = id;
                        cmd.ExecuteNonQuery();
                    }
                }
                catch(Exception)
                {}
            }
        }

        internal long GetProducerID(string name)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // Exact name match. A non-long result, including no row (null), yields -1.
                cmd.CommandText = "SELECT `PROk_1_ID` FROM `Producent` WHERE `PRO_Name` == @PRO_Name";
                cmd.Parameters.Add("@PRO_Name", DbType.String).Value = name;
                try
                {
                    object o = cmd.ExecuteScalar();
                    if (o is long r)
                        return r;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.AddProducer: " + ex.Message,true);
                }
            }
            return -1;
        }
        #endregion

        #region Bezpieczniki
        /// <summary>
        /// Returns null when no fuse has this ID or the query fails. AddFuse relies on this,
        /// calling it with -1 and getting null.
        /// </summary>
        internal Fuse GetFuse(long id)
        {
            Fuse f = null;
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // The numeric ID is written into the SQL text instead of being bound as a
                // parameter.
                cmd.CommandText = "SELECT `FUS_Name`,`FUS_Typ`,`FUS_Owner`,`PRO_ID` FROM `" + tableFuse + "` WHERE `FUSk_1_ID`=" + id.ToString();
                try
                {
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            f = new Fuse();
                            f.ID = id;
                            f.Name = r.GetString(0);
                            f.Typ = (FuseType)r.GetInt64(1);
                            f.owner = (Owners)r.GetInt64(2);
                            f.producerID = r.GetInt64(3);
                            r.Close();
                        }
                        else
                        {
                            r.Close();
                        }
                    }
                    return f;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.GetFuse: " + ex.Message, true);
                    return f;
                }
            }
        }

        /// <summary>
        /// Every out value gets a default first, so callers see defined values even when false is
        /// returned.
        /// </summary>
        internal bool GetFuse(long id, out string name, out FuseType typ, out Owners owner, out long producerID, out DataTable mergerCharacteristic)
        {
            name = null;
            typ = FuseType.NaN;
            owner = Owners.DASL;
            producerID = -1;
            mergerCharacteristic = null;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "SELECT `FUS_Name`,`FUS_Typ`,`FUS_Owner`,`PRO_ID` FROM `" + tableFuse + "` WHERE `FUSk_1_ID`=" + id.ToString();
                try
                {
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            name = r.GetString(0);
                            typ = (FuseType)r.GetInt64(1);
                            owner = (Owners)r.GetInt64(2);
                            producerID = r.GetInt64(3);
                            // The reader is closed before GetChar runs a second command on the
                            // same connection.
                            r.Close();
                            mergerCharacteristic = GetChar(id, null);
                        }
                        else
                        {
                            r.Close();
                            return false;
                        }
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.GetFuse: " + ex.Message,true);
                }
            }
            return false;
        }

        /// <summary>
        /// The type filter always applies. The name filter is a substring match, and a producerID
        /// of -1 means all producers.
        /// </summary>
        internal DataTable GetFuses(FuseType typ, string filtr, long producerID)
        {
            DataTable dt = new DataTable();
            SQLiteDataAdapter dane = null;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "SELECT * FROM `" + tableFuse + "` WHERE `FUS_Typ`=@FUS_Typ";
                cmd.Parameters.Add("@FUS_Typ", DbType.Int32).Value = (int)typ;
                if (!string.IsNullOrEmpty(filtr))
                {
                    cmd.CommandText += " AND `FUS_Name` LIKE @FUS_Name";
                    cmd.Parameters.Add("@FUS_Name", DbType.String).Value = "%" + filtr + "%";
                }
                if (producerID != -1)
                {
                    cmd.CommandText += " AND `PRO_ID`= @PRO_ID";
                    cmd.Parameters.Add("@PRO_ID", DbType.Int64).Value = producerID;
                }

                cmd.CommandText += " ORDER BY `FUS_Name`;";

                try
                {
                    dane = new SQLiteDataAdapter(cmd);
                    dane.Fill(dt);
                    return dt;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.GetFuses:" + ex.Message, true);
                    return dt;
                }
                finally
                {
                    dane?.Dispose();
                    dt?.Dispose();
                }
            }
        }
        internal long getFuseID(string name, FuseType typ)
        {
            // An empty or null name returns -1 without querying.
            if (string.IsNullOrEmpty(name)) return -1;
            long chkBezpiecznika = -1;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "SELECT `FUSk_1_ID` FROM `" + tableFuse + "` WHERE (`FUS_Typ`=" + ((int)typ).ToString() + " AND `FUS_Name`=@FUS_Name);";
                cmd.Parameters.Add("@FUS_Name", DbType.String, name.Length);
                cmd.Parameters["@FUS_Name"].Value = name;
                try
                {
                    object o = cmd.ExecuteScalar();
                    // Only a positive ID counts as found; anything else leaves -1.
                    if (o is long chk && chk > 0)
                    {
                        chkBezpiecznika = chk;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.checkFuseExist:" + ex.Message,true);
                }
            }
            return chkBezpiecznika;
        }

        /// <summary>
        /// Counts Merge rows linking the fuse with this name and type to the characteristic with
        /// this name and the same type. If either subquery finds no row, the comparison is with
        /// NULL, the count is 0 and the result is false.
        /// </summary>
        internal bool checkFuseExist(string fuseName, string fuseChar, FuseType typ)
        {
            if (string.IsNullOrEmpty(fuseName) || string.IsNullOrEmpty(fuseChar)) return false;
            bool b = false;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "SELECT Count(*) FROM `" + tableMergeFuseCharacteristic + "` WHERE(`FUS_ID` = (SELECT `FUSk_1_ID` FROM `" + tableFuse + "` WHERE `FUS_Name`=@FUS_Name AND `FUS_Typ`=" + ((int)typ).ToString() + ")) AND (`CHA_ID` = (SELECT `CHAk_1_ID` FROM `" + tableCharacteristic + "` WHERE `CHA_Name`=@CHA_Name AND `CHA_Typ`=" + ((int)typ).ToString() + "))";
                cmd.Parameters.Add("@FUS_Name", DbType.String, fuseName.Length);
                cmd.Parameters["@FUS_Name"].Value = fuseName;
                cmd.Parameters.Add("@CHA_Name", DbType.String, fuseChar.Length);
                cmd.Parameters["@CHA_Name"].Value = fuseChar;
                try
                {
                    object o = cmd.ExecuteScalar();
                    if (o is long chk)
                    {
                        b = chk > 0;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.checkFuseExist:" + ex.Message,true);
                }
            }
            return b;
        }

        /// <summary>
        /// Without forceImport, an existing fuse with the same name and type makes it return -1.
        /// With forceImport, a DASL-owned existing fuse gets a space appended to the new name, so
        /// "B16" is kept and "B16 " is inserted. Otherwise rows with that name, of any type, are
        /// deleted before the insert.
        /// </summary>
        internal long AddFuse(string fuseName, long producerID, FuseType typ, List<long> listaIDCharakterystyk, bool forceImport = false)
        {
            long fuseID = -1;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                fuseID = getFuseID(fuseName, typ);

                if (!forceImport && fuseID != -1) return -1;
                // GetFuse(-1) returns null, so a new name is left unchanged.
                if (GetFuse(fuseID)?.owner == Owners.DASL) fuseName += " ";

                cmd.CommandText = "DELETE FROM `" + tableFuse + "` WHERE `FUS_Name` IS @FUS_Name";
                cmd.Parameters.Add("@FUS_Name", DbType.String).Value = fuseName;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "INSERT INTO `" + tableFuse + "` (`FUS_Name`,`FUS_Typ`,`PRO_ID`,`FUS_Owner`) VALUES (@FUS_Name,@FUS_Typ,@PRO_ID,@FUS_Owner)";
                cmd.Parameters.Add("@FUS_Name", DbType.String).Value = fuseName;
                cmd.Parameters.Add("@FUS_Typ", DbType.Int64).Value = Convert.ToInt64(typ);
                cmd.Parameters.Add("@PRO_ID", DbType.Int64).Value = producerID;
                //jeżeli wersja bieżąca bazy jest starsza niż wzorcowa to typ DASL - inaczej User.
                cmd.Parameters.Add("@FUS_Owner", DbType.Int64).Value = Convert.ToInt64(_currentFileVersion < _newFileVersion ? Owners.DASL : Owners.User);

                // Reset so that -1 is returned unless the new row's ID is actually read back.
                fuseID = -1;

                try
                {
                    if (cmd.ExecuteNonQuery() == 1)
                    {
                        cmd.CommandText = "SELECT last_insert_rowid();";
                        object o = cmd.ExecuteScalar();
                        if (o is long l)
                        {
                            fuseID = l;
                        }
                    }
                    if (fuseID != -1)
                    {
                        // One Merge row per characteristic ID; negative IDs, such as a -1 from a
                        // failed lookup, are skipped.
                        for (int i = 0; i < listaIDCharakterystyk.Count; i++)
                        {
                            long chkID = listaIDCharakterystyk[i];
                            if (chkID >= 0)
                            {
                                cmd.CommandText = "INSERT INTO `" + tableMergeFuseCharacteristic + "` (`FUS_ID`,`CHA_ID`) VALUES (" + fuseID.ToString() + "," + chkID.ToString() + ")";
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.AddFuse:" + ex.Message,true);
                }
            }
            return fuseID;
        }

        /// <summary>
        /// Replaces all links of the fuse: the old ones are deleted, then the given IDs are
        /// inserted, skipping negatives. An empty list leaves the fuse with no links. An error
        /// after the delete returns false, which lets a caller inside a transaction roll everything
        /// back.
        /// </summary>
        internal bool UpdateFuseMergedCharacteristic(long fuseID, List<long> listaIDCharakterystyk)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "DELETE FROM `" + tableMergeFuseCharacteristic + "` WHERE `FUS_ID`=" + fuseID.ToString();
                try
                {
                    cmd.ExecuteNonQuery();
                    for (int i = 0; i < listaIDCharakterystyk.Count; i++)
                    {
                        long chkID = listaIDCharakterystyk[i];
                        if (chkID >= 0)
                        {
                            cmd.CommandText = "INSERT INTO `" + tableMergeFuseCharacteristic + "` (`FUS_ID`,`CHA_ID`) VALUES (" + fuseID.ToString() + "," + chkID.ToString() + ")";
                            cmd.ExecuteNonQuery();
                        }
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.UpdateFuseMergedCharacteristic: " + ex.Message,true);
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes the fuse row and then its links. The transaction is committed only when the link
        /// delete reports success; otherwise it is rolled back.
        /// </summary>
        internal bool DeleteFuse(long id)
        {
            BeginTransaction();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "DELETE FROM `" + tableFuse + "` WHERE `FUSk_1_ID`=" + id.ToString();
                try
                {
                    cmd.ExecuteNonQuery();
                    if (DeleteMergeredCharacteristicToFuse(id))
                    {
                        CommitTransaction();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.DeleteFuse: " + ex.Message,true);
                }
            }
            RollBackTransaction();
            return false;
        }

        /// <summary>
        /// Returns false instead of throwing, so DeleteFuse can decide whether to commit.
        /// </summary>
        private bool DeleteMergeredCharacteristicToFuse(long fuseID)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "DELETE FROM `" + tableMergeFuseCharacteristic + "` WHERE `FUS_ID`=" + fuseID.ToString();
                try
                {
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.DeleteMergeredCharacteristicToFuse: " + ex.Message,true);
                }
            }
            return false;
        }

        /// <summary>
        /// Updates the row by ID and replaces its links in one transaction. The owner is recomputed
        /// from the version fields, so a user edit made outside an import turns even a DASL fuse
        /// into User.
        /// </summary>
        internal bool UpdateFuse(long id, string newName, FuseType newType, long producerID, List<long> mergedCharacteristic)
        {
            BeginTransaction();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "UPDATE `" + tableFuse + "` SET `FUS_Name`=@FUS_Name, `FUS_Typ`=@FUS_Typ, `PRO_ID`=@PRO_ID, `FUS_Owner`=@FUS_Owner WHERE `FUSk_1_ID`=" + id.ToString();
                cmd.Parameters.Add("@FUS_Name", DbType.String).Value = newName;
                cmd.Parameters.Add("@FUS_Typ", DbType.Int64).Value = Convert.ToInt64(newType);
                cmd.Parameters.Add("@PRO_ID", DbType.Int64).Value = producerID;
                cmd.Parameters.Add("@FUS_Owner", DbType.Int64).Value = Convert.ToInt64(_currentFileVersion < _newFileVersion ? Owners.DASL : Owners.User);
                try
                {
                    cmd.ExecuteNonQuery();
                    if (UpdateFuseMergedCharacteristic(id, mergedCharacteristic))
                    {
                        CommitTransaction();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.UpdateFuse: " + ex.Message,true);
                }
            }
            RollBackTransaction();
            return false;
        }

        internal long AddFuseAndCharacteristic(string fuseName, string producer, FuseType typ, string charName)
        {
            return -1;
        }
        #endregion
        #region Charackterystyki
        /// <summary>
        /// Returns the characteristics linked to one fuse. Here the filter is a prefix match
        /// (filtr%), unlike the substring filters elsewhere. Because of the LEFT JOIN, a link whose
        /// characteristic row is gone yields a row of NULLs.
        /// </summary>
        internal DataTable GetChar(long fusID, string filtr)
        {
            DataTable dt = new DataTable();
            SQLiteDataAdapter dane = null;
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "SELECT `Characteristic`.* FROM `Merge` LEFT JOIN  `Characteristic` ON `Characteristic`.`CHAk_1_ID`=`Merge`.`CHA_ID` WHERE `FUS_ID` = " + fusID.ToString();
                if (!string.IsNullOrEmpty(filtr))
                {
                    cmd.CommandText += " AND (`Characteristic`.`CHA_Name` LIKE @CHA_Name)";
                    cmd.Parameters.Add("@CHA_Name", DbType.String);
                    cmd.Parameters["@CHA_Name"].Value = filtr + "%";
                }
                cmd.CommandText += " ORDER BY `Characteristic`.`CHA_Name`;";
                try
                {
                    dane = new SQLiteDataAdapter(cmd);
                    dane.Fill(dt);
                    return dt;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.GetChar:" + ex.Message,true);
                    return dt;
                }
                finally
                {
                    dane?.Dispose();
                    dt?.Dispose();
                }
            }
        }

        /// <summary>
        /// Overload protection types list only their own characteristics, RCD only theirs, and any
        /// other type lists both.
        /// </summary>
        internal DataTable getCharacteristicList(FuseType typ)
        {
            switch (typ)
            {
                case FuseType.Przetezeniowy:
                    return getCharacteristicList(true, false);
                case FuseType.RCD:
                    return getCharacteristicList(false, true);
                default:
                    return getCharacteristicList(true, true);
            }
        }

        /// <summary>
        /// Asking for neither kind is treated as asking for both. The type numbers are joined into
        /// an IN list, for example both flags give "P,R" built from the two enum values.
        /// </summary>
        internal DataTable getCharacteristicList(bool przetezenowe, bool rcd)
        {
            DataTable dt = new DataTable();
            SQLiteDataAdapter dane = null;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                if (!(przetezenowe || rcd))
                {
                    przetezenowe = true;
                    rcd = true;
                }
                string str = "";

                if (przetezenowe) str = ((int)FuseType.Przetezeniowy).ToString();
                if (rcd) str += (str.Length > 0 ? "," : "") + ((int)FuseType.RCD).ToString();

                cmd.Connection = _connection;
                cmd.CommandText = "SELECT * FROM `" + tableCharacteristic + "` WHERE (`CHA_Typ` IN (" + str + "))";

                cmd.CommandText += " ORDER BY `CHA_Name`;";

                try
                {
                    dane = new SQLiteDataAdapter(cmd);
                    dane.Fill(dt);
                    return dt;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.GetChar:" + ex.Message,true);
                    return dt;
                }
                finally
                {
                    dane?.Dispose();
                    dt?.Dispose();
                }
            }
        }

        /// <summary>
        /// Lists the value rows of one characteristic ordered by CHA_In. decimal.MinValue means no
        /// filter; otherwise the decimal's text is matched anywhere inside CHA_In, so 16 also
        /// matches 160.
        /// </summary>
        internal DataTable GetIn(long charID, decimal filtr)
        {
            DataTable dt = new DataTable();
            SQLiteDataAdapter dane = null;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = string.Format("SELECT * FROM `{0}` WHERE `CHA_ID` = {1}", tableCharacteristicValue, charID);
                if (filtr != decimal.MinValue)
                {
                    cmd.CommandText += string.Format(" AND (`{0}`.`CHA_In` LIKE '%{1}%')", tableCharacteristicValue, filtr);
                }
                cmd.CommandText += " ORDER BY `CharacteristicValue`.`CHA_In`;";
                try
                {
                    dane = new SQLiteDataAdapter(cmd);
                    dane.Fill(dt);
                    return dt;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.GetIn:" + ex.Message,true);
                    return dt;
                }
                finally
                {
                    dane?.Dispose();
                    dt?.Dispose();
                }
            }
        }

        /// <summary>
        /// Matches the name whatever its type and returns -1 when none exists. Errors are not
        /// caught here.
        /// </summary>
        internal long GetCharID(string name)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "SELECT `CHAk_1_ID` FROM `" + tableCharacteristic + "` WHERE `CHA_Name`=@CHA_Name";
                cmd.Parameters.Add("@CHA_Name", DbType.String);
                cmd.Parameters["@CHA_Name"].Value = name;
                object o = cmd.ExecuteScalar();
                if (o is long chk)
                {
                    return chk;
                }
                return -1;
            }
        }

        internal long GetLastInsertRowId(string tableName)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.CommandText = "SELECT `CHAk_1_ID` FROM " + tableName;
                return 0;
            }
        }

        /// <summary>
        /// Returns -1 when the name already exists, unless forceImport is set. Removing any
        /// same-named row, inserting the new one and writing its value rows all happen in one
        /// transaction, and the new ID is returned only when every step succeeded.
        /// </summary>
        internal long AddCharacteristic(string name, FuseType typ, DataTable tabelaWspolczynnikow, Owners owner = Owners.User, bool forceImport = false)        {
            long id = -1;
            ImportFuses chk = GetCharacteristic(name);
            if (!forceImport && chk != null) return -1;

            BeginTransaction();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                
                // A forced add over a DASL characteristic keeps it and inserts "Name " beside it.
                // A User one with the same name is deleted and replaced.
                if (chk != null && chk.Owner == Owners.DASL) name = name + " ";

                cmd.CommandText = "DELETE FROM `" + tableCharacteristic + "` WHERE `CHA_Name` IS @CHA_Name";
                cmd.Parameters.Add("@CHA_Name", DbType.String);
                cmd.Parameters["@CHA_Name"].Value = name;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "INSERT INTO `" + tableCharacteristic + "` (`CHA_Name`,`CHA_Typ`,`CHA_Owner`) VALUES (@CHA_Name,@CHA_Typ,@CHA_Owner)";
                cmd.Parameters.Add("@CHA_Name", DbType.String);
                cmd.Parameters["@CHA_Name"].Value = name;
                cmd.Parameters.Add("@CHA_Typ", DbType.Int64);
                cmd.Parameters["@CHA_Typ"].Value = (long)typ;
                // Owner is bound as the enum value: 0 for DASL, 1 for User.
                cmd.Parameters.Add("@CHA_Owner", DbType.Int64).Value = owner;

                try
                {
                    if (cmd.ExecuteNonQuery() == 1)
                    {
                        cmd.CommandText = "SELECT last_insert_rowid();";
                        object o = cmd.ExecuteScalar();
                        if (o is long l)
                        {
                            id = l;
                        }
                    }
                    // No ID read back means the insert did not take, so the transaction is undone.
                    if (id == -1)
                    {
                        RollBackTransaction();
                        return -1;
                    }
                    else
                    {
                        // AddCharacteristicValue returns false for a null table, so a
                        // characteristic without value rows is rolled back and -1 is returned.
                        if (!AddCharacteristicValue(id, tabelaWspolczynnikow))
                        {
                            RollBackTransaction();
                            return -1;
                        }
                        else
                        {
                            CommitTransaction();
                            return id;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.AddCharacteristic: " + ex.Message,true);
                }
                finally
                {
                    cmd?.Dispose();
                }
            }
            // Reached only after an exception in the try block.
            RollBackTransaction();
            return -1;
        }

        /// <summary>
        /// Requires exactly one updated row, then replaces all value rows (AddCharacteristicValue
        /// clears them first). Ownership is not changed, and anything else rolls back.
        /// </summary>
        internal bool UpdateCharacteristic(long id, string name, FuseType typ, DataTable tabelaWspolczynnikow)
        {
            BeginTransaction();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "UPDATE `" + tableCharacteristic + "` SET `CHA_Name`=@CHA_Name,`CHA_Typ`=@CHA_Typ WHERE `CHAk_1_ID`=" + id.ToString();
                cmd.Parameters.Add("@CHA_Name", DbType.String).Value = name;
                cmd.Parameters.Add("@CHA_Typ", DbType.Int64).Value = Convert.ToInt64(typ);
                try
                {
                    if (cmd.ExecuteNonQuery() == 1)
                    {
                        if (AddCharacteristicValue(id, tabelaWspolczynnikow))
                        {
                            CommitTransaction();
                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.UpdateCharacteristic: " + ex.Message,true);
                }
            }
            RollBackTransaction();
            return false;
        }

        /// <summary>
        /// The out table is always a new DataTable, empty when false is returned. The values are
        /// read only after the name row is found.
        /// </summary>
        internal bool GetCharakterisitc(long id, out string name, out FuseType typ, out DataTable tabelaWspolczynnikow)
        {
            name = null;
            typ = FuseType.NaN;
            tabelaWspolczynnikow = new DataTable();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "SELECT `CHA_Name`,`CHA_Typ` FROM `" + tableCharacteristic + "` WHERE `CHAk_1_ID`=" + id.ToString();
                try
                {
                    using (SQLiteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            name = r.GetString(0);
                            typ = (FuseType)Convert.ToInt32(r.GetInt64(1));                            
                        }
                        else
                        {
                            r.Close();
                            return false;
                        }
                        // The reader must be closed before the same command is reused for the
                        // value query.
                        r.Close();
                       
                        cmd.CommandText = "SELECT * FROM `" + tableCharacteristicValue + "` WHERE `CHA_ID`=" + id.ToString() + " ORDER BY `CHA_In`";
                        SQLiteDataAdapter dane = new SQLiteDataAdapter(cmd);

                        dane.Fill(tabelaWspolczynnikow);
                        dane?.Dispose();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.GetCharakterisitc: " + ex.Message,true);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null when the name is absent. If several rows share the name, the loop keeps the
        /// last one read. Errors propagate to the caller.
        /// </summary>
        internal ImportFuses GetCharacteristic(string name)
        {
            ImportFuses imFu = null;
            using(SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.CommandText = "SELECT * FROM " + tableCharacteristic + " WHERE `CHA_Name`= @CHA_Name ";
                cmd.Parameters.Add("@CHA_Name", DbType.String).Value = name;
                cmd.Connection = _connection;
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        imFu = new ImportFuses()
                        {
                            Name = reader["CHA_Name"].ToString(),
                            ID = (long)reader["CHAk_1_ID"],
                            Typ = (FuseType)(long)reader["CHA_Typ"],
                            Owner = (Owners)(long)reader["CHA_Owner"]
                        };
                    }
                    return imFu;
                }
            }
        }

        /// <summary>
        /// Deletes the characteristic row, its fuse links and its values in one transaction.
        /// </summary>
        internal bool DeleteCharacteristic(long charID)
        {
            BeginTransaction();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                cmd.CommandText = "DELETE FROM `" + tableCharacteristic + "` WHERE `CHAk_1_ID`=" + charID.ToString();
                try
                {
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "DELETE FROM `" + tableMergeFuseCharacteristic + "` WHERE `CHA_ID`=@CHA_ID";
                    cmd.Parameters.Add("@CHA_ID", DbType.Int64).Value = charID;
                    cmd.ExecuteNonQuery();
                    // ClearCharacteristicValue reports failure by returning false, which falls
                    // through to the rollback after the using block.
                    if (ClearCharacteristicValue(charID))
                    {
                        CommitTransaction();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.DeleteCharacteristic: " + ex.Message,true);
                }
            }
            RollBackTransaction();
            return false;
        }

        /// <summary>
        /// Clears the old value rows and then inserts one row per table row. Cha_In is found even
        /// though the column is named CHA_In, because DataTable falls back to a case-insensitive
        /// match. An unparsable In or time becomes 0, and a time column absent from the table is
        /// not inserted. Example: In "16", taValue_100 "80", taValue_200 "" gives In 16 and
        /// {taValue_100: 80, taValue_200: 0}. Stops with false at the first failed row.
        /// </summary>
        protected bool AddCharacteristicValue(long charID, DataTable tableOfCoefficients)
        {
            ClearCharacteristicValue(charID);
            if (tableOfCoefficients != null)
            {
                for (int i = 0; i < tableOfCoefficients.Rows.Count; i++)
                {
                    decimal In;
                    // A failed TryParse sets In to 0, so a bad current is stored as 0.
                    decimal.TryParse(tableOfCoefficients.Rows[i]["Cha_In"].ToString(), out In);
                    Dictionary<taValueEnum, decimal> ctl = new Dictionary<taValueEnum, decimal>();
                    decimal outValue;
                    foreach (taValueEnum cttatak in Enum.GetValues(typeof(taValueEnum)))
                    {
                        if (tableOfCoefficients.Columns.Contains(cttatak.ToString()))
                        {
                            if (!decimal.TryParse(tableOfCoefficients.Rows[i][cttatak.ToString()].ToString(), out outValue))
                            {
                                outValue = decimal.Zero;
                            }
                            // Guards against adding a key twice to the dictionary.
                            if (!ctl.ContainsKey(cttatak))
                            {
                                ctl.Add(cttatak, outValue);
                            }
                        }
                    }
                    if (!AddCharacteristicValue(charID, In, ctl))
                    {
                        return false;
                    }
                }
                return true;
            }
            // A null table still has its old values cleared before false is returned.
            return false;
        }

        protected bool AddCharacteristicValue(long charID, decimal In, Dictionary<taValueEnum, decimal> value)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "INSERT INTO `" + tableCharacteristicValue + "` ";
                string nazwyKolumn = "`CHA_ID`,`CHA_In`,";
                string wartosciKolumn = "@CHA_ID,@CHA_In,";
                cmd.Parameters.Add("@CHA_ID", DbType.Int64).Value = charID;
                cmd.Parameters.Add("@CHA_In", DbType.String).Value = In.ToString();

                foreach (KeyValuePair<taValueEnum, decimal> kw in value)
                {
                    if (kw.Key != taValueEnum.taValue_NaN)
                    {
                        nazwyKolumn += "`" + kw.Key.ToString() + "`,";
                        wartosciKolumn += "@" + kw.Key.ToString() + ",";

                        cmd.Parameters.Add("@" + kw.Key.ToString(), DbType.String).Value = kw.Value.ToString();
                    }
                }

                // Removes the comma left after the last column and the last parameter.
                nazwyKolumn = nazwyKolumn.TrimEnd(new char[] { ',' });
                wartosciKolumn = wartosciKolumn.TrimEnd(new char[] { ',' });

                cmd.CommandText += "(" + nazwyKolumn + ") VALUES (" + wartosciKolumn + ");";
                try
                {
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.AddCharacteristicValue" + ex.Message,true);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true even when no rows existed; false only when the delete threw.
        /// </summary>
        internal bool ClearCharacteristicValue(long charID)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "DELETE FROM `" + tableCharacteristicValue + "` WHERE `CHA_ID`=" + charID.ToString();
                try
                {
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.ClearCharacteristicValue: " + ex.Message,true);
                }
            }
            return false;
        }

        /// <summary>
        /// Reads one time column of a value row found by its CHVk_1_ID. Returns 0 when there is no
        /// row, the field is NULL, or the text does not parse. Errors from the query are not
        /// caught.
        /// </summary>
        internal decimal GetIa(decimal InID, taValueEnum ta)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // The column name comes from the enum member name, which matches the columns
                // created in CheckAndUpdateTaColumns.
                cmd.CommandText = "SELECT `" + ta.ToString() + "` FROM `" + tableCharacteristicValue + "` WHERE (`CHVk_1_ID`=@CHVk_1_ID)";
                cmd.Parameters.Add("@CHVk_1_ID", DbType.Int64).Value = InID;
                object o = cmd.ExecuteScalar();
                if (o != null && decimal.TryParse(o.ToString(), out decimal td))
                {
                    return td;
                }
            }
            return 0;
        }

        /// <summary>
        /// Finds the characteristic by name, then the value row whose CHA_In equals In, and returns
        /// the chosen time column. An unknown name gives ID -1, matches no row and returns 0. Any
        /// exception also yields 0.
        /// </summary>
        internal decimal GetIa(string fuseChar, decimal In, taValueEnum ta)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _connection;
                try
                {
                    long chkID = GetCharID(fuseChar);
                    if (chkID == long.MinValue)
                    {
                        return Decimal.Zero;
                    }
                    cmd.CommandText = "SELECT `" + ta.ToString() + "` FROM `" + tableCharacteristicValue + "` WHERE (`CHA_ID`=" + chkID.ToString() + " AND `CHA_In`=@CHA_In)";
                    cmd.Parameters.Add("@CHA_In", DbType.Decimal);
                    cmd.Parameters["@CHA_In"].Value = In;
                    object o = cmd.ExecuteScalar();
                    if (o != null && decimal.TryParse(o.ToString(), out decimal td))
                    {
                        return td;
                    }
                }
                catch (Exception)
                {
                }
            }
            return 0;
        }

        #endregion
    }
}
