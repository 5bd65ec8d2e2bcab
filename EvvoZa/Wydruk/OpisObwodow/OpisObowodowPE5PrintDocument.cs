/*
 * Prints circuit description labels, one circuit per cell, with up to eight cells on each
 * landscape page. The parameters object holds the circuit list, a count of circuits printed so
 * far, the first cell to use and a background colour. HasMoreElements compares the count with the
 * list size. OnBeginPrint resets the count and loads the start cell and the cell layout.
 * PrintCurrentElement then walks the cells of a page, and PrintControl draws each cell: title,
 * circuit name, name and value rows, logo and an author footer.
 */
using BraroRa.Wydruki;
using EvvoZa;
using EvvoZa.resource;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using BraroRa;

namespace EvvoZa.Wydruk.OpisObwodow
{
    class opisObwodowPE5PrintDocument : BraroRaPrintDocument
    {
        /// <summary>
        /// Static, so it is shared by every instance of this document. OnBeginPrint overwrites it
        /// from the parameters at the start of each print run, and PrintCurrentElement resets it to
        /// 1 after a full page.
        /// </summary>
        static int startCell = 1;
        ClassPrintControlkiTools kontrolkiTools;

        internal opisObwodowPE5PrintDocument(ParametryDrukuClass _parametry)
            : base(_parametry)
        { 
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc = 0;
            startCell = ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).startCell;
            // The cell layout comes from the user's label settings, and the preview flag is passed
            // along with them.
            kontrolkiTools = new ClassPrintControlkiTools(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet, isPreview);
        }

        /// <summary>
        /// Draws one circuit into the given cell. obwod must hold at least one entry: entry 0 is
        /// the circuit name. Every later entry is a row whose name and value are separated by a
        /// tab, because both parts of the split are read.
        /// </summary>
        private void PrintControl(RectangleF obszar, List<string> obwod)
        {
            float nextY = obszar.Y + 10;
            Font calkowiteFont = new Font("Arial", 12, FontStyle.Bold);
            Font wykresFont = new Font("Arial", 10, FontStyle.Regular);

            string translateForm = "frmOpisObwodow";
            Color backgroundColor = ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).kolorTla;
            PrintInstruction.kartka.Graphics.FillRectangle(new SolidBrush(backgroundColor), obszar);
            PrintInstruction.kartka.Graphics.DrawRectangle(Pens.Black, obszar.X, obszar.Y, obszar.Width, obszar.Height);

            // The inner area is shifted by 5 and shrunk by 20, which leaves a 5-unit margin on the
            // left and top and 15 on the right and bottom. For a 200 by 100 cell at (0,0), the
            // content area starts at (5,5) and is 180 by 80.
            obszar.Offset(5, 5);
            obszar.Width -= 20;
            obszar.Height -= 20;

            PrintInstruction.PrintTextParameter printTextParameter = new PrintInstruction.PrintTextParameter();
            printTextParameter.font = wykresFont;
            printTextParameter.format.Alignment = StringAlignment.Near;
            printTextParameter.format.LineAlignment = StringAlignment.Center;
            printTextParameter.width_pix = obszar.Width;
            printTextParameter.text = Program.interfaceLang.ReadString(translateForm, "labelTitle2","labelTitle2");
            nextY += PrintInstruction.PrintLabel(obszar.X, nextY, printTextParameter, PrintInstruction.BorderTyp.Empty, 0, backgroundColor);


            printTextParameter = new PrintInstruction.PrintTextParameter();
            printTextParameter.font = calkowiteFont;
            printTextParameter.format.Alignment = StringAlignment.Center;
            printTextParameter.format.LineAlignment = StringAlignment.Center;
            printTextParameter.width_pix = obszar.Width;
            printTextParameter.text = obwod[0];
            nextY += PrintInstruction.PrintLabel(obszar.X, nextY, printTextParameter, PrintInstruction.BorderTyp.Empty, 0,backgroundColor);

            nextY += 10;
            // startY is where the row grid begins, below the title and the circuit name.
            float startY = nextY;

            // The logo takes 20% of the content width and 5% of its height and sits in the
            // bottom-right corner.
            RectangleF logoPos = new RectangleF();
            logoPos.Width = obszar.Width * 0.2f;
            logoPos.Height = obszar.Height * 0.05f;
            logoPos.X = obszar.Right - (logoPos.Width);
            logoPos.Y = obszar.Bottom - logoPos.Height;
            PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, Zasoby.LoadImage("Other.defaultLogo.png"), logoPos, true, new RectangleF());

            printTextParameter = new PrintInstruction.PrintTextParameter();
            printTextParameter.font = new Font(wykresFont.FontFamily, 6, FontStyle.Regular);
            printTextParameter.format.Alignment = StringAlignment.Near;
            printTextParameter.format.LineAlignment = StringAlignment.Far;
            printTextParameter.width_pix = obszar.Width;
            System.Collections.Generic.Dictionary<reg.reg.registrationKey, string> regDic = Registration2.getData();
            // If the registration data lacks either the name or the company, both footer lines
            // read DEMO instead.
            if (!regDic.ContainsKey(reg.reg.registrationKey.name) || !regDic.ContainsKey(reg.reg.registrationKey.company))
            {
                printTextParameter.text = Program.interfaceLang.ReadString(translateForm, "wykonal", "wykonal") + "\nDEMO\nDEMO";
            }
            else
            {
                printTextParameter.text = Program.interfaceLang.ReadString(translateForm, "wykonal", "wykonal") + "\n" +
                                          Registration2.getData()[reg.reg.registrationKey.name] + "\n" +
                                          Registration2.getData()[reg.reg.registrationKey.company];
            }
            SizeF wykonanoSize = PrintInstruction.PrintTextWithFormatingCalculateSize(printTextParameter);
            PrintInstruction.PrintText(obszar.X, obszar.Bottom - wykonanoSize.Height, printTextParameter, PrintInstruction.BorderTyp.Empty, wykonanoSize.Height,0);
            // wykonanoY is the top of the footer text, which is drawn so that its bottom meets the
            // bottom of the content area. No row may extend below this line.
            float wykonanoY = obszar.Bottom - wykonanoSize.Height;

            // Column shares of the two-column row grid: 25 for the name and 75 for the value.
            List<int> liczWart = new List<int>();
            liczWart.Add(25);
            liczWart.Add(75);
            // One row for each entry after the circuit name, so a circuit with only a name gets an
            // empty array and no rows are drawn.
            PrintInstruction.PrintTextParameter[][] params2 = new PrintInstruction.PrintTextParameter[obwod.Count - 1][];
            for (int i = 1; i < obwod.Count; i++)
            {
                PrintInstruction.PrintTextParameter param1 = new PrintInstruction.PrintTextParameter();
                param1.font = wykresFont;
                param1.format.Alignment = StringAlignment.Near;
                param1.format.LineAlignment = StringAlignment.Center;
                param1.width_pix = obszar.Width / 0.8f;
                param1.text = obwod[i].Split('\t')[0];

                PrintInstruction.PrintTextParameter param2 = new PrintInstruction.PrintTextParameter();
                param2.font = wykresFont;
                param2.format.Alignment = StringAlignment.Near;
                param2.format.LineAlignment = StringAlignment.Center;
                param2.width_pix = obszar.Width / 0.2f;
                param2.text = obwod[i].Split('\t')[1];
                params2[i - 1] = new PrintInstruction.PrintTextParameter[] { param1, param2 };
            }
            // params3 is the overflow row: an empty name cell and a "+ N" value cell, printed in
            // place of the rows that do not fit.
            PrintInstruction.PrintTextParameter[][] params3 = new PrintInstruction.PrintTextParameter[1][];
            PrintInstruction.PrintTextParameter param4 = new PrintInstruction.PrintTextParameter();
            param4.font = wykresFont;
            param4.format.Alignment = StringAlignment.Near;
            param4.format.LineAlignment = StringAlignment.Center;
            param4.width_pix = obszar.Width / 0.8f;
            param4.text = "";

            PrintInstruction.PrintTextParameter param3 = new PrintInstruction.PrintTextParameter();
            param3.font = wykresFont;
            param3.format.Alignment = StringAlignment.Near;
            param3.format.LineAlignment = StringAlignment.Center;
            param3.width_pix = obszar.Width / 0.2f;
            param3.text = "+ 1";
            params3[0] = new PrintInstruction.PrintTextParameter[] { param4, param3 };

            // The overflow row's height is measured once, with the text "+ 1", and is reserved
            // below ordinary rows.
            var szerokoscLiniNaPodsumowanie = PrintInstruction.PrintGridRow_CalculateHeight(liczWart, params3[0], PrintInstruction.BorderTyp.Normal, obszar.X, nextY, obszar.Width);


            nextY = startY;
            for (int i = 0; i < params2.Length; i++)
            {
                bool drukowac = true;
                float obecnaWysokoscLini = PrintInstruction.PrintGridRow_CalculateHeight(liczWart, params2[i], PrintInstruction.BorderTyp.Normal, obszar.X, nextY, obszar.Width);
                // A row is drawn only if it fits above the footer. For every row except the last
                // two, room for the overflow row must also remain below it, so that row can still
                // be printed if a later row does not fit.
                if (nextY + obecnaWysokoscLini <= wykonanoY)
                {
                    if (i < params2.Length - 2)
                    {
                        if(nextY + obecnaWysokoscLini +szerokoscLiniNaPodsumowanie <= wykonanoY)
                        {
                            drukowac = true;
                        }
                        else
                        {
                            drukowac = false;
                        }
                    }
                }
                else
                {
                    drukowac = false;
                }
                if (drukowac)
                {
                    // PrintGridRow returns the Y below the drawn row, which becomes the top of the
                    // next one.
                    nextY = PrintInstruction.PrintGridRow(liczWart, params2[i], PrintInstruction.BorderTyp.Normal, obszar.X, nextY, obszar.Width);
                }
                else
                {
                    // When a row is refused, the overflow row shows how many rows are left,
                    // including this one, and drawing of the cell stops. For example, with 6 rows,
                    // if row index 2 fits but leaves no room for the overflow row, "+ 4" is
                    // printed in its place.
                    params3[0][1].text = "+ " + (params2.Length - i).ToString();
                    PrintInstruction.PrintGridRow(liczWart, params3[0], PrintInstruction.BorderTyp.Normal, obszar.X, nextY, obszar.Width);
                    return;
                }
            }
        }

        /// <summary>
        /// Fills the cells of one page from startCell to 8, taking circuits in order through
        /// wydrukowanoIlosc, and returns as soon as every circuit has been printed. For example,
        /// with startCell 3 and 10 circuits, the first page fills cells 3 to 8 with circuits 0 to 5
        /// and startCell becomes 1. The next page then fills cells 1 to 4 with circuits 6 to 9.
        /// </summary>
        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            BraroRaTools.CorectScaleForPrinting(BraroRa.Wydruki.PrintInstruction.kartka.PageSettings.PaperSize,
                BraroRa.Wydruki.PrintInstruction.kartka.PageSettings.Landscape);

            for (int i = startCell; i <= 8; i++)
            {
                RectangleF rectangle = kontrolkiTools.ObszarKomorki(i);
                PrintControl(rectangle, ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).obowdy[((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc]);
                ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc++;
                if (((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc >= ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).obowdy.Count)
                {
                    return;
                }
            }
            // Reached only after cell 8, so every following page starts from the first cell.
            startCell = 1;
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            // Every page is forced to landscape orientation.
            e.PageSettings.Landscape = true;
        }
    }

    public class PE5ParametryDrukuOpisObwodowClass : ParametryDrukuClass
    {
        internal int wydrukowanoIlosc = 0;
        /// <summary>
        /// True while some circuits have not yet been printed; the count is reset in OnBeginPrint.
        /// </summary>
        public override bool HasMoreElements()
        {
            return wydrukowanoIlosc < obowdy.Count;
        }
        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new opisObwodowPE5PrintDocument(this);
        }

        /// <summary>
        /// Each inner list is one circuit: its name first, then the tab-separated name and value
        /// rows.
        /// </summary>
        internal List<List<string>> obowdy = new List<List<string>>();
        /// <summary>
        /// Cell number, from 1 to 8, where the first page starts; later pages start at 1.
        /// </summary>
        internal int startCell = 1;
        internal Color kolorTla = Color.White;
    }
}
