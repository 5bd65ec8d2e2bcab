/*
 * Tests of the reference-database windows (measurers, companies, meters, measurement points,
 * fuses, legal acts, measurement theory, Kg dictionary, image manager) and of the PE5 imports.
 * Each test opens its window through Open, which records the window for Dispose. The test then
 * calls the window's private handlers by name, and WithDialog supplies the answer to each modal
 * editor a handler opens. Results are mostly read back through the database API on
 * Program.bazaDanych rather than from the grids. Tests that need a protocol create one with
 * NewProtocol, which replaces the static Program.protokol; Dispose then disposes it and clears the
 * field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.Fuses;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses.Import;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.Enums;
using EvvoZa.Import;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.KontrolkiGlowne.AktyPrawne;
using EvvoZa.KontrolkiGlowne.teoriaPomiarowa;
using EvvoZa.KontrolkiGlowne.statystykiFaktury;
using EvvoZa.Pomocnicze;
using Xunit;
using static EvvoZa.Tests.ViewsTestProtocol;
using Punkty = EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;

namespace EvvoZa.Tests
{
    /// <summary>
    /// The reference databases behind the ribbon: each window made non-modally, its handlers
    /// called, the modal editors they open answered by a timer.
    /// </summary>
    [Collection("Data")]
    public class RefDbTests : IDisposable
    {
        /// <summary>
        /// Collection fixture; its DataFolder holds every file these tests write: protocols, fake
        /// databases and PDFs.
        /// </summary>
        private readonly DataFixture _data;
        /// <summary>
        /// Every window shown by Open, so that Dispose can release them after the test even when an
        /// assertion failed midway.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        public RefDbTests(DataFixture data) { _data = data; }

        /// <summary>
        /// xUnit disposes the class after each test, so every window and protocol a test opened is
        /// closed before the next test in the "Data" collection runs.
        /// </summary>
        public void Dispose()
        {
            // frmMierniki's Disposed waits on GC.WaitForFullGCComplete, which Mono doesn't have: it is only hidden.
            foreach (Form f in _forms) { if (f is frmMierniki) f.Hide(); else f.Dispose(); }
            Program.protokol?.Dispose();
            // Clearing the static reference means a later test that reads Program.protokol does
            // not see a disposed protocol; the null-conditional above covers tests that never
            // opened one.
            Program.protokol = null;
        }

        /// <summary>
        /// Returns the same form so a call can be written as Open(new X()) and the result used at
        /// once.
        /// </summary>
        private T Open<T>(T form) where T : Form
        {
            // The form is recorded before Show, so it is still cleaned up if Show throws.
            _forms.Add(form);
            try { form.Show(); }
            // Mono's grid refuses AutoResizeColumnHeadersHeight in frmMierniki_Shown; the form is shown by then.
            catch (ArgumentOutOfRangeException) when (form is frmMierniki) { }
            // Lets the Load and Shown handlers and pending layout messages run before the test
            // looks up controls or calls handlers.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Creates a fresh protocol file in the folder, stores it in Program.protokol, and returns
        /// the id of a building "Budynek 1" added under the tree root (parent 0).
        /// </summary>
        private static long NewProtocol(string folder)
        {
            // Guid "N" gives 32 hex digits without hyphens; the first 8 make a name such as
            // "r1a2b3c4d.pe6", so a second protocol in the same test does not reuse the first
            // one's file.
            Program.protokol = new classProtokol(Path.Combine(folder, "r" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pe6"));
            Assert.True(Program.protokol.CreateNew(false, true));
            return Program.protokol.ObiectTree.AddChild(0, "B1", "Budynek 1", 1, "", null, "Dodaj obiekt");
        }

        [Fact]
        public void MeasurersAreAddedEditedAndDeletedInTheirWindow()
        {
            frmPomiarowcy frm = Open(new frmPomiarowcy());
            WithDialog<frmDodajPomiarowca>(d => { d.nazwisko = "Kowalski"; d.imie = "Jan"; d.nrUprawnien = "E/1"; d.DialogResult = DialogResult.OK; },
                () => Call(frm, "buttonDodaj_Click"));
            Assert.Equal(1, Program.bazaDanych.Zasoby.DajOsoby("Kowalski").Rows.Count);

            ((TextBox)Find(frm, "textBoxFiltr")).Text = "Kowalski";
            WithDialog<frmDodajPomiarowca>(d => { Assert.Equal("Jan", d.imie); d.nazwisko = "Nowak"; d.DialogResult = DialogResult.OK; },
                () => Call(frm, "buttonEdytuj_Click"));
            // The old surname finds no row after the edit, so the edit changed the record in place
            // rather than adding a second person.
            Assert.Equal(0, Program.bazaDanych.Zasoby.DajOsoby("Kowalski").Rows.Count);
            Assert.Equal(1, Program.bazaDanych.Zasoby.DajOsoby("Nowak").Rows.Count);

            ((TextBox)Find(frm, "textBoxFiltr")).Text = "Nowak";
            Call(frm, "buttonUsun_Click");
            Assert.Equal(0, Program.bazaDanych.Zasoby.DajOsoby("Nowak").Rows.Count);
        }

        [Fact]
        public void CompaniesAndTheirObjectsAreAddedEditedAndDeleted()
        {
            frmFirmy frm = Open(new frmFirmy());
            // The third argument picks the company editor by name among open Krypton forms; the
            // same editor form serves both the company and its objects.
            WithDialog<KryptonForm>(d => { d.Controls.OfType<KryptonTextBox>().First().Text = "Firma Testowa"; d.DialogResult = DialogResult.OK; },
                () => Call(frm, "buttonDodajFirme_Click"), f => f.Name == "frmFirmyEdit");
            Assert.Equal(1, Program.bazaDanych.Zasoby.DajFirmy("Firma Testowa").Rows.Count);

            ((TextBox)Find(frm, "textBoxFiltr")).Text = "Firma Testowa";
            WithDialog<KryptonForm>(d => { d.Controls.OfType<KryptonTextBox>().First().Text = "Hala A"; d.DialogResult = DialogResult.OK; },
                () => Call(frm, "buttonDodajObiekt_Click"), f => f.Name == "frmFirmyEdit");
            // The company's key is read back from WLAk_1_ID to list the objects stored under it;
            // Convert accepts whatever numeric type the row holds.
            int firma = Convert.ToInt32(Program.bazaDanych.Zasoby.DajFirmy("Firma Testowa").Rows[0]["WLAk_1_ID"]);
            Assert.Equal("Hala A", Program.bazaDanych.Zasoby.DajObiektyFirmy(firma, "").Rows[0]["MIE_Nazwa"]);

            WithDialog<KryptonForm>(d => { d.Controls.OfType<KryptonTextBox>().First().Text = "Firma Testowa 2"; d.DialogResult = DialogResult.OK; },
                () => Call(frm, "buttonEdytujFirme_Click"), f => f.Name == "frmFirmyEdit");
            Assert.Equal(1, Program.bazaDanych.Zasoby.DajFirmy("Firma Testowa 2").Rows.Count);

            ((TextBox)Find(frm, "textBoxFiltr")).Text = "Firma Testowa 2";
            Call(frm, "buttonUsunFirme_Click");
            Assert.Equal(0, Program.bazaDanych.Zasoby.DajFirmy("Firma Testowa").Rows.Count);
        }

        [Fact]
        public void MetersAreAddedAndDeletedInTheirWindow()
        {
            // trybWyboru false opens the meters window for management, not as a picker.
            frmMierniki frm = Open(new frmMierniki { trybWyboru = false });
            WithDialog<frmDodajMiernik>(d => { d.producent = "Sonel"; d.nazwa = "MPI-540"; d.SN = "SN123"; d.DialogResult = DialogResult.OK; },
                () => Call(frm, "ribbonButtonDodajMiernik_Click"));
            // LocaliseMeterID returns a positive id for a stored meter; the delete at the end
            // checks for a non-positive one.
            Assert.True(Program.bazaDanych.Zasoby.LocaliseMeterID("Sonel", "MPI-540", "SN123") > 0);
            // A meter without a certificate paints in the window and in one opened after it.
            foreach (frmMierniki okno in new[] { frm, Open(new frmMierniki { trybWyboru = false }) })
            {
                DataGridView grid = (DataGridView)Find(okno, "dataGridView1");
                // Every row's certificate cell holds a byte array, even for a meter saved without
                // a certificate.
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.IsType<byte[]>(r.Cells["MIE_CalibrationDocument"].Value));
                // Drawing the grid into a bitmap runs its cell painting outside the screen, so a
                // certificate cell that cannot be painted fails here.
                grid.DrawToBitmap(new System.Drawing.Bitmap(grid.Width, grid.Height), grid.ClientRectangle);
            }
            // Clearing the search box shows all meters in the columns the window had.
            DataGridView siatka = (DataGridView)Find(frm, "dataGridView1");
            // The column count is taken before filtering, so the assert after the clear shows that
            // filtering and clearing neither add nor drop columns.
            int kolumny = siatka.Columns.Count;
            Field<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox>(frm, "textBox1").Text = "SN123";
            Field<ButtonSpecAny>(frm, "buttonClearFiltr").PerformClick();
            Assert.Equal(kolumny, siatka.Columns.Count);
            // A meter with a PDF certificate, found by the search box, shows its own preview.
            byte[] pdf = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj\n3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 120 160]>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n");
            // The certificate is the minimal one-page PDF above. Typing its serial into the search
            // box leaves exactly one row, and the window's image cache then holds a preview for
            // that row at index 0.
            WithDialog<frmDodajMiernik>(d => { d.producent = "Testo"; d.nazwa = "T-1"; d.SN = "SN-PDF"; d.swiadectwo = pdf; d.DialogResult = DialogResult.OK; },
                () => Call(frm, "ribbonButtonDodajMiernik_Click"));
            Field<ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox>(frm, "textBox1").Text = "SN-PDF";
            Assert.Equal(1, siatka.Rows.Count);
            Assert.NotNull(Field<List<System.Drawing.Image>>(frm, "cacheImages")[0]);
            // The PDF meter is removed through the database API, and the filter is cleared, before
            // the ribbon's delete is exercised.
            Program.bazaDanych.Zasoby.UsunMiernik(Program.bazaDanych.Zasoby.LocaliseMeterID("Testo", "T-1", "SN-PDF").ToString());
            Field<ButtonSpecAny>(frm, "buttonClearFiltr").PerformClick();

            // The ribbon's delete asks for confirmation in a message box; the answer Yes lets it
            // go through.
            WithDialog<MyKryptonMessageBox>(b => b.DialogResult = DialogResult.Yes, () => Call(frm, "ribbonButtonUsunOsobe_Click"));
            Assert.True(Program.bazaDanych.Zasoby.LocaliseMeterID("Sonel", "MPI-540", "SN123") <= 0);
        }

        [Fact]
        public void MeasurementPointIsAddedAndPickedIntoACell()
        {
            Punkty.classPunktyPomiarowe baza = Program.bazaDanych.PunktyPomiarowe;
            var okno = Open(new Punkty.frmPunktyPomiarowe());
            // The private filter is set to circuit points and the list reloaded, so the add and
            // edit below work on that filter's points.
            typeof(Punkty.frmPunktyPomiarowe).GetField("filtr", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(okno, Punkty.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody);
            Call(okno, "LoadData");
            // Excludes the points window itself, so that only the name prompt it opens is
            // answered.
            Func<Form, bool> pytanie = f => !(f is Punkty.frmPunktyPomiarowe);
            WithDialog<KryptonForm>(d => { d.Controls.OfType<KryptonTextBox>().Single().Text = "Gniazdo tymczasowe"; d.DialogResult = DialogResult.OK; },
                () => Call(okno, "buttonDodaj_Click"), pytanie);
            // Counts the circuit-filter points with the given name; the rename is checked by the
            // old name giving 0 and the new name giving 1.
            Func<string, int> ile = n => baza.PunktyPomiarowe_DajPunkty(Punkty.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody, true, n).Rows.Count;
            Assert.Equal(1, ile("Gniazdo tymczasowe"));
            ((TextBox)Find(okno, "textBoxFiltr")).Text = "Gniazdo tymczasowe";
            WithDialog<KryptonForm>(d => { d.Controls.OfType<KryptonTextBox>().Single().Text = "Gniazdo testowe"; d.DialogResult = DialogResult.OK; },
                () => Call(okno, "buttonEdytuj_Click"), pytanie);
            Assert.Equal(0, ile("Gniazdo tymczasowe"));
            Assert.Equal(1, ile("Gniazdo testowe"));

            Punkty.classPunktyPomiarowe.CallbackPunktyPomiarowe wynik = null;
            // The picker runs modally inside ShowSelectPunkty; its OK returns a callback carrying
            // the chosen point's name.
            WithDialog<Punkty.frmPunktyPomiarowe>(f => Call(f, "buttonOK_Click"),
                () => wynik = baza.PunktyPomiarowe_ShowSelectPunkty(Punkty.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody, "Gniazdo testowe", null, System.Drawing.Rectangle.Empty, false));
            Assert.NotNull(wynik);
            Assert.Equal(1, wynik.metodSelect);
            Assert.Equal("Gniazdo testowe", wynik.punktName);

            // A point of the database window (for all tables) is offered by a table's picker, its name the one column shown.
            baza.PunktyPomiarowe_DodajPunkt(Punkty.classPunktyPomiarowe.enumFiltryPunktowPomirowych.All, "Punkt ogolny");
            // Both counts start at -1, so if the picker is never answered the asserts fail instead
            // of passing with zeros.
            int wiersze = -1, kolumny = -1;
            WithDialog<Punkty.frmPunktyPomiarowe>(f =>
            {
                DataGridView punkty = (DataGridView)Find(f, "gridPunkty");
                // Exactly one row with the name: a point added under the All filter is offered
                // once by the circuit picker.
                wiersze = punkty.Rows.Cast<DataGridViewRow>().Count(r => "Punkt ogolny".Equals(r.Cells["PUN_Name"].Value));
                // Only one visible column, the point's name, as the comment above states.
                kolumny = punkty.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible);
                Call(f, "buttonOK_Click");
            }, () => baza.PunktyPomiarowe_ShowSelectPunkty(Punkty.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody, "Punkt ogolny", null, System.Drawing.Rectangle.Empty, false));
            Assert.Equal(1, wiersze);
            Assert.Equal(1, kolumny);
        }

        [Fact]
        public void FuseEditorsAddACharacteristicAProducerAndAFuse()
        {
            Program.kryptonManager = Program.kryptonManager ?? Program.mainForm.kryptonManager;
            bazaFuses baza = Program.bazaDanych.Bezpieczniki;
            // The fuse window's constructor is non-public, so it is created through reflection
            // with three bool arguments.
            frmFuses frm = Open((frmFuses)Activator.CreateInstance(typeof(frmFuses), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { false, true, true }, null));
            var navigator = (ComponentFactory.Krypton.Navigator.KryptonNavigator)Find(frm, "navigator");
            navigator.SelectedPage = navigator.Pages.First(p => p.Name == "pageCharakterystyki");
            Control charakterystyki = Find(frm, "controlCharakterystyki");
            // The characteristic "EDIT-C" gets one row: In 32 in the first cell and 160 in the
            // fourth. Read back through GetIa at ta 200 with In 32, that row gives Ia 160.
            WithDialog<frmEditInCharacteristic>(d =>
            {
                ((TextBox)Find(d, "textBoxName")).Text = "EDIT-C";
                ((DataGridView)Find(d, "dataGridView")).Rows.Add("32", null, null, "160");
                Call(d, "buttonOK_Click");
            }, () => Call(charakterystyki, "kryptonButton1_Click"));
            long charId = baza.GetCharID("EDIT-C");
            Assert.True(charId > 0);
            Assert.Equal(160m, baza.GetIa("EDIT-C", 32m, bazaFuses.taValueEnum.taValue_200));
            // The characteristics control's detail grid shows the one row just entered.
            Assert.Equal(1, ((DataGridView)Find(charakterystyki, "dataGridViewCharacteristicDetail")).RowCount);

            // Back to the first page, where the overcurrent fuse table used below sits.
            navigator.SelectedPage = navigator.Pages[0];
            Control tabela = Find(frm, "controlPrzetezeniowe");
            WithDialog<frmEditFusesProducer>(d => { ((TextBox)Find(d, "textBoxName")).Text = "Producent Edit"; d.DialogResult = DialogResult.OK; },
                () => Call(tabela, "buttonAddProducer_Click"));
            long producent = baza.GetProducerID("Producent Edit");
            Assert.True(producent > 0);

            WithDialog<frmEditFuse>(d =>
            {
                // Both the name box and the characteristic grid must lie inside the group's panel.
                // Their rectangles are mapped through screen coordinates into the panel's client
                // area, so a control pushed outside the group fails with its name.
                Control grupa = ((KryptonGroup)Find(d, "kryptonGroup1")).Panel;
                foreach (string nazwa in new[] { "textBoxName", "dataGridViewCharacteristic" })
                {
                    Control c = Find(d, nazwa);
                    Assert.True(grupa.ClientRectangle.Contains(grupa.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))), nazwa);
                }
                ((TextBox)Find(d, "textBoxName")).Text = "Fuse Edit";
                // The characteristic picker opened by the fuse editor's add button is answered by
                // making the EDIT-C row current and returning OK.
                WithDialog<EvvoZa.KontrolkiGlowne.badania.tabele.comboBoxForm>(c =>
                {
                    DataGridView lista = (DataGridView)Find(c, "kryptonDataGridView1");
                    lista.CurrentCell = lista.Rows.Cast<DataGridViewRow>().First(r => "EDIT-C".Equals(r.Cells["Value"].Value)).Cells["Value"];
                    c.DialogResult = DialogResult.OK;
                }, () => typeof(frmEditFuse).GetMethod("buttonAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, new object[] { Find(d, "buttonAdd"), EventArgs.Empty }));
                d.DialogResult = DialogResult.OK;
            }, () => Call(tabela, "buttonAddFuses_Click"));
            // The fuse is looked up by name and type, and its linked characteristic must be the
            // one picked in the editor.
            long fuse = baza.getFuseID("Fuse Edit", FuseType.Przetezeniowy);
            Assert.True(fuse > 0);
            Assert.Equal("EDIT-C", baza.GetChar(fuse, null).Rows[0]["CHA_Name"]);
            // A first pick into a table cell starts at the tables' default ta, so the fuse comes back with an Ia; it lists the stored fuses on open.
            object ta = null;
            bool listed = false;
            WithDialog<frmFuses>(d => { ta = ((ComboBox)Find(d, "comboBoxTa")).SelectedValue;
                listed = ((DataGridView)Find(Find(d, "controlPrzetezeniowe"), "dataGridViewName")).Rows.Cast<DataGridViewRow>().Any(r => "Fuse Edit".Equals(r.Cells["FUS_Name"].Value));
                d.DialogResult = DialogResult.Cancel; },
                () => frmFuses.ShowGetFuse(null, System.Drawing.Rectangle.Empty, false, true));
            Assert.Equal(bazaFuses.taValueEnum.taValue_400, ta);
            Assert.True(listed);
        }

        [Fact]
        public void OwnerDaslCharacteristicCannotBeDeletedInItsTable()
        {
            // A coefficient table holding only an In column with one value, 10.
            DataTable wsp = new DataTable();
            wsp.Columns.Add("Cha_In");
            wsp.Rows.Add("10");
            // AddCharacteristic returns the new id, so a positive value means the DASL-owned
            // characteristic was stored.
            Assert.True(Program.bazaDanych.Bezpieczniki.AddCharacteristic("DASL-C", FuseType.Przetezeniowy, wsp, bazaFuses.Owners.DASL) > 0);
            Program.kryptonManager = Program.kryptonManager ?? Program.mainForm.kryptonManager;
            Form host = Open(new Form());
            controlCharacteristicFuseTable control = new controlCharacteristicFuseTable { Dock = DockStyle.Fill };
            host.Controls.Add(control);
            Application.DoEvents();
            DataGridView grid = (DataGridView)Find(control, "dataGridViewCharacteristic");
            // The null-conditional skips rows whose name cell is empty, such as a grid's new-row
            // line.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["CHA_Name"].Value?.ToString() == "DASL-C");
            grid.CurrentCell = row.Cells["CHA_Name"];

            // The delete handler answers with a message box, acknowledged OK, and the
            // characteristic must still be found afterwards.
            WithDialog<MyKryptonMessageBox>(b => b.DialogResult = DialogResult.OK, () => Call(control, "buttonDelete_Click"));
            Assert.True(Program.bazaDanych.Bezpieczniki.GetCharID("DASL-C") > 0);
        }

        [Fact]
        public void FusesAreImportedFromAPE5FuseDatabase()
        {
            Program.kryptonManager = Program.kryptonManager ?? Program.mainForm.kryptonManager;
            frmFuses frm = Open((frmFuses)Activator.CreateInstance(typeof(frmFuses), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { false, true, true }, null));
            // The import works against the fuse window created above.
            ImportFusesFromPE5 import = new ImportFusesFromPE5(frm);
            // A text file offered as a fuse database is refused.
            string tekst = Path.Combine(_data.DataFolder, "fuses.txt");
            File.WriteAllText(tekst, "not a database");
            // A plain text file is offered as the fuse database; the check must reject it, leaving
            // FileCheckedResult false.
            PrepareImport(new ImportData(tekst) { DatabaseTableName = new List<string> { "Characteristic" } });
            Call(import, "CheckDataBaseAndThenImport");
            Assert.False(import.FileCheckedResult);

            // The file's characteristic has the id of another characteristic of the library.
            DataTable wsp = new DataTable();
            wsp.Columns.Add("Cha_In");
            wsp.Rows.Add("10");
            // inna is the id of a library characteristic. The file below gives its own
            // characteristic "PE5-X" that same id. For example, with inna = 7 the file holds
            // Characteristic(7, 'PE5-X'), Value(7, '10', '50', '30') and Merge(1, 7).
            long inna = Program.bazaDanych.Bezpieczniki.AddCharacteristic("PE5-LIB", FuseType.Przetezeniowy, wsp);
            string plik = Path.Combine(_data.DataFolder, "fuses" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".db5");
            // Creates an empty SQLite file; the script adds the five tables the import is told to
            // expect below.
            SQLiteConnection.CreateFile(plik);
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + plik))
            {
                c.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(c))
                {
                    cmd.CommandText = "CREATE TABLE Characteristic (CHAk_1_ID INTEGER PRIMARY KEY, CHA_Name TEXT, CHA_Typ INTEGER, CHA_Owner INTEGER);" +
                        "CREATE TABLE Config (CFG TEXT); CREATE TABLE Fuses (FUSk_1_ID INTEGER PRIMARY KEY, FUS_Name TEXT, FUS_Typ INTEGER);" +
                        "CREATE TABLE Merge (FUS_ID INTEGER, CHA_ID INTEGER);" +
                        "CREATE TABLE Value (CHA_ID INTEGER, CHA_In TEXT, CHA_400 TEXT, CHA_5000 TEXT);" +
                        "INSERT INTO Characteristic VALUES (" + inna + ", 'PE5-X', " + (int)FuseType.Przetezeniowy + ", 0);" +
                        "INSERT INTO Value VALUES (" + inna + ", '10', '50', '30');" +
                        "INSERT INTO Fuses VALUES (1, 'PE5 Fuse', " + (int)FuseType.Przetezeniowy + ");" +
                        "INSERT INTO Merge VALUES (1, " + inna + ");";
                    cmd.ExecuteNonQuery();
                }
            }
            // Releases pooled connections, so the file is not held by the connection used to build
            // it when the import opens it.
            SQLiteConnection.ClearAllPools();

            ImportData dane = new ImportData(plik) { DatabaseTableName = new List<string> { "Characteristic", "Config", "Fuses", "Merge", "Value" } };
            // ImportData yields a connection to the file, which PrepareImport hands to the
            // importer.
            Assert.NotNull(dane.SqliteConnection);
            PrepareImport(dane);

            // The import ends with a message box, answered OK.
            WithDialog<MyKryptonMessageBox>(b => b.DialogResult = DialogResult.OK, () => Call(import, "CheckDataBaseAndThenImport"));

            Assert.True(import.FileCheckedResult);
            // Reading the Value row above with In 10 at ta 400 gives the CHA_400 value, 50.
            Assert.Equal(50m, Program.bazaDanych.Bezpieczniki.GetIa("PE5-X", 10m, bazaFuses.taValueEnum.taValue_400));
            long fuse = Program.bazaDanych.Bezpieczniki.getFuseID("PE5 Fuse", FuseType.Przetezeniowy);
            Assert.True(fuse > 0);
            // The fuse is linked to the characteristic imported with it, not to the library's row with the file's id.
            Assert.Equal("PE5-X", Program.bazaDanych.Bezpieczniki.GetChar(fuse, null).Rows.Cast<DataRow>().Single()["CHA_Name"]);
        }

        [Fact]
        public void DataOfAPE5FolderIsImportedAndAFileThatIsNoDatabaseRefused()
        {
            string pe5 = Path.Combine(_data.DataFolder, "pe5-" + Guid.NewGuid().ToString("N"));
            // A PE5 folder whose meters database holds one meter and no calibration date.
            MetersImportTests.MakeDatabase(Path.Combine(pe5, "uniwersalData.db5"),
                "CREATE TABLE MIERNIKI (MIEk_1_ID INTEGER PRIMARY KEY, MIE_Producent TEXT, MIE_Nazwa TEXT, MIE_SN TEXT, MIE_PIN TEXT, MIE_DateCalibration TEXT, MIE_CalibrationDocument BLOB)",
                "INSERT INTO MIERNIKI (MIE_Producent, MIE_Nazwa, MIE_SN) VALUES ('Sonel', 'PE5-MPI', 'SN-PE5')");
            // A second folder with a text file under the same database name, to be refused.
            string zly = Path.Combine(_data.DataFolder, "pe5bad-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(zly);
            File.WriteAllText(Path.Combine(zly, "uniwersalData.db5"), "not a database");
            var frm = Open(new EvvoZa.KontrolkiGlowne.importDanych.frmImportDataFromPE5());
            CheckedListBox lista = (CheckedListBox)Find(frm, "listElements");
            // Reads the result text the import list shows next to an element.
            Func<EnumImportElements, string> wynik = e => lista.Items.Cast<EvvoZa.KontrolkiGlowne.importDanych.frmImportDataFromPE5.ElementItem>().Single(i => i.Element == e).Result;

            frm.SetPath(zly);
            frm.ImportChecked();
            // The cross mark is the list's result for an element that failed to import.
            Assert.Equal(" ✘ ", wynik(EnumImportElements.Meter));
            // A meter of PE5 without a calibration date is imported without one.
            frm.SetPath(pe5);
            frm.ImportChecked();
            Assert.Equal(" ✔ ", wynik(EnumImportElements.Meter));
            Assert.True(Program.bazaDanych.Zasoby.LocaliseMeterID("Sonel", "PE5-MPI", "SN-PE5") > 0);
        }

        /// <summary>What StartImportFromPE5ToPE6 keeps of the file the user picked.</summary>
        private static void PrepareImport(ImportData dane)
        {
            // Both fields are static, so every ImportFusesFromPE5 instance sees the last values
            // set here. The connection field is set as well as importData, from the same
            // ImportData.
            typeof(ImportFusesFromPE5).GetField("importData", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, dane);
            typeof(ImportFusesFromPE5).GetField("_sqliteConnection", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, dane.SqliteConnection);
        }

        [Fact]
        public void ProtocolStatisticsAndInvoiceCountsShowTheOpenProtocol()
        {
            long obiekt = NewProtocol(_data.DataFolder);
            ProtocolTableBase r10 = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR10, obiekt);
            r10.ReLoadRow();
            // Two default rows are added at the end; the reload before ValuePush makes row 0
            // available for the title text.
            r10.AddDataRowToEnd(r10.GenerateDefaultDataToNewRowOnEnd(2, null), "Dodaj");
            r10.ReLoadRow();
            r10.ValuePush(0, r10.SpecyficzneKolumny.ColumnTitleText, "Obwód 1", "Edycja");

            frmStatystykiProtocol stat = Open(new frmStatystykiProtocol());
            // The statistics window lists at least one row for the open protocol holding the R10
            // rows.
            Assert.True(((DataGridView)Find(stat, "dataGridView")).Rows.Count > 0);
            frmStatystyki faktury = Open(new EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Faktury.frmBazaFaktur());
            Assert.NotNull(((DataGridView)Find(faktury, "dataGridView")).DataSource);
            // The invoice window binds its grid to data and hides the TAB_RowTyp column.
            Assert.False(((DataGridView)Find(faktury, "dataGridView")).Columns["TAB_RowTyp"].Visible);
        }

        [Fact]
        public void LegalActTypedInItsEditorReachesTheProtocolsPage()
        {
            var baza = Program.bazaDanych.aktyPrawne;
            // Returns the act with that exact text, or null once it is deleted; SingleOrDefault
            // throws if two acts share the text.
            Func<DataRow> akt = () => baza.GetAktyPrawne().Rows.Cast<DataRow>().SingleOrDefault(r => r["AKT_Text"].ToString() == "PN-TEST 1");
            // The ribbon offers the editor while a protocol is open.
            NewProtocol(_data.DataFolder);
            frmAktyPrawnePreview edytor = Open(new frmAktyPrawnePreview());
            WithDialog<editAktyPrawne>(d => { d.Wpis = "PN-TEST 1"; d.DialogResult = DialogResult.OK; }, () => Call(edytor, "buttonAddToDataBase_Click"));
            // An act typed in the editor is stored with the User owner.
            Assert.Equal((long)bazaFuses.Owners.User, Convert.ToInt64(akt()["AKT_Owner"]));

            // A new protocol takes the acts of the database; its page lists them for the print.
            Program.protokol.Dispose();
            NewProtocol(_data.DataFolder);
            frmAktyPrawnePreview okno = Open(new frmAktyPrawnePreview(true));
            DataGridView strona = (DataGridView)Find(okno, "gridViewAktyFromProtocol");
            // The page fills its (auto-sized) window, so its "load default" button is reachable.
            Control zaladuj = Find(okno, "buttonLoadDefault");
            // The button's bounds lie inside its parent's client area, so it is reachable without
            // scrolling.
            Assert.True(zaladuj.Parent.ClientRectangle.Contains(zaladuj.Bounds));
            Assert.Contains(strona.Rows.Cast<DataGridViewRow>(), r => r.Cells["AKT_Text"].Value?.ToString() == "PN-TEST 1");
            // The act is deleted from the database again; akt() then finds nothing.
            Assert.True(baza.DeleteAktyPrawne(Convert.ToInt64(akt()["AKTk_1_ID"])));
            Assert.Null(akt());
        }

        [Fact]
        public void MeasurementTheoryTakesACustomPdfForATable()
        {
            var baza = Program.bazaDanych.teoriaPomiarowa;
            string pdf = Path.Combine(_data.DataFolder, "teoria.pdf");
            File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            NewProtocol(_data.DataFolder);
            var okno = Open(new frmTeoriaPomiarowaPreview());
            // The list of tables is a private field, read by reflection; it must have rows bound
            // to it.
            DataGridView tabele = (DataGridView)typeof(frmTeoriaPomiarowaPreview).GetField("gridViewAktyFromDataBase", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
            Assert.True(((DataTable)tabele.DataSource).Rows.Count > 0);
            Assert.True(baza.SetTeoriaCustom(TableAndElements.TableR10, pdf));
            Assert.True(baza.HaveCustomTeoria(TableAndElements.TableR10));
            // The path returned for TableR10 holds the same content as the PDF set, so the custom
            // file was copied or used as given.
            Assert.Equal(File.ReadAllText(pdf), File.ReadAllText(baza.GetTeriaPomiarowaPlikPath(TableAndElements.TableR10)));
            Assert.True(baza.DeleteTeoriaCustom(TableAndElements.TableR10));
            // After the delete the table no longer reports a custom theory.
            Assert.False(baza.HaveCustomTeoria(TableAndElements.TableR10));
        }

        [Fact]
        public void KgDictionaryEntryIsAddedAndEditedInItsEditor()
        {
            Program.kryptonManager = Program.kryptonManager ?? Program.mainForm.kryptonManager;
            Form host = Open(new Form());
            // The Kg editor is hosted in a plain form to get a window around it.
            var edytor = new EvvoZa.KontrolkiGlowne.badania.tabele.frmKgEdit();
            host.Controls.Add(edytor);
            // Matches by prefix, so the same lookup finds the entry both before and after its text
            // is changed to "Kg test 2".
            Func<DataRow> kg = () => Program.bazaDanych.slowniki.KgGetLista().Rows.Cast<DataRow>().SingleOrDefault(r => r["KGT_Text"].ToString().StartsWith("Kg test"));
            edytor.SetAddMode();
            ((TextBox)Find(edytor, "textBoxKg")).Text = "15";
            ((TextBox)Find(edytor, "textBoxText")).Text = "Kg test ";
            Call(edytor, "buttonOK_Click");
            // The trailing space typed in the text box is not stored: the entry reads "Kg test".
            Assert.Equal("Kg test", kg()["KGT_Text"]);

            // Edit mode takes the entry's id with a new value "2" and text; the value then reads
            // back as 2.
            edytor.SetEditMode(Convert.ToInt64(kg()["KGTk_1_ID"]), "2", "Kg test 2");
            Call(edytor, "buttonOK_Click");
            Assert.Equal("Kg test 2", kg()["KGT_Text"]);
            Assert.Equal(2m, decimal.Parse(kg()["KGT_Value"].ToString()));
            Program.bazaDanych.slowniki.KgDeleteElement(Convert.ToInt64(kg()["KGTk_1_ID"]));
            Assert.Null(kg());
        }

        [Fact]
        public void ImageManagerCropsThePictureToTheFrame()
        {
            FrmImageManager frm = Open(new FrmImageManager(new System.Drawing.Bitmap(200, 100)));
            // The crop frame is the static ImageManager.rect, set before the handler runs: 80 by
            // 40 at (10, 10) in the 200 by 100 picture.
            ImageManager.rect = new System.Drawing.Rectangle(10, 10, 80, 40);
            var button = (ComponentFactory.Krypton.Toolkit.KryptonCheckButton)typeof(FrmImageManager).GetField("buttonCropImage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
            button.Checked = false;
            Call(frm, "buttonCropImage_Click");
            Assert.True(frm.isCropped);
            // The cropped image takes the frame's size, 80 by 40.
            Assert.Equal(new System.Drawing.Size(80, 40), frm.CroppedImage.Size);
            Call(frm, "buttonRestoreImage_Click");
            // Restoring gives back the full 200 by 100 picture.
            Assert.Equal(new System.Drawing.Size(200, 100), frm.CroppedImage.Size);
        }
    }
}
