/*
 * Builds small SQLite files in the old PE5 format inside a per-test temporary folder and reads
 * them through the import classes. It checks three things: that ImportData compares a fuse
 * database against the expected table list and renames its value columns, that
 * DetectDataFileInPath reports from a folder's files which kinds of data it holds, and that
 * PE5ProtokolParser.OpenFile accepts only a protocol file that has all its tables. MakeDatabase
 * and MakePE5Protocol are internal static so that other test classes build PE5 files the same way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using EvvoZa.Enums;
using EvvoZa.Import;
using Xunit;

namespace EvvoZa.Tests
{
    // Old Telbetor PE5 data: its SQLite files are read through ImportData and PE5ProtokolParser.
    // The tests make small PE5 files themselves.
    public class MetersImportTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "evvoza-pe5-" + Guid.NewGuid().ToString("N"));

        public MetersImportTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Pools are cleared and finalizers are run before the recursive delete, so that no
            // leftover SQLite handle still holds a file in the folder.
            SQLiteConnection.ClearAllPools();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        /// <summary>
        /// Creates the folder and the database file by opening a connection, then runs the
        /// statements one at a time in the given order; with no statements it leaves an empty
        /// database file.
        /// </summary>
        internal static string MakeDatabase(string file, params string[] sql)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var c = new SQLiteConnection("Data Source=\"" + file + "\";Version=3;"))
            {
                c.Open();
                foreach (var s in sql)
                    using (var cmd = new SQLiteCommand(s, c))
                        cmd.ExecuteNonQuery();
            }
            // The pool is cleared so the returned file is not held by a pooled connection.
            SQLiteConnection.ClearAllPools();
            return file;
        }

        [Fact]
        public void FuseDatabaseOfPE5IsReadWithItsColumnsRenamed()
        {
            string file = MakeDatabase(Path.Combine(folder, "Fuses.db5"),
                "CREATE TABLE Characteristic (CHAk_1_ID INTEGER, CHA_Name TEXT, CHA_Typ INTEGER)",
                "CREATE TABLE Config (a TEXT)", "CREATE TABLE Fuses (Fusk_1_ID INTEGER, FUS_Name TEXT, FUS_Typ INTEGER)",
                "CREATE TABLE Merge (FUS_ID INTEGER, CHA_ID INTEGER)",
                "CREATE TABLE Value (CHA_ID INTEGER, CHA_100 REAL, CHA_1000 REAL, CHA_Other REAL)",
                "INSERT INTO Value VALUES (7, 1.5, 2.5, 3.5)");

            using (var data = new ImportData(file))
            {
                // The expected table names are set before CheckDatabase, which checks the file
                // against this list.
                data.DatabaseTableName = new List<string> { "Characteristic", "Config", "Fuses", "Merge", "Value" };
                Assert.True(data.CheckDatabase());

                // Example: the Value row with CHA_ID 7 comes back with CHA_100 and CHA_1000
                // renamed to taValue_100 and taValue_1000, while CHA_ID and CHA_Other keep their
                // names; taValue_1000 then holds 2.5.
                DataTable table = data.RenameDataTableColumnName(data.GetElements("SELECT * FROM `VALUE` WHERE `CHA_ID`=7"));
                Assert.Equal(new[] { "CHA_ID", "taValue_100", "taValue_1000", "CHA_Other" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(2.5, Convert.ToDouble(table.Rows[0]["taValue_1000"]));

                // Adding a table that the file lacks makes the check fail, so every listed table
                // must be present.
                data.DatabaseTableName.Add("Harmonogram");
                Assert.False(data.CheckDatabase());
            }
        }

        [Fact]
        public void FolderOfPE5TellsWhichDataItHolds()
        {
            MakeDatabase(Path.Combine(folder, "uniwersalData.db5"), "CREATE TABLE MIERNIKI (a TEXT)");
            MakeDatabase(Path.Combine(folder, "PL", "point.db5"), "CREATE TABLE PUNKTYPOMIAROWE (a TEXT)");
            // An empty .db5 file and a .txt file lie beside the two real databases; the result
            // must still hold only the four kinds asserted below.
            File.WriteAllText(Path.Combine(folder, "other.db5"), "");
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "");

            var found = ImportDataFromTelbetorPE5.DetectDataFileInPath(folder);

            // The result is sorted before it is compared, so the order in which kinds are reported
            // does not matter.
            Assert.Equal(new[] { EnumImportElements.MeasurementTechnician, EnumImportElements.Meter, EnumImportElements.TestPoint, EnumImportElements.ObjectAndOwner },
                found.OrderBy(e => e).ToArray());
        }

        /// <summary>
        /// Creates the four tables a protocol needs, adding ZASOBY only when withResources is true;
        /// every table has a single placeholder column.
        /// </summary>
        internal static string MakePE5Protocol(string file, bool withResources)
        {
            var sql = new List<string>
            {
                "CREATE TABLE Tree (TREk_1_ID INTEGER PRIMARY KEY, TRE_Name TEXT)",
                "CREATE TABLE SettingShortString (a TEXT)",
                "CREATE TABLE SettingShortTable (a TEXT)",
                "CREATE TABLE Settings (a TEXT)",
            };
            if (withResources)
                sql.Add("CREATE TABLE ZASOBY (a TEXT)");
            return MakeDatabase(file, sql.ToArray());
        }

        [Fact]
        public void OnlyAFileWithAllTablesOfAPE5ProtocolIsAccepted()
        {
            // Each parser is disposed by its using block, so its file is released before the next
            // case runs.
            using (var parser = new PE5ProtokolParser(MakePE5Protocol(Path.Combine(folder, "good.pe5"), true)))
                Assert.True(parser.OpenFile());
            using (var parser = new PE5ProtokolParser(MakePE5Protocol(Path.Combine(folder, "part.pe5"), false)))
                Assert.False(parser.OpenFile());
            // A text file with the .pe5 extension is refused: OpenFile returns false instead of
            // throwing.
            string notSQLite = Path.Combine(folder, "text.pe5");
            File.WriteAllText(notSQLite, "not a database");
            using (var parser = new PE5ProtokolParser(notSQLite))
                Assert.False(parser.OpenFile());
        }
    }
}
