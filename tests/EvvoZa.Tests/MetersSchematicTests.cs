/*
 * Hosts an R05 table in a shown window, then opens the schematic window by checking the ribbon's
 * button and calling its private click handler through reflection. It loads a small schematic file
 * into that window, selects two elements and presses the window's add button. Each chosen element
 * becomes a table row that carries its symbol and its point name. The schematic window is kept in
 * Program.bazaDanych.oknoDanychSS and is disposed together with the host window and the protocol.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.KontrolkiGlowne.importDanych;
using Xunit;

namespace EvvoZa.Tests
{
    // Data from an electrical schematic: the ribbon's "schematic" button opens
    // frmImportFromSchematic; a schematic file (read by the Schematic2FilesImport stand-in: lines
    // "symbol;point;value") is loaded and the chosen elements go into the open table.
    public class MetersSchematicTests : IClassFixture<StartFixture>, IDisposable
    {
        private readonly ViewsTestProtocol protokol;
        private readonly Form okno = new Form();

        public MetersSchematicTests(StartFixture fixture)
        {
            protokol = new ViewsTestProtocol(fixture);
        }

        public void Dispose()
        {
            Program.bazaDanych.oknoDanychSS.Dispose();
            okno.Dispose();
            protokol.Dispose();
        }

        [Fact]
        public void ChosenElementsOfASchematicAreAddedToTheOpenTable()
        {
            // The table is built for the tree's current object, or for object 1 when no object is
            // current.
            var tabela = new tableR05Form(Program.protokol.ObiectTree.CurrentObject?.TREk_1_ID ?? 1) { Dock = DockStyle.Fill };
            okno.Controls.Add(tabela);
            okno.Show();
            ViewsTestProtocol.Field<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton>(protokol.Form, "buttonSchematic").Checked = true;
            typeof(MainFormClass).GetMethod("buttonSchematic_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(protokol.Form, new object[] { null, EventArgs.Empty });
            var frm = ViewsTestProtocol.Field<frmImportFromSchematic>(Program.bazaDanych.oknoDanychSS, "okno");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".edd");
            // The "#" line produces no grid row: row 0 is F1, as the assertions show.
            File.WriteAllText(file, "# rozdzielnica\nF1;Gniazda kuchnia;16\nF2;Oświetlenie;10\nF3;Pralka;20\n", Encoding.UTF8);
            frm.LoadFile(file);
            // The file is deleted as soon as LoadFile has read it.
            File.Delete(file);

            var grid = ViewsTestProtocol.Field<DataGridView>(frm, "dataGridView");
            grid.ClearSelection();
            grid.Rows[0].Cells[0].Selected = true;
            // A different column is selected in each of the two rows, and each selection still
            // takes its whole element, so F1 and F2 are added and F3 is not.
            grid.Rows[1].Cells[1].Selected = true;
            ViewsTestProtocol.Field<KryptonButton>(frm, "buttonDodaj").PerformClick();
            Application.DoEvents();

            var kolumny = tabela.protocolTable.SpecyficzneKolumny;
            // The symbol and title columns are looked up through SpecyficzneKolumny rather than by
            // column name.
            Assert.Equal(2, tabela.protocolTable.RowCount);
            Assert.Equal("F1", tabela.protocolTable.ValueNeed(0, kolumny.ColumnSymbol)?.ToString());
            // The middle field of a line, the point, goes into the title column; the third field
            // is not checked here.
            Assert.Equal("Gniazda kuchnia", tabela.protocolTable.ValueNeed(0, kolumny.ColumnTitleText)?.ToString());
            Assert.Equal("F2", tabela.protocolTable.ValueNeed(1, kolumny.ColumnSymbol)?.ToString());
            Assert.Equal("Oświetlenie", tabela.protocolTable.ValueNeed(1, kolumny.ColumnTitleText)?.ToString());
        }
    }
}
