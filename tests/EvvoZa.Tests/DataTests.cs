using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Pomocnicze;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Xunit;

namespace EvvoZa.Tests
{
    /// <summary>
    /// The program's databases in a temp data folder, the translator and the main form, set up
    /// once the way Program.Main sets them.
    /// </summary>
    public sealed class DataFixture : IDisposable
    {
        internal readonly string DataFolder;

        public DataFixture()
        {
            DataFolder = Path.Combine(Path.GetTempPath(), "evvo-data-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(DataFolder);
            Program.katalogEXE = Path.GetDirectoryName(typeof(DataFixture).Assembly.Location) + Path.DirectorySeparatorChar;
            typeof(bazaDanychClass).GetField("dataPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DataFolder);
            // The program copies the fuse template from beside its exe; here the exe is the test runner.
            File.Copy(Program.katalogEXE + "Data" + Path.DirectorySeparatorChar + "Fuses.db6", DataFolder + "Fuses.db6");
            Program.interfaceLang = new myLang3(langSource.PathToLangXML("PL"));
            Program.bazaDanych = new bazaDanychClass();
            Program.bazaDanych.LoadDataForLang("PL");
            Program.mainForm = new MainFormClass();
            Program.fileLocationType = FileLocationType.None;
        }

        public void Dispose()
        {
            Program.protokol?.Dispose();
            Program.protokol = null;
            Program.mainForm?.Dispose();
            Program.mainForm = null;
            Program.bazaDanych?.Dispose();
            Program.bazaDanych = null;
            try { Directory.Delete(DataFolder, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Data")]
    public class DataCollection : ICollectionFixture<DataFixture> { }

    [Collection("Data")]
    public class DataTests : IDisposable
    {
        private readonly DataFixture _data;
        private readonly string _file;

        public DataTests(DataFixture data)
        {
            _data = data;
            _file = Path.Combine(data.DataFolder, "p" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pe6");
        }

        public void Dispose()
        {
            Program.protokol?.Dispose();
            Program.protokol = null;
        }

        /// <summary>Creates a protocol as MainFormClass.CreateNew does, with one object in its tree.</summary>
        private long NewProtocol()
        {
            Program.protokol = new classProtokol(_file);
            Assert.True(Program.protokol.CreateNew(false, true));
            return Program.protokol.ObiectTree.AddChild(0, "B1", "Budynek 1", 1, "", null, "Dodaj obiekt");
        }

        private static ProtocolTableBase AddRows(TableAndElements typ, long obiekt, int count, string undo)
        {
            ProtocolTableBase table = ProtocolTableBase.CreateProtocolTable(typ, obiekt);
            table.ReLoadRow();
            table.AddDataRowToEnd(table.GenerateDefaultDataToNewRowOnEnd(count, null), undo);
            table.ReLoadRow();
            return table;
        }

        private static classProtokol Reopen(string file)
        {
            classProtokol protokol = new classProtokol(file);
            Assert.Equal(classProtokol.OpenResult.OK, protokol.Open(false));
            return protokol;
        }

        // The first start creates the program's databases in the data folder, the
        // language ones under PL, and fills the dictionaries from Data\PL\dictionary.xml.
        [Fact]
        public void FirstStartCreatesTheProgramDatabases()
        {
            foreach (string file in new[] { defaultSettingSQLiteFile, "uniwersalData.db5", "Harmonogram.db5", "bazaFaktur.db5" })
            {
                Assert.True(File.Exists(_data.DataFolder + file), file);
            }
            foreach (string file in new[] { defaultSettingSQLiteFile, "point.db5", "dictionary.db5", "aktyPrawneDataBase.db" })
            {
                Assert.True(File.Exists(Path.Combine(_data.DataFolder, "PL", file)), "PL/" + file);
            }
            Assert.Equal(new[] { "6" }, Program.bazaDanych.slowniki.DajSlownik("Version"));

            // A database of version 4 whose update fails (its NIP column is there already) keeps its owners
            // when a newer template stands beside the program.
            string exe = Program.katalogEXE, stary = Path.Combine(_data.DataFolder, "stary" + Guid.NewGuid().ToString("N").Substring(0, 6)) + Path.DirectorySeparatorChar;
            try
            {
                Program.katalogEXE = stary;
                Directory.CreateDirectory(stary + "Data");
                Directory.CreateDirectory(stary + "wzor");
                using (var wzor = new classUniwersalDataBase(stary + "wzor")) { }
                using (var baza = new classUniwersalDataBase(stary))
                    baza.DodajWlasciciel("Firma", "", "", "", "", "", "", "", "", "");
                MetersImportTests.MakeDatabase(stary + classUniwersalDataBase.fileName, "UPDATE `Config` SET `CON_Value`='4' WHERE `CON_Key`='Version'");
                File.Copy(Path.Combine(stary + "wzor", classUniwersalDataBase.fileName), stary + @"Data\" + classUniwersalDataBase.fileName);
                using (var baza = new classUniwersalDataBase(stary))
                    Assert.Equal(1, baza.DajFirmy("").Rows.Count);
            }
            finally { Program.katalogEXE = exe; }
        }

        private static string defaultSettingSQLiteFile => EvvoZa.DastawcyDanych.BazaDanych.defaultSettingSQLite.fileName;

        // Each edit is an undo point; undoing takes them back one at a time, newest first.
        [Fact]
        public void UndoTakesTheEditsBackStepByStep()
        {
            long obiekt = NewProtocol();
            // Creating a table commits the undo points before it, so the table comes first.
            ProtocolTableBase table = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR10, obiekt);
            int before = Program.protokol.UNDOList.Count;
            AddRows(TableAndElements.TableR10, obiekt, 2, "Dodaj 2");
            AddRows(TableAndElements.TableR10, obiekt, 1, "Dodaj 1");
            table.ReLoadRow();
            table.ValuePush(0, "TAB_Name", "X", "Edycja");

            Assert.Equal(new[] { "Dodaj 2", "Dodaj 1", "Edycja" }, Program.protokol.UNDOList.GetRange(before, 3));

            Assert.True(Program.protokol.UNDORollbackLast());
            Assert.Equal(3, table.ReLoadRow());
            Assert.Equal("", table.ValueNeed(0, "TAB_Name").ToString());

            Assert.True(Program.protokol.UNDORollbackLast());
            Assert.Equal(2, table.ReLoadRow());

            Assert.True(Program.protokol.UNDORollbackTo(before));
            Assert.Equal(0, table.ReLoadRow());
            Assert.Equal(before, Program.protokol.UNDOList.Count);
        }

        // Saving commits the undo points: what is saved can no longer be undone.
        [Fact]
        public void SaveClearsTheUndoList()
        {
            long obiekt = NewProtocol();
            AddRows(TableAndElements.TableR10, obiekt, 1, "Dodaj");
            Assert.NotEmpty(Program.protokol.UNDOList);

            Program.protokol.Save(FileLocationType.None);

            Assert.Empty(Program.protokol.UNDOList);
            Assert.False(Program.protokol.UNDORollbackLast());
            Assert.Equal(1, ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR10, obiekt).ReLoadRow());
        }

        // New rows at the end go on with the numbering (TAB_1) and the positions (TAB_Index).
        [Fact]
        public void RowsAddedAtTheEndContinueTheNumbering()
        {
            long obiekt = NewProtocol();
            AddRows(TableAndElements.TableR10, obiekt, 2, "Dodaj 2");
            ProtocolTableBase table = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR10, obiekt);
            table.ReLoadRow();

            List<Dictionary<string, object>> next = table.GenerateDefaultDataToNewRowOnEnd(2, null);

            Assert.Equal(3L, next[0]["TAB_1"]);
            Assert.Equal(4L, next[1]["TAB_1"]);
            Assert.Equal((long)next[0]["TAB_Index"] + 1, (long)next[1]["TAB_Index"]);
            Assert.Equal(ProtocolTableBase.rowType.DataRow, table.GetRowType(1));
        }

        // A new version of a protocol clears the results and keeps each row's old ones in TAB_Old,
        // also in a second object whose rows are numbered from 1 again.
        [Fact]
        public void NewVersionKeepsEachRowsOldResults()
        {
            long obiekt = NewProtocol();
            long drugi = Program.protokol.ObiectTree.AddChild(0, "B2", "Budynek 2", 2, "", null, "Dodaj obiekt");
            ProtocolTableBase a = AddRows(TableAndElements.TableR10, obiekt, 2, "Dodaj");
            ProtocolTableBase b = AddRows(TableAndElements.TableR10, drugi, 2, "Dodaj");
            a.ValuePush(0, "TAB_Rs", 1.5m, "Edycja");
            a.ValuePush(1, "TAB_Rs", 2.5m, "Edycja");
            b.ValuePush(0, "TAB_Rs", 3.5m, "Edycja");
            b.ValuePush(1, "TAB_Rs", 4.5m, "Edycja");

            Program.protokol.PrepareProtocolWithEmptyResults();

            string[] old = new[] { a, b }.SelectMany(t => { t.ReLoadRow(); return new[] { t.ValueNeed(0, "TAB_Old").ToString(), t.ValueNeed(1, "TAB_Old").ToString() }; }).ToArray();
            Assert.Equal(new[] { "1.5", "2.5", "3.5", "4.5" }, old.Select(o => System.Text.RegularExpressions.Regex.Match(o, @"\d[.,]5").Value.Replace(',', '.')));
            Assert.Equal("", a.ValueNeed(0, "TAB_Rs").ToString());
        }

        // The upgrade of an older file adds the required columns to its tables and keeps their
        // types and keys, so new rows still get their number; a second upgrade changes nothing.
        [Fact]
        public void UpgradeAddsTheRequiredColumnsAndKeepsTheKeys()
        {
            string file = Path.Combine(_data.DataFolder, "u" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pe6");
            using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=\"" + file + "\";Version=3;"))
            using (var cmd = c.CreateCommand())
            {
                c.Open();
                cmd.CommandText = "CREATE TABLE `TableR10`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_1 INTEGER,TAB_Name TEXT); INSERT INTO `TableR10`(TAB_TreID,TAB_1,TAB_Name) VALUES (1,1,'A');";
                cmd.ExecuteNonQuery();
                var helper = new EvvoZa.Helpers.SQLiteDataHelper();
                for (int i = 0; i < 2; i++)
                    helper.ExecuteNonQuery(c, helper.GetTableWithColumn(c, new List<string> { "TableR" }, true));

                cmd.CommandText = "INSERT INTO `TableR10`(TAB_TreID,TAB_1,TAB_Name) VALUES (1,2,'B'); SELECT group_concat(TABk_1_ID || TAB_Name) FROM `TableR10`;";
                Assert.Equal("1A,2B", cmd.ExecuteScalar());
                cmd.CommandText = "SELECT group_concat(name || ' ' || type || ' ' || pk) FROM pragma_table_info('TableR10')";
                Assert.Equal("TABk_1_ID INTEGER 1,TAB_TreID INTEGER 0,TAB_1 INTEGER 0,TAB_Name TEXT 0,TAB_ElectricalBox_ID  0,TAB_LinkedTable_ID  0,TAB_LinkedPoint_ID  0,TAB_NameID  0", cmd.ExecuteScalar()?.ToString());
            }
        }

        // A damaged file is found by CheckIntegrity, and IntegrityRepait rebuilds a copy that
        // opens and keeps the rows that could be read.
        [Fact]
        public void DamagedFileIsFoundAndRepaired()
        {
            long obiekt = NewProtocol();
            AddRows(TableAndElements.TableR10, obiekt, 2, "Dodaj");
            // A picture attached without a description: a blob beside nulls.
            Assert.True(Program.protokol.Zasoby.ZalacznikAdd(obiekt, new System.Drawing.Bitmap(4, 4), "foto", null, null));
            Program.protokol.Save(FileLocationType.None);
            Program.protokol.Close(false);
            Program.protokol = null;
            Assert.Equal(classProtokol.OpenResult.OK, new classProtokol(_file).CheckIntegrity());

            DamageIndexPage(_file);
            classProtokol damaged = new classProtokol(_file);
            Assert.Equal(classProtokol.OpenResult.IntegrityDamage, damaged.CheckIntegrity());

            string repaired = damaged.IntegrityRepait();
            Assert.Equal(damaged.IntegrityFileName(), repaired);
            Assert.Equal(classProtokol.OpenResult.OK, new classProtokol(repaired).CheckIntegrity());
            Program.protokol = Reopen(repaired);
            Assert.Equal(2, ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR10, obiekt).ReLoadRow());
            Assert.IsType<System.Drawing.Bitmap>(Assert.Single(Program.protokol.Zasoby.GetZalacznikiForObiekt(obiekt, false)).value);
            Assert.Equal(StorageTypes(_file), StorageTypes(repaired));
        }

        /// <summary>The storage types of the stored files' values, row by row.</summary>
        private static string StorageTypes(string file)
        {
            using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=\"" + file + "\";Version=3;"))
            using (var cmd = c.CreateCommand())
            {
                c.Open();
                cmd.CommandText = "SELECT group_concat(typeof(ZAS_Value) || typeof(ZAS_Description) || typeof(ZAS_ValueMini)) FROM `ZASOBY`";
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Breaks the file as a crash mid-write does: an index page gets garbage, while the table
        /// pages stay readable.
        /// </summary>
        private static void DamageIndexPage(string file)
        {
            using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=\"" + file + "\";Version=3;"))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "CREATE INDEX `damage` ON `TableR10`(`TAB_Name`)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "SELECT rootpage FROM sqlite_master WHERE name='damage'";
                    long page = Convert.ToInt64(cmd.ExecuteScalar());
                    cmd.CommandText = "PRAGMA page_size";
                    long pageSize = Convert.ToInt64(cmd.ExecuteScalar());
                    c.Close();
                    System.Data.SQLite.SQLiteConnection.ClearAllPools();
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.ReadWrite))
                    {
                        fs.Position = (page - 1) * pageSize + 8;
                        byte[] junk = new byte[64];
                        for (int i = 0; i < junk.Length; i++) junk[i] = 0x5A;
                        fs.Write(junk, 0, junk.Length);
                    }
                }
            }
        }
    }
}
