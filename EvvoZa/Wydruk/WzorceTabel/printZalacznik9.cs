/*
 * Prints one protocol table, preceded on the first call by a block of labelled attachment values,
 * into the shared print area that PrintInstruction exposes. The constructor loads the protocol
 * rows, the table style and an evaluation lookup, then fixes three column widths. Print walks the
 * rows from currentRow and measures each title or test row before drawing it. When a row no longer
 * fits, Print returns false and keeps currentRow and isPodstawoweDanePrinted, so the next call
 * carries on from that row without printing the heading block again.
 */
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.Data;

namespace EvvoZa.Wydruk.WzorceTabel
{
    /// <summary>
    /// Holds the layout and paging state for one element's table, and several calls to Print may be
    /// needed to finish it.
    /// </summary>
    class printZalacznik9 : IDisposable
    {
        /// <summary>
        /// Static fonts shared by every instance; the heading code builds bold variants from
        /// czcionkaBig and uses czcionkaMiddle for the plain label lines.
        /// </summary>
        static System.Drawing.Font czcionkaBig = new System.Drawing.Font("Arial", 12f);
        static System.Drawing.Font czcionkaMiddle = new System.Drawing.Font("Arial", 10f);
        static System.Drawing.Font czcionkaSmall = new System.Drawing.Font("Arial", 8f);


        /// <summary>
        /// Gives the row count, the row types and the cell values, all read by row index through
        /// ValueNeed.
        /// </summary>
        ProtocolTableK protocol;
        SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.ZalacznikK);
        /// <summary>
        /// Holds the widths in the order LP, Pomiary, Ocena. LoadColumns fills it, and the row
        /// methods read indexes 0 to 2 from it.
        /// </summary>
        List<float> szerokoscKolumn;
        TableStylSetting styleTabeli;
        /// <summary>
        /// Lookup table that maps a stored evaluation code to its display text in the Ocena cell.
        /// </summary>
        DataTable ocenaText;
        /// <summary>
        /// Index of the next row to print. It is kept between Print calls so a table cut off at a
        /// page end resumes at the same row.
        /// </summary>
        int currentRow;
        /// <summary>
        /// Stays true after the attachment heading block has been printed once, so later calls only
        /// continue the table.
        /// </summary>
        bool isPodstawoweDanePrinted;

        /// <summary>
        /// The order of steps matters. LoadColumns measures text with styleTabeli and reads
        /// protocol.RowCount, so both must be set before it runs.
        /// </summary>
        internal printZalacznik9(long idElement)
        {
            protocol = new ProtocolTableK(idElement);
            protocol.ReLoadRow();

            // This cast throws InvalidCastException if the current print parameters are of another
            // type.
            styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(TableAndElements.ZalacznikK);

            LoadColumns();

            // The DataTable returned here is later searched with Rows.Find, so it must carry a
            // primary key on the code column.
            ocenaText = Program.bazaDanych.LoadFunctionDataToComboBoxColumn("ControlZalacznik9", "TAB_Evaluate");
            currentRow = 0;
        }

        /// <summary>
        /// Builds the column widths in three steps. LP is sized to the widest row number, Ocena to
        /// the widest evaluation text, and Pomiary takes what is left. Example: print width 700, LP
        /// measured at 30 and Ocena at 120 give a middle width of 700 - 120 - 30 = 550, so the list
        /// ends as [30, 550, 120].
        /// </summary>
        void LoadColumns()
        {
            szerokoscKolumn = new List<float>();
            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();

            // LP
            System.Drawing.SizeF size = PrintInstruction.TextSize(protocol.RowCount.ToString() + "   ", styleTabeli.CzcionkaPomiarow, new System.Drawing.SizeF(), drawFormat);
            // The row count plus three spaces is measured, so the LP column is as wide as the
            // largest possible row number plus some padding.
            float value = size.Width;
            szerokoscKolumn.Add(value);
            // Ocena
            var dataTable = Program.bazaDanych.LoadFunctionDataToComboBoxColumn("ControlZalacznik9", protocol.SpecyficzneKolumny.ColumnOcena);

            // If the lookup returns no rows, this stays 0 and the Ocena column gets zero width.
            float maxWidthOcena = 0;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Two trailing spaces give each evaluation text a small margin before the cell
                // edge.
                System.Drawing.SizeF newSize = PrintInstruction.TextSize(dataTable.Rows[i]["Value"].ToString() + "  ", styleTabeli.CzcionkaPomiarow, new System.Drawing.SizeF(), drawFormat);
                if (maxWidthOcena < newSize.Width)
                    maxWidthOcena = newSize.Width;
            }

            // Added at index 1 first, then pushed to index 2 by the Insert below, which is why the
            // final order is LP, Pomiary, Ocena.
            szerokoscKolumn.Add(maxWidthOcena);

            // Pomiary
            szerokoscKolumn.Insert(1, PrintInstruction.obszarZadruku.Width - maxWidthOcena - value);
        }

        /// <summary>
        /// Works in two passes. With print false it only measures the title and stores its height
        /// in wymaganaWysokosc. With print true it draws the title using the height measured
        /// earlier. The caller must run the measuring pass first, because the drawing pass takes
        /// the height as given.
        /// </summary>
        void PrintTitleRow(bool print, ref float wymaganaWysokosc)
        {
            // Clears the height in measuring mode so that a stale value passed in is not kept.
            if (!print)
                wymaganaWysokosc = 0f;
            object pData;
            string tData;

            // A null cell gives an empty title. The row is still measured and drawn, only with no
            // text.
            pData = protocol.ValueNeed(currentRow, protocol.SpecyficzneKolumny.ColumnTitleText);
            tData = "";
            if (pData != null) tData = pData.ToString();

            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.LineAlignment = System.Drawing.StringAlignment.Near;
            drawFormat.Trimming = System.Drawing.StringTrimming.Word;
            drawFormat.LineAlignment = System.Drawing.StringAlignment.Center;


            // The title spans the full print width as one cell, with the title background colour
            // filled to the measured height.
            if (print)
            {
                // tytul
                System.Drawing.SizeF size = new System.Drawing.SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);
                var printZpar = new PrintInstruction.PrintTextParameter();
                printZpar.font = styleTabeli.CzcionkaTytul;
                printZpar.format = drawFormat;
                printZpar.width_pix = size.Width;
                printZpar.text = tData;
                printZpar.color = styleTabeli.KolorTitleText;
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, printZpar, PrintInstruction.BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorTitleTlo);
                // ramka pomiaru
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                // The right-hand border line is placed at the Right edge of the print area.
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);

                // A bottom closing line is drawn only when this title row is the table's last row.
                if (currentRow == protocol.RowCount - 1) //ostatni element
                    PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
            }
            else
            {
                // wylicz wielkosc tytulu
                System.Drawing.SizeF size = PrintInstruction.TextSize(tData, styleTabeli.CzcionkaTytul, new System.Drawing.SizeF(PrintInstruction.obszarZadruku.Width, 0f), drawFormat);
                wymaganaWysokosc = size.Height;
            }
        }

        /// <summary>
        /// Measures or draws one test row, which has two bands. Band 1 (wymaganaWysokosc1) holds
        /// the Pomiary and Ocena cells. Band 2 (wymaganaWysokosc2) holds the Uwagi cell under them.
        /// The LP cell covers the height of both bands. As with titles, the caller runs the
        /// measuring pass first and passes the same heights to the drawing pass.
        /// </summary>
        void PrintTestRow(bool print, ref float wymaganaWysokosc1, ref float wymaganaWysokosc2)
        {
            // Clears both heights before measuring so the maximum below starts from zero.
            if (!print)
            {
                wymaganaWysokosc1 = 0f;
                wymaganaWysokosc2 = 0f;
            }
            object pData;

            string tDataLP;
            string tDataPomiar;
            string tDataOcena;
            string tDataUwagi;

            pData = protocol.ValueNeed(currentRow, protocol.SpecyficzneKolumny.ColumnNo);
            tDataLP = "";
            if (pData != null) tDataLP = pData.ToString();
            pData = protocol.ValueNeed(currentRow, protocol.SpecyficzneKolumny.ColumnTitleText);
            tDataPomiar = "";
            if (pData != null) tDataPomiar = pData.ToString();
            // The stored Ocena value is a code, not display text. Null or empty stays empty, a
            // code found in ocenaText is replaced by its Value column, and an unknown code prints
            // as "???".
            pData = protocol.ValueNeed(currentRow, protocol.SpecyficzneKolumny.ColumnOcena);
            tDataOcena = "";
            if (pData != null) 
            { 
                tDataOcena = pData.ToString();
                if (string.IsNullOrEmpty(tDataOcena) == false)
                {
                    // Rows.Find searches by the primary key of ocenaText, so a code matches only
                    // if it equals a key value.
                    var row = ocenaText.Rows.Find(tDataOcena);
                    if (row == null) tDataOcena = "???";
                    else tDataOcena = row["Value"].ToString();
                }
            }
            pData = protocol.ValueNeed(currentRow, protocol.SpecyficzneKolumny.ColumnUwagi);
            tDataUwagi = "";
            if (pData != null) tDataUwagi = pData.ToString();

            System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.Alignment = System.Drawing.StringAlignment.Near;
            drawFormat.Trimming = System.Drawing.StringTrimming.Word;
            drawFormat.LineAlignment = System.Drawing.StringAlignment.Center;

            // The x positions are built as sums of the widths to the left: LP at X, Pomiary at X +
            // w0, Ocena at X + w0 + w1.
            if (print)
            {
                // wypelnienie kolumny LP
                System.Drawing.SizeF size = new System.Drawing.SizeF(szerokoscKolumn[0], wymaganaWysokosc1);
                var printZpar = new PrintInstruction.PrintTextParameter();
                printZpar.font = styleTabeli.CzcionkaPomiarow;
                printZpar.format = drawFormat;
                printZpar.format.Alignment = System.Drawing.StringAlignment.Far;
                printZpar.format.LineAlignment = System.Drawing.StringAlignment.Center;
                printZpar.width_pix = size.Width;
                printZpar.text = tDataLP;
                printZpar.color = styleTabeli.KolorPomiarowTextOK;
                // Drawn with height h1 + h2 so that the LP cell spans both bands on the left.
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, printZpar, PrintInstruction.BorderTyp.Soft, wymaganaWysokosc1 + wymaganaWysokosc2, styleTabeli.KolorPomiarowTloOK);

                // wypelnienie kolumny Pomiary
                size = new System.Drawing.SizeF(szerokoscKolumn[1], wymaganaWysokosc1);
                printZpar = new PrintInstruction.PrintTextParameter();
                printZpar.font = styleTabeli.CzcionkaPomiarow;
                printZpar.format.Alignment = System.Drawing.StringAlignment.Near;
                printZpar.format.LineAlignment = System.Drawing.StringAlignment.Near;
                printZpar.width_pix = size.Width;
                printZpar.text = tDataPomiar;
                printZpar.color = styleTabeli.KolorPomiarowTextOK;
                // Pomiary starts right after the LP column and fills band 1 only.
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X + szerokoscKolumn[0], PrintInstruction.CursorY, printZpar, PrintInstruction.BorderTyp.Soft, wymaganaWysokosc1, styleTabeli.KolorPomiarowTloOK);

                // wypelnienie kolumny Ocena
                size = new System.Drawing.SizeF(szerokoscKolumn[2], wymaganaWysokosc1);
                printZpar = new PrintInstruction.PrintTextParameter();
                printZpar.font = styleTabeli.CzcionkaPomiarow;
                printZpar.format.Alignment = System.Drawing.StringAlignment.Center;
                printZpar.format.LineAlignment = System.Drawing.StringAlignment.Center;
                printZpar.width_pix = size.Width;
                printZpar.text = tDataOcena;
                printZpar.color = styleTabeli.KolorPomiarowTextOK;
                // Ocena sits after LP and Pomiary, centred, in band 1.
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X + szerokoscKolumn[0] + szerokoscKolumn[1], PrintInstruction.CursorY, printZpar, PrintInstruction.BorderTyp.Soft, wymaganaWysokosc1, styleTabeli.KolorPomiarowTloOK);

                // wypelnienie kolumny uwagi
                size = new System.Drawing.SizeF(PrintInstruction.obszarZadruku.Width - szerokoscKolumn[0], wymaganaWysokosc2);
                printZpar = new PrintInstruction.PrintTextParameter();
                printZpar.font = styleTabeli.CzcionkaPomiarow;
                printZpar.format.Alignment = System.Drawing.StringAlignment.Near;
                printZpar.format.LineAlignment = System.Drawing.StringAlignment.Near;
                printZpar.width_pix = size.Width;
                printZpar.text = tDataUwagi;
                printZpar.color = styleTabeli.KolorPomiarowTextOK;
                // Placed h1 below the top of the row, directly under band 1. Example: h1 = 42 and
                // h2 = 28 put Uwagi at CursorY + 42, and the whole row takes 70.
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X + szerokoscKolumn[0], PrintInstruction.CursorY + wymaganaWysokosc1, printZpar, PrintInstruction.BorderTyp.Soft, wymaganaWysokosc2, styleTabeli.KolorPomiarowTloOK);
            }
            else
            {
                // komorka LP
                System.Drawing.SizeF size = PrintInstruction.TextSize(tDataLP, styleTabeli.CzcionkaPomiarow, new System.Drawing.SizeF(szerokoscKolumn[0], 0f), drawFormat);
                // Band 1 height is the largest wrapped height of its cells at their own widths.
                // Example: LP 14, Pomiary 42 and Ocena 14 give h1 = 42.
                wymaganaWysokosc1 = size.Height;
                // komorka pomiar
                size = PrintInstruction.TextSize(tDataPomiar, styleTabeli.CzcionkaPomiarow, new System.Drawing.SizeF(szerokoscKolumn[1], 0f), drawFormat);
                if (wymaganaWysokosc1 < size.Height)
                    wymaganaWysokosc1 = size.Height;
                // komorka ocena
                size = PrintInstruction.TextSize(tDataOcena, styleTabeli.CzcionkaPomiarow, new System.Drawing.SizeF(szerokoscKolumn[2], 0f), drawFormat);
                if (wymaganaWysokosc1 < size.Height)
                    wymaganaWysokosc1 = size.Height;
                // komorka uwagi
                size = PrintInstruction.TextSize(tDataUwagi, styleTabeli.CzcionkaPomiarow, new System.Drawing.SizeF(PrintInstruction.obszarZadruku.Width - szerokoscKolumn[0], 0f), drawFormat);
                // Band 2 is measured on its own, at the Uwagi width, because it sits below band 1.
                wymaganaWysokosc2 = size.Height;
            }

        }

        /// <summary>
        /// Returns true when at least freeSpace units remain between the print cursor and the
        /// bottom of the print area.
        /// </summary>
        static bool CalculateFreeSpace(int freeSpace)
        {
            return (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY) >= freeSpace;
        }

        /// <summary>
        /// Returns defaultValue when the key is missing or its value is null or empty. Example:
        /// with no "Orientacja.Value" entry the line prints the label followed by "---".
        /// </summary>
        static string GetString(Dictionary<string, string> dane, string key, string defaultValue)
        {
            string value;
            if (dane.TryGetValue(key, out value) == false) return defaultValue;
            if (string.IsNullOrEmpty(value)) return defaultValue;
            return value;
        }

        /// <summary>
        /// Prints as much as fits on the current page and returns true only once every row has been
        /// handled. A false result leaves currentRow on the first row that did not fit, so the next
        /// call resumes there.
        /// </summary>
        bool PrintRows(long idElement)
        {
            PrintInstruction.PrintTextParameter title = new PrintInstruction.PrintTextParameter();
            title.format.Alignment = System.Drawing.StringAlignment.Near;

            title.font = czcionkaMiddle;
            title.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli.fontColor;

            // Nothing is printed unless 400 units are free. This is the only space check made
            // before the heading block, whose lines are not checked one by one.
            if (CalculateFreeSpace(400) == false) return false;

            // The heading block goes only on the first page of the table, because later calls find
            // the flag already set.
            if (isPodstawoweDanePrinted == false)
            {
                var zalacznikAttachments = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik9, idElement);

                PrintInstruction.PrintTextParameter nagłowek = new PrintInstruction.PrintTextParameter();
                nagłowek.format.Alignment = System.Drawing.StringAlignment.Near;
                nagłowek.font = new System.Drawing.Font(czcionkaBig, System.Drawing.FontStyle.Bold);
                nagłowek.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli.fontColor;
                // Newlines in the heading text are replaced with spaces so the heading prints as
                // one line.
                nagłowek.text = Program.interfaceLang.ReadStringFromValue("ControlZalacznik9", "headingPodstawoweDane", "PrimaryHeading", "pageDeviceType").Replace('\n', ' ');
                // PrintText returns the y position below the text it drew, so each line moves the
                // cursor down.
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, nagłowek, PrintInstruction.BorderTyp.Empty, 0, 0);

                // Each line has the same shape: a translated label, two spaces, then the
                // attachment value or "---". The lines are indented 10 units from the left of the
                // print area.
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelDataUruchomienia", "labelDataUruchomienia") +
                             "  " +
                             GetString(zalacznikAttachments, "DataUruchomienia.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelZainstalowanaMoc", "labelZainstalowanaMoc") +
                            "  " +
                            GetString(zalacznikAttachments, "ZainstalowanaMoc.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelPrognozowanaProdukcja", "labelPrognozowanaProdukcja") +
                            "  " +
                            GetString(zalacznikAttachments, "Produkcja.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelOrientacja", "labelOrientacja") +
                            "  " +
                            GetString(zalacznikAttachments, "Orientacja.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelKatNachylenia", "labelKatNachylenia") +
                            "  " +
                            GetString(zalacznikAttachments, "KatNachylenia.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);

                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelModulyFotowoltaiczne", "labelModulyFotowoltaiczne");
                // Section subheadings use bold czcionkaBig, then the font goes back to
                // czcionkaMiddle for the value lines after them.
                title.font = new System.Drawing.Font(czcionkaBig, System.Drawing.FontStyle.Bold);
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.font = czcionkaMiddle;
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelProducent", "labelProducent") +
                             "  " +
                             GetString(zalacznikAttachments, "Producent.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelTypModulu", "labelTypModulu") +
                             "  " +
                             GetString(zalacznikAttachments, "TypModulu.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "MocModulow", "MocModulow") +
                            "  " +
                            GetString(zalacznikAttachments, "MocModulu.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelLiczbaModulow", "labelLiczbaModulow") +
                            "  " +
                            GetString(zalacznikAttachments, "LiczbaModulow.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelPradZwarcia", "labelPradZwarcia") +
                            "  " +
                            GetString(zalacznikAttachments, "PradZwarcia.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelMPPprad", "labelMPPprad") +
                            "  " +
                            GetString(zalacznikAttachments, "MppPrad.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelNapiecieObwodu", "labelNapiecieObwodu") +
                            "  " +
                            GetString(zalacznikAttachments, "Napiecie.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelMPPnapiecie", "labelMPPnapiecie") +
                            "  " +
                            GetString(zalacznikAttachments, "MppNapiecie.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);

                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelFalowniki", "labelFalowniki");
                title.font = new System.Drawing.Font(czcionkaBig, System.Drawing.FontStyle.Bold);
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.font = czcionkaMiddle;
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelProducentF", "labelProducentF") +
                             "  " +
                             GetString(zalacznikAttachments, "ProducentF.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelTypFalownika", "labelTypFalownika") +
                             "  " +
                             GetString(zalacznikAttachments, "TypFalownika.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelMocZnamionowa", "labelMocZnamionowa") +
                            "  " +
                            GetString(zalacznikAttachments, "MocZnamionowa.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelLiczbaFalownikow", "labelLiczbaFalownikow") +
                            "  " +
                            GetString(zalacznikAttachments, "LiczbaFalownikow.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelMocMax", "labelMocMax") +
                            "  " +
                            GetString(zalacznikAttachments, "MocMax.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelDCMocMax", "labelDCMocMax") +
                            "  " +
                            GetString(zalacznikAttachments, "DCMoc.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                title.text = Program.interfaceLang.ReadString("ControlZalacznik9", "labelDataBadania", "labelDataBadania") +
                             "  " +
                             GetString(zalacznikAttachments, "DataBadania.Value", "---");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + 10, PrintInstruction.CursorY, title, PrintInstruction.BorderTyp.Empty, 0, 0);
                // Adds a 15-unit gap between the heading block and the table.
                PrintInstruction.CursorY += 15;
                isPodstawoweDanePrinted = true;
            }

            // A title row's TAB_Using flag decides whether the test rows after it are printed.
            // This stays true at the start of each call, which matches resumption, since a call
            // stops only inside a group that was being printed.
            bool printClassObjects = true;
            while (currentRow < protocol.RowCount)
            {
                float rowHeightIfUsing = 0;

                // Title rows open a group. Non-title rows are printed or skipped according to the
                // last title row seen.
                if (protocol.GetRowType(currentRow) == ProtocolTableBase.rowType.TitleRow)
                {
                    printClassObjects = true;
                    // Any value other than "1" skips the title row and, through printClassObjects,
                    // every row up to the next title row, without any space check.
                    if (protocol.ValueNeed(currentRow, "TAB_Using").ToString() != "1")
                    {
                        printClassObjects = false;
                        currentRow++;
                        continue;
                    }
                    PrintTitleRow(false, ref rowHeightIfUsing);
                    // The row is drawn only when it fits strictly above the bottom edge. Otherwise
                    // the method returns false and currentRow stays unchanged, so the row is
                    // retried on the next call.
                    if (PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Bottom - rowHeightIfUsing)
                    {
                        PrintTitleRow(true, ref rowHeightIfUsing);
                        // The drawing methods do not move the cursor, so the cursor is moved here
                        // by the height that was measured.
                        PrintInstruction.CursorY += rowHeightIfUsing;
                        currentRow++;
                    }
                    else return false;
                }
                else
                {
                    if (printClassObjects == false)
                    {
                        currentRow++;
                        continue;
                    }
                    // test row
                    float rowHeightIfUsing1 = 0;
                    float rowHeightIfUsing2 = 0;
                    PrintTestRow(false, ref rowHeightIfUsing1, ref rowHeightIfUsing2);
                    // Checks that both bands together fit before drawing. Example: with Bottom =
                    // 1000, h1 = 42 and h2 = 28, the row is printed only when CursorY is below
                    // 930.
                    if (PrintInstruction.CursorY < (PrintInstruction.obszarZadruku.Bottom - rowHeightIfUsing1 - rowHeightIfUsing2))
                    {
                        PrintTestRow(true, ref rowHeightIfUsing1, ref rowHeightIfUsing2);
                        // The cursor moves down by the full row height, which is both bands
                        // together.
                        PrintInstruction.CursorY += (rowHeightIfUsing1 + rowHeightIfUsing2);
                        currentRow++;
                    }
                    else return false;
                }
            }

            // dodatkowe miejsce między tabelami 
            PrintInstruction.CursorY += 10;
            return true;
        }

        /// <summary>
        /// Calls PrintRows and returns its result: true once the whole table has been printed,
        /// false if more pages are needed.
        /// </summary>
        internal bool Print(long idElement)
        {
            return PrintRows(idElement);
        }

        /// <summary>
        /// Clears the protocol, column-name and style references. The static fonts, the evaluation
        /// lookup table and the width list are left as they are.
        /// </summary>
        public void Dispose()
        {            
            protocol = null;  
            specyficzneKolumny = null;  
            styleTabeli = null;            
        }
    }
}
