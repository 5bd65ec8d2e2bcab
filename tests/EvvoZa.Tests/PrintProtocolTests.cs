using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.Pomocnicze;
using EvvoZa.Wydruk;
using EvvoZa.Wydruk.OpisObwodow;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Xunit;
using static EvvoZa.Tests.ViewsTestProtocol;

namespace EvvoZa.Tests
{
    // The print jobs of the ribbon, the table tab and the table dialogs, run on a protocol made by
    // the program's New with several rooms and tables. A modal window a job opens is answered by a
    // timer (and closed after a time limit in any case), so no test waits on a dialog.
    public class PrintProtocolTests : IClassFixture<StartFixture>, IDisposable
    {
        private readonly StartFixture fixture;
        private readonly ViewsTestProtocol protokol;
        private readonly MainFormClass form;
        private readonly List<Form> okna = new List<Form>();

        public PrintProtocolTests(StartFixture fixture)
        {
            this.fixture = fixture;
            protokol = ViewsTestProtocol.New(fixture);
            form = protokol.Form;
            BraroRaPrintDocument.isDemo = false;
        }

        public void Dispose()
        {
            BraroRaPrintDocument.isDemo = true;
            foreach (Form f in okna)
                f.Dispose();
            protokol.Dispose();
        }

        /// <summary>The column setup the program's defaults give a table (as TablesTests makes it).</summary>
        private static void ColumnSetup(TableAndElements typ, long treeID)
        {
            string tabela = typ.ToString();
            List<string> kolumny = ProtocolTableBase.CreateProtocolTable(typ, treeID).ReLoadRowDataSource().Columns
                .Cast<System.Data.DataColumn>().Select(c => c.ColumnName).Where(c => c != "TAB_Old").ToList();
            foreach (string kolumna in kolumny)
            {
                Program.protokol.ustawienia.SetValue(tabela + "." + kolumna + ".width", "20");
                Program.protokol.ustawienia.SetValue(tabela + "." + kolumna + ".visible", "True");
                Program.protokol.ustawienia.SetValue(tabela + "." + kolumna + ".lock", "3");
                Program.protokol.ustawienia.SetValue(tabela + "." + kolumna + ".typ", "Text");
            }
            Program.protokol.ustawienia.SetValue(tabela + "..ColumnList", string.Join("\n", kolumny));
            Program.bazaDanych.defaultProtocolSetting.SetValue(tabela + "..ColumnList", string.Join("\n", kolumny));
        }

        /// <summary>A room with rows named "nazwa n" in a table.</summary>
        private static ProtocolTableBase Pomiary(long room, TableAndElements typ, string nazwa, int rows)
        {
            ColumnSetup(typ, room);
            ProtocolTableBase table = ProtocolTableBase.CreateProtocolTable(typ, room);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, table);
            table.ReLoadRow();
            table.AddDataRowToEnd(table.GenerateDefaultDataToNewRowOnEnd(rows, null), null);
            table.ReLoadRow();
            for (int i = 0; i < rows; i++)
                table.ValuePush(i, table.SpecyficzneKolumny.ColumnTitleText, nazwa + " " + i, null);
            return table;
        }

        /// <summary>Two rooms with R05 rows, one with R10 rows, one empty.</summary>
        private long Protokol()
        {
            long kuchnia = Program.protokol.ObiectTree.AddChild(0, "K", "Kuchnia", 1, "", null, "Dodaj obiekt");
            long rozdzielnia = Program.protokol.ObiectTree.AddChild(0, "R", "Rozdzielnia", 2, "", null, "Dodaj obiekt");
            Program.protokol.ObiectTree.AddChild(0, "P", "Piwnica", 3, "", null, "Dodaj obiekt");
            Pomiary(kuchnia, TableAndElements.TableR05, "Gniazdo", 4);
            Pomiary(rozdzielnia, TableAndElements.TableR05, "Obwód", 70);
            Pomiary(rozdzielnia, TableAndElements.TableR10, "Odbiornik", 3);
            frmPrintOptions.listaWybranychTabelDoDruku.Clear();
            frmPrintOptions.listaWybranychTabelDoDruku.Add(TableAndElements.TableR05);
            frmPrintOptions.listaWybranychTabelDoDruku.Add(TableAndElements.TableR10);
            return rozdzielnia;
        }

        private static List<Bitmap> Podglad(BraroRaPrintDocument d)
        {
            PreviewPrintController c = new PreviewPrintController();
            d.PrintController = c;
            d.Print();
            return c.GetPreviewPageInfo().Select(i => new Bitmap(i.Image)).ToList();
        }

        private class PodgladDo10Stron : PreviewPrintController
        {
            private int strony;

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                if (++strony > 10)
                    throw new InvalidOperationException("pages without end");
                return base.OnStartPage(document, e);
            }
        }

        private static bool Rozne(Bitmap a, Bitmap b)
        {
            for (int y = 0; y < a.Height; y += 2)
                for (int x = 0; x < a.Width; x += 2)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return true;
            return false;
        }

        /// <summary>The preview's document once it has rendered its pages (its Print is offered).</summary>
        private static BraroRaPrintDocument Dokument(frmPrintPrewiew podglad)
        {
            BraroRaPrintDocument d = (BraroRaPrintDocument)typeof(frmPrintPrewiew).GetField("document", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(podglad);
            var drukuj = (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)typeof(frmPrintPrewiew).GetField("buttonPrint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(podglad);
            return d != null && d.lastPage > 0 && drukuj.Enabled ? d : null;
        }

        // ---- jobs ----

        [Fact]
        public void RibbonPrintGoesFromTheOptionsThroughThePreviewToThePrinter()
        {
            Protokol();
            BraroRaPrintDocument dokument = null;
            string plik = Path.Combine(fixture.Folder, "files", Guid.NewGuid().ToString("N") + ".ps");
            DialogResult wynik = DialogResult.None;
            bool opcje = false;
            // The options dialog is answered OK with the parts as offered (the works description
            // of the new protocol is empty).
            Timer ok = new Timer { Interval = 100 };
            ok.Tick += (s, e) =>
            {
                frmPrintOptions o = Application.OpenForms.OfType<frmPrintOptions>().FirstOrDefault(f => f.Visible);
                if (o == null || opcje) return;
                opcje = true;
                typeof(frmPrintOptions).GetMethod("buttonOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
            };
            ok.Start();
            try
            {
                WithDialog<frmPrintPrewiew>(p =>
                {
                    dokument = Dokument(p);
                    wynik = Drukuj(p, plik);
                }, () => Click(form, "buttonPrint_Click"), p => Dokument(p) != null);
            }
            finally { ok.Stop(); ok.Dispose(); }
            Assert.Equal(DialogResult.OK, wynik);

            Assert.True(opcje);
            PE5ParametryDrukuClass parametry = (PE5ParametryDrukuClass)dokument.parametry;
            Assert.Equal(new List<string>() { "TitlePage", "Information", "spisTresci", "informacjeDodatkowe", "tabelePomiarowe", "zalacznikiOgolne", "teoriaPomiarowa" }, parametry.elementydoDruku);
            // The empty room is left out.
            Assert.Equal(2, parametry.protokoly.listaPomieszczen.Count);
            List<string> strony = Wydruk(plik);
            Assert.Equal(dokument.lastPage, strony.Count);
            // The protocol's own texts reach the printer: its number on the title page, the
            // measurement rows, the last column of the (turned) table pages, the page totals.
            string numer = Program.protokol.mainInformationData.NumerProtokoluValue;
            Assert.Contains(numer, strony[0]);
            Assert.Contains(numer + "       1/" + (strony.Count - 1), strony[1]);
            int kuchnia = strony.FindIndex(t => t.Contains("Gniazdo 3"));
            Assert.Contains("Uwagi", strony[kuchnia]);
            // Each row of the long table is printed once, in page order.
            Assert.Equal(Enumerable.Range(0, 70).Select(i => i.ToString()),
                strony.SelectMany(t => Regex.Matches(t, @"Obw\\363d (\d+)").Cast<Match>().Select(m => m.Groups[1].Value)));
            // The contents list the pages the parts are printed on (the title page not counted).
            Assert.Contains("Kuchnia " + kuchnia, strony[2]);
            Assert.Contains("zalacznikiOgolne " + (strony.Count - 1), strony[2]);
            // The measurement theory has nothing to print and leaves no empty last page.
            Assert.Contains("zalacznikiOgolne", strony[strony.Count - 1]);
        }

        /// <summary>
        /// The preview's Print with the default printer, told here to write the file (as the
        /// printer's driver writes it); returns how the preview closed.
        /// </summary>
        private static DialogResult Drukuj(frmPrintPrewiew p, string plik)
        {
            BraroRaPrintDocument d = Dokument(p);
            Assert.Equal(new PrinterSettings().PrinterName, d.PrinterSettings.PrinterName);
            d.PrinterSettings.PrintToFile = true;
            d.PrinterSettings.PrintFileName = plik;
            p.askAsPrinterBodelBeforPrint = false;
            typeof(frmPrintPrewiew).GetMethod("buttonPrint_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p, new object[] { null, EventArgs.Empty });
            return p.DialogResult;
        }

        /// <summary>The texts of each page of a printed PostScript file, in the order drawn.</summary>
        private static List<string> Wydruk(string plik)
        {
            Regex tekst = new Regex(@"\[(.*?)\]\s*TJ|(\(.*?\))\s*Tj", RegexOptions.Singleline);
            Regex znaki = new Regex(@"\((.*?)\)");
            return File.ReadAllText(plik).Split(new[] { "%%Page:" }, StringSplitOptions.None).Skip(1)
                .Select(strona => string.Join(" ", tekst.Matches(strona).Cast<Match>()
                    .Select(m => string.Concat(znaki.Matches(m.Groups[1].Value + m.Groups[2].Value).Cast<Match>().Select(z => z.Groups[1].Value)))))
                .ToList();
        }

        [Fact]
        public void PreviewRendersEveryPageWithTheTablesValues()
        {
            Protokol();
            PE5ParametryDrukuClass parametry = frmPrintOptions.UtworzParametry(new List<string>() { "TitlePage", "tabelePomiarowe" },
                frmPrintOptions.listaWybranychTabelDoDruku, -1, "");
            BraroRaPrintDocument dokument = parametry.GenerateDocumentRenderer();
            List<Bitmap> strony = Podglad(dokument);
            // Title page and at least two pages of the 70 rows of the switchboard room.
            Assert.True(strony.Count >= 3, "pages: " + strony.Count);
            Assert.Equal(strony.Count, dokument.lastPage);

            // Without a licence every page carries the DEMO mark: each page differs from the licensed one.
            BraroRaPrintDocument.isDemo = true;
            List<Bitmap> demo = Podglad(frmPrintOptions.UtworzParametry(new List<string>() { "TitlePage", "tabelePomiarowe" }, frmPrintOptions.listaWybranychTabelDoDruku, -1, "").GenerateDocumentRenderer());
            BraroRaPrintDocument.isDemo = false;
            Assert.Equal(strony.Count, demo.Count);
            Assert.All(Enumerable.Range(0, demo.Count), i => Assert.True(Rozne(strony[i], demo[i]), "page " + i));

            // A changed value text changes the table page it is drawn on and no other page.
            ProtocolTableBase kuchnia = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR05, parametry.protokoly.listaPomieszczen[0].pomieszczenieInfo.TREk_1_ID);
            kuchnia.ReLoadRow();
            kuchnia.ValuePush(0, kuchnia.SpecyficzneKolumny.ColumnTitleText, "XXXXXXXXXXXXXXXX", null);
            parametry = frmPrintOptions.UtworzParametry(new List<string>() { "TitlePage", "tabelePomiarowe" }, frmPrintOptions.listaWybranychTabelDoDruku, -1, "");
            List<Bitmap> po = Podglad(parametry.GenerateDocumentRenderer());
            Assert.Equal(strony.Count, po.Count);
            Assert.Equal(new[] { 1 }, Enumerable.Range(0, po.Count).Where(i => Rozne(strony[i], po[i])).ToArray());

            // The schedules part prints the schedule's tasks on a page of their own (a part that
            // fails on every page would render pages without end: the preview stops at 10).
            Assert.True(protokol.Harmonogram.AddTask(HarmonogramBase.TaskTyp.Other, DateTime.Today, "", "", "Przegląd", "", ""));
            BraroRaPrintDocument harmonogram = frmPrintOptions.UtworzParametry(new List<string>() { "harmonogramy" }, frmPrintOptions.listaWybranychTabelDoDruku, -1, "").GenerateDocumentRenderer();
            PodgladDo10Stron podglad = new PodgladDo10Stron();
            harmonogram.PrintController = podglad;
            harmonogram.Print();
            Assert.Single(podglad.GetPreviewPageInfo());
        }

        [Fact]
        public void Table2016PrintsTheMarkOfItsTickedBox()
        {
            long kuchnia = Program.protokol.ObiectTree.AddChild(0, "K", "Kuchnia", 1, "", null, "Dodaj obiekt");
            ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(TableAndElements.Table2016, kuchnia);
            Program.protokol.TableAndProtocolElements.LoadColumns(null, tabela);
            tabela.ReLoadRow();
            tabela.AddDataRowToEnd(tabela.GenerateDefaultDataToNewRowOnEnd(1, null), null);
            frmPrintOptions.listaWybranychTabelDoDruku.Clear();
            frmPrintOptions.listaWybranychTabelDoDruku.Add(TableAndElements.Table2016);
            List<Bitmap> przed = Podglad(frmPrintOptions.UtworzParametry(new List<string>() { "tabelePomiarowe" }, frmPrintOptions.listaWybranychTabelDoDruku, -1, "").GenerateDocumentRenderer());

            // The box of the table's top panel ticked and saved as the panel saves it.
            using (table2016PanelGorny panel = new table2016PanelGorny())
            {
                panel.LoadData(kuchnia);
                ((CheckBox)panel.Controls.Find("kryptonCheckGroup1_5", true)[0]).Checked = true;
                panel.SaveData();
            }
            List<Bitmap> po = Podglad(frmPrintOptions.UtworzParametry(new List<string>() { "tabelePomiarowe" }, frmPrintOptions.listaWybranychTabelDoDruku, -1, "").GenerateDocumentRenderer());
            // The cross printed for the unticked box gives way to a tick on the table's page.
            Assert.Equal(przed.Count, po.Count);
            Assert.True(Rozne(przed[0], po[0]));
        }

        [Fact]
        public void QuickTablePrintPreviewsOnlyTheOpenTableOfItsRoom()
        {
            long rozdzielnia = Protokol();
            Form okno = new Form();
            okna.Add(okno);
            tableR10Form tabela = new tableR10Form(rozdzielnia) { Dock = DockStyle.Fill };
            okno.Controls.Add(tabela);
            okno.Show();
            form.ShowZakladkaEditProtocolTable(tabela);
            BraroRaPrintDocument dokument = null;

            WithDialog<frmPrintPrewiew>(p => { dokument = Dokument(p); p.DialogResult = DialogResult.Cancel; },
                () => Click(form, "buttonPrintTable_Click"), p => Dokument(p) != null);

            PE5ParametryDrukuClass parametry = (PE5ParametryDrukuClass)dokument.parametry;
            Assert.Equal(new List<string>() { "tabelePomiarowe" }, parametry.elementydoDruku);
            Assert.Single(parametry.protokoly.listaPomieszczen);
            Assert.Equal(new List<TableAndElements>() { TableAndElements.TableR10 }, parametry.protokoly.listaPomieszczen[0].badania);
            Assert.Equal(1, dokument.lastPage);
            // The choice of the print options is kept.
            Assert.Equal(2, frmPrintOptions.listaWybranychTabelDoDruku.Count);
        }

        [Fact]
        public void CircuitLabelsPrintTheCheckedRows()
        {
            long rozdzielnia = Protokol();
            ProtocolTableBase table = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableR10, rozdzielnia);
            table.ReLoadRow();
            BraroRaPrintDocument dokument = null;
            string plik = Path.Combine(fixture.Folder, "files", Guid.NewGuid().ToString("N") + ".ps");
            using (frmOpisObwodow opis = new frmOpisObwodow(table))
            {
                // The second of the three circuits is not ticked.
                ((DataGridView)opis.Controls.Find("dataGridViewObwody", true)[0]).Rows[1].Cells["columnPrint"].Value = false;
                WithDialog<frmPrintPrewiew>(p => { dokument = Dokument(p); Drukuj(p, plik); },
                    () => Click(opis, "buttonPrint_Click"), p => Dokument(p) != null);
            }
            PE5ParametryDrukuOpisObwodowClass parametry = (PE5ParametryDrukuOpisObwodowClass)dokument.parametry;
            Assert.Equal(2, parametry.obowdy.Count);
            Assert.Equal("Odbiornik 2", parametry.obowdy[1][0]);
            List<string> strony = Wydruk(plik);
            Assert.Single(strony);
            Assert.Contains("Odbiornik 0", strony[0]);
            Assert.Contains("Odbiornik 2", strony[0]);
            Assert.DoesNotContain("Odbiornik 1", strony[0]);
        }

        [Fact]
        public void StructurePrintForTheMeterPreviewsTheObjectTree()
        {
            Protokol();
            string plik = Path.Combine(fixture.Folder, "files", Guid.NewGuid().ToString("N") + ".ps");
            // The previewed document, printed to a file as the printer's driver writes it (and then
            // no longer, or a preview still to render it would ask for a file name).
            WithDialog<PrintPreviewDialog>(p =>
            {
                p.Document.PrintController = new StandardPrintController();
                p.Document.PrinterSettings.PrintToFile = true;
                p.Document.PrinterSettings.PrintFileName = plik;
                p.Document.Print();
                p.Document.PrinterSettings.PrintToFile = false;
                p.DialogResult = DialogResult.Cancel;
            }, () => Click(form, "buttonPrinStructureOnMPI530_Click"), p => p.Document != null);
            // The rooms of the tree in its order, with their short names, each with its measured points.
            Assert.Matches(@"Kuchnia \[K\]\s+- Gniazdo 0.*Gniazdo 3\s+Rozdzielnia \[R\]\s+- Obw\\363d 0.*Odbiornik 2\s+Piwnica \[P\]", string.Join(" ", Wydruk(plik)));
        }
    }
}
