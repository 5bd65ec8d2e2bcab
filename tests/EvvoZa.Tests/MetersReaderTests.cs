using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.Pomocnicze;
using Reader5;
using Xunit;

namespace EvvoZa.Tests
{
    // Measurements from a meter (J33): the ribbon's "meter" button opens the reader window (the
    // Reader5 stand-in reads what the meter would send from a file); what is chosen there goes
    // through ClassDaneZMiernikaDostawca into the open table, and a meter's memory is built into
    // the protocol. Which meter keys land in which table columns is set by the links
    // (linksTelbetor.xml, attribute importFrom); the tests set their own.
    public class MetersReaderTests : IClassFixture<StartFixture>, IDisposable
    {
        private readonly ViewsTestProtocol protokol;
        private readonly Napisy powiazania;
        private readonly List<Form> okna = new List<Form>();

        public MetersReaderTests(StartFixture fixture)
        {
            protokol = new ViewsTestProtocol(fixture);
            powiazania = Program.bazaDanych.powiazania;
        }

        public void Dispose()
        {
            Program.bazaDanych.oknoDanych.Dispose();
            Program.bazaDanych.powiazania = powiazania;
            foreach (Form f in okna)
                f.Dispose();
            protokol.Dispose();
        }

        private static void Links(string table, string meter, params string[] columnAndKeys)
        {
            var sb = new StringBuilder("<Settings><" + table + "><" + meter + ">");
            for (int i = 0; i < columnAndKeys.Length; i += 2)
                sb.Append("<" + columnAndKeys[i] + " importFrom=\"" + columnAndKeys[i + 1] + "\" />");
            sb.Append("</" + meter + "></" + table + "></Settings>");
            var doc = new XmlDocument();
            doc.LoadXml(sb.ToString());
            Program.bazaDanych.powiazania = new Napisy(doc);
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

        private static string[] Names(parentTableForm tabela)
        {
            string kolumna = tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText;
            return Enumerable.Range(0, tabela.protocolTable.RowCount).Select(i => tabela.protocolTable.ValueNeed(i, kolumna)?.ToString()).ToArray();
        }

        private const string Gniazda = @"{ ""meter"": ""MPI540"", ""measurements"": [
            { ""MIE_Function"": ""ZLPE"", ""MIE_Name"": ""Gniazdo 1"" },
            { ""MIE_Function"": ""ZLPE"", ""MIE_Name"": ""Gniazdo 2"" },
            { ""MIE_Function"": ""ZLPE"", ""MIE_Name"": ""Gniazdo 3"" } ] }";

        [Fact]
        public void MeasurementsAreAddedInsertedAndWrittenOverInTheOpenTable()
        {
            tableR05Form tabela = OpenTable(id => new tableR05Form(id));
            Links("TableR05", "MPI540", tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText, "MIE_Name");
            ReaderForm reader = OpenReader(Gniazda);

            Choose(reader, 0, 1);
            Press(reader, "buttonDodaj");
            Assert.Equal(new[] { "Gniazdo 1", "Gniazdo 2" }, Names(tabela));

            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Choose(reader, 2);
            Press(reader, "buttonWstaw");
            Assert.Equal(new[] { "Gniazdo 1", "Gniazdo 3", "Gniazdo 2" }, Names(tabela));

            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Choose(reader, 1);
            Press(reader, "buttonNadpisz");
            Assert.Equal(new[] { "Gniazdo 2", "Gniazdo 3", "Gniazdo 2" }, Names(tabela));
        }

        /// <summary>Runs the action answering "Yes" to every question the program asks meanwhile.</summary>
        private static void AnsweringYes(Action action)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    dialog.DialogResult = DialogResult.Yes;
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void MetersMemoryIsBuiltIntoTheOpenProtocol()
        {
            string tytul = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR01, 1).SpecyficzneKolumny.ColumnTitleText;
            Links("TableR01", "MPI540", tytul, "MIE_Name");
            ReaderForm reader = OpenReader(@"{ ""meter"": ""MPI540"", ""protocol"": { ""client"": ""Szkoła Nr 1"", ""nodes"": [
                { ""oldID"": ""10"", ""oldParentID"": ""0"", ""No"": 1, ""name"": ""Kuchnia"", ""tests"": [
                    { ""MIE_Function"": ""ZLPE"", ""MIE_Name"": ""Gniazdo 1"", ""MIE_TREE_ID"": ""10"", ""MIE_MEASURE_ID"": ""1"" } ] },
                { ""oldID"": ""11"", ""oldParentID"": ""10"", ""No"": 1, ""name"": ""Blat"", ""tests"": [] } ] } }");

            // The program asks before it adds to an open protocol.
            AnsweringYes(() => Press(reader, "buttonBuildProtocol"));

            Assert.Equal("Szkoła Nr 1", Program.protokol.mainInformationData.Obiekt);
            TreeNode kuchnia = Program.protokol.ObiectTree.GetNodsChildFor(0).Single(n => ((ProtocolClassTree.TreeObject)n.Tag).name == "Kuchnia");
            int id = int.Parse(kuchnia.Name);
            Assert.Single(Program.protokol.ObiectTree.GetNodsChildFor(id), n => ((ProtocolClassTree.TreeObject)n.Tag).name == "Blat");
            ProtocolTableBase r01 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR01, id);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, r01);
            r01.ReLoadRow();
            Assert.Equal(1, r01.RowCount);
            Assert.Equal("Gniazdo 1", r01.ValueNeed(0, tytul)?.ToString());
        }

        [Fact]
        public void WithoutATableTakingDataTheReaderSendsNothing()
        {
            ReaderForm reader = OpenReader(Gniazda);
            Choose(reader, 0);

            Assert.False(reader.Controls.OfType<ToolStrip>().Single().Items["buttonDodaj"].Enabled);
            Assert.False(reader.Controls.OfType<ToolStrip>().Single().Items["buttonFaza1"].Enabled);
        }
    }
}
