/*
 * Prints the framed intro panel, the column-number header row and a legend for one table printout,
 * reading stored values for the record ID given to the constructor and localized label texts.
 * PrintWstep draws a two-column panel in two bands. Each column of a band keeps its own Y cursor
 * from the same start, and the shared PrintInstruction.CursorY then moves to the lower of the two.
 * The frame lines come last, once the full height is known. PrintMinimiseHeader has a measuring
 * mode and a drawing mode that shares one height through its ref parameter, and PrintLegend writes
 * three lines at the cursor.
 */
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace EvvoZa.Wydruk.WzorceTabel {
    internal class WzorTable2016 : WzorTabelBase {
        /// <summary>
        /// Passes the ID and Table2016 to the base constructor, then sets smaller fonts: 5pt for
        /// header and readings, 6pt for the intro. The base constructor runs first, so these fonts
        /// replace whatever it set and are the ones later print calls use.
        /// </summary>
        internal WzorTable2016(Int64 TREk_1_ID) : base(TREk_1_ID, TableAndElements.Table2016) {
            this.styleTabeli.CzcionkaNaglowka = new Font("Arial", 5f);
            this.styleTabeli.CzcionkaPomiarow = new Font("Arial", 5f);
            this.stylWstepu.font = new Font("Arial", 6f);
        }

        internal override void PrintWstep() {
            // The base intro is printed first, so the panel starts wherever the base left CursorY.
            base.PrintWstep();
            PrintTextParameter propTextLabel = new PrintTextParameter();
            PrintTextParameter propTextValue = new PrintTextParameter();
            // The panel is split into two equal columns. For example, a printable width of 700
            // gives 350 per column, and the right column starts at X + 350.
            float columnWidth = PrintInstruction.obszarZadruku.Width / 2;
            // One label object and one value object are reused for every row, and only their text
            // changes. Any format or width set here therefore applies to every later row.
            propTextLabel.font = new Font(this.stylWstepu.font, FontStyle.Bold);
            propTextLabel.format.Alignment = StringAlignment.Near;
            propTextLabel.format.LineAlignment = StringAlignment.Near;
            propTextLabel.color = this.stylWstepu.fontColor;
            propTextValue.font = new Font(this.stylWstepu.font, FontStyle.Regular);
            propTextValue.format.Alignment = StringAlignment.Near;
            propTextValue.format.LineAlignment = StringAlignment.Near;
            propTextValue.color = this.stylWstepu.fontColor;
            propTextValue.width_pix = columnWidth;
            // startY is kept because the vertical frame lines drawn at the end run from here down
            // to the final cursor.
            float startY = PrintInstruction.CursorY;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, startY, PrintInstruction.obszarZadruku.Width, BorderTyp.Normal);
            // The offset of 1 keeps the first text off the top rule.
            float tempCursorY = startY + 1f;
            float tempCursorX = PrintInstruction.obszarZadruku.X;
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup1Title", "labelGroup1Title");
            // PrintLabel returns the height it used, so the cursor is increased by it.
            // PrintLabelAndText returns the next Y itself, so its result is assigned instead.
            tempCursorY += PrintInstruction.PrintLabel(tempCursorX, tempCursorY, propTextLabel, BorderTyp.Empty, -1f);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup1_1", "labelGroup1_1");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup1_1");
            tempCursorY = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup1_2", "labelGroup1_2");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup1_2");
            tempCursorY = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup1_3", "labelGroup1_3");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup1_3");
            tempCursorY = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup1_4", "labelGroup1_4");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup1_4");
            tempCursorY = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup1_5", "labelGroup1_5");
            // The flag is stored as a string, and == compares ordinally and case-sensitively. Only
            // the exact bool.TrueString value "True" prints ✔; "true", empty or null print ✘.
            string strTemp = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonCheckGroup1_5");
            if (strTemp == bool.TrueString) {
                strTemp = "✔";
            } else {
                strTemp = "✘";
            }
            propTextValue.text = strTemp;
            tempCursorY = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            // The right column restarts at the same startY + 1 with its own cursor, so the two
            // groups print side by side instead of one under the other.
            float tempCursorY3 = startY + 1f;
            tempCursorX += columnWidth;
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup3Title", "labelGroup3Title");
            tempCursorY3 += PrintInstruction.PrintLabel(tempCursorX, tempCursorY3, propTextLabel, BorderTyp.Empty, -1f);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup3_1", "labelGroup3_1");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup3_1");
            tempCursorY3 = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY3, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup3_2", "labelGroup3_2");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup3_2");
            tempCursorY3 = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY3, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup3_3", "labelGroup3_3");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup3_3");
            tempCursorY3 = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY3, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup3_4", "labelGroup3_4");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup3_4");
            tempCursorY3 = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY3, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup3_5", "labelGroup3_5");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup3_5");
            tempCursorY3 = PrintInstruction.PrintLabelAndText(tempCursorX, tempCursorY3, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            // The band ends below the taller column. For example, a left cursor of 180 and a right
            // cursor of 210 give CursorY 210.
            if (tempCursorY > tempCursorY3) {
                PrintInstruction.CursorY = tempCursorY;
            } else {
                PrintInstruction.CursorY = tempCursorY3;
            }
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, BorderTyp.Normal);
            // The rule is followed by a gap of 1, and the next line adds another 1 before the
            // lower band's text starts.
            PrintInstruction.CursorY += 1;
            float temps2CursorY = PrintInstruction.CursorY + 1f;
            tempCursorX = PrintInstruction.obszarZadruku.X;
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup2_1", "labelGroup2_1");
            temps2CursorY += PrintInstruction.PrintLabel(tempCursorX, temps2CursorY, propTextLabel, BorderTyp.Empty, -1f); ;
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup2_1");
            propTextValue.width_pix = columnWidth;
            // This value goes through PrintLabel below its own label, not beside it, so long text
            // wraps across the whole column width.
            temps2CursorY += PrintInstruction.PrintLabel(tempCursorX, temps2CursorY, propTextValue, BorderTyp.Empty, -1f);
            // The right column of the lower band starts at the same Y as the left column.
            float temps2CursorY2 = PrintInstruction.CursorY + 1f;
            tempCursorX += columnWidth;
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup4_1", "labelGroup4_1");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup4_1");
            temps2CursorY2 = PrintInstruction.PrintLabelAndText(tempCursorX, temps2CursorY2, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup4_2", "labelGroup4_2");
            propTextValue.text = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "kryptonTextGroup4_2");
            temps2CursorY2 = PrintInstruction.PrintLabelAndText(tempCursorX, temps2CursorY2, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            propTextLabel.text = Program.interfaceLang.ReadString("table2016PanelGorny", "labelGroup4_3", "labelGroup4_3");
            // The signature is stored as a Base64 string of image bytes.
            string imageTemp = Program.protokol.TableAndProtocolElements.LoadData(TableAndElements.Table2016, this._TREk_1_ID, "picturePodpis");
            if (!string.IsNullOrEmpty(imageTemp)) {
                // This decode sits outside the try block, so a string that is not valid Base64
                // throws a FormatException out of this method instead of falling back to the
                // dotted line.
                byte[] bytes = Convert.FromBase64String(imageTemp);
                // The label is printed above the image only when signature data exists.
                temps2CursorY2 += PrintInstruction.PrintLabel(tempCursorX, temps2CursorY2, propTextLabel, BorderTyp.Empty, -1f);
                try {
                    using (MemoryStream stream = new MemoryStream(bytes)) {
                        Bitmap image = new Bitmap(System.Drawing.Image.FromStream(stream));
                        float tempY = temps2CursorY2;
                        // The image is scaled proportionally into a box one column wide and 100
                        // high, and the returned rectangle gives the height it actually took. For
                        // example, a height of 60 moves the cursor 70 below tempY.
                        RectangleF szac = PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, image, new RectangleF(tempCursorX, temps2CursorY2, columnWidth, 100), true);
                        temps2CursorY2 = tempY + (szac.Height + 10);
                    }
                } catch (Exception ex) {
                    // If the image bytes cannot be loaded, a dotted line below three blank lines
                    // leaves room for a handwritten signature.
                    propTextValue.text = "\n\n\n...................................................................";
                    temps2CursorY2 += PrintInstruction.PrintLabel(tempCursorX, temps2CursorY2, propTextValue, BorderTyp.Empty, -1f);
                }
            } else {
                // With no stored signature, the label and the dotted signature line are printed as
                // a label/value pair.
                propTextValue.text = "\n\n\n........................................................................";
                temps2CursorY2 = PrintInstruction.PrintLabelAndText(tempCursorX, temps2CursorY2, propTextLabel, propTextValue, columnWidth, BorderTyp.Empty, -1f, false);
            }
            // The same rule as in the upper band applies: the lower band ends at the taller of its
            // two columns.
            if (temps2CursorY > temps2CursorY2) {
                PrintInstruction.CursorY = temps2CursorY;
            } else {
                PrintInstruction.CursorY = temps2CursorY2;
            }
            // The bottom rule and the three vertical lines (left edge, middle, right edge) are
            // drawn only now, because the panel height is known only after both bands are laid
            // out. The middle line runs through both bands.
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, startY, PrintInstruction.CursorY - startY, BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X + columnWidth, startY, PrintInstruction.CursorY - startY, BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, startY, PrintInstruction.CursorY - startY, BorderTyp.Normal);
            // This leaves a gap of 10 between the panel and whatever prints next.
            PrintInstruction.CursorY += 10;
        }

        /// <summary>
        /// With print false, the method resets wymaganaWysokosc and raises it to the tallest
        /// measured number. With print true, it draws each number cell using the current
        /// wymaganaWysokosc as the height passed to PrintLabel. Only printed columns are counted,
        /// so if columns 0 and 2 print and column 1 does not, they are numbered 1 and 2.
        /// </summary>
        protected override void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc) {
            //printNaglowek
            StringFormat headerFormat = new StringFormat();
            headerFormat.Alignment = StringAlignment.Center;
            headerFormat.LineAlignment = StringAlignment.Center;
            headerFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            headerFormat.Trimming = StringTrimming.EllipsisWord;
            // pointer moves right by each printed column's width, so the cells sit edge to edge.
            // Hidden columns take no space.
            float pointer = PrintInstruction.obszarZadruku.X;
            if (!print) {
                wymaganaWysokosc = 0f;
            }
            int currentColumn = 0;
            for (int i = 0; i < listaKolumn.Count; i++) {
                if (listaKolumn[i].print) {
                    currentColumn++;
                    if (print) {
                        PrintTextParameter printTextColumn = new PrintTextParameter();
                        printTextColumn.font = this.styleTabeli.CzcionkaNaglowka;
                        printTextColumn.format = headerFormat;
                        printTextColumn.text = currentColumn.ToString();
                        printTextColumn.width_pix = listaKolumn[i].width;
                        printTextColumn.color = this.styleTabeli.KolorNaglowkaText;
                        PrintInstruction.PrintLabel(pointer, PrintInstruction.CursorY, printTextColumn, BorderTyp.Normal, wymaganaWysokosc, this.styleTabeli.KolorNagowkaTlo);
                        pointer += listaKolumn[i].width;
                    } else {
                        // Each number is measured with the column width truncated to int as its
                        // wrapping width, using the same format that is used for drawing.
                        SizeF size = PrintInstruction.kartka.Graphics.MeasureString(currentColumn.ToString(), this.styleTabeli.CzcionkaNaglowka, (int)listaKolumn[i].width, headerFormat);
                        if (wymaganaWysokosc < size.Height) {
                            wymaganaWysokosc = size.Height;
                        }
                    }
                }
            }
            if (print) {
                // The cursor moves down only in drawing mode, by the row height plus 0.5.
                // Measuring leaves CursorY unchanged.
                PrintInstruction.CursorY = PrintInstruction.CursorY + wymaganaWysokosc + 0.5f;
            }
        }

        internal static void PrintLegend() {
            // Each of the three legend lines gets its own new parameter object with 10pt regular
            // Arial and text read from the Print section of printLang.
            List<PrintTextParameter> texstLegend = new List<PrintTextParameter>();
            PrintTextParameter textLegend = new PrintTextParameter();
            textLegend.font = new Font("Arial", 10, FontStyle.Regular);
            textLegend.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend1", "TableHLegend1");
            texstLegend.Add(textLegend);
            textLegend = new PrintTextParameter();
            textLegend.font = new Font("Arial", 10, FontStyle.Regular);
            textLegend.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend2", "TableHLegend2");
            texstLegend.Add(textLegend);
            textLegend = new PrintTextParameter();
            textLegend.font = new Font("Arial", 10, FontStyle.Regular);
            textLegend.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend3", "TableHLegend3");
            texstLegend.Add(textLegend);
            // PrintText returns the Y after the last legend line, and that value becomes the new
            // CursorY.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, texstLegend, BorderTyp.Empty, 0, 0);
        }
    }
}
