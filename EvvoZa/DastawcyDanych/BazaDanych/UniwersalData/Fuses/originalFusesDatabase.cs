/*
 * Reads the program's bundled fuse database, Fuses.db6 in the Data folder beside the executable,
 * through one SQLite connection kept for the object's lifetime. Open must succeed before any query
 * is made. Each query method catches its errors, logs them and falls back to an empty or partly
 * filled table, false, or a default value. Dispose closes the connection, clears the pools and
 * waits for finalizers so the file is let go.
 */
using System;
using System.IO;
using System.Data.SQLite;
using EvvoZa;
using System.Data;
using System.Windows.Forms;
namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    internal class originalFusesDatabase : IDisposable
    {
        private const string tableProducer = "Producent";
        private const string tableFuse = "Fuses";
        private const string tableCharacteristic = "Characteristic";
        private const string tableCharacteristicValue = "CharacteristicValue";
        private const string tableMergeFuseCharacteristic = "Merge";
        private const string tableSettings = "Settings";
        private const string fileName = "Fuses.db6";
        private SQLiteConnection connectionProgramFiles;
        public originalFusesDatabase() { }
        /// <summary>
        /// Example: an executable in C:\App gives C:\App\Data\Fuses.db6.
        /// </summary>
        public static string wzorcowyPath { get { return Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + "Data" + Path.DirectorySeparatorChar + fileName; } }
        public bool Open()
        {
            try
            {
                if (File.Exists(wzorcowyPath))
                {
                    this.connectionProgramFiles = new SQLiteConnection("Data Source=\"" + wzorcowyPath + "\";Version=3;" + "PRAGMA count_changes=OFF;" + "PRAGMA temp_store=MEMORY;" + "PRAGMA encoding = \"UTF-8\";" + "PRAGMA locking_mode = EXCLUSIVE;");
                    this.connectionProgramFiles.ParseViaFramework = true;
                    this.connectionProgramFiles.Open();
                    // A connection that opened without reaching the Open state is disposed and
                    // cleared, so the field never holds a half-open connection from this path.
                    if (this.connectionProgramFiles.State == ConnectionState.Open)
                    {
                        return true;
                    }
                    else
                    {
                        this.connectionProgramFiles.Dispose();
                        this.connectionProgramFiles = null;
                        return false;
                    }
                }
            } catch (Exception) { }
            // Reached when the file is missing or opening threw; such exceptions are swallowed
            // without logging.
            return false;
        }




        private string GetSettings(string key, string defaultValue)
        {
            try
            {
                using (SQLiteCommand getSettingSQLiteCommand = new SQLiteCommand("SELECT `SET_Value` FROM `Settings` WHERE `SET_Key`=@Key;"))
               
                {
                    getSettingSQLiteCommand.Parameters.Add("@Key", DbType.String, 255).Value = key;
                    getSettingSQLiteCommand.Connection = this.connectionProgramFiles;
                    // ExecuteScalar gives the first column of the first row. A missing key yields
                    // null and the default is returned, while a stored NULL comes back as DBNull
                    // and becomes an empty string.
                    object o = getSettingSQLiteCommand.ExecuteScalar();
                    if (o != null)
                        return o.ToString();
                }
            }
            catch (Exception exc)
            { Logger.WriteError("bazaFuses.GetSettings: key=[" + key + "] info:" + exc.Message, true); }
            return defaultValue;
        }
        /// <summary>
        /// funckja odczytuje wersje z bazy
        /// </summary>

        public int GetVersion()
        { 
            try
            {
                // Example: a stored "7" gives 7, while a missing key (default "-1") or text that
                // is not an integer gives -1.
                string s = this.GetSettings("Version", "-1");
                int id = -1;
                if (int.TryParse(s, out id))
                    return id;
            } catch (Exception exc)
            { Logger.WriteError(exc); }
            return -1;
        }
        public void Dispose()
        {
            // Setting the field to null below makes a second Dispose do nothing.
            if (this.connectionProgramFiles != null)
            {
                this.connectionProgramFiles.Close();
                this.connectionProgramFiles.Dispose();
                this.connectionProgramFiles = null;
                SQLiteConnection.ClearAllPools();
                GC.Collect(); //force garbage collect run
                GC.WaitForPendingFinalizers(); //wait for finalizers so that the database file gets released
            }
        }

        /// <summary>
        /// Zwraca listę charakterystyk
        /// </summary>
        internal DataTable getCharacteristicList()
        {
            DataTable tabelaStref = new DataTable();
            SQLiteDataAdapter da = null;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = this.connectionProgramFiles;
                cmd.CommandText = "SELECT * FROM `Characteristic`";
                da = new SQLiteDataAdapter(cmd);
                da.Fill(tabelaStref);
            } catch (Exception exc)
            { Logger.WriteError("originalFusesDatabase.getCharacteristicList:" + exc.Message, true); }
            // Adapter and command are disposed after the try whether or not it failed; on an error
            // the returned table may be empty.
            da?.Dispose();
            cmd?.Dispose();
            return tabelaStref;
        }
        /// <summary>
        /// Zwraca współczynniki wybranej charakterystyki
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tabelaWspolczynnikow"></param>
        internal bool GetCharakterisitc(long id, out DataTable tabelaWspolczynnikow)
        {
            tabelaWspolczynnikow = new DataTable();

            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = this.connectionProgramFiles;
                // The id is written into the SQL text, and rows come back sorted by CHA_In.
                cmd.CommandText = "SELECT * FROM `CharacteristicValue` WHERE `CHA_ID`=" + id.ToString() + " ORDER BY `CHA_In`";
                SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
                da.Fill(tabelaWspolczynnikow);
                da.Dispose();
                // Returns true even when no rows match; false only after an exception, with the
                // table left empty or partly filled.
                return true;
            } catch(Exception exc)
            { Logger.WriteError("bazaFuses.GetCharakterisitc: " + exc.Message, true); }
            return false;
        }
        /// <summary>
        /// Zwraca listę bezpieczników
        /// </summary>
        internal DataTable getFuseList()
        {
            DataTable tabelaStref = new DataTable();
            SQLiteDataAdapter da = null;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = this.connectionProgramFiles;
                // The INNER JOIN leaves out fuses whose PRO_ID has no matching producer row.
                cmd.CommandText = "SELECT *,`PRO_Name` FROM `Fuses` INNER " +
                    "JOIN `Producent` ON `Fuses`.`PRO_ID` = `Producent`.`PROk_1_ID`";
                da = new SQLiteDataAdapter(cmd);
                da.Fill(tabelaStref);
            } catch (Exception exc)
            { Logger.WriteError("originalFusesDatabase.getFuseList:" + exc.Message, true); }
            da?.Dispose();
            cmd?.Dispose();
            return tabelaStref;
        }
        internal DataTable GetCharForFuse(long fusID)
        {
            DataTable tabelaStref = new DataTable();
            SQLiteDataAdapter da = null;
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = this.connectionProgramFiles;
                // The LEFT JOIN keeps Merge rows whose characteristic is missing; their
                // Characteristic columns come back null and, under SQLite's ascending order, sort
                // before named rows.
                cmd.CommandText = "SELECT `Characteristic`.* FROM `Merge` LEFT JOIN  `Characteristic` " +
                    "ON `Characteristic`.`CHAk_1_ID`=`Merge`.`CHA_ID` WHERE " +
                    "`FUS_ID` = " + fusID.ToString() ;

                cmd.CommandText += " ORDER BY `Characteristic`.`CHA_Name`;";
                da = new SQLiteDataAdapter(cmd);
                da.Fill(tabelaStref);
            } catch (Exception exc)
            { Logger.WriteError("originalFusesDatabase.GetCharGetCharForFuse:" + exc.Message, true); }
            da?.Dispose();
            cmd?.Dispose();
            return tabelaStref;
        }
    }
}
