/*
 * Prints a multi-page report for one record. The constructor loads three things through
 * Program.protokol.Zalaczniki: a dictionary of JSON strings, and two tables of Base64 images with
 * captions. PrintTable is called again and again, and uses step to choose the section to print:
 * the header block, then the measurement table with curve images, then the attachment images.
 * Every print call moves the shared PrintInstruction.CursorY down the page. When an image does not
 * fit, the element field records the row to resume from on the next call.
 */
namespace EvvoZa.Wydruk
{
    using BraroRa.Wydruki;
    using Newtonsoft.Json;

    using EvvoZa.DastawcyDanych.Protocol;
    using EvvoZa.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentControl;
    using EvvoZa.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentDataControl;
    using EvvoZa.Wydruk.WzorceTabel;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;

    /// <summary>
    /// Derives from WzorTabelBase and passes TableAndElements.PVM_Cat2 to the base constructor.
    /// PrintTable reports typTabeli back through its out parameter on every call.
    /// </summary>
    internal class Print_PVM_Cat2 : WzorTabelBase
    {
        /// <summary>
        /// Section name used for every Program.Lang.ReadString lookup in this class; each label is
        /// read from this section by its key.
        /// </summary>
        private readonly string sectionLang = "Pvm_cat2_report";
        /// <summary>
        /// Stage of PrintTable: 0 prints the header block, 1 the measurement table and curve
        /// images, 2 the attachment images. It starts at 0 and is never raised past 2.
        /// </summary>
        int step;

        /// <summary>
        /// Cursor shared by PrintMesurements and PrintAttachments. -1 means the current section's
        /// heading has not been printed yet. Any other value is the index of the next image row,
        /// kept between calls so a section cut off at a page end resumes at the row that did not
        /// fit.
        /// </summary>
        int element = -1;
        /// <summary>
        /// JSON strings keyed by control name. PrintHeader reads the "MeauserDataControl" entry and
        /// PrintMesurements reads the "MeasurementsControl" entry.
        /// </summary>
        Dictionary<string, string> data;

        /// <summary>
        /// Rows with a Base64 "Image" column and a "Description" column, printed after the
        /// measurement table.
        /// </summary>
        DataTable attachmentUICurvel;
        /// <summary>
        /// Rows with the same "Image" and "Description" columns, printed in the attachments
        /// section.
        /// </summary>
        DataTable attachments;

        /// <summary>
        /// Loads everything the report needs for one record id up front, so the printing methods
        /// only read fields. All three loads use ZalcznikiType.PVM_Cat2 and the same id; the two
        /// tables differ only by the name passed last.
        /// </summary>
        internal Print_PVM_Cat2(long TREk_1_ID)
            : base(TREk_1_ID, TableAndElements.PVM_Cat2)
        {
            element = -1;
            // Takes the table style from the print parameters, cast to PE5ParametryDrukuClass; the
            // cast throws if parametry holds an unrelated type.
            this.styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(this.typTabeli);
            this.stylWstepu.font = new Font("Arial", 5f);

            this.data = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.PVM_Cat2, this._TREk_1_ID);
            this.attachmentUICurvel = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.PVM_Cat2, this._TREk_1_ID, "TableAttachmentsImage");
            this.attachments = Program.protokol.Zalaczniki.LoadAttachmentDataTable(ZalcznikiType.PVM_Cat2, this._TREk_1_ID, "AttachmentControl");
        }

        internal override void PrintWstep()
        {

            RecalculateWidth();
        }

        /// <summary>
        /// Returns false while output is still pending, so the next call resumes at step and,
        /// inside the image lists, at element. Returns true once the attachment images are done.
        /// </summary>
        internal override bool PrintTable(out TableAndElements tabela)
        {

            tabela = typTabeli;

            switch (step)
            {
                // The header never checks the remaining space, so it prints in one call, and the
                // method returns false at once to continue with step 1 on the next call.
                case 0:
                    PrintHeader();
                    step++;
                    return false;

                // When PrintMesurements finishes, step is raised and control falls through to
                // PrintAttachments in the same call, so attachments follow on the same page. If it
                // runs out of room, step stays 1 and the next call re-enters PrintMesurements,
                // which skips its table because element is no longer -1.
                case 1:
                    if (this.PrintMesurements())
                    {
                        step++;
                    }
                    else
                    {
                        return false;
                    }
                    // A false return here leaves step at 2, so the next call goes to case 2 and
                    // continues the attachment list.
                    if (!PrintAttachments())
                    {
                        return false;
                    }
                    return true;

                // Reached only after an attachment image did not fit; PrintAttachments resumes
                // from element without printing its heading again.
                case 2:
                    if (!PrintAttachments())
                    {
                        return false;
                    }
                    return true;
            }

            // Step values other than 0, 1 and 2 end the table at once.
            return true;
        }

        /// <summary>
        /// Prints the title, the general measurement data and two parameter grids, moving
        /// PrintInstruction.CursorY below each block. Always returns true.
        /// </summary>
        private bool PrintHeader()
        {
            MeasurementDataControlProperty measurementData = null;
            PrintInstruction.PrintTextParameter textToPrint = new PrintInstruction.PrintTextParameter();
            PrintInstruction.PrintTextParameter valueToPrint = new PrintInstruction.PrintTextParameter();

            //NAgłówek
            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "Pvm_cat2_report", "Pvm_cat2_report");
            textToPrint.font = new Font(PrintTitlePage.czcionkaBig, FontStyle.Bold);
            textToPrint.format.Alignment = StringAlignment.Center;
            PrintInstruction.CursorY = PrintInstruction.PrintText(
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY,
                            textToPrint,
                            PrintInstruction.BorderTyp.Empty,
                            0,
                            0);

            // textToPrint.format is not reset, so this line keeps the centered alignment set for
            // the title; the next heading switches it back to Near.
            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "Pvm_norm_name", "Pvm_norm_name");
            textToPrint.font = new Font(PrintTitlePage.czcionkaSmall, FontStyle.Regular);
            PrintInstruction.CursorY = PrintInstruction.PrintText(
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY,
                            textToPrint,
                            PrintInstruction.BorderTyp.Empty,
                            0,
                            0);

            // **** Dane pomia-rowe ****
            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelMeasurementsData", "labelMeasurementsData");
            textToPrint.font = new Font(PrintTitlePage.czcionkaBig, FontStyle.Bold);
            textToPrint.format.Alignment = StringAlignment.Near;
            PrintInstruction.CursorY = PrintInstruction.PrintText(
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY,
                            textToPrint,
                            PrintInstruction.BorderTyp.Empty,
                            0,
                            0);

            // A missing key, an empty value and JSON that fails to deserialize all end in the
            // default object created below. The fields then print whatever a new
            // MeasurementDataControlProperty holds, instead of stopping the printout.
            if (data.ContainsKey("MeauserDataControl") && !string.IsNullOrEmpty(data["MeauserDataControl"]))
            {
                try
                {
                    measurementData = JsonConvert.DeserializeObject<MeasurementDataControlProperty>(data["MeauserDataControl"]);
                }
                catch (Exception)
                {
                    measurementData = null;
                }
            }

            if (measurementData == null)
            {
                measurementData = new MeasurementDataControlProperty();
            }

            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelName", "labelName");
            textToPrint.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
            valueToPrint.text = measurementData.Name;
            valueToPrint.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Regular);


            // The return value of this call is dropped, so CursorY stays put and the next label
            // pair is printed on the same row in the right half. The right-hand call's result then
            // sets CursorY for both.
            PrintInstruction.PrintLabelAndText(
                PrintInstruction.obszarZadruku.X,
                PrintInstruction.CursorY,
                textToPrint,
                valueToPrint,
                PrintInstruction.obszarZadruku.Width / 2,
                PrintInstruction.BorderTyp.Empty);

            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelYearOfManufacture", "labelYearOfManufacture");
            valueToPrint.text = measurementData.YearOfManufacture.ToString();

            PrintInstruction.CursorY =
            PrintInstruction.PrintLabelAndText(
                PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2,
                PrintInstruction.CursorY,
                textToPrint,
                valueToPrint,
                PrintInstruction.obszarZadruku.Width / 2,
                PrintInstruction.BorderTyp.Empty);

            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "kryptonID", "kryptonID");
            valueToPrint.text = measurementData.ID;

            // Same two-column pattern as name and year: ID on the left, safety class on the right,
            // with CursorY advanced only by the right one.
            PrintInstruction.PrintLabelAndText(
                PrintInstruction.obszarZadruku.X,
                PrintInstruction.CursorY,
                textToPrint,
                valueToPrint,
                PrintInstruction.obszarZadruku.Width / 2,
                PrintInstruction.BorderTyp.Empty);

            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelSafetyClass", "labelSafetyClass");
            // Only classes 1 to 3 set a text here. Any other value leaves valueToPrint.text
            // empty.
            valueToPrint.text = string.Empty;
            switch (measurementData.SafetyClass)
            {
                case 1:
                    valueToPrint.text = "I";
                    break;
                case 2:
                    valueToPrint.text = "II";
                    break;
                case 3:
                    valueToPrint.text = "III";
                    break;
            }

            PrintInstruction.CursorY =
            PrintInstruction.PrintLabelAndText(
                PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2,
                PrintInstruction.CursorY,
                textToPrint,
                valueToPrint,
                PrintInstruction.obszarZadruku.Width / 2,
                PrintInstruction.BorderTyp.Empty);

            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelDescription", "labelDescription");
            valueToPrint.text = measurementData.Description;
            // Description and cycle each take the full printable width and one row.
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(
                PrintInstruction.obszarZadruku.X,
                PrintInstruction.CursorY,
                textToPrint,
                valueToPrint,
                PrintInstruction.obszarZadruku.Width,
                PrintInstruction.BorderTyp.Empty);

            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelMeasurementCycle", "labelMeasurementCycle");
            valueToPrint.text = measurementData.Cycle.ToString();
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(
                PrintInstruction.obszarZadruku.X,
                PrintInstruction.CursorY,
                textToPrint,
                valueToPrint,
                PrintInstruction.obszarZadruku.Width,
                PrintInstruction.BorderTyp.Empty);

            // **** PV Panel ****
            PrintInstruction.CursorY += 20;
            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelPVPanelTitle", "labelPVPanelTitle");
            textToPrint.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
            textToPrint.format.Alignment = StringAlignment.Near;
            PrintInstruction.CursorY = PrintInstruction.PrintTextInBox(
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY,
                            textToPrint,
                            PrintInstruction.BorderTyp.Empty,
                            0,
                            0);

            // Four equal columns of 25 each, summing to 100, passed to PrintGridText together with
            // the full printable width.
            List<int> kolumny = new List<int>() { 25, 25, 25, 25 };
            // Three rows of label and value pairs: manufacturer and model, Uoc and Pmax, then Isc
            // alone.
            PrintInstruction.PrintTextParameter[][] producentDane = new PrintInstruction.PrintTextParameter[3][];

            producentDane[0] = new PrintInstruction.PrintTextParameter[]
            {new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter()    };
            producentDane[0][0].text = Program.Lang.ReadString(this.sectionLang, "labelManufacturer", "labelManufacturer");
            producentDane[0][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            producentDane[0][1].text = measurementData.Manufacturer;
            producentDane[0][2].text = Program.Lang.ReadString(this.sectionLang, "labelModel", "labelModel");
            producentDane[0][2].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            producentDane[0][3].text = measurementData.Model;

            producentDane[1] = new PrintInstruction.PrintTextParameter[]
            { new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter()   };
            producentDane[1][0].text = Program.Lang.ReadString(this.sectionLang, "labelUoc", "labelUoc");
            producentDane[1][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            producentDane[1][1].text = measurementData.Uoc;
            producentDane[1][2].text = Program.Lang.ReadString(this.sectionLang, "labelPmax", "labelPmax");
            producentDane[1][2].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            producentDane[1][3].text = measurementData.Pmax;

            producentDane[2] = new PrintInstruction.PrintTextParameter[]
            { new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter()    };
            producentDane[2][0].text = Program.Lang.ReadString(this.sectionLang, "labelIsc", "labelIsc");
            producentDane[2][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            producentDane[2][1].text = measurementData.Isc;
            // The last two cells get empty text so the third row still has the four cells the
            // column list expects.
            producentDane[2][2].text = "";
            producentDane[2][3].text = "";

            PrintInstruction.CursorY = PrintInstruction.PrintGridText(
                            kolumny,
                            producentDane,
                            PrintInstruction.BorderTyp.Soft,
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY,
                            PrintInstruction.obszarZadruku.Width
                            );

            // **** PV INSTALATION ****
            PrintInstruction.CursorY += 20;
            textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelArrayParameter", "labelArrayParameter");
            textToPrint.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
            textToPrint.format.Alignment = StringAlignment.Near;
            PrintInstruction.CursorY = PrintInstruction.PrintTextInBox(
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY,
                            textToPrint,
                            PrintInstruction.BorderTyp.Empty,
                            0,
                            0);
            // The second grid reuses four equal columns with two rows: grid type with Isc, then
            // Uoc with Pmpp, the values taken from the STC fields of the same measurementData.
            kolumny = new List<int>() { 25, 25, 25, 25 };
            producentDane = new PrintInstruction.PrintTextParameter[2][];
            producentDane[0] = new PrintInstruction.PrintTextParameter[]
            {new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter()    };
            producentDane[0][0].text = Program.Lang.ReadString(this.sectionLang, "labelPVInstalationGrid", "labelPVInstalationGrid");
            producentDane[0][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            producentDane[0][1].text = measurementData.PVInstalationGrid;
            producentDane[0][2].text = Program.Lang.ReadString(this.sectionLang, "labelIscSTCn", "labelIscSTCn");
            producentDane[0][2].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            producentDane[0][3].text = measurementData.IscSTC;

            producentDane[1] = new PrintInstruction.PrintTextParameter[]
            { new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter(),
                new PrintInstruction.PrintTextParameter()    };
            producentDane[1][0].text = Program.Lang.ReadString(this.sectionLang, "labelUocSTCn", "labelUocSTCn");
            producentDane[1][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            producentDane[1][1].text = measurementData.UocSTC;
            producentDane[1][2].text = Program.Lang.ReadString(this.sectionLang, "labelPmppSTCn", "labelPmppSTCn");
            producentDane[1][2].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
            producentDane[1][3].text = measurementData.PmppSTC;

            PrintInstruction.CursorY = PrintInstruction.PrintGridText(
                            kolumny,
                            producentDane,
                            PrintInstruction.BorderTyp.Soft,
                            PrintInstruction.obszarZadruku.X,
                            PrintInstruction.CursorY,
                            PrintInstruction.obszarZadruku.Width
                            );
            return true;
        }

        /// <summary>
        /// Prints the measurement table once, then as many curve images from attachmentUICurvel as
        /// fit. Returns false when an image does not fit, leaving element at that row. Returns true
        /// after the last row and sets element back to -1, so PrintAttachments prints its heading.
        /// </summary>
        private bool PrintMesurements()
        {
            // element is -1 only on the first call for this section; resumed calls skip straight
            // to the images.
            if (element == -1)
            {
                MeasermentControlData measermentControlData = null;
                // Same fallback as in PrintHeader: a missing, empty or unreadable JSON value
                // yields a default MeasermentControlData.
                if (data.ContainsKey("MeasurementsControl") && !string.IsNullOrEmpty(data["MeasurementsControl"]))
                {
                    try
                    {
                        measermentControlData = JsonConvert.DeserializeObject<MeasermentControlData>(data["MeasurementsControl"]);
                    }
                    catch (Exception)
                    {

                        measermentControlData = null;
                    }
                }

                if (measermentControlData == null)
                {
                    measermentControlData = new MeasermentControlData();
                }
                PrintInstruction.PrintTextParameter textToPrint = new PrintInstruction.PrintTextParameter();
                textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelHeaderMeasurement", "labelHeaderMeasurement");
                textToPrint.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
                textToPrint.format.Alignment = StringAlignment.Near;
                PrintInstruction.CursorY = PrintInstruction.PrintTextInBox(
                                PrintInstruction.obszarZadruku.X,
                                PrintInstruction.CursorY,
                                textToPrint,
                                PrintInstruction.BorderTyp.Empty,
                                0,
                                0);
                // Table layout: 160 units are held back, wordWidth is 14 percent of what remains,
                // and the first column takes what is left after seven word widths. With a
                // printable width of 860: wordWidth = 700 * 14 / 100 = 98 and firstColumn = 860 -
                // 686 = 174, so the header cells start at offsets 0, 174, 370, 566 and 762 and end
                // exactly at 860.
                int MaxWidthAlfa = 160;
                int wordWidth = Convert.ToInt32((PrintInstruction.obszarZadruku.Width - MaxWidthAlfa) * 14 / 100);
                int firstColumn = Convert.ToInt32(PrintInstruction.obszarZadruku.Width - wordWidth * 7);


                textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelManufacturer", "labelManufacturer");
                textToPrint.font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                textToPrint.width_pix = firstColumn;

                // Header cells are printed left to right at the same CursorY and their results are
                // dropped; only the last one, Results, moves CursorY below the header row.
                PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X,
                    PrintInstruction.CursorY,
                    textToPrint,
                    PrintInstruction.BorderTyp.Normal,
                    Color.Silver,
                    0,
                    0,
                    false);

                textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelMeasurerValueA", "labelMeasurerValueA");
                textToPrint.width_pix = wordWidth * 2;

                PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X + firstColumn,
                    PrintInstruction.CursorY,
                    textToPrint,
                    PrintInstruction.BorderTyp.Normal,
                    Color.Silver,
                    0,
                    0,
                    false);

                textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelArrayParametersB", "labelArrayParametersB");
                textToPrint.width_pix = wordWidth * 2;
                PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X + firstColumn + wordWidth * 2,
                    PrintInstruction.CursorY,
                    textToPrint,
                    PrintInstruction.BorderTyp.Normal,
                    Color.Silver,
                    0,
                    0,
                    false);

                textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelCalculatedValueC", "labelCalculatedValueC");
                textToPrint.width_pix = wordWidth * 2;
                PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X + firstColumn + wordWidth * 4,
                    PrintInstruction.CursorY,
                    textToPrint,
                    PrintInstruction.BorderTyp.Normal,
                    Color.Silver,
                    0,
                    0,
                    false);

                textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelResults", "labelResults");
                textToPrint.width_pix = wordWidth;

                PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X + firstColumn + wordWidth * 6,
                    PrintInstruction.CursorY,
                    textToPrint,
                    PrintInstruction.BorderTyp.Normal,
                    Color.Silver,
                    0,
                    0,
                    false);

                // Three rows (Uoc, Isc, Pmpp) of six cells each: label, measured value, STCn
                // value, STC label, STC value and result.
                PrintInstruction.PrintTextParameter[][] mesurement = new PrintInstruction.PrintTextParameter[3][];

                mesurement[0] = new PrintInstruction.PrintTextParameter[]
                {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()    };

                mesurement[0][0].text = Program.Lang.ReadString(this.sectionLang, "labelUoc", "labelUoc");
                mesurement[0][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);

                mesurement[0][1].text = measermentControlData.Uoc;
                mesurement[0][2].text = measermentControlData.UocSTCn;
                mesurement[0][3].text = Program.Lang.ReadString(this.sectionLang, "labelUocSTC", "labelUocSTC");
                mesurement[0][3].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                mesurement[0][4].text = measermentControlData.UocSTC;
                mesurement[0][5].text = measermentControlData.UocResult;

                mesurement[1] = new PrintInstruction.PrintTextParameter[]
                {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()    };

                mesurement[1][0].text = Program.Lang.ReadString(this.sectionLang, "labelIsc", "labelIsc");
                mesurement[1][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);

                mesurement[1][1].text = measermentControlData.Isc;
                mesurement[1][2].text = measermentControlData.IscSTCn;
                mesurement[1][3].text = Program.Lang.ReadString(this.sectionLang, "labelIscSTC", "labelIscSTC");
                mesurement[1][3].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                mesurement[1][4].text = measermentControlData.IscSTC;
                mesurement[1][5].text = measermentControlData.IscResult;

                mesurement[2] = new PrintInstruction.PrintTextParameter[]
                {
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter(),
                    new PrintInstruction.PrintTextParameter()    };

                mesurement[2][0].text = Program.Lang.ReadString(this.sectionLang, "labelPmax", "labelPmax");
                mesurement[2][0].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);

                mesurement[2][1].text = measermentControlData.Pmpp;
                mesurement[2][2].text = measermentControlData.PmppSTCn;
                mesurement[2][3].text = Program.Lang.ReadString(this.sectionLang, "labelPmppSTC", "labelPmppSTC");
                mesurement[2][3].font = new Font(PrintTitlePage.czcionkaSize_8, FontStyle.Bold);
                mesurement[2][4].text = measermentControlData.PmppSTC;
                mesurement[2][5].text = measermentControlData.PmppResult;

                // The six column values sum to 98, and 98 percent of Width - MaxWidthAlfa equals 7
                // * wordWidth. That is the room the grid gets when it starts at X + Width - 7 *
                // wordWidth, which is X + firstColumn.
                int wordWidthX = 14;
                // The grid's bottom goes into cursorYstart while CursorY still marks its top; the
                // label below uses the difference to span the grid's height.
                float cursorYstart = PrintInstruction.PrintGridText(
                                            new List<int>() { wordWidthX, wordWidthX, wordWidthX * 2, wordWidthX, wordWidthX, wordWidthX },
                                            mesurement,
                                            PrintInstruction.BorderTyp.Soft,
                                            PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width - wordWidth * 7,
                                            PrintInstruction.CursorY,
                                            PrintInstruction.obszarZadruku.Width - MaxWidthAlfa
                                            );

                // A fresh parameter object, so the label does not inherit the bold font set for
                // the header cells.
                textToPrint = new PrintInstruction.PrintTextParameter();

                textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelIU", "labelIU");
                textToPrint.width_pix = firstColumn;

                // Printed at the grid's top in the first column, with cursorYstart - CursorY as a
                // size argument, so the label cell covers the left side of all three grid rows.
                // Its return value becomes the new CursorY.
                PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X,
                    PrintInstruction.CursorY,
                    textToPrint,
                    PrintInstruction.BorderTyp.Soft,
                    Color.White,
                    cursorYstart - PrintInstruction.CursorY,
                    0,
                    false);

                // Marks the table as printed; the images start at row 0.
                element = 0;
            }
            // Each pass prints one image row. element advances only after a row is fully printed,
            // so a return from inside the loop leaves element pointing at the row that did not
            // fit.
            for (int i = element; i < this.attachmentUICurvel.Rows.Count; i++)
            {
                System.Drawing.Image image;

                // Convert.FromBase64String throws when the cell is not a string, because the as
                // cast then yields null, and also on invalid Base64; nothing here catches either
                // case. The bitmap is copied into a new Bitmap before the stream closes, because
                // an Image from Image.FromStream needs its stream open while it is used.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.Convert.FromBase64String(this.attachmentUICurvel.Rows[i]["Image"] as string)))
                {
                    System.Drawing.Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(ms);
                    image = new Bitmap(bitmap);
                    bitmap.Dispose();
                    ms.Close();
                }

                string description = attachmentUICurvel.Rows[i]["Description"] as string;

                System.Drawing.RectangleF sizePrinting = new RectangleF();
                sizePrinting.X = PrintInstruction.obszarZadruku.X;
                sizePrinting.Y = PrintInstruction.CursorY;
                sizePrinting.Width = PrintInstruction.obszarZadruku.Width;
                // Every image is given a box one third of the printable height, whatever its own
                // size.
                sizePrinting.Height = PrintInstruction.obszarZadruku.Height / 3;
                var text = new PrintInstruction.PrintTextParameter();
                text.text = description;
                text.width_pix = PrintInstruction.obszarZadruku.Width;
                text.format = new StringFormat { Alignment = StringAlignment.Center };
                int attachmentsDesctiptionHeight = Convert.ToInt32(PrintInstruction.PrintTextWithFormatingCalculateSize(text).Height);

                // The row prints only if that third of the page plus the caption's measured height
                // fits below CursorY. Example: Bottom 1100, CursorY 800, height 1000 gives a 333.3
                // box; with a caption of 20, 1100 - 800 - 333.3 - 20 = -53.3, so the method
                // returns false and this row is tried again on the next call.
                if (PrintInstruction.obszarZadruku.Bottom -
                    PrintInstruction.CursorY -
                    sizePrinting.Height -
                    attachmentsDesctiptionHeight < 0)
                {
                    return false;
                }

                // CursorY follows the bottom of the rectangle this call returns, not the bottom of
                // sizePrinting.
                RectangleF printed = PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, image, sizePrinting, true, new RectangleF());
                PrintInstruction.CursorY = printed.Bottom;

                // The caption goes below the image, centered across the full width by the
                // StringFormat set above.
                PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X,
                    PrintInstruction.CursorY,
                    text,
                    PrintInstruction.BorderTyp.Empty,
                    Color.White,
                    0,
                    0,
                    false
                    );

                element++;
            }

            // Resetting to -1 lets PrintAttachments print its heading when PrintTable moves on.
            element = -1;
            return true;
        }

        /// <summary>
        /// Same paging pattern as the image part of PrintMesurements, over the attachments table.
        /// It prints the heading on first entry, then images with captions until one does not fit
        /// (false) or the rows run out (true).
        /// </summary>
        private bool PrintAttachments()
        {
            // element is -1 here only when PrintMesurements has just finished; after a page break
            // it holds the next attachment row.
            if (element == -1)
            {
                var textToPrint = new PrintInstruction.PrintTextParameter();
                textToPrint.text = Program.Lang.ReadString(this.sectionLang, "labelHeaderAttachments", "labelHeaderAttachments");
                textToPrint.font = new Font(PrintTitlePage.czcionkaMidle, FontStyle.Bold);
                textToPrint.format.Alignment = StringAlignment.Near;

                PrintInstruction.CursorY = PrintInstruction.PrintTextInBox(
                                PrintInstruction.obszarZadruku.X,
                                PrintInstruction.CursorY,
                                textToPrint,
                                PrintInstruction.BorderTyp.Empty,
                                0,
                                0);
                element = 0;
            }

            // The loop body mirrors the curve-image loop: decode the image, measure the caption,
            // check the remaining height, draw, then advance element.
            for (int i = element; i < this.attachments.Rows.Count; i++)
            {
                System.Drawing.Image image;

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.Convert.FromBase64String(this.attachments.Rows[i]["Image"] as string)))
                {
                    System.Drawing.Bitmap bitmap = (Bitmap)System.Drawing.Image.FromStream(ms);
                    image = new Bitmap(bitmap);
                    bitmap.Dispose();
                    ms.Close();
                }

                string description = attachments.Rows[i]["Description"] as string;

                System.Drawing.RectangleF sizePrinting = new RectangleF();
                sizePrinting.X = PrintInstruction.obszarZadruku.X;
                sizePrinting.Y = PrintInstruction.CursorY;
                sizePrinting.Width = PrintInstruction.obszarZadruku.Width;
                sizePrinting.Height = PrintInstruction.obszarZadruku.Height / 3;
                var text = new PrintInstruction.PrintTextParameter();
                text.text = description;
                text.width_pix = PrintInstruction.obszarZadruku.Width;
                text.format = new StringFormat { Alignment = StringAlignment.Center };
                int attachmentsDesctiptionHeight = Convert.ToInt32(PrintInstruction.PrintTextWithFormatingCalculateSize(text).Height);

                // Same fit test as for the curve images; a false return keeps element at this row
                // for case 2 of PrintTable.
                if (PrintInstruction.obszarZadruku.Bottom -
                    PrintInstruction.CursorY -
                    sizePrinting.Height -
                    attachmentsDesctiptionHeight < 0)
                {
                    return false;
                }

                RectangleF printed = PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, image, sizePrinting, true, new RectangleF());
                PrintInstruction.CursorY = printed.Bottom;

                PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X,
                    PrintInstruction.CursorY,
                    text,
                    PrintInstruction.BorderTyp.Empty,
                    Color.White,
                    0,
                    0,
                    false
                    );

                element++;
            }

            // element ends equal to attachments.Rows.Count here, so a further call with step 2
            // prints nothing and returns true at once.
            return true;
        }

        private void RecalculateWidth()
        {
        }
    }
}
