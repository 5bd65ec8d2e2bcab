/*
 * Exports one client to an SQLite ".client" file and reads the file back with a plain SQLite
 * connection to check the Tree, TreeValue and Settings tables. The export's own connection is
 * released through DisposeConnection before the file is read or deleted. Rows clears the
 * connection pool after reading so that the test's connection does not hold the file either.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using EvvoZa.DastawcyDanych.Export;
using Reader5.SendStructure;
using Xunit;

namespace EvvoZa.Tests
{
    // The structure sent to the second group of MPI meters: an SQLite ".client" file written by
    // ExportToMPI2ndGroup in the temporary folder, released before it is sent and then deleted.
    public class MetersExportTests
    {
        /// <summary>
        /// Returns every row as strings in column order through ToString, so integer columns come
        /// back as text such as "1" or "-1".
        /// </summary>
        private static List<string[]> Rows(string file, string sql)
        {
            var rows = new List<string[]>();
            // The export joins the temporary folder and the name with '\'.
            file = file.Replace('\\', Path.DirectorySeparatorChar);
            using (var c = new SQLiteConnection("Data Source=\"" + file + "\";Version=3;"))
            {
                c.Open();
                using (var cmd = new SQLiteCommand(sql, c))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new string[r.FieldCount];
                        for (int i = 0; i < r.FieldCount; i++)
                            row[i] = r[i].ToString();
                        rows.Add(row);
                    }
            }
            // Clearing the pool closes the pooled file handle, so the later File.Delete can
            // succeed.
            SQLiteConnection.ClearAllPools();
            return rows;
        }

        [Fact]
        public void ClientStructureIsWrittenForTheMeterAndReleased()
        {
            // The name contains quotes and a slash, and GetName drops them: "Szkoła \"Nr 1\" A/B"
            // becomes "Szkoła Nr 1 AB".
            var klient = new Klient("12", "Szkoła \"Nr 1\" A/B", "SZ1", "ul. Polna 1", "Lublin", "uwagi") { ZipCode = "20-001" };
            ExportToMPI export = new ExportToMPI2ndGroup(klient);
            string path = null;
            try
            {
                export.BeginExport();
                path = export.PathToSQLiteFile;
                Assert.Equal("Szkoła Nr 1 AB", export.GetName());
                // The export's connection is released before the test opens the file itself.
                export.DisposeConnection();

                var tree = Rows(path, "SELECT idNode, idParentNode, typeNode, shortName, name FROM Tree");
                Assert.Single(tree);
                // A single node with id 1, parent -1 and type 0, whose short name and full name
                // are both the cleaned name.
                Assert.Equal(new[] { "1", "-1", "0", "Szkoła Nr 1 AB", "Szkoła Nr 1 AB" }, tree[0]);
                // Ordering by property puts the client's fields in the order 1 to 5: city, zip
                // code, street, remarks and the client id "12".
                var values = Rows(path, "SELECT idNode, property, value FROM TreeValue ORDER BY property");
                Assert.Equal(new[] { "1", "1", "Lublin" }, values[0]);
                Assert.Equal(new[] { "1", "2", "20-001" }, values[1]);
                Assert.Equal(new[] { "1", "3", "ul. Polna 1" }, values[2]);
                Assert.Equal(new[] { "1", "4", "uwagi" }, values[3]);
                Assert.Equal(new[] { "1", "5", "12" }, values[4]);
                Assert.Equal(new[] { "meterModel", "MPI-540-PV" }, Rows(path, "SELECT property, value FROM Settings WHERE property='meterModel'")[0]);

                // What the main window does after sending: the file is no longer held.
                export.DisposeConnection();
                File.Delete(path);
                Assert.False(File.Exists(path));
            }
            finally
            {
                // Repeated in finally so that a failed assertion still releases the file; the test
                // calls DisposeConnection several times, so a repeated call has to be harmless.
                export.DisposeConnection();
                if (path != null && File.Exists(path))
                    File.Delete(path);
            }
        }
    }
}
