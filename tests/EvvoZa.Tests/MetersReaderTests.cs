using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.Pomocnicze;
using Reader5;
using Xunit;

namespace EvvoZa.Tests
{
    // Measurements from a meter: the ribbon's "meter" button opens the reader window (the
    // Reader5 stand-in reads what the meter would send from a file); what is chosen there goes
    // through ClassDaneZMiernikaDostawca into the open table, and a meter's memory is built into
    // the protocol. Which meter keys land in which table columns is set by the shipped links
    // (linksTelbetor.xml, attribute importFrom).
    public class MetersReaderTests : IClassFixture<StartFixture>, IDisposable
    {
        private readonly ViewsTestProtocol protokol;
        private readonly List<Form> okna = new List<Form>();

        public MetersReaderTests(StartFixture fixture)
        {
            protokol = new ViewsTestProtocol(fixture);
        }

        public void Dispose()
        {
            Program.bazaDanych.oknoDanych.Dispose();
            foreach (Form f in okna)
                f.Dispose();
            protokol.Dispose();
        }

        private T OpenTable<T>(Func<long, T> create) where T : parentTableForm
        {
            Form okno = new Form();
            okna.Add(okno);
            T tabela = create(Program.protokol.ObiectTree.CurrentObject?.TREk_1_ID ?? 1);
            tabela.Dock = DockStyle.Fill;
            okno.Controls.Add(tabela);
            okno.Show();
            return tabela;
        }

        /// <summary>The ribbon's meter button, pressed; returns the reader window it opened.</summary>
        private ReaderForm OpenReader(string json)
        {
            ViewsTestProtocol.Field<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton>(protokol.Form, "buttonDataMeter").Checked = true;
            typeof(MainFormClass).GetMethod("buttonDataMeter_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(protokol.Form, new object[] { null, EventArgs.Empty });
            ReaderForm reader = ViewsTestProtocol.Field<ReaderForm>(Program.bazaDanych.oknoDanych, "okno");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, json, Encoding.UTF8);
            reader.LoadFile(file);
            File.Delete(file);
            return reader;
        }

        private static void Choose(ReaderForm reader, params int[] rows)
        {
            var grid = (DataGridView)reader.Controls["grid"];
            grid.ClearSelection();
            foreach (int r in rows)
                grid.Rows[r].Cells[0].Selected = true;
        }

        private static void Press(ReaderForm reader, string button)
        {
            reader.Controls.OfType<ToolStrip>().Single().Items[button].PerformClick();
            Application.DoEvents();
        }

        /// <summary>The column's values, row by row, as the table keeps them.</summary>
        private static string[] Values(ProtocolTableBase tabela, string kolumna)
        {
            return Enumerable.Range(0, tabela.RowCount).Select(i => tabela.ValueNeed(i, kolumna)?.ToString()).ToArray();
        }

        // What an MPI540 sends: measurements of several kinds, each with its function and values.
        private const string Pomiary = @"{ ""meter"": ""MPI540"", ""measurements"": [
            { ""MIE_Function"": ""RCONT"", ""Rcont_R.formattedWithUnit"": ""0,12Ω"" },
            { ""MIE_Function"": ""RCONT"", ""Rcont_R.formattedWithUnit"": ""0,35Ω"" },
            { ""MIE_Function"": ""RCONT"", ""Rcont_R.formattedWithUnit"": ""0,20Ω"" },
            { ""MIE_Function"": ""ZLPE"", ""Zlpe_Zs.formattedWithUnit"": ""0,45Ω"" },
            { ""MIE_Function"": ""RCDIa"", ""RCDIa_Ia.formattedWithUnit"": ""21,0mA"", ""RCDIa_Ub.formattedWithUnit"": ""1,2V"" },
            { ""MIE_Function"": ""RCDta"", ""RCDta_ta.formattedWithUnit"": ""18ms"" },
            { ""MIE_Function"": ""ZLPE"", ""Zlpe_Zs.formattedWithUnit"": ""0,50Ω"" },
            { ""MIE_Function"": ""RCONT"", ""Rcont_R.formattedWithUnit"": ""0,30Ω"" } ] }";

        [Fact]
        public void MeasurementsAreAddedInsertedAndWrittenOverInTheOpenTable()
        {
            tableR06Form tabela = OpenTable(id => new tableR06Form(id));
            ReaderForm reader = OpenReader(Pomiary);

            // A loop impedance chosen with them has no column in R06 and adds no row.
            Choose(reader, 0, 1, 3);
            Press(reader, "buttonDodaj");
            Assert.Equal(new[] { "0,12", "0,35" }, Values(tabela.protocolTable, "TAB_Rs"));

            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Choose(reader, 2);
            Press(reader, "buttonWstaw");
            Assert.Equal(new[] { "0,12", "0,20", "0,35" }, Values(tabela.protocolTable, "TAB_Rs"));

            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Choose(reader, 1);
            Press(reader, "buttonNadpisz");
            Assert.Equal(new[] { "0,35", "0,20", "0,35" }, Values(tabela.protocolTable, "TAB_Rs"));
            // A reading with no column in R06 leaves its row as it was; the one after it goes to
            // the next row.
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Choose(reader, 6, 7);
            Press(reader, "buttonNadpisz");
            Assert.Equal(new[] { "0,35", "0,30", "0,35" }, Values(tabela.protocolTable, "TAB_Rs"));

            tableR01Form r01 = OpenTable(id => new tableR01Form(id));
            Choose(reader, 3);
            Press(reader, "buttonDodaj");
            Assert.Equal(new[] { "0,45" }, Values(r01.protocolTable, "TAB_Zs"));
            Assert.Equal(new[] { "L-PE" }, Values(r01.protocolTable, "TAB_Pom"));
            // Written over from the last row: the reading with no row left goes in at the end.
            r01.dataGridView.CurrentCell = r01.dataGridView.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Choose(reader, 3, 6);
            Press(reader, "buttonNadpisz");
            Assert.Equal(new[] { "0,45", "0,50" }, Values(r01.protocolTable, "TAB_Zs"));
            Assert.Equal(new[] { "L-PE", "L-PE" }, Values(r01.protocolTable, "TAB_Pom"));
            // The continuity reading has no column in R01: its row is kept and the loop impedance
            // after it is written on the next row.
            r01.dataGridView.CurrentCell = r01.dataGridView.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Choose(reader, 2, 3);
            Press(reader, "buttonNadpisz");
            Assert.Equal(new[] { "0,45", "0,45" }, Values(r01.protocolTable, "TAB_Zs"));

            tableR05Form r05 = OpenTable(id => new tableR05Form(id));
            Choose(reader, 4, 5);
            Press(reader, "buttonDodaj");
            Assert.Equal(new[] { "0,021", "" }, Values(r05.protocolTable, "TAB_Ia"));
            Assert.Equal(new[] { "1,2", "" }, Values(r05.protocolTable, "TAB_Ud"));
            Assert.Equal(new[] { "", "0,018" }, Values(r05.protocolTable, "TAB_trcd"));
        }

        // A meter whose loop-function column lists fewer than four keys takes the first key present.
        [Fact]
        public void MeasurementsAreInsertedWithALoopMappingOfFewerThanFourKeys()
        {
            Napisy powiazania = Program.bazaDanych.powiazania;
            var xml = new System.Xml.XmlDocument();
            xml.LoadXml(@"<Settings><TableR01><MPI540>
                <TAB_Zs importFrom=""Zlpe_Zs.formattedWithUnit"" />
                <TAB_Pom importFrom=""MIE_Function"" />
                </MPI540></TableR01></Settings>");
            Program.bazaDanych.powiazania = new Napisy(xml);
            try
            {
                tableR01Form r01 = OpenTable(id => new tableR01Form(id));
                ReaderForm reader = OpenReader(Pomiary);
                Choose(reader, 3);
                Press(reader, "buttonDodaj");
                r01.dataGridView.CurrentCell = r01.dataGridView.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Choose(reader, 6);
                Press(reader, "buttonWstaw");
                Assert.Equal(new[] { "0,50", "0,45" }, Values(r01.protocolTable, "TAB_Zs"));
                Assert.Equal(new[] { "ZLPE", "ZLPE" }, Values(r01.protocolTable, "TAB_Pom"));
            }
            finally
            {
                Program.bazaDanych.powiazania = powiazania;
            }
        }

        // Written over from the last row, the measurements that do not fit go in new rows after it.
        [Fact]
        public void MeasurementsWrittenOverPastTheLastRowAreAddedAfterIt()
        {
            tableR10Form tabela = OpenTable(id => new tableR10Form(id));
            tabela.AddNewDataRowInEndTable(1);
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            ReaderForm reader = OpenReader(@"{ ""meter"": ""MPI540"", ""measurements"": [
                { ""MIE_Function"": ""RE"", ""Re_Re.formattedWithUnit"": ""5,2Ω"" },
                { ""MIE_Function"": ""RE"", ""Re_Re.formattedWithUnit"": ""7,5Ω"" },
                { ""MIE_Function"": ""ZLPE"", ""Zlpe_Zs.formattedWithUnit"": ""0,45Ω"" },
                { ""MIE_Function"": ""RE"", ""Re_Re.formattedWithUnit"": ""9,1Ω"" },
                { ""MIE_Function"": ""RE"", ""Re_Re.formattedWithUnit"": ""1,1Ω"" } ] }");
            Choose(reader, 0, 1);
            Press(reader, "buttonNadpisz");
            Assert.Equal(new[] { "5,2", "7,5" }, Values(tabela.protocolTable, "TAB_Rs"));
            // The reading for the last row has no column in R10: the one after it is still added,
            // as an undo step of its own.
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            int kroki = Program.protokol.UNDOList.Count;
            Choose(reader, 2, 3);
            Press(reader, "buttonNadpisz");
            Assert.Equal(new[] { "5,2", "7,5", "9,1" }, Values(tabela.protocolTable, "TAB_Rs"));
            Assert.Equal(kroki + 1, Program.protokol.UNDOList.Count);
            // Written over from the first row, the reading with no column leaves the second row as
            // it was and the reading after it goes to the third.
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Choose(reader, 0, 2, 4);
            Press(reader, "buttonNadpisz");
            Assert.Equal(new[] { "5,2", "7,5", "1,1" }, Values(tabela.protocolTable, "TAB_Rs"));
        }

        private static ProtocolTableBase Table(TableAndElements typ, long id)
        {
            ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(typ, id);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, tabela);
            tabela.ReLoadRow();
            return tabela;
        }

        [Fact]
        public void MetersMemoryIsBuiltIntoTheOpenProtocol()
        {
            ReaderForm reader = OpenReader(@"{ ""meter"": ""MPI540"", ""protocol"": { ""client"": ""Szkoła Nr 1"", ""nodes"": [
                { ""oldID"": ""10"", ""oldParentID"": ""0"", ""No"": 1, ""name"": ""Kuchnia"", ""tests"": [
                    { ""MIE_Function"": ""ZLPE"", ""Zlpe_Zs.formattedWithUnit"": ""0,45Ω"", ""MIE_TREE_ID"": ""10"", ""MIE_MEASURE_ID"": ""1"" },
                    { ""MIE_Function"": ""RCONT"", ""Rcont_R.formattedWithUnit"": ""0,12Ω"", ""MIE_TREE_ID"": ""10"", ""MIE_MEASURE_ID"": ""2"" },
                    { ""MIE_Function"": ""RCDIa"", ""RCDIa_Ia.formattedWithUnit"": ""21,0mA"", ""MIE_TREE_ID"": ""10"", ""MIE_MEASURE_ID"": ""3"" },
                    { ""MIE_Function"": ""RCDta"", ""RCDta_ta.formattedWithUnit"": ""18ms"", ""MIE_TREE_ID"": ""10"", ""MIE_MEASURE_ID"": ""3"" } ] },
                { ""oldID"": ""11"", ""oldParentID"": ""10"", ""No"": 1, ""name"": ""Blat"", ""tests"": [] },
                { ""oldID"": ""12"", ""oldParentID"": ""0"", ""No"": 2, ""name"": ""Korytarz"", ""tests"": [
                    { ""MIE_Description"": ""(" + (int)TableAndElements.TableR06 + @")"" },
                    { ""MIE_Function"": ""RCONT"", ""Rcont_R.formattedWithUnit"": ""0,25Ω"" } ] } ] } }");

            // The program asks before it adds to an open protocol.
            ViewsTestProtocol.AnsweringYes(() => Press(reader, "buttonBuildProtocol"));

            Assert.Equal("Szkoła Nr 1", Program.protokol.mainInformationData.Obiekt);
            TreeNode kuchnia = Program.protokol.ObiectTree.GetNodsChildFor(0).Single(n => ((ProtocolClassTree.TreeObject)n.Tag).name == "Kuchnia");
            int id = int.Parse(kuchnia.Name);
            Assert.Single(Program.protokol.ObiectTree.GetNodsChildFor(id), n => ((ProtocolClassTree.TreeObject)n.Tag).name == "Blat");
            Assert.Equal(new[] { "0,45" }, Values(Table(TableAndElements.TableR01, id), "TAB_Zs"));
            Assert.Equal(new[] { "0,12" }, Values(Table(TableAndElements.TableR06, id), "TAB_Rs"));
            // The trip current and time of one RCD make one row.
            ProtocolTableBase r05 = Table(TableAndElements.TableR05, id);
            Assert.Equal(new[] { "0,021" }, Values(r05, "TAB_Ia"));
            Assert.Equal(new[] { "0,018" }, Values(r05, "TAB_trcd"));
            // A plain number under a node's "(table)" line goes into that table.
            TreeNode korytarz = Program.protokol.ObiectTree.GetNodsChildFor(0).Single(n => ((ProtocolClassTree.TreeObject)n.Tag).name == "Korytarz");
            Assert.Equal(new[] { "0,25" }, Values(Table(TableAndElements.TableR06, int.Parse(korytarz.Name)), "TAB_Rs"));
        }

        [Fact]
        public void WithoutATableTakingDataTheReaderSendsNothing()
        {
            ReaderForm reader = OpenReader(Pomiary);
            Choose(reader, 0);

            Assert.False(reader.Controls.OfType<ToolStrip>().Single().Items["buttonDodaj"].Enabled);
            Assert.False(reader.Controls.OfType<ToolStrip>().Single().Items["buttonFaza1"].Enabled);
        }
    }
}
