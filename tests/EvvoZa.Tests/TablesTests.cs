/*
 * Drives the table forms the way the ribbon does. Most tests build a form for one table type on
 * the fixture's temp protocol, run a job such as adding, moving, deleting, copying or pasting
 * rows, and read the result back through protocolTable or through a fresh ProtocolTableBase.
 * ColumnSetup must run before a form is built, because it writes the column settings the form
 * loads. Open does this, then parks the form in a shown window that stays in okna until Dispose.
 * The grading tests skip the forms and call CalculateField on a dictionary, and the table writes
 * its limit and verdict back into that same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.Pomocnicze;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Xunit;
using static EvvoZa.Tests.ViewsTestProtocol;

namespace EvvoZa.Tests
{
    // The table jobs of the ribbon, run on table forms opened on a new protocol in a temp folder,
    // and the rules the tables evaluate their rows with.
    public class TablesTests : IClassFixture<StartFixture>, IDisposable
    {
        /// <summary>
        /// Wrapper around the temp protocol and the main window. It is disposed last, after the
        /// windows opened on it.
        /// </summary>
        private readonly ViewsTestProtocol protokol;
        private readonly MainFormClass form;
        private readonly string plik;
        /// <summary>
        /// Every window that Open or a test creates is added here, so Dispose can dispose it after
        /// the test.
        /// </summary>
        private readonly List<Form> okna = new List<Form>();

        public TablesTests(StartFixture fixture)
        {
            protokol = ViewsTestProtocol.New(fixture);
            form = protokol.Form;
            plik = protokol.File;
        }

        public void Dispose()
        {
            // Windows are disposed first and the protocol after them, so no form outlives the
            // protocol it was opened on.
            foreach (Form f in okna)
                f.Dispose();
            protokol.Dispose();
        }

        private long TreeID
        {
            // Tables are opened on the object selected in the tree. With nothing selected, the id
            // falls back to 1, the element a new protocol starts with.
            get { return Program.protokol.ObiectTree.CurrentObject?.TREk_1_ID ?? 1; }
        }

        /// <summary>
        /// Gives a table the column setup the program's defaults give it: every column of the
        /// table listed as text, shown and given a width.
        /// </summary>
        private void ColumnSetup(TableAndElements typ)
        {
            string tabela = typ.ToString();
            // Column names come from the data source of a fresh table object, so the list follows
            // whatever columns the table's storage has. TAB_Old is left out of the setup.
            List<string> kolumny = ProtocolTableBase.CreateProtocolTable(typ, TreeID).ReLoadRowDataSource().Columns
                .Cast<System.Data.DataColumn>().Select(c => c.ColumnName).Where(c => c != "TAB_Old").ToList();
            foreach (string kolumna in kolumny)
            {
                // Each column gets four settings under a key of the form table.column.setting, for
                // example TableR05.TAB_Uo.width set to 20. All values are written as strings.
                Program.protokol.ustawienia.SetValue(tabela + "." + kolumna + ".width", "20");
                Program.protokol.ustawienia.SetValue(tabela + "." + kolumna + ".visible", "True");
                Program.protokol.ustawienia.SetValue(tabela + "." + kolumna + ".lock", "3");
                Program.protokol.ustawienia.SetValue(tabela + "." + kolumna + ".typ", "Text");
            }
            // The column list is one newline-joined string under a key with an empty middle part
            // (two dots). It is written both into the protocol's settings and into the database
            // defaults, so either source gives the same list.
            Program.protokol.ustawienia.SetValue(tabela + "..ColumnList", string.Join("\n", kolumny));
            Program.bazaDanych.defaultProtocolSetting.SetValue(tabela + "..ColumnList", string.Join("\n", kolumny));
        }

        /// <summary>Opens a table form on the test protocol, in a window as the program shows it.</summary>
        private T Open<T>(TableAndElements typ, Func<long, T> create) where T : parentTableForm
        {
            // The settings are written before create runs, so the form's first load already sees
            // them.
            ColumnSetup(typ);
            // About the table area of the main window at its first size: the top panel takes its full height.
            Form okno = new Form { ClientSize = new System.Drawing.Size(800, 350) };
            okna.Add(okno);
            T tabela = create(TreeID);
            // The form is docked in a shown window so the grid gets handles, a real size and
            // display rectangles. The click and paint steps in the tests need these.
            tabela.Dock = DockStyle.Fill;
            okno.Controls.Add(tabela);
            okno.Show();
            return tabela;
        }

        private static string Value(parentTableForm tabela, int row, string column)
        {
            // Gives null when the cell holds no value. Names passes that null on, and some tests
            // map it to an empty string.
            return tabela.protocolTable.ValueNeed(row, column)?.ToString();
        }

        private static void SetNames(parentTableForm tabela, params string[] names)
        {
            // Writes names[i] into row i's title-text column through the table model, not the
            // grid. The rows must already exist, so callers add them first.
            for (int i = 0; i < names.Length; i++)
                tabela.protocolTable.ValuePush(i, tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText, names[i], null);
        }

        private static string[] Names(parentTableForm tabela)
        {
            // Reads every row, title rows included, so a title row's text shows up in the list, as
            // Kuchnia does in the paste test.
            string kolumna = tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText;
            return Enumerable.Range(0, tabela.protocolTable.RowCount).Select(i => Value(tabela, i, kolumna)).ToArray();
        }

        private static void Select(parentTableForm tabela, int row)
        {
            // Takes the first visible cell of the row, because DataGridView does not accept a cell
            // in a hidden column as the current cell.
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        // ---- jobs ----

        [Fact]
        public void AddedRowsAreSavedAndReadBack()
        {
            // Adding three rows at the end makes one undo entry, and its text carries the count.
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            tabela.AddNewDataRowInEndTable(3);
            Assert.Equal("Dodanie wierszy na końcu tabeli: 3", Program.protokol.UNDOList.Last());
            SetNames(tabela, "A", "B", "C");
            // Save, close and a new classProtokol on the same file show that the rows reached the
            // file, not just memory. Program.protokol stays replaced for the rest of the test and
            // for Dispose.
            Program.protokol.Save(FileLocationType.Local);
            Program.protokol.Close();

            Program.protokol = new classProtokol(plik);
            Assert.Equal(classProtokol.OpenResult.OK, Program.protokol.Open(false));
            ProtocolTableBase odczyt = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR05, TreeID);
            // ReLoadRow returns the number of rows read back: 3. Row 1 holds the middle name, B.
            Assert.Equal(3, odczyt.ReLoadRow());
            Assert.Equal("B", odczyt.ValueNeed(1, odczyt.SpecyficzneKolumny.ColumnTitleText).ToString());
        }

        [Fact]
        public void RowsGoInAfterAndBeforeTheCurrentRow()
        {
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            tabela.AddNewDataRowInEndTable(2);
            SetNames(tabela, "A", "B");
            Select(tabela, 0);
            // With A, B and row 0 current, one row inserted after it gives A, empty, B.
            tabela.AddNewDataRowAfterCurrentRow(1);
            Select(tabela, 0);
            // With row 0 current again, two rows inserted before it give empty, empty, A, empty,
            // B. New rows have no title text, so their null names are mapped to empty strings for
            // the compare.
            tabela.AddNewDataRowBeforeCurrentRow(2);
            Assert.Equal(new[] { "", "", "A", "", "B" }, Names(tabela).Select(n => n ?? "").ToArray());
            // The grid also shows five rows, so grid and model stayed in step through both
            // inserts.
            Assert.Equal(5, tabela.dataGridView.Rows.Count);
        }

        [Fact]
        public void TitleRowIsAddedAtTheEndAndShowsItsText()
        {
            // R03's title dialog holds a copy of its general-conditions panel.
            tableR03Form tabela = Open(TableAndElements.TableR03, id => new tableR03Form(id));
            // A data row is added first, so the title row lands at index 1 after it.
            tabela.AddNewDataRowInEndTable(1);
            // The first delegate acts on the dialog that the second one opens: it types the title
            // and sets the result to OK.
            WithDialog<frmEditTitleRow>(d => { Find(d, "comboBoxTitle").Text = "Kuchnia"; d.DialogResult = DialogResult.OK; },
                () => tabela.AddNewTitleRowInEndTable());
            // Two rows in the model, and GetRowType marks the second as a title row whose text
            // sits in the title-text column.
            Assert.Equal(2, tabela.protocolTable.RowCount);
            Assert.Equal(ProtocolTableBase.rowType.TitleRow, tabela.protocolTable.GetRowType(1));
            Assert.Equal("Kuchnia", Value(tabela, 1, tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText));
            Assert.Equal("Dodanie tytułu na końcu tabeli: Kuchnia", Program.protokol.UNDOList.Last());

            // The grid's row painter draws the title's text across the row.
            DataGridView siatka = tabela.dataGridView;
            // A new Bitmap starts fully transparent, so any pixel with alpha above 0 was drawn by
            // the row painter.
            using (Bitmap obraz = new Bitmap(1000, 40))
            using (Graphics g = Graphics.FromImage(obraz))
            {
                Rectangle wiersz = new Rectangle(0, 0, obraz.Width, obraz.Height);
                // The paint handler is private, so it is called through reflection. The hand-built
                // event args are for row index 1, the title row, and cover the whole bitmap.
                typeof(parentTableForm).GetMethod("dataGridView_RowPostPaint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tabela, new object[] { siatka,
                    new DataGridViewRowPostPaintEventArgs(siatka, g, wiersz, wiersz, 1, DataGridViewElementStates.Visible, "", siatka.RowsDefaultCellStyle, false, true) });
                Assert.Contains(Enumerable.Range(0, obraz.Width), x => Enumerable.Range(0, obraz.Height).Any(y => obraz.GetPixel(x, y).A > 0));
            }
        }

        [Fact]
        public void DoubledRowsCopyTheValuesToNewRowsAtTheEnd()
        {
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            tabela.AddNewDataRowInEndTable(2);
            SetNames(tabela, "A", "B");
            Select(tabela, 0);
            // With A, B and row 0 current, DoubleRow(2, true, true, false) puts two copies of row
            // 0 at the end: A, B, A, A.
            tabela.DoubleRow(2, true, true, false);
            Assert.Equal(new[] { "A", "B", "A", "A" }, Names(tabela));
            Assert.Equal("Powielenie wierszy", Program.protokol.UNDOList.Last());
            // Not as a new row: the copy goes into the next row.
            Select(tabela, 0);
            // The single copy of row 0 goes over row 1 and replaces B, so all four rows read A.
            tabela.DoubleRow(1, false, false, false);
            Assert.Equal(new[] { "A", "A", "A", "A" }, Names(tabela));
        }

        [Fact]
        public void RowsMoveUpAndDown()
        {
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            tabela.AddNewDataRowInEndTable(3);
            SetNames(tabela, "A", "B", "C");
            Select(tabela, 2);
            // Row 2 (C) moved up swaps places with B: A, C, B.
            tabela.UpRow();
            Assert.Equal(new[] { "A", "C", "B" }, Names(tabela));
            // The grid goes on painting its cells after the move.
            int komorki = 0;
            // Counts CellPainting calls during a forced repaint. A count of zero would mean the
            // grid stopped painting after the move.
            tabela.dataGridView.CellPainting += (s, e) => komorki++;
            tabela.dataGridView.Refresh();
            Assert.True(komorki > 0);
            Select(tabela, 0);
            // Row 0 (A) moved down swaps places with C: C, A, B.
            tabela.DownRow();
            Assert.Equal(new[] { "C", "A", "B" }, Names(tabela));
        }

        [Fact]
        public void DeletedRowsLeaveTheTableAndUndoBringsThemBack()
        {
            // The table open in the main window's object view.
            ColumnSetup(TableAndElements.TableR05);
            // Setting the tree's current id makes the main window show the object view. DoEvents
            // lets the queued messages that build it run.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = TreeID.ToString();
            Application.DoEvents();
            mainObiectBadania widok = Assert.IsType<mainObiectBadania>(form.kontrolkaChild.oknoDziecka);
            // TryOpenElement opens R05 inside that view, and CurrentOpenElement gives the form.
            // Undo from the ribbon then acts on this same table.
            Assert.True(widok.TryOpenElement(TableAndElements.TableR05));
            parentTableForm tabela = Assert.IsAssignableFrom<parentTableForm>(widok.CurrentOpenElement());
            tabela.AddNewDataRowInEndTable(3);
            SetNames(tabela, "A", "B", "C");
            Select(tabela, 1);
            // Deletes the current row, B.
            tabela.DeleteRows();
            Assert.Equal(new[] { "A", "C" }, Names(tabela));
            Assert.Equal("Usunięcie wierszy", Program.protokol.UNDOList.Last());

            // The ribbon's undo button is a private field, so it is fetched by name and clicked.
            // This puts B back between A and C.
            ViewsTestProtocol.Field<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton>(form, "buttonUndo").PerformClick();
            Assert.Equal(new[] { "A", "B", "C" }, Names(tabela));
            Assert.Equal(3, tabela.dataGridView.Rows.Count);

            // Rows selected apart: the rows between them stay, and the rows left keep an unbroken order.
            tabela.AddNewDataRowInEndTable(3);
            // Three more rows make six, named A to F.
            SetNames(tabela, "A", "B", "C", "D", "E", "F");
            // Row 0 is current, and the cells of rows 1 and 3 in the current column are selected
            // too. That marks A, B and D for deletion, while C sits between them.
            Select(tabela, 0);
            foreach (int wiersz in new[] { 1, 3 })
                tabela.dataGridView.Rows[wiersz].Cells[tabela.dataGridView.CurrentCell.ColumnIndex].Selected = true;
            tabela.DeleteRows();
            // Removing A, B and D leaves C, E and F.
            Assert.Equal(new[] { "C", "E", "F" }, Names(tabela));
            Assert.Equal(3, tabela.dataGridView.Rows.Count);
            // TAB_Index holds the stored order. The three remaining rows must carry consecutive
            // numbers, such as 5, 6, 7, whatever the first one is.
            long[] indeksy = Enumerable.Range(0, 3).Select(i => Convert.ToInt64(Value(tabela, i, "TAB_Index"))).ToArray();
            Assert.Equal(new[] { indeksy[0], indeksy[0] + 1, indeksy[0] + 2 }, indeksy);
        }

        [Fact]
        public void RowsCopiedFromOneTablePasteIntoAnotherAndAreEvaluatedThere()
        {
            tableR01Form zrodlo = Open(TableAndElements.TableR01, id => new tableR01Form(id));
            zrodlo.AddNewDataRowInEndTable(2);
            SetNames(zrodlo, "A", "B");
            // The clipboard is cleared so that AnalizaSchowka below only sees what Copy puts
            // there.
            Clipboard.Clear();
            zrodlo.Past(1);
            // Row 0 gets a fuse current, a voltage and a loop impedance. The target table grades
            // these by its own rule after the paste.
            zrodlo.protocolTable.UpdateDataRow(0, new Dictionary<string, object> { { "TAB_FuseIa", 80m }, { "TAB_Uo", 230m }, { "TAB_Zs", 2m } }, false, null, null);
            // Full-row selection of both rows, so Copy takes whole rows. AnalizaSchowka then names
            // the format that whole rows give on the clipboard.
            zrodlo.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            zrodlo.dataGridView.Rows[0].Selected = true;
            zrodlo.dataGridView.Rows[1].Selected = true;
            zrodlo.Copy();
            Assert.Equal("EvvoZa.protocolData.FullRowSelect", zrodlo.AnalizaSchowka());

            tableR03Form cel = Open(TableAndElements.TableR03, id => new tableR03Form(id));
            // The R01 rows go into R03, and their title texts A and B carry over.
            cel.Past(2);
            Assert.Equal(new[] { "A", "B" }, Names(cel));
            // R03 grades the row by its own rule: without Ra and Rs it cannot be assessed.
            Assert.Equal("0", Value(cel, 0, cel.protocolTable.SpecyficzneKolumny.ColumnOcena));

            // A row made in another element and put in before row A here moves this table's rows down.
            ProtocolTableBase inny = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR03, Program.protokol.ObiectTree.AddChild(0, "B2", "Budynek 2", 1, "", null, null));
            inny.ReLoadRow();
            List<Dictionary<string, object>> wiersz = inny.GenerateDefaultDataToNewRowOnEnd(1, null);
            // The new row is given row A's TAB_Index, so it claims the position A holds in this
            // table.
            wiersz[0]["TAB_Index"] = Convert.ToInt64(Value(cel, 0, "TAB_Index"));
            cel.protocolTable.InsertDataRowAsCopy(null, wiersz, null);
            cel.protocolTable.ReLoadRow();
            // After the reload, the three rows read here must have three distinct indexes, so no
            // two rows share a position after the insert.
            Assert.Equal(3, Enumerable.Range(0, 3).Select(i => Value(cel, i, "TAB_Index")).Distinct().Count());
        }

        [Fact]
        public void RowsCutOrCopiedArePastedWhereTheyArePut()
        {
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            tabela.AddNewDataRowInEndTable(2);
            SetNames(tabela, "A", "B");
            tabela.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Select(tabela, 0);
            tabela.dataGridView.ClearSelection();
            tabela.dataGridView.Rows[0].Selected = true;
            // With only row A selected, Cut leaves B.
            tabela.Cut();
            Assert.Equal(new[] { "B" }, Names(tabela));
            // Pasting back gives B, A.
            tabela.Past(2);
            Assert.Equal(new[] { "B", "A" }, Names(tabela));

            // Both rows copied and written over from row A: B lands on A, the title below is kept
            // and A goes in before it.
            Select(tabela, 0);
            tabela.dataGridView.ClearSelection();
            tabela.dataGridView.Rows[0].Selected = true;
            tabela.dataGridView.Rows[1].Selected = true;
            // Both rows, B and A, are copied before the table grows.
            tabela.Copy();
            WithDialog<frmEditTitleRow>(d => { Find(d, "comboBoxTitle").Text = "Kuchnia"; d.DialogResult = DialogResult.OK; },
                () => tabela.AddNewTitleRowInEndTable());
            // A title row and then an empty data row at the end give B, A, Kuchnia, empty. Row 1
            // (A) is made current for the paste.
            tabela.AddNewDataRowInEndTable(1);
            Select(tabela, 1);
            tabela.Past(3);
            // The two copied rows go in from row 1: B overwrites A, the copied A is inserted
            // before the title, which moves to index 3, and the empty row stays last.
            Assert.Equal(new[] { "B", "B", "A", "Kuchnia", "" }, Names(tabela).Select(n => n ?? "").ToArray());
            Assert.Equal(ProtocolTableBase.rowType.TitleRow, tabela.protocolTable.GetRowType(3));
        }

        [Fact]
        public void AutoSymbolNumbersTheSelectedRowsFromTheFirst()
        {
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            tabela.AddNewDataRowInEndTable(3);
            string symbol = tabela.protocolTable.SpecyficzneKolumny.ColumnSymbol;
            // Only row 0 has a symbol, 1.1. With all three rows selected, AutoSymbolRename counts
            // on from it: 1.1, 1.2, 1.3.
            tabela.protocolTable.ValuePush(0, symbol, "1.1", null);
            tabela.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < 3; i++)
                tabela.dataGridView.Rows[i].Selected = true;
            tabela.AutoSymbolRename();
            Assert.Equal(new[] { "1.1", "1.2", "1.3" }, Enumerable.Range(0, 3).Select(i => Value(tabela, i, symbol)).ToArray());
        }

        [Fact]
        public void AutoFillWritesNumberedTextIntoTheSelectedCells()
        {
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            tabela.AddNewDataRowInEndTable(3);
            string kolumna = tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText;
            // Cell selection in the title column only, so AutoFill writes into just those three
            // cells.
            tabela.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            tabela.dataGridView.ClearSelection();
            for (int i = 0; i < 3; i++)
                tabela.dataGridView.Rows[i].Cells[kolumna].Selected = true;
            // The text Gniazdo with numbering turned on gives Gniazdo 1, Gniazdo 2 and Gniazdo 3,
            // row by row from the top.
            WithDialog<frmAutoWypelnienie>(d =>
            {
                ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)Find(d, "checkBoxUseText")).Checked = true;
                Find(d, "textBoxText").Text = "Gniazdo ";
                ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)Find(d, "checkBoxTextNumber")).Checked = true;
                d.DialogResult = DialogResult.OK;
            }, () => tabela.AutoFill());
            Assert.Equal(new[] { "Gniazdo 1", "Gniazdo 2", "Gniazdo 3" }, Names(tabela));
        }

        [Fact]
        public void RemarkWithManualVerdictIsStoredAndListed()
        {
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            tabela.AddNewDataRowInEndTable(1);
            Select(tabela, 0);
            // Types the remark and picks index 2 in the verdict list. The row then stores verdict
            // 4 alongside the remark text.
            WithDialog<frmWorning>(d =>
            {
                Find(d, "textBoxUwaga").Text = "Brak osłony";
                ((ComponentFactory.Krypton.Toolkit.KryptonComboBox)Find(d, "comboBoxOcena")).SelectedIndex = 2;
                d.DialogResult = DialogResult.OK;
            }, () => tabela.Uwagi());
            SpecificColumnNameClass sp = tabela.protocolTable.SpecyficzneKolumny;
            Assert.Equal("Brak osłony", Value(tabela, 0, sp.ColumnUwagi));
            Assert.Equal("4", Value(tabela, 0, sp.ColumnOcena));

            // The all-remarks window is only constructed and disposed here. The remark itself is
            // looked up in the table that GetUwagiFromTestRow returns.
            using (frmAllWorningsView widok = new frmAllWorningsView())
            {
                System.Data.DataTable uwagi = Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(null);
                Assert.Contains(uwagi.Rows.Cast<System.Data.DataRow>(), r => r["UWA_Comments"].ToString() == "Brak osłony");
            }
        }

        [Fact]
        public void ColumnConfigurationChangesTheHeader()
        {
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            string kolumna = tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText;
            // A column without a tab (locked) keeps its place, and so does the edited one.
            Program.protokol.ustawienia.SetValue("TableR05.TABk_1_ID.lock", "0");
            // Positions saved before the dialog: the edited column's own index, and that of
            // TAB_TreID, which TAB_1 must take after the drag.
            int miejsce = tabela.protocolTable.columnOptions[kolumna].index;
            int pierwsze = tabela.protocolTable.columnOptions["TAB_TreID"].index;
            WithDialog<KontrolkiGlowne.OpcjeTabel.frmConfigTable>(d =>
            {
                // Each column is a navigator page named after it, and that page's header text box
                // is set to Punkt.
                var nawigator = (ComponentFactory.Krypton.Navigator.KryptonNavigator)Find(d, "navigatiorColumns");
                Control strona = nawigator.Pages[kolumna];
                Find(strona, "textBoxHeader").Text = "Punkt";
                // The Lp. tab dragged onto the first tab.
                ToolStrip pasek = nawigator.Controls.OfType<ToolStrip>().Single();
                foreach (var (zdarzenie, tab) in new[] { ("OnMouseDown", "TAB_1"), ("OnMouseUp", "TAB_TreID") })
                {
                    Rectangle r = pasek.Items.Cast<ToolStripItem>().Single(i => (i.Tag as Control)?.Name == tab).Bounds;
                    typeof(ToolStrip).GetMethod(zdarzenie, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(pasek,
                        new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
                }
                ((Button)Find(d, "buttonOK")).PerformClick();
            }, () => tabela.EditTableColumnOptions());
            // The new header shows in the grid and is also stored, since LoadColumnsOptions reads
            // it back.
            Assert.Equal("Punkt", tabela.dataGridView.Columns[kolumna].HeaderText);
            Assert.Equal("Punkt", Program.protokol.TableAndProtocolElements.LoadColumnsOptions(TableAndElements.TableR05).First(c => c.columnName == kolumna).headerText);
            // The edited column keeps its index, and TAB_1 takes the index TAB_TreID had before.
            // The grid shows TAB_1 ahead of TAB_TreID as well.
            Assert.Equal(miejsce, tabela.protocolTable.columnOptions[kolumna].index);
            Assert.Equal(pierwsze, tabela.protocolTable.columnOptions["TAB_1"].index);
            Assert.True(tabela.dataGridView.Columns["TAB_1"].DisplayIndex < tabela.dataGridView.Columns["TAB_TreID"].DisplayIndex);
            // A combo column takes its items from a language section where only a later item has a description.
            Napisy jezyk = Program.interfaceLang.langfile;
            System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
            xml.Load(langSource.PathToLangXML("PL"));
            xml.DocumentElement.InnerXml += "<ComboR05Opis><A value=\"tak\" /><B value=\"nie\" description=\"brak\" /></ComboR05Opis>";
            Program.interfaceLang.langfile = new Napisy(xml);
            // TAB_User1 becomes a combo column fed from that section.
            Program.protokol.ustawienia.SetValue("TableR05.TAB_User1.typ", "ComboBox");
            Program.protokol.ustawienia.SetValue("TableR05.TAB_User1.source", "ComboR05Opis");
            // The finally block restores the program-wide language file even when the assert
            // fails, since later code reads Program.interfaceLang.
            try
            {
                // A new form is built after the settings so it loads them. Row 1 of the combo's
                // data source is item B with description brak, so the earlier item without one did
                // not stop the later description from being read.
                using (tableR05Form combo = new tableR05Form(TreeID))
                    Assert.Equal("brak", ((System.Data.DataTable)((DataGridViewComboBoxColumn)combo.dataGridView.Columns["TAB_User1"]).DataSource).Rows[1]["Description"]);
            }
            finally { Program.interfaceLang.langfile = jezyk; }
        }

        [Fact]
        public void LinkJoinsACircuitRowToALoopRow()
        {
            // R01 holds the loop row to link to, and R07 the circuit row that gets the link.
            tableR01Form petla = Open(TableAndElements.TableR01, id => new tableR01Form(id));
            petla.AddNewDataRowInEndTable(1);
            tableR07Form obwody = Open(TableAndElements.TableR07, id => new tableR07Form(id));
            // The table shown is the one of the object chosen in the tree.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = TreeID.ToString();
            obwody.AddNewDataRowInEndTable(1);
            // A click on the row's header selects the whole row.
            DataGridView siatka = obwody.dataGridView;
            // A mouse down at the middle of row 0's header: x is half the header width, and y is
            // the column-header height plus half a row. It goes through the protected OnMouseDown,
            // and row 0 must then be the only selected row.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(siatka,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, siatka.RowHeadersWidth / 2, siatka.ColumnHeadersHeight + siatka.Rows[0].Height / 2, 0) });
            Assert.Equal(new[] { siatka.Rows[0] }, siatka.SelectedRows.Cast<DataGridViewRow>());

            WithDialog<frmLinkToTable>(d =>
            {
                var tabele = (ComponentFactory.Krypton.Toolkit.KryptonComboBox)Find(d, "comboBoxTable");
                // The table list entry is found by R01's displayed title, the string the protocol
                // gives for that table type.
                tabele.SelectedIndex = tabele.Items.IndexOf(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(TableAndElements.TableR01));
                var wiersze = (DataGridView)Find(d, "dataGridViewRows");
                wiersze.ClearSelection();
                wiersze.Rows[0].Selected = true;
                d.DialogResult = DialogResult.OK;
            }, () => obwody.addLinkToTable());

            // The link id has the form ;number;. R01's row, reloaded from storage, carries the
            // same string, so the link is written on both sides.
            string link = Value(obwody, 0, "TAB_LinkID");
            Assert.Matches(@"^;\d+;$", link);
            petla.protocolTable.ReLoadRow();
            Assert.Equal(link, Value(petla, 0, "TAB_LinkID"));
        }

        // ---- evaluation rules ----

        [Fact]
        public void FaultLoopLimitAndAssessment()
        {
            ProtocolTableBase r22 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR22, TreeID);
            string ocena = r22.SpecyficzneKolumny.ColumnOcena;
            // Fuse 16 A, Uo 230 V, Ko 1, Zs 2.5 Ω. The expected Ia is 80 A and Za is 2.875 Ω,
            // which equals 230 × 1 / 80. Zs is within Za, so the verdict is the string 1.
            var dane = new Dictionary<string, object> { { "TAB_FuseIdn", 16m }, { "TAB_Uo", 230m }, { "TAB_Ko", 1m }, { "TAB_Zs", 2.5m } };
            r22.CalculateField(-1, dane);
            Assert.Equal(2.875m, (decimal)dane["TAB_Za"]);
            Assert.Equal(80m, (decimal)dane["TAB_Ia"]);
            Assert.Equal("1", dane[ocena]);

            // The same values with Zs 3 Ω, which is above 2.875 Ω, give verdict 2.
            dane = new Dictionary<string, object> { { "TAB_FuseIdn", 16m }, { "TAB_Uo", 230m }, { "TAB_Ko", 1m }, { "TAB_Zs", 3m } };
            r22.CalculateField(-1, dane);
            Assert.Equal("2", dane[ocena]);

            // No nominal current: no limit, and the result cannot be assessed.
            dane = new Dictionary<string, object> { { "TAB_FuseIdn", 0m }, { "TAB_Uo", 230m }, { "TAB_Ko", 1m }, { "TAB_Zs", 3m } };
            // With no nominal current, Za comes back as an empty string rather than 0, and the
            // verdict is 0.
            r22.CalculateField(-1, dane);
            Assert.Equal("", dane["TAB_Za"]);
            Assert.Equal("0", dane[ocena]);
        }

        // R03: the loop limit Za follows the phase voltage, also when only the line voltage of a
        // row is edited.
        [Fact]
        public void LoopLimitFollowsTheLineVoltageOfARow()
        {
            ProtocolTableBase r03 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR03, TreeID);
            r03.ReLoadRow();
            // A default row is added and reloaded first, because UpdateDataRow works on an
            // existing row index.
            r03.AddDataRowToEnd(r03.GenerateDefaultDataToNewRowOnEnd(1, null), "Dodaj");
            r03.ReLoadRow();
            // Ia 100 A with Uo 230 V gives an expected Za of 1.15 Ω (230 / 100). Zs 1.152 Ω is
            // just above it, so the verdict is 2.
            r03.UpdateDataRow(0, new Dictionary<string, object> { { "TAB_FuseIa", 100m }, { "TAB_Uo", 230m }, { "TAB_PN", "✔" }, { "TAB_Ra", 10m }, { "TAB_Rs", 1m }, { "TAB_Zs", 1.152m } }, false, null, null);
            r03.ReLoadRow();
            Assert.Equal(1.15m, decimal.Parse(r03.ValueNeed(0, "TAB_Za").ToString()));
            Assert.Equal("2", r03.ValueNeed(0, r03.SpecyficzneKolumny.ColumnOcena).ToString());

            // Only TAB_U changes, to 400 V. Za is recomputed to 1.1547 Ω (rounded to four places),
            // now above Zs 1.152 Ω, so the verdict turns to 1.
            r03.UpdateDataRow(0, new Dictionary<string, object> { { "TAB_U", 400m } }, false, null, null);
            r03.ReLoadRow();
            Assert.Equal(1.1547m, Math.Round(decimal.Parse(r03.ValueNeed(0, "TAB_Za").ToString()), 4));
            Assert.Equal("1", r03.ValueNeed(0, r03.SpecyficzneKolumny.ColumnOcena).ToString());
        }

        [Fact]
        public void FusePickedForARowGivesItsTripCurrentAndTheLoopLimit()
        {
            // An overcurrent fuse of a characteristic that trips 16 A within 0.4 s at 80 A.
            Assert.True(AddOvercurrentFuse("PICK-B", "S301 Pick", "AAA Pick", "16", "80") > 0);

            tableR01Form tabela = Open(TableAndElements.TableR01, id => new tableR01Form(id));
            tabela.AddNewDataRowInEndTable(1);
            Select(tabela, 0);
            // A click on the current cell starts no edit, so the cell's double-click and keys reach the table.
            DataGridView siatka = tabela.dataGridView;
            // A click 2 px inside the current cell, through the protected OnMouseDown. The cell
            // must not go into edit mode, or an editor would take the keys.
            Rectangle komorka = siatka.GetCellDisplayRectangle(siatka.CurrentCell.ColumnIndex, 0, false);
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(siatka,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, komorka.X + 2, komorka.Y + 2, 0) });
            Assert.False(siatka.IsCurrentCellInEditMode);
            WithDialog<DastawcyDanych.BazaDanych.Fuses.frmFuses>(d =>
            {
                // The producer grid sits inside the overcurrent control, so two nested Find calls
                // reach it.
                DataGridView producenci = (DataGridView)Find(Find(d, "controlPrzetezeniowe"), "dataGridViewProducer");
                // Clearing first means the next assignment always moves the current cell, even
                // when that producer row was current already.
                producenci.CurrentCell = null;
                producenci.CurrentCell = producenci.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["PRO_Name"].Value?.ToString() == "AAA Pick").Cells["PRO_Name"];
                // Lets the dialog handle the producer change before the trip time is picked and OK
                // is handled.
                Application.DoEvents();
                ((ComboBox)Find(d, "comboBoxTa")).SelectedValue = bazaFuses.taValueEnum.taValue_400;
                // The public OK handler is called directly while EditFuse, a private method
                // reached through reflection, waits on the dialog.
                d.buttonOK_Click(null, null);
            }, () => typeof(parentTableForm).GetMethod("EditFuse", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(tabela, new object[] { tabela.protocolTable.columnOptions["TAB_FuseName"] }));
            // The row stores the fuse name and an Ia of 80 A, the value the characteristic gives
            // at 0.4 s.
            Assert.Equal("S301 Pick", Value(tabela, 0, "TAB_FuseName"));
            Assert.Equal(80m, decimal.Parse(Value(tabela, 0, "TAB_FuseIa")));

            // Uo 230 V, Ko 1 and Zs 3 Ω with the picked 80 A give Za 2.875 Ω (230 × 1 / 80). Zs is
            // above it, so the verdict is 2.
            tabela.protocolTable.UpdateDataRow(0, new Dictionary<string, object> { { "TAB_Uo", 230m }, { "TAB_Ko", 1m }, { "TAB_Zs", 3m } }, false, null, null);
            Assert.Equal(2.875m, decimal.Parse(Value(tabela, 0, "TAB_Za")));
            Assert.Equal("2", Value(tabela, 0, tabela.protocolTable.SpecyficzneKolumny.ColumnOcena));

            // R03 keeps the time in seconds too, and reads the 0.4 s back as the picked time.
            tableR03Form r03 = Open(TableAndElements.TableR03, id => new tableR03Form(id));
            r03.AddNewDataRowInEndTable(1);
            // The fuse read from R01's row 0 is inserted into R03's row 0. Both the fuse's own ta
            // and the ta read for the group come back as taValue_400.
            r03.protocolTable.InsertFuseIntoField("TAB_FuseName", tabela.protocolTable.GetFuseFromGroup("TAB_FuseName", 0), 0);
            Assert.Equal(bazaFuses.taValueEnum.taValue_400, r03.protocolTable.GetFuseFromGroup("TAB_FuseName", 0).ta);
            Assert.Equal(bazaFuses.taValueEnum.taValue_400, r03.protocolTable.GetTaForFuseGroup(r03.protocolTable.columnOptions["TAB_FuseName"], 0));
        }

        // The test voltage is typed in the prefix of its column, and new rows take it in volts.
        [Fact]
        public void TestVoltageTypedInTheColumnsPrefixGoesToNewRowsInVolts()
        {
            // The Uo column is set to the kilo prefix before the form is built.
            Program.protokol.ustawienia.SetValue("TableR01.TAB_Uo.prefix", "k");
            tableR01Form tabela = Open(TableAndElements.TableR01, id => new tableR01Form(id));
            // 0.4 is formatted with the current culture so the decimal separator matches what the
            // box parses. The new row stores 0.4 × 1000 = 400 V.
            Find(tabela, "textBoxUo").Text = 0.4m.ToString();
            tabela.AddNewDataRowInEndTable(1);
            Assert.Equal(400m, decimal.Parse(Value(tabela, 0, "TAB_Uo")));
        }

        [Fact]
        public void KeysStillReachTheTableAfterACellEditorFails()
        {
            tableR01Form tabela = Open(TableAndElements.TableR01, id => new tableR01Form(id));
            // The verdict has the state editor, as the program's defaults give it (with no source column set).
            Program.protokol.ustawienia.SetValue("TableR01.TAB_Evaluate.typ", "StateAndEvaluation");
            Program.protokol.ustawienia.SetValue("TableR01.TAB_User1.typ", "CheckBox");
            tabela.LoadData();
            tabela.AddNewDataRowInEndTable(1);
            DataGridView siatka = tabela.dataGridView;
            System.Reflection.MethodInfo klawisz = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // Enter on the verdict cell goes to the state editor, which has no source column set.
            siatka.CurrentCell = siatka.Rows[0].Cells["TAB_Evaluate"];
            klawisz.Invoke(siatka, new object[] { new KeyPressEventArgs('\r') });
            // The table still takes the next key: Space ticks a check-box cell.
            siatka.CurrentCell = siatka.Rows[0].Cells["TAB_User1"];
            klawisz.Invoke(siatka, new object[] { new KeyPressEventArgs(' ') });
            Assert.Equal("\u2714", Value(tabela, 0, "TAB_User1"));
        }

        [Fact]
        public void FailedContinuityTestFailsTheRcdRow()
        {
            ProtocolTableBase r05 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR05, TreeID);
            // The rating reads the continuity test only when its column is shown, as the program's defaults give it.
            Program.protokol.TableAndProtocolElements.LoadColumns(null, r05);
            string ocena = r05.SpecyficzneKolumny.ColumnOcena;
            // The touch voltage is within its limit, but the continuity test failed.
            var dane = new Dictionary<string, object> { { "TAB_Ud", 10m }, { "TAB_Ul", 50m }, { "TAB_ContinueTest", "4" } };
            // Ud 10 V is within Ul 50 V, yet with TAB_ContinueTest at 4 the verdict comes back as
            // 2.
            r05.CalculateField(-1, dane);
            Assert.Equal("2", dane[ocena]);
        }

        [Fact]
        public void InsulationRowsWithoutReadingsOrLimitAreNotAssessed()
        {
            // PV insulation: both readings cleared, only the required resistance given.
            ProtocolTableBase r32 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR32, TreeID);
            // Both PV readings are empty strings. The verdict comes back as an empty string, not
            // 0.
            var dane = new Dictionary<string, object> { { "TAB_RaPV", 1m }, { "TAB_RisPVPLUS", "" }, { "TAB_RisPVMINUS", "" } };
            r32.CalculateField(-1, dane);
            Assert.Equal("", dane[r32.SpecyficzneKolumny.ColumnOcena]);

            // Insulation: a reading but no required resistance.
            ProtocolTableBase r24 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR24, TreeID);
            // R24 has a reading of 500 but an empty Ra, and that gives verdict 0.
            dane = new Dictionary<string, object> { { "TAB_Riso", 500m }, { "TAB_Ra", "" } };
            r24.CalculateField(-1, dane);
            Assert.Equal("0", dane[r24.SpecyficzneKolumny.ColumnOcena].ToString());
        }

        [Fact]
        public void ManualVerdictIsNotOverwrittenByTheAssessment()
        {
            ProtocolTableBase r22 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR22, TreeID);
            string ocena = r22.SpecyficzneKolumny.ColumnOcena;
            // These are the values that give verdict 2 in FaultLoopLimitAndAssessment (Zs 3 Ω over
            // Za 2.875 Ω). Here the dictionary already holds 3 in the verdict column, and
            // CalculateField leaves it unchanged.
            var dane = new Dictionary<string, object> { { "TAB_FuseIdn", 16m }, { "TAB_Uo", 230m }, { "TAB_Ko", 1m }, { "TAB_Zs", 3m }, { ocena, "3" } };
            r22.CalculateField(-1, dane);
            Assert.Equal("3", dane[ocena]);
        }

        [Fact]
        public void CellEditIsAnUndoPointOfItsOwn()
        {
            tableR05Form tabela = Open(TableAndElements.TableR05, id => new tableR05Form(id));
            tabela.AddNewDataRowInEndTable(2);
            SetNames(tabela, "A", "B");
            string kolumna = tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText;
            // Setting the grid cell's value goes through the grid rather than ValuePush. The last
            // undo entry names the edit with its new text.
            tabela.dataGridView.Rows[1].Cells[kolumna].Value = "Gniazda";
            Assert.Equal("Edycja komórki: Gniazda", Program.protokol.UNDOList.Last());
            // Undo takes back the edit alone: the rows added before stay.
            ViewsTestProtocol.Field<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton>(form, "buttonUndo").PerformClick();
            // A fresh table object reads the stored rows and gets A, B again, so undo took back
            // only the edit, not the rows added before it.
            ProtocolTableBase zapisana = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR05, TreeID);
            zapisana.ReLoadRow();
            Assert.Equal(new[] { "A", "B" }, Enumerable.Range(0, zapisana.RowCount).Select(i => zapisana.ValueNeed(i, kolumna)?.ToString()).ToArray());
        }

        [Fact]
        public void ColumnSetupOffersTheStandardColumnsWithTheProgramDefaults()
        {
            // The table as a new protocol gets it, without the test's own column setup.
            Form okno = new Form { ClientSize = new System.Drawing.Size(800, 350) };
            okna.Add(okno);
            // ColumnSetup is not called here, so the form loads the program's own default columns.
            tableR05Form tabela = new tableR05Form(TreeID) { Dock = DockStyle.Fill };
            okno.Controls.Add(tabela);
            okno.Show();
            List<string> strony = null;
            WithDialog<KontrolkiGlowne.OpcjeTabel.frmConfigTable>(d =>
            {
                // The page names of the column navigator are collected, and Cancel then closes the
                // dialog without changes.
                strony = ((ComponentFactory.Krypton.Navigator.KryptonNavigator)Find(d, "navigatiorColumns")).Pages.Cast<Control>().Select(p => p.Name).ToList();
                ((Button)Find(d, "buttonCancel")).PerformClick();
            }, () => tabela.EditTableColumnOptions());
            // The standard columns are offered, while the internal id column and the row-type
            // column are not.
            Assert.Contains("TAB_Symbol", strony);
            Assert.Contains("TAB_Evaluate", strony);
            Assert.DoesNotContain("TABk_1_ID", strony);
            Assert.DoesNotContain("TAB_RowTyp", strony);
        }

        [Fact]
        public void FusePickedForRowsLinkedToAnRcdRowIsStoredAndShown()
        {
            // Adds a fuse for 20 A with 100 A at 0.4 s. The returned id is not used here.
            AddOvercurrentFuse("LINK-B", "PL6 Link", "AAA Link", "20", "100");
            // Two R01 rows linked to one R05 row, as the link window joins them.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = TreeID.ToString();
            // One R05 row for the R01 rows to link to.
            Open(TableAndElements.TableR05, id => new tableR05Form(id)).AddNewDataRowInEndTable(1);
            tableR01Form tabela = Open(TableAndElements.TableR01, id => new tableR01Form(id));
            tabela.AddNewDataRowInEndTable(2);
            // Both R01 rows are selected, then linked to row 0 in the link window's list.
            tabela.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            tabela.dataGridView.Rows[0].Selected = tabela.dataGridView.Rows[1].Selected = true;
            WithDialog<frmLinkToTable>(d => { ((DataGridView)Find(d, "dataGridViewRows")).Rows[0].Selected = true; d.DialogResult = DialogResult.OK; }, () => tabela.addLinkToTable());

            // A fuse picked for the first row; the linked fuses follow it (the question answered Yes).
            Select(tabela, 0);
            protokol.Answer = DialogResult.Yes;
            WithDialog<DastawcyDanych.BazaDanych.Fuses.frmFuses>(d =>
            {
                DataGridView producenci = (DataGridView)Find(Find(d, "controlPrzetezeniowe"), "dataGridViewProducer");
                producenci.CurrentCell = producenci.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["PRO_Name"].Value?.ToString() == "AAA Link").Cells["PRO_Name"];
                Application.DoEvents();
                d.buttonOK_Click(null, null);
            }, () => typeof(parentTableForm).GetMethod("EditFuse", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(tabela, new object[] { tabela.protocolTable.columnOptions["TAB_FuseIa"] }));
            // Both rows in storage carry the fuse name, so the pick on row 0 reached the linked
            // row as well.
            ProtocolTableBase zapisana = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR01, TreeID);
            zapisana.ReLoadRow();
            Assert.Equal(new[] { "PL6 Link", "PL6 Link" }, new[] { zapisana.ValueNeed(0, "TAB_FuseName").ToString(), zapisana.ValueNeed(1, "TAB_FuseName").ToString() });
            // The grid shows what is stored, the other linked row too.
            Assert.Equal("PL6 Link", tabela.dataGridView.Rows[1].Cells["TAB_FuseName"].Value?.ToString());
        }

        // Adds to the fuse database (a copy of the one the program ships) an overcurrent fuse whose characteristic
        // trips In within 0.4 s at Ia; gives the fuse's id.
        private static long AddOvercurrentFuse(string characteristic, string fuse, string producer, string In, string Ia)
        {
            // The fuse database lives beside the data path. The first call copies the shipped
            // Fuses.db6 from the program's Data folder and reopens bazaFuses on the copy, and
            // later calls add to that same copy.
            string plikBazy = Path.Combine(Path.GetDirectoryName(bazaDanychClass.DataPath), "Fuses.db6");
            if (!File.Exists(plikBazy))
            {
                File.Copy(Path.Combine(Program.katalogEXE, "Data", "Fuses.db6"), plikBazy);
                Program.bazaDanych.Bezpieczniki = new bazaFuses(bazaDanychClass.DataPath);
            }
            bazaFuses baza = Program.bazaDanych.Bezpieczniki;
            // The characteristic table has one row: In under Cha_In, and Ia under taValue_400, the
            // column named like the 0.4 s value of taValueEnum.
            System.Data.DataTable wspolczynniki = new System.Data.DataTable();
            wspolczynniki.Columns.Add("Cha_In");
            wspolczynniki.Columns.Add("taValue_400");
            wspolczynniki.Rows.Add(In, Ia);
            // The characteristic is added first, then the producer, and the fuse ties the two
            // together. The fuse's id is returned.
            long charakterystyka = baza.AddCharacteristic(characteristic, FuseType.Przetezeniowy, wspolczynniki);
            return baza.AddFuse(fuse, baza.AddProducer(producer), FuseType.Przetezeniowy, new List<long> { charakterystyka });
        }
    }
}
