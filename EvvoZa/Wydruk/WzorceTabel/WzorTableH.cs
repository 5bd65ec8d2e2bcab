/*
 * Prints the introductory block and a compact numbered header for one kind of measurement table,
 * placing labelled cells row by row through the shared PrintInstruction cursor. PrintWstep runs
 * after the base intro and lays out a title, two rows of description fields, a second title, a row
 * of protection data, a row with RCD and L/PE values, and finally a row numbering the printable
 * columns. Each row places cells left to right, records their edges, draws borders and then moves
 * CursorY to the row's bottom. PrintMinimiseHeader numbers the same columns in two passes, one
 * measuring the needed height and one drawing. PrintLegend prints three translated legend lines.
 */
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.Wydruk.WzorceTabel
{
    /// <summary>
    /// Table layout whose column list, styles, table kind and record ID are inherited members used
    /// unqualified below.
    /// </summary>
    class WzorTableH : WzorTabelBase
    {
        /// <summary>
        /// The record ID and the TableH kind go to the base constructor, which runs before this
        /// body, so styleTabeli and stylWstepu must already be non-null when the fonts are
        /// assigned.
        /// </summary>
        internal WzorTableH(long TREk_1_ID) : base(TREk_1_ID, TableAndElements.TableH)
        {
            // Both table fonts become 5 pt Arial; PrintMinimiseHeader measures and draws the
            // column numbers with CzcionkaNaglowka.
            styleTabeli.CzcionkaNaglowka = new Font("Arial", 5);
            styleTabeli.CzcionkaPomiarow = new Font("Arial", 5);

            // Every label and value in PrintWstep derives from this 6 pt font, including the bold
            // copies used for titles.
            stylWstepu.font  = new Font("Arial", 6);
        }

        internal override void PrintWstep()
        {
            // The base intro is printed first, and everything below starts at whatever CursorY it
            // leaves.
            base.PrintWstep(); 
            
            float x = PrintInstruction.obszarZadruku.X;
            float heightLabel,heightText;
            // Holds the row's left edge plus the right edge of each cell; after a row is placed
            // these x values become its vertical border lines.
            List<float> listXPosition = new List<float>();
            float width;

            // prPra carries the translated labels and prOpis the stored values; both objects are
            // reused for every cell, so font, alignment, FormatFlags and width_pix carry over
            // until reassigned.
            PrintInstruction.PrintTextParameter prPra = new PrintInstruction.PrintTextParameter();

            PrintInstruction.PrintTextParameter prOpis = new PrintInstruction.PrintTextParameter();

            // Bold copy of the intro font for the centred title.
            prPra.font = new Font(stylWstepu.font, FontStyle.Bold);
            prPra.format.Alignment =  StringAlignment.Center;
            prPra.format.LineAlignment = StringAlignment.Center;
            prPra.color = stylWstepu.fontColor;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "label1", "label1"); // Protokół Główny

            // PrintText returns the Y just below the printed title, which becomes the new cursor.
            PrintInstruction.CursorY = PrintInstruction.PrintText(x, PrintInstruction.CursorY, prPra, PrintInstruction.BorderTyp.Normal);

            x = PrintInstruction.obszarZadruku.X;
            listXPosition.Clear();
            listXPosition.Add(x);


            prPra.font = stylWstepu.font;
            prPra.format.Alignment = StringAlignment.Near;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelOpis", "labelOpis"); // Opis

            prOpis.font = stylWstepu.font;
            prOpis.format.Alignment = StringAlignment.Near;
            // LoadData fetches the saved value for this table kind and record, keyed by the name
            // of the entry control.
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxOpis");

            // The three widths of this row are 25, 25 and 50 percent, filling the print area.
            width = PrintInstruction.PercentObszarZadrukuWidth(25);
            // The result of PrintLabelAndText is treated as an absolute bottom Y, not a height: it
            // is compared across cells and later used as the rule position and as the new CursorY,
            // so heightLabel and heightText hold the lowest bottom edge reached so far.
            heightLabel = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

           

            prPra.format.Alignment = StringAlignment.Near;
            // FormatFlags set here stays on prPra for every later label in the method.
            prPra.format.FormatFlags = StringFormatFlags.DisplayFormatControl; 
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelDot", "labelDot"); // Dotyczy

            prOpis.format.Alignment = StringAlignment.Near;
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxDot");

            width = PrintInstruction.PercentObszarZadrukuWidth(25);
            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            // Keeping the larger bottom makes the whole row as tall as its tallest cell.
            if (heightText > heightLabel)
                heightLabel = heightText;

         
            prPra.format.Alignment = StringAlignment.Near;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelProducent", "labelProducent"); // Producent

            prOpis.format.Alignment = StringAlignment.Near;
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxProducent");

            width = PrintInstruction.PercentObszarZadrukuWidth(50);
            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            if (heightText > heightLabel)
                heightLabel = heightText;



            // The horizontal rule is drawn at the row bottom across the full width, and the
            // verticals run from the row top down to it; CursorY is moved only afterwards, because
            // the verticals need the unchanged row top as their start.
            PrintInstruction.PrintLine(new RectangleF(PrintInstruction.obszarZadruku.X, heightLabel, PrintInstruction.obszarZadruku.Width, 0), PrintInstruction.BorderTyp.Normal);
            for (int i = 0; i < listXPosition.Count; i++)
                PrintInstruction.PrintLine(new RectangleF(listXPosition[i], PrintInstruction.CursorY, 0, heightLabel - PrintInstruction.CursorY ), PrintInstruction.BorderTyp.Normal);
            PrintInstruction.CursorY = heightLabel;

            // Reset for the second row of description fields.
            x = PrintInstruction.obszarZadruku.X;
            listXPosition.Clear();
            listXPosition.Add(x);


            prPra.format.Alignment = StringAlignment.Near;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelUo", "labelUo");//Un
            prOpis.format.Alignment = StringAlignment.Near;
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxUo");

            // The five widths 16.5, 16.5, 17, 16.5 and 33.5 percent add up to 100.
            width = PrintInstruction.PercentObszarZadrukuWidth(16.5f);
            heightLabel = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);


            prPra.format.Alignment = StringAlignment.Near;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelIo", "labelIo");//In
            prOpis.format.Alignment = StringAlignment.Near;
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIo");

            width = PrintInstruction.PercentObszarZadrukuWidth(16.5f);
            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;


            prPra.format.Alignment = StringAlignment.Near;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelf", "labelf");//f
            prOpis.format.Alignment = StringAlignment.Near;
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIf");

            width = PrintInstruction.PercentObszarZadrukuWidth(17);
            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;

            prPra.format.Alignment = StringAlignment.Near;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelIP", "labelIP");//Ip
            prOpis.format.Alignment = StringAlignment.Near;
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIP");

            width = PrintInstruction.PercentObszarZadrukuWidth(16.5f);
            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;


            width = PrintInstruction.PercentObszarZadrukuWidth(33.5f); // na pustej Icw
            prPra.format.Alignment = StringAlignment.Near;
            // For example a 200-unit cell gives width_pix of about 266.7; the value stays on prPra
            // until the second title replaces it with the full width.
            prPra.width_pix =  width / 0.75f;// /0.75f aby wyrównać z szerokością z Far
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelIcw", "labelIcw");//Icw
            prOpis.format.Alignment = StringAlignment.Near;
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIcw");

            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;




            // Only vertical borders are drawn for this row before the cursor moves to its bottom.
            for (int i = 0; i < listXPosition.Count; i++)
                PrintInstruction.PrintLine(new RectangleF(listXPosition[i], PrintInstruction.CursorY, 0, heightLabel - PrintInstruction.CursorY), PrintInstruction.BorderTyp.Normal);

            PrintInstruction.CursorY = heightLabel;




            x = PrintInstruction.obszarZadruku.X;



            // Back to a bold centred title; LineAlignment is still Center from the first title.
            prPra.font = new Font(stylWstepu.font, FontStyle.Bold);
            prPra.format.Alignment = StringAlignment.Center;
            prPra.format.LineAlignment = StringAlignment.Center;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "label2", "label2"); // Właściwości komponentów

            // The title spans the whole print area, replacing the width left from the Icw cell.
            prPra.width_pix = PrintInstruction.obszarZadruku.Width;
            PrintInstruction.CursorY = PrintInstruction.PrintText(x, PrintInstruction.CursorY, prPra, PrintInstruction.BorderTyp.Normal);

            x = PrintInstruction.obszarZadruku.X;
            listXPosition.Clear();
            listXPosition.Add(x);

            // GetXPositionColumn is used as an offset from the print area's left edge (the fourth
            // row adds obszarZadruku.X to it), so this is the width from the left edge to column
            // 22, shared among seven cells.
            float widthFull = GetXPositionColumn(22);


            prPra.font = stylWstepu.font;
            prPra.format.Alignment = StringAlignment.Near;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelZabezpieczenie", "labelZabezpieczenie");//Zabezpieczenie nadprądowe

            prOpis.font = stylWstepu.font;
            prOpis.format.Alignment = StringAlignment.Near;
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZabezpieczenie");

            // The fractions 0.15 three times, 0.25 once and 0.1 three times add up to 1.0, so the
            // seven cells end exactly at the column 22 offset; a widthFull of 600 gives 90, 90,
            // 90, 150, 60, 60, 60.
            width = widthFull * 0.15f;
            heightLabel = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);
            

            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelTyp", "labelTyp");//Typ
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxTyp");
       

            // Reuses the 0.15 share set for the previous cell, as does the next one.
            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;

            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;


            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelIZnam", "labelIZnam");//I Znam
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZnam");

            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;

            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;




            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelIZnamZwar", "labelIZnamZwar");//I Znam Zwarc
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZnamZwar");

            // The short-circuit current cell takes a quarter of widthFull.
            width = widthFull * 0.25f;
            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;




            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelRCD", "labelRCD");//RCD
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxRCD");

            // The RCD, Icp and Zs cells each take a tenth of widthFull.
            width = widthFull * 0.1f;
            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;




            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelIcp", "labelIcp");//I
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIcp");
   
            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;




            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelZs", "labelZs");
            prOpis.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZs");


            heightText = PrintInstruction.PrintLabelAndText(x, PrintInstruction.CursorY, prPra, prOpis, width);
            x += width;
            listXPosition.Add(x);

            if (heightText > heightLabel) heightLabel = heightText;



            // The CSA label is right-aligned in the space left between the column 22 offset and
            // the right edge, printed without a border.
            prPra.format.Alignment = StringAlignment.Far;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelCSA", "labelCSA");//CSA
            // Same remainder width as the L/PE cell in the next row, so both right-hand cells line
            // up.
            prPra.width_pix = PrintInstruction.obszarZadruku.Width - GetXPositionColumn(22);
            heightText = PrintInstruction.PrintLabel(x, PrintInstruction.CursorY, prPra, PrintInstruction.BorderTyp.Empty);
            // The last edge is the print area's right side rather than x plus a width.
            listXPosition.Add(PrintInstruction.obszarZadruku.Right);

            if (heightText > heightLabel) heightLabel = heightText;

            // The bottom rule spans only widthFull, so it stops at the start of the CSA cell.
            PrintInstruction.PrintLine(new RectangleF(PrintInstruction.obszarZadruku.X, heightLabel, widthFull, 0), PrintInstruction.BorderTyp.Normal);
            for (int i = 0; i < listXPosition.Count; i++)
                PrintInstruction.PrintLine(new RectangleF(listXPosition[i], PrintInstruction.CursorY, 0, heightLabel - PrintInstruction.CursorY), PrintInstruction.BorderTyp.Normal);

            PrintInstruction.CursorY = heightLabel;








            // The fourth row is built with PrintLabel, whose return value is used as a height
            // added to CursorY rather than as a bottom Y.
            x = PrintInstruction.obszarZadruku.X;
            listXPosition.Clear();
            listXPosition.Add(x);


            prPra.font = stylWstepu.font;
            prPra.format.Alignment = StringAlignment.Center;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "label3", "label3");//RCD
            // The first cell runs from the left edge to the column 11 offset.
            prPra.width_pix = GetXPositionColumn(11);
            heightText = PrintInstruction.PrintLabel(x, PrintInstruction.CursorY, prPra, PrintInstruction.BorderTyp.Empty);//RCD
            x += prPra.width_pix;
            listXPosition.Add(x);

            

            prPra.font = stylWstepu.font;
            prPra.format.Alignment = StringAlignment.Center;
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "label4", "label4"); // Ochrona uzupełniająca
            // Converts the column 22 offset to an absolute x and subtracts the current x; with X =
            // 50 and offsets 300 and 600, the first cell ends at 350 and this one gets 600 + 50 -
            // 350 = 300, ending at 650.
            prPra.width_pix = GetXPositionColumn(22) + PrintInstruction.obszarZadruku.X - x ;
            heightText = PrintInstruction.PrintLabel(x, PrintInstruction.CursorY, prPra, PrintInstruction.BorderTyp.Empty);

            x += prPra.width_pix;
            listXPosition.Add(x);



            prPra.font = stylWstepu.font;
            prPra.format.Alignment = StringAlignment.Far;
            // The L and PE label and value pairs are joined into one string, separated by spaces,
            // and right-aligned.
            prPra.text = Program.interfaceLang.ReadString("tableHForm", "labelL", "labelL") + Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxL") + "        " +
                         Program.interfaceLang.ReadString("tableHForm", "labelPE", "labelPE") + Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxPE");

            // With the numbers above and a Width of 800, this cell gets 200 and ends at 850, the
            // right edge.
            prPra.width_pix = PrintInstruction.obszarZadruku.Width - GetXPositionColumn(22);
            heightText= PrintInstruction.PrintLabel(x, PrintInstruction.CursorY, prPra, PrintInstruction.BorderTyp.Empty);

            x += prPra.width_pix;
            listXPosition.Add(x);




            // Only the height returned for the last (L/PE) cell sets this row's bottom rule,
            // vertical lines and cursor advance.
            PrintInstruction.PrintLine(new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + heightText, PrintInstruction.obszarZadruku.Width, 0), PrintInstruction.BorderTyp.Normal);
            for (int i = 0; i < listXPosition.Count; i++)
                PrintInstruction.PrintLine(new RectangleF(listXPosition[i], PrintInstruction.CursorY, 0, heightText), PrintInstruction.BorderTyp.Normal);

            PrintInstruction.CursorY += heightText;


           
            // Numbers printed columns from 1, the same sequence PrintMinimiseHeader produces, so
            // the intro numbers match the table header.
            int col = 1;


            x = PrintInstruction.obszarZadruku.X;
            listXPosition.Clear();
            listXPosition.Add(x);


            // Leaves a 10-unit gap above the number row.
            PrintInstruction.CursorY += 10;



            // Only columns with print set get a cell, each as wide as its listaKolumn entry, so
            // the numbers sit over the printed columns.
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if(listaKolumn[i].print == true)
                {
                  
                    prPra.font = stylWstepu.font;
                    prPra.format.Alignment = StringAlignment.Center;
                    prPra.text = col.ToString();
                    col++;
                    prPra.width_pix = listaKolumn[i].width;
                    heightText = PrintInstruction.PrintLabel(x, PrintInstruction.CursorY, prPra, PrintInstruction.BorderTyp.Soft);
                    x += prPra.width_pix;
                    listXPosition.Add(x);

                }
                
            }


            // The cursor moves down only when at least one column was numbered, that is when col
            // was incremented.
            if (col > 1)
                PrintInstruction.CursorY += heightText;

            // Marks are drawn at the left and right edges starting at the Y where the 10-unit gap
            // began, the current cursor minus the number row height minus 10, with a length
            // argument of 10.
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY - heightText - 10, 10, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY - heightText - 10, 10, PrintInstruction.BorderTyp.Normal);

            // Another 10-unit gap follows the number row.
            PrintInstruction.CursorY += 10;

        }

        /// <summary>
        /// With print false it resets wymaganaWysokosc and stores the tallest measured number
        /// height in it; with print true it draws each number in a bordered cell with the header
        /// colours at the height passed in, unchanged, then moves the cursor below, so the
        /// measuring call supplies that height.
        /// </summary>
        protected override void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc) // Wydruk podstawowy nagłówka tabeli pomniejszonych pomiarów
        {
            // One StringFormat serves both passes so the measured and drawn sizes use the same
            // alignment, flags and trimming.
            StringFormat style = new StringFormat();
            style.Alignment = StringAlignment.Center;
            style.LineAlignment = StringAlignment.Center;
            style.FormatFlags = StringFormatFlags.DisplayFormatControl;
            style.Trimming = StringTrimming.EllipsisWord;

            float x = PrintInstruction.obszarZadruku.X;

            if (print == false)
                wymaganaWysokosc = 0;

            // Counts only printed columns, so the numbers stay consecutive when some are hidden;
            // columns flagged true, false, true are numbered 1 and 2.
            int licznikKolumn = 0;
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].print == true)
                {
                    licznikKolumn++;
                    if (print == true)
                    {
                        PrintInstruction.PrintTextParameter tekst = new PrintInstruction.PrintTextParameter();

                        tekst.font = styleTabeli.CzcionkaNaglowka;
                        tekst.format = style;
                        tekst.text = licznikKolumn.ToString();
                        tekst.width_pix = listaKolumn[i].width;
                        tekst.color = styleTabeli.KolorNaglowkaText;

                        // All cells take the same height, the value from the measuring pass.
                        PrintInstruction.PrintLabel(x, PrintInstruction.CursorY, tekst, PrintInstruction.BorderTyp.Normal, wymaganaWysokosc, styleTabeli.KolorNagowkaTlo);
                        x += listaKolumn[i].width;
                    }
                    else
                    {
                        // MeasureString wraps at the column width, and the largest height across
                        // columns is kept, so heights 7.2 and 9.1 leave 9.1.
                        SizeF msre = PrintInstruction.kartka.Graphics.MeasureString(licznikKolumn.ToString(), styleTabeli.CzcionkaNaglowka, listaKolumn[i].width, style);
                        if (wymaganaWysokosc < msre.Height)
                            wymaganaWysokosc = msre.Height;
                    }
                }
            }
            // Adds half a unit below the header row.
            if (print == true)
                PrintInstruction.CursorY += wymaganaWysokosc + .5f;
        }



        /// <summary>
        /// Static, so it touches no instance state; each of the three legend entries is a fresh 10
        /// pt Arial parameter object with its text read from the Print section.
        /// </summary>
        internal static void PrintLegend()
        {

            List<PrintInstruction.PrintTextParameter> lista = new List<PrintInstruction.PrintTextParameter>();

            PrintInstruction.PrintTextParameter pr = new PrintInstruction.PrintTextParameter();
            pr.font = new Font("Arial", 10, FontStyle.Regular);
            pr.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend1", "TableHLegend1");
            lista.Add(pr); 
            
            pr = new PrintInstruction.PrintTextParameter();
            pr.font = new Font("Arial", 10, FontStyle.Regular);
            pr.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend2", "TableHLegend2");
            lista.Add(pr);


            pr = new PrintInstruction.PrintTextParameter();
            pr.font = new Font("Arial", 10, FontStyle.Regular);
            pr.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend3", "TableHLegend3");
            lista.Add(pr);
 

            // All entries are printed in one call at the left edge without a border, and the
            // returned Y becomes the new cursor.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, lista, PrintInstruction.BorderTyp.Empty);
           
        }

    }
}
