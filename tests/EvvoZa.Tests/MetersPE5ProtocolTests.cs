using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.Pomocnicze;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Xunit;

namespace EvvoZa.Tests
{
    // Opening an old protocol: a .pe5 file of Telbetor PE5 is converted by
    // PE5toPE6ConverterProtocol into a .pe6 beside it, which the main window then opens.
    public class MetersPE5ProtocolTests : IClassFixture<StartFixture>, IDisposable
    {
        private readonly StartFixture fixture;
        private readonly MainFormClass form;

        public MetersPE5ProtocolTests(StartFixture fixture)
        {
            this.fixture = fixture;
            form = ViewsTestProtocol.MainWindow();
        }

        public void Dispose()
        {
            Program.protokol?.Close();
            Program.protokol = null;
            form.Dispose();
        }

        [Fact]
        public void OldProtocolIsConvertedAndOpened()
        {
            string pe5 = Path.Combine(fixture.Folder, "files", Guid.NewGuid().ToString("N") + ".pe5");
            string[] sql = new[]
            {
                "CREATE TABLE `Tree`(TREk_1_ID INTEGER PRIMARY KEY,TRE_Parent INTEGER,TRE_No INTEGER,TRE_Typ TEXT,TRE_ShortName TEXT,TRE_Name TEXT,TRE_Description TEXT,TRE_NextTestDate TEXT)",
                "INSERT INTO `Tree` VALUES (1, 0, 0, 'Obiect', 'R1', 'Rozdzielnia', '', NULL)",
                "CREATE TABLE `SettingShortString`(SETk_1_ID INTEGER PRIMARY KEY, SET_Key TEXT, SET_Value TEXT)",
                "CREATE TABLE `SettingShortTable`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT,SET_Value1 TEXT,SET_Value2 TEXT,SET_Value3 TEXT,SET_Value4 TEXT,SET_Value5 TEXT,SET_Value6 TEXT,SET_Value7 TEXT,SET_Value8 TEXT,SET_Value9 TEXT)",
                "CREATE TABLE `Settings`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT)",
                "CREATE TABLE `ZASOBY`(ZASk_1_ID INTEGER PRIMARY KEY,ZAS_Key TEXT,ZAS_Name TEXT,ZAS_Description TEXT,ZAS_Options TEXT,ZAS_Value BLOB,ZAS_ValueMini BLOB,ZAS_Order)",
                // PV insulation of the old layout: one reading and the side it was taken on; row 1 was deleted.
                "CREATE TABLE `TableR32`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_RisoPV TEXT,TAB_Ris TEXT)",
                "INSERT INTO `TableR32` VALUES (2, 1, 1, 1, '50', 'PLUS'), (3, 1, 1, 2, '0.5', 'MINUS')",
                // A loop of the old layout: its type is still the old '[s]' mark.
                "CREATE TABLE `TableR37`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_Type TEXT)",
                "INSERT INTO `TableR37` VALUES (1, 1, 1, 1, '[s]')",
            };
            MetersImportTests.MakeDatabase(pe5, sql);
            byte[] old = File.ReadAllBytes(pe5);

            // The old file's table settings are older than the program's: it asks to update them.
            bool otwarty = false;
            ViewsTestProtocol.AnsweringYes(() => otwarty = form.OtworzProtokol(pe5, FileLocationType.None));
            Assert.True(otwarty);

            string pe6 = Path.ChangeExtension(pe5, ".pe6");
            Assert.True(File.Exists(pe6));
            Assert.Equal(old, File.ReadAllBytes(pe5));
            Assert.Equal(Path.GetFullPath(pe6), Path.GetFullPath(Program.protokol.FileName));
            Assert.Single(Program.protokol.ObiectTree.GetNodsChildFor(0), n => ((ProtocolClassTree.TreeObject)n.Tag).name == "Rozdzielnia");
            // Each reading is moved to the column of its side.
            ProtocolTableBase r32 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR32, 1);
            Assert.Equal(2, r32.ReLoadRow());
            Assert.Equal("50", r32.ValueNeed(0, "TAB_RisPVPLUS").ToString());
            Assert.Equal("0.5", r32.ValueNeed(1, "TAB_RisPVMINUS").ToString());
            // The type is mapped by the update to structure version 2.
            System.Data.DataTable r37 = new System.Data.DataTable();
            Assert.True(Program.protokol.Execute(new System.Data.SQLite.SQLiteCommand("SELECT TAB_Type FROM TableR37"), r37));
            Assert.Equal("1", r37.Rows[0][0].ToString());
        }
    }
}
