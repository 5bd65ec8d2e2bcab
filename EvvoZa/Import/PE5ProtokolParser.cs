using System;
using System.Data;
using System.Data.SQLite;
using EvvoZa.Abstract;

namespace EvvoZa.Import
{
    /// <summary>
    /// Opens an old protocol database and verifies it has the tables a protocol file must contain.
    /// </summary>
    internal class PE5ProtokolParser : IDisposable
    {
        private readonly string _fileName;
        private SQLiteConnection _sqliteConnection;

        public PE5ProtokolParser(string fileName)
        {
            _fileName = fileName;
        }

        public bool OpenFile()
        {
            try
            {
                // The file is first rewritten through Unpassword; if that fails, it cannot be
                // opened.
                if (SQLiteUnpassword.SQLiteUnpassword.Unpassword(_fileName, Program.katalogEXE) == false)
                    return false;
                string sqliteConnectionString = "Data Source=\"" + _fileName +
                                                "\";Version=3;PRAGMA count_changes=OFF;" +
                                                "PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";";
                _sqliteConnection = new SQLiteConnection(sqliteConnectionString, true);
                _sqliteConnection.Open();
                // All five tables must exist; any missing one drops to cleanup and returns false.
                if (TableExist("Tree") && TableExist("SettingShortString") && TableExist("SettingShortTable")
                                       && TableExist("Settings") && TableExist("ZASOBY"))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }

            // On failure the connection is closed and pools cleared, and collection forced so the
            // file handle is released and the file can be moved or deleted.
            if (_sqliteConnection != null)
            {
                _sqliteConnection.Close();
                _sqliteConnection.Dispose();
                _sqliteConnection = null;
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
           return false;
        }

        #region private methods

        /// <summary>
        /// Counts sqlite_master rows by name, which also matches indexes or views of that name.
        /// </summary>
        internal bool TableExist(string tableName)
        {
            var commandGetTableExist = new SQLiteCommand
            {
                CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name",
                Parameters =
                {
                    { "@name", DbType.String, 255 }
                }
            };
            commandGetTableExist.Parameters["@name"].Value = tableName;
            commandGetTableExist.Connection = _sqliteConnection;
            var i = commandGetTableExist.ExecuteScalar();
            if (i == null)
            {
                return false;
            }

            if (i.ToString() == "0")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same release sequence as the failure path of OpenFile; safe to call twice because the
        /// field is nulled.
        /// </summary>
        public void Dispose()
        {
            if (_sqliteConnection != null)
            {
                _sqliteConnection.Close();
                _sqliteConnection.Dispose();
                _sqliteConnection = null;
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
           
        }

        #endregion private methods
    }
}
