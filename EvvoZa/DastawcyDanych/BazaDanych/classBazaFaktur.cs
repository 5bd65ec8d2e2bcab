using System;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.BazaDanych
{
    /// <summary>
    /// The invoice database (bazaFaktur.db5 in the data folder), opened at start with the other
    /// program databases and closed with them.
    /// </summary>
    internal class classBazaFaktur : IDisposable
    {
        internal const string fileName = "bazaFaktur.db5";
        private SQLiteConnection _connection;

        internal classBazaFaktur(string dataPath)
        {
            _connection = new SQLiteConnection("Data Source=\"" + dataPath + fileName + "\";Version=3;", true);
            _connection.Open();
        }

        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }
    }
}
