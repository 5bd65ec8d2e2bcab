#region opis/history 
////////////////////////////////////////////////////////////////////////////////
/// printInformationsExtend.cs
////////////////////////////////////////////////////////////////////////////////
// opis:
// Drukuje informacje dodatkowe 
////////////////////////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Data.SQLite;
using BraroRa.Wydruki;
using BraroRa;
using ComponentFactory.Krypton.Toolkit;

#endregion
namespace EvvoZa.Wydruk
{

    /// <summary>
    /// Prints the additional-information section as a sequence of stages driven by etap (0, 1, 2,
    /// 4, 5, 6, 7). When a page fills, PrintPage returns end = false and keeps the unprinted rest
    /// of the text or table in static fields, and the next call resumes in the same stage. When a
    /// stage finishes, control falls through to the next stage on the same page.
    /// ResetPrintInformationExtend has to run before each new printout, because all of this state
    /// is static.
    /// </summary>
    internal class PrintInformationExtend
    {
        /// <summary>
        /// Fonts are created once and shared by every page. czcionkaSmall is used for the
        /// label-and-text lines and for the remark bodies.
        /// </summary>
        static private Font czcionkaSmall = new Font("Arial", 8);
        static private Font czcionkaMidle = new Font("Arial", 10);
        static private Font czcionkaBig = new Font("Arial", 12);
        static private Color HeaderTextColor = Color.Black;

        /// <summary>
        /// Informacje dodatkowe
        /// 0 - Opis instalacji
        /// 1 - Pomiarowcy
        /// 2 - Przyrządy
        /// 4 - Uwagi do orzeczenia
        /// 5 - Ograniczenia podczas pomiarów
        /// 6 - Niezgodności z aktualnymi normami
        /// 7 - Koniec
        /// </summary>
        static int etap = 0;

        /// <summary>
        /// Tabela składająca się z pomiarowców (nadawana automatycznie na pierwszej stronie z informacjami dodatkowymi.
        /// Tabela zostaje wycięta i używana przez kolejne strony z protokoł, kiedy Tabela zostanie niepotrzebna to obiekt jest usuwany.
        /// Zabezpiecza przed zbyt wielkim użyciem licznika GDI (Windows ma ograniczenia dla ilości GDI obiektów)
        /// </summary>
        static DataTable tabelaPomiarowcy = null;

        /// <summary>
        /// Index, na którym skończyło drukowanie pomiarowców
        /// </summary>
        static int tabelaPomiarowcy_StartIndex = -1;

        /// <summary>
        /// Obiekt aby wyciąć ze stringa Uwag do orzeczenia to co już zostało wydrukowane.
        /// </summary>
        static string uwagiDoOrzeczenia = null;
        /// <summary>
        /// Each of these holds the part of its text that has not been printed yet. Null means the
        /// text has not been loaded for the current stage. A stage loads and trims its text only
        /// while the field is null.
        /// </summary>
        private static string nonComplianceWithCurrentStandards = null;
        private static string limitationsDuringMeasurements = null;
        /// <summary>
        /// Unlike the other three, this one is reloaded whenever it is null or empty, not only when
        /// it is null.
        /// </summary>
        private static string opisinstalacjitext = null;

        /// <summary>
        /// Must be called before a new printout. It also clears the pending text of the
        /// description, remarks, limitations and non-compliance, so no text left from an earlier
        /// run is printed.
        /// </summary>
        internal static void ResetPrintInformationExtend()
        {
            // Stage 0 is the installation description, so the next PrintPage starts from the
            // beginning of the section.
            etap = 0;
            uwagiDoOrzeczenia = null;
            nonComplianceWithCurrentStandards = null;
            limitationsDuringMeasurements = null;
            opisinstalacjitext = null;
            tabelaPomiarowcy = null;
            // -1 is the start index handed to PrintStaticTable2 for a table that has not started
            // printing.
            tabelaPomiarowcy_StartIndex = -1;
        }

        /// <summary>
        /// Drukowanie strony
        /// </summary>
        /// <param name="end">Czy jest to ostatnia strona</param>
        internal static void PrintPage(out Boolean end)
        {
            // The header is printed on every page, before the stage content.
            PE5ParametryDrukuClass.PrintHeader();

            // The heading style (bold Header3 font, near alignment, Header3 colour) is shared by
            // every stage heading on this page.
            PrintInstruction.PrintTextParameter text = new PrintInstruction.PrintTextParameter();
            text.font = new Font(((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.font, FontStyle.Bold);
            text.format.Alignment = System.Drawing.StringAlignment.Near;
            text.format.LineAlignment = System.Drawing.StringAlignment.Near;
            text.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.fontColor;

            PrintInstruction.BorderTyp border = PrintInstruction.BorderTyp.Normal;

            
                 // The stages are separate if blocks, not an else-if chain. When a stage finishes,
                 // it sets etap and the following block runs on the same page with the space that
                 // is left.
                 if (etap == 0)
                {
                    // If the description is switched off, the stage is skipped and etap moves
                    // straight to 1.
                    if (((PE5ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.opisInstalacji)
                    {
                        // TrimEnd(':') removes the trailing colon from the UI label so that it can
                        // be used as a heading.
                        text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalationInformation", "labelInstalationInformation").TrimEnd(':');
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.backgroundColor);
                        PrintInstruction.CursorY += 10;

                        // ----------------------------
                        // Inspektor
                        // ----------------------------

                        PrintInstruction.PrintTextParameter tHead = new PrintInstruction.PrintTextParameter();
                        tHead.font = czcionkaSmall;
                        tHead.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInspectorName", "labelInspectorName");
                        
                        PrintInstruction.PrintTextParameter textOpisInspektora = new PrintInstruction.PrintTextParameter(); //to opis inspektora
                        textOpisInspektora.font = czcionkaSmall;
                        // The inspector line has no length check and is printed in full on every
                        // page on which stage 0 runs.
                        textOpisInspektora.text = Program.protokol.mainInformationData.Inspektor;

                        PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY,
                            tHead,
                            textOpisInspektora,
                            PrintInstruction.obszarZadruku.Width,
                            PrintInstruction.BorderTyp.Empty);

                        // ----------------------------
                        // Opis prac
                        // ----------------------------
                        tHead.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelOpisPrac", "labelOpisPrac");

                        textOpisInspektora.text = Program.protokol.mainInformationData.OpisPrac; //to opis stanowiska pracy
                        // The text is loaded from the protocol only when no remainder is pending,
                        // so a continuation page prints the rest and not the whole text again.
                        if(string.IsNullOrEmpty(opisinstalacjitext))
                        {
                            opisinstalacjitext = Program.protokol.mainInformationData.OpisPrac;
                        }
                        textOpisInspektora.text = opisinstalacjitext;
                        int characters;
                        // Counts how many characters fit between the cursor and the page bottom,
                        // less 200. For example, if 600 of 1000 characters fit, the first 600 are
                        // printed and the last 400 are kept for the next page.
                        PrintInstruction.MeasureTextCharacterCount(PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - 200, textOpisInspektora, PrintInstruction.BorderTyp.Empty, 0, out characters);
                        textOpisInspektora.text = opisinstalacjitext.Substring(0, characters);

                        PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY,
                            tHead,
                            textOpisInspektora,
                            PrintInstruction.obszarZadruku.Width,
                            PrintInstruction.BorderTyp.Empty);
                        // Keeps only the unprinted tail. An empty tail means the description is
                        // complete.
                        opisinstalacjitext = opisinstalacjitext.Substring(characters);
                        if(opisinstalacjitext.Length == 0)
                        {
                            // Setting the field to null lets the next printout load the text
                            // again.
                            opisinstalacjitext = null;
                            
                        }
                        else
                        {
                            // The page is full. etap stays 0, so the next call prints the heading
                            // and the inspector line again before the rest of the description.
                            end = false;
                            return;
                        }
                        PrintInstruction.CursorY += 10;
                    }
                    etap = 1;
                }
                if (etap == 1)
                {
                    if (((PE5ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.instalatorzy)
                    {
                        //tworzenie kolumn
                        List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
                        // Loads the column definitions for the persons table. Their MinimumWidth
                        // values are then scaled and used as relative width weights.
                        Program.bazaDanych.WczytajKolumny(columns, "OSOBY_Protocol", "controlDefinicje", 1);
                        float suma = 0;

                        // Iterates backwards so that RemoveAt does not shift columns that have not
                        // been visited yet.
                        for (int i = columns.Count - 1; i > -1; i--)
                        {
                            DataGridViewColumn col = columns[i];

                            switch (col.Name)
                            {
                                case "OSO_Podpis":
                                    // Multiplies the base widths: signature ×30, licence number
                                    // and address ×15, position ×12, all others ×10. A column with
                                    // base 1 therefore weighs 30, 15, 12 or 10.
                                    columns[i].MinimumWidth = col.MinimumWidth * 30;
                                    break;

                                case "OSO_NrUprawnien":
                                case "OSO_Adres":
                                    columns[i].MinimumWidth = col.MinimumWidth * 15;
                                    break;

                                case "OSO_Stanowisko":
                                    columns[i].MinimumWidth = col.MinimumWidth * 12;
                                    break;

                                default:
                                    columns[i].MinimumWidth = col.MinimumWidth * 10;
                                    break;
                            }

                            // Button columns are removed from the printout. Only visible,
                            // non-button columns add their scaled width to suma.
                            if (col is DataGridViewButtonColumn || col is KryptonDataGridViewButtonColumn)
                            {
                                columns.RemoveAt(i);
                            }
                            else if (columns[i].Visible)
                            {
                                suma += columns[i].MinimumWidth;
                            }
                        }

                        // The persons are loaded once, on the first page of this stage. On
                        // continuation pages the same table and the same start index are reused.
                        if (tabelaPomiarowcy == null)
                        {
                            tabelaPomiarowcy = Program.protokol.mainInformationData.InstalatorzyGet();
                            tabelaPomiarowcy_StartIndex = -1;
                        }
                        // The heading is printed on every page of this stage, including
                        // continuation pages.
                        text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInspector", "labelInspector").TrimEnd(':');
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.backgroundColor);
                        PrintInstruction.CursorY += 10;

                        //szeroksoci odpowiednie dla Imienia i Nazwiska
                        int startColumn;
                        // The header widths of the columns at positions 1 and 2 are the starting
                        // minimums. The loop below widens them to the widest first name and
                        // surname found in the rows. This code needs at least three columns to
                        // remain after the removal above.
                        float Imiezmaxszerokosc = PrintInstruction.kartka.Graphics.MeasureString(columns[1].HeaderText, PrintInstruction.staticTableStyle.tableFont).Width;
                        float Nazwiskozmaxszerokosc = PrintInstruction.kartka.Graphics.MeasureString(columns[2].HeaderText, PrintInstruction.staticTableStyle.tableFont).Width;

                        for (int i = 0; i < tabelaPomiarowcy.Rows.Count; i++)
                        {
                            Imiezmaxszerokosc = Math.Max(PrintInstruction.kartka.Graphics.MeasureString(tabelaPomiarowcy.Rows[i]["OSO_Imie"].ToString(), PrintInstruction.staticTableStyle.tableFont).Width, Imiezmaxszerokosc);
                            Nazwiskozmaxszerokosc = Math.Max(PrintInstruction.kartka.Graphics.MeasureString(tabelaPomiarowcy.Rows[i]["OSO_Nazwisko"].ToString(), PrintInstruction.staticTableStyle.tableFont).Width, Nazwiskozmaxszerokosc);
                        }

                        // suwak is the number of page units per unit of column weight. For
                        // example, a width of 700 and a suma of 140 give 5, so a first name 120
                        // units wide becomes a weight of 120/5 + 4 = 28.
                        float suwak = (PrintInstruction.obszarZadruku.Width / suma);
                        foreach (DataGridViewColumn c in columns)
                        {
                            if (c.Name == "OSO_Imie")
                            {
                                c.MinimumWidth = (int)(Imiezmaxszerokosc / suwak) + 4;
                            }
                            else if (c.Name == "OSO_Nazwisko")
                            {
                                c.MinimumWidth = (int)(Nazwiskozmaxszerokosc / suwak) + 4;
                            }
                            else if (c.Name == "OSO_Podpis")
                            {
                                // The signature column gets the width that is left: the weights of
                                // columns 1 through Count-2 are summed (the first and last columns
                                // are skipped), and lewo is Width/suwak minus that sum. For
                                // example, 700/5 − 100 gives 40.
                                int fixed_szer = 0;
                                for (int i = 1; i < columns.Count - 1; i++)
                                {
                                    fixed_szer += columns[i].MinimumWidth;
                                }

                                int lewo = (int)((PrintInstruction.obszarZadruku.Width - fixed_szer * suwak) / suwak);
                                c.MinimumWidth = lewo;
                            }
                        }

                        //drukowanie tabeli
                        PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(columns, tabelaPomiarowcy, null, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, BraroRaTools.ConvertToPixelYf(25), tabelaPomiarowcy_StartIndex, out startColumn);

                        // For example, with 10 rows and row 6 as the last printed, the next page
                        // starts at 7 and returns end = false. Reaching row 9 finishes the table.
                        if (startColumn < tabelaPomiarowcy.Rows.Count - 1)
                        {
                            tabelaPomiarowcy_StartIndex = startColumn + 1;
                            end = false;
                            return;
                        }
                        else
                        {
                            tabelaPomiarowcy_StartIndex = -1;
                            // The table is disposed and set to null as soon as it is finished, so
                            // it is not kept alive for the remaining stages.
                            tabelaPomiarowcy.Dispose();
                            tabelaPomiarowcy = null;
                        }
                    }
                    etap = 2;
                }

                if (etap == 2)
                {

                    // The instruments table is printed whole with PrintStaticTable, without a
                    // start index, so it is never split across pages by this code. The local
                    // tabelaPomiarowcy is a separate variable from the static field of the same
                    // name.
                    if (((PE5ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.przyzady)
                    {
                        PrintInstruction.CursorY += 10;
                        //tworzenie kolumn
                        List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
                        Program.bazaDanych.WczytajKolumny(columns, "MIERNIKI_Protocol", "controlDefinicje", 1);
                        for (int i = columns.Count - 1; i > -1; i--)
                        {
                            if (columns[i] is DataGridViewButtonColumn || columns[i] is KryptonDataGridViewButtonColumn)
                            {
                                columns.RemoveAt(i);
                            }
                        }

                        DataTable tabelaPomiarowcy = Program.protokol.mainInformationData.MiernikiGet();
                        text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelMierniki", "labelMierniki").TrimEnd(':');
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.backgroundColor);
                        PrintInstruction.CursorY += 10;

                        //drukowanie tabeli
                        PrintInstruction.CursorY = PrintInstruction.PrintStaticTable(columns, tabelaPomiarowcy, null, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);
                    }
                    // The next stage is 4. There is no stage 3 in this sequence.
                    etap = 4;
                }
                if (etap == 4)
                {

                    //Uwagi do orzeczenia
                    if (((PE5ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.uwagiDoOrzeczenia)
                    {
                        PrintInstruction.CursorY += 10;

                        text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelUwagiDoOreczenia", "labelUwagiDoOreczenia").TrimEnd(':');
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.backgroundColor);
                        PrintInstruction.CursorY += 10;

                        PrintInstruction.PrintTextParameter textNormalnyPrzyklad = new PrintInstruction.PrintTextParameter();            
                        // The remarks are loaded and trimmed only when no remainder is pending
                        // from a previous page.
                        if (uwagiDoOrzeczenia == null)
                        {
                            uwagiDoOrzeczenia = Program.protokol.mainInformationData.UwagiDoOrzeczenia.Trim();
                        }
                        if(string.IsNullOrEmpty(uwagiDoOrzeczenia))
                        {
                            // Empty or whitespace-only remarks are printed as a short line of
                            // heavy dash characters instead.
                            uwagiDoOrzeczenia = "━━━";
                        }
                        textNormalnyPrzyklad.font = czcionkaSmall;
                        textNormalnyPrzyklad.text = uwagiDoOrzeczenia;

                        int characters;
                        // Fits the text into the space down to 10 units above the page bottom,
                        // using the Soft border that the text is printed with below.
                        PrintInstruction.MeasureTextCharacterCount(PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - 10, textNormalnyPrzyklad, PrintInstruction.BorderTyp.Soft, 0, out characters);

                        textNormalnyPrzyklad.text = uwagiDoOrzeczenia.Substring(0, characters);

                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, textNormalnyPrzyklad, PrintInstruction.BorderTyp.Soft, 0, 0);
                        // The printed part is cut off. A non-empty remainder ends the page, and
                        // the heading is printed again on the next page before the rest.
                        uwagiDoOrzeczenia = uwagiDoOrzeczenia.Substring(characters);

                        if(uwagiDoOrzeczenia.Length == 0)
                        {
                            uwagiDoOrzeczenia = null;
                        }
                        else
                        {
                            end = false;
                            return;
                        }
                    }
                    else
                    {
                        // When remarks are switched off, a pending remainder is dropped, so the
                        // stage completes.
                        uwagiDoOrzeczenia = null;
                    }

                    // If remarks are turned off, any text left over from before is dropped, and
                    // then the step moves on.
                    if (uwagiDoOrzeczenia == null)
                    {
                        etap = 5;
                    }
                }

                if (etap == 5)
                {
                    
                    //Ograniczenia podczas pomiarów
                    if (((PE5ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.limitationsForMeasurements)
                    {
                        PrintInstruction.CursorY += 10;

                        text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelLimitationsDuringMeasurements", "labelLimitationsDuringMeasurements").TrimEnd(':');
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.backgroundColor);
                        PrintInstruction.CursorY += 10;

                        PrintInstruction.PrintTextParameter textNormalnyPrzyklad = new PrintInstruction.PrintTextParameter();
                        // Same pattern as the remarks stage: load and trim once, substitute the
                        // dash line for empty text, print what fits, and keep the tail.
                        if (limitationsDuringMeasurements == null)
                        {
                            limitationsDuringMeasurements = Program.protokol.mainInformationData.LimitationsDuringMeasurements.Trim();
                        }
                        if(string.IsNullOrEmpty(limitationsDuringMeasurements))
                        {
                            limitationsDuringMeasurements = "━━━";
                        }
                        textNormalnyPrzyklad.font = czcionkaSmall;
                        textNormalnyPrzyklad.text = limitationsDuringMeasurements;

                        int characters;
                        PrintInstruction.MeasureTextCharacterCount(PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - 10, textNormalnyPrzyklad, PrintInstruction.BorderTyp.Soft, 0, out characters);

                        textNormalnyPrzyklad.text = limitationsDuringMeasurements.Substring(0, characters);

                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, textNormalnyPrzyklad, PrintInstruction.BorderTyp.Soft, 0, 0);
                        // The unprinted tail stays in the field, and etap remains 5 until it is
                        // empty.
                        limitationsDuringMeasurements = limitationsDuringMeasurements.Substring(characters);

                        if(limitationsDuringMeasurements.Length == 0)
                        {
                            limitationsDuringMeasurements = null;
                        }
                        else
                        {
                            end = false;
                            return;
                        }
                    }
                    else
                    {
                        // When the option is off, the pending text is cleared so that etap can
                        // move on to 6.
                        limitationsDuringMeasurements = null;
                    }

                    if (limitationsDuringMeasurements == null)
                    {
                        etap = 6;
                    }
                }
                if (etap == 6)
                {

                    if (((PE5ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.NonComplianceWithCurrentStandards)
                    {
                        PrintInstruction.CursorY += 10;

                        text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "NonComplianceWithCurrentStandards", "NonComplianceWithCurrentStandards").TrimEnd(':');
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, border, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header3.backgroundColor);
                        PrintInstruction.CursorY += 10;

                        PrintInstruction.PrintTextParameter textNormalnyPrzyklad = new PrintInstruction.PrintTextParameter();
                        if (nonComplianceWithCurrentStandards == null)
                        {
                            // Loaded and trimmed only when no remainder is pending.
                            nonComplianceWithCurrentStandards = Program.protokol.mainInformationData.NonComplianceWithCurrentStandards.Trim();
                        }
                        if (string.IsNullOrEmpty(nonComplianceWithCurrentStandards))
                        {
                            nonComplianceWithCurrentStandards = "━━━";
                        }
                        textNormalnyPrzyklad.font = czcionkaSmall;
                        textNormalnyPrzyklad.text = nonComplianceWithCurrentStandards;
                        // szer is the vertical space left on the page below the cursor, not a
                        // width.
                        float szer = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY;
                        // Only this stage checks for space before measuring. If fewer than 10
                        // units remain, the page ends after the heading, and the next call prints
                        // the heading again followed by the full text.
                        if (szer - 10 < 0)
                        {
                            end = false;
                            return;
                        }
                        int characters;
                        PrintInstruction.MeasureTextCharacterCount(szer - 10, textNormalnyPrzyklad, PrintInstruction.BorderTyp.Soft, 0, out characters);

                        textNormalnyPrzyklad.text = nonComplianceWithCurrentStandards.Substring(0, characters);

                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, textNormalnyPrzyklad, PrintInstruction.BorderTyp.Soft, 0, 0);
                        // The printed part is removed, so the field always holds only what still
                        // has to be printed.
                        nonComplianceWithCurrentStandards = nonComplianceWithCurrentStandards.Substring(characters);

                        if (nonComplianceWithCurrentStandards.Length == 0)
                        {
                            nonComplianceWithCurrentStandards = null;
                        }
                        else
                        {
                            end = false;
                            return;
                        }
                    }
                    else
                    {
                        // Switched off: any remainder is cleared so the stage completes.
                        nonComplianceWithCurrentStandards = null;
                    }
                    if (nonComplianceWithCurrentStandards == null)
                    {
                        etap = 7;
                    }

                }
                    // end becomes true only after every stage has completed. While etap is below
                    // 7, the printing loop is told to request another page.
                    if (etap == 7)
                {
                        end = true;
                }
                else
                {
                    end = false;
                }
        }
    }
}
