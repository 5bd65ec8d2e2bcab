using System.Data.SQLite;
using System.IO;

namespace SQLite
{
    /// <summary>
    /// Holds one connection to an SQLite file that a subclass writes, and releases it so the file
    /// can be sent, moved or deleted afterwards.
    /// </summary>
    abstract class SQLiteController
    {
        protected SQLiteConnection SQLiteConnection { get; set; }

        /// <summary>
        /// A connection to the file, not yet open; the file is created on Open when it is missing.
        /// </summary>
        protected SQLiteConnection EstablishConnection(string path)
        {
            // The callers join paths with '\'; on a system with another separator it is turned
            // into that one, because the SQLite library takes the name as it is.
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            return new SQLiteConnection("Data Source=\"" + path + "\";Version=3;", true);
        }

        protected void ExecuteNonQuery(SQLiteCommand command, string sql)
        {
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Closes the connection; safe to call again.
        /// </summary>
        public void DisposeConnection()
        {
            if (SQLiteConnection == null)
                return;
            SQLiteConnection.Close();
            SQLiteConnection.Dispose();
            SQLiteConnection = null;
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
        }
    }
}
