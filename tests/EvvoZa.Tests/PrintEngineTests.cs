using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using BraroRa.Wydruki;
using Xunit;

namespace EvvoZa.Tests
{
    // The protocol print jobs run through the print engine: a print document that draws the
    // current element on each page with PrintInstruction and asks its parameters for more. These
    // tests drive it with a document whose elements are a title and a measurement table, as the
    // protocol's pages are, and render it as the preview does (PreviewPrintController) and as a
    // print to the file printer (PrintToFile; under Mono a CUPS queue must exist, see README).
    public class PrintEngineTests
    {
        class Parametry : ParametryDrukuClass
        {
            internal DataTable tabela;
            public override bool HasTitlePage { get { return elementydoDruku.Contains("TitlePage"); } }
            public override bool HasMoreElements() { return currentElementIndex < elementydoDruku.Count; }
            public override BraroRaPrintDocument GenerateDocumentRenderer() { return new Dokument(this); }
        }

        class Dokument : BraroRaPrintDocument
        {
            int startRow;
            internal List<int> wierszeNaStronie = new List<int>();
            internal List<string> stopki = new List<string>();
            internal List<Rectangle> strony = new List<Rectangle>();
            internal bool tabelaPoziomo;
            internal Dokument(ParametryDrukuClass p) : base(p) { }

            protected override void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
            {
                Parametry p = (Parametry)parametry;
                e.PageSettings.Landscape = tabelaPoziomo && p.currentElementIndex < p.elementydoDruku.Count && p.elementydoDruku[p.currentElementIndex] == "tabelePomiarowe";
            }

            protected override void OnBeginPrint(PrintEventArgs e)
            {
                base.OnBeginPrint(e);
                startRow = 0;
                wierszeNaStronie.Clear();
                stopki.Clear();
                strony.Clear();
            }

            protected override void PrintCurrentElement(PrintPageEventArgs e)
            {
                Parametry p = (Parametry)parametry;
                strony.Add(e.MarginBounds);
                string stopka = "NR/1       " + PageCountExceptTitlePage + (isPreview ? "" : "/" + (lastPage - 1));
                stopki.Add(stopka);
                bool canNext;
                if (p.elementydoDruku[p.currentElementIndex] == "TitlePage")
                {
                    PrintInstruction.PrintPaper(isPreview, "", Color.Black);
                    PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                        new PrintInstruction.PrintTextParameter() { text = "PROTOKÓŁ", font = new Font("Arial", 28) }, PrintInstruction.BorderTyp.Normal);
                    wierszeNaStronie.Add(0);
                    canNext = true;
                }
                else
                {
                    PrintInstruction.PrintFoot(isPreview, stopka, Color.Black);
                    List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
                    foreach (string n in new[] { "TAB_Lp", "TAB_Nazwa", "TAB_Wynik" })
                        kolumny.Add(new DataGridViewTextBoxColumn() { Name = n, HeaderText = n, MinimumWidth = 10 });
                    int ostatni;
                    PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(kolumny, p.tabela, null, PrintInstruction.obszarZadruku.X,
                        PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, -1f, startRow, out ostatni);
                    Assert.True(PrintInstruction.CursorY <= PrintInstruction.obszarZadruku.Bottom);
                    wierszeNaStronie.Add(ostatni - startRow + 1);
                    canNext = ostatni >= p.tabela.Rows.Count - 1;
                    startRow = ostatni + 1;
                }
                if (canNext) p.currentElementIndex++;
            }
        }

        static Parametry Protokol(int wiersze)
        {
            Parametry p = new Parametry();
            p.elementydoDruku.Add("TitlePage");
            p.elementydoDruku.Add("tabelePomiarowe");
            p.tabela = new DataTable();
            p.tabela.Columns.Add("TAB_Lp");
            p.tabela.Columns.Add("TAB_Nazwa");
            p.tabela.Columns.Add("TAB_Wynik");
            for (int i = 0; i < wiersze; i++)
                p.tabela.Rows.Add((i + 1).ToString(), "Obwód " + i, "0," + i + " Ω");
            return p;
        }

        static List<Bitmap> Podglad(BraroRaPrintDocument d)
        {
            PreviewPrintController c = new PreviewPrintController();
            d.PrintController = c;
            d.Print();
            List<Bitmap> strony = new List<Bitmap>();
            foreach (PreviewPageInfo i in c.GetPreviewPageInfo())
                strony.Add(new Bitmap(i.Image));
            return strony;
        }

        static int CiemnePiksele(Bitmap b, Func<Color, bool> warunek)
        {
            int n = 0;
            for (int y = 0; y < b.Height; y += 3)
                for (int x = 0; x < b.Width; x += 3)
                    if (warunek(b.GetPixel(x, y))) n++;
            return n;
        }

        [Fact]
        public void PrintToFileWritesEveryPageWithTheTotalInTheFooter()
        {
            BraroRaPrintDocument.isDemo = false;
            string folder = Path.Combine(Path.GetTempPath(), "evvoza-print-" + Guid.NewGuid().ToString("N"));
            try
            {
                Parametry p = Protokol(80);
                Dokument d = (Dokument)p.GenerateDocumentRenderer();
                int podglad = Podglad(d).Count;
                Directory.CreateDirectory(folder);
                string plik = Path.Combine(folder, "protokol.ps");
                d.PrintController = new StandardPrintController();
                d.PrinterSettings.PrintToFile = true;
                d.PrinterSettings.PrintFileName = plik;
                d.Print();

                Assert.True(File.Exists(plik) && new FileInfo(plik).Length > 0);
                Assert.Equal(podglad, d.lastPage);
                // After the preview counted the pages, the print shows "page/total".
                Assert.Equal("NR/1       1/" + (podglad - 1), d.stopki[1]);
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void WithoutALicenceEveryPageCarriesTheDemoMark()
        {
            Func<Color, bool> czerwony = c => c.R > 200 && c.G < 200 && c.B < 200;
            try
            {
                BraroRaPrintDocument.isDemo = true;
                List<Bitmap> demo = Podglad(Protokol(10).GenerateDocumentRenderer());
                BraroRaPrintDocument.isDemo = false;
                List<Bitmap> pelna = Podglad(Protokol(10).GenerateDocumentRenderer());

                Assert.Equal(pelna.Count, demo.Count);
                foreach (Bitmap b in demo) Assert.True(CiemnePiksele(b, czerwony) > 100);
                foreach (Bitmap b in pelna) Assert.Equal(0, CiemnePiksele(b, czerwony));
            }
            finally
            {
                BraroRaPrintDocument.isDemo = false;
            }
        }

        [Fact]
        public void AWideTableIsPrintedOnLandscapePagesAfterAPortraitTitlePage()
        {
            BraroRaPrintDocument.isDemo = false;
            Dokument d = (Dokument)Protokol(60).GenerateDocumentRenderer();
            d.tabelaPoziomo = true;
            Podglad(d);

            // The print area of each page: the title page upright, the table pages turned.
            Assert.True(d.strony.Count >= 3);
            Assert.True(d.strony[0].Height > d.strony[0].Width);
            for (int i = 1; i < d.strony.Count; i++)
                Assert.True(d.strony[i].Width > d.strony[i].Height);
        }

        [Fact]
        public void EmptyProtocolPrintsOnlyItsTitlePage()
        {
            BraroRaPrintDocument.isDemo = false;
            Parametry p = Protokol(0);
            Dokument d = (Dokument)p.GenerateDocumentRenderer();
            Assert.Equal(2, Podglad(d).Count);
            Assert.Equal(new List<int>() { 0, 0 }, d.wierszeNaStronie);
        }
    }
}
