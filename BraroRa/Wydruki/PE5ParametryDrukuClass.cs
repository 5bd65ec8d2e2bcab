/*
 * Holds the print settings for one protocol printout, draws its framed page header, and defines a
 * table style whose fonts and colours are loaded from and saved to user settings. PrintHeader
 * prints the protocol number and measurement date side by side, then the contractor, installers
 * and test object centred below, frames the block, and shrinks PrintInstruction.obszarZadruku so
 * later drawing starts under the frame. Installer names are built once and cached in a static
 * field until Reset clears it. TableStylSetting loads stored or built-in styles first, then
 * applies size and black-and-white overrides; SaveAsUserStyle and ClearStylSetting write or delete
 * the same keys that LoadUserSettin reads.
 */
using BraroRa;
using BraroRa.Wydruki;
using EvvoZa;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static EvvoZa.DastawcyDanych.Protocol.TableAndElements;



namespace BraroRa.Wydruki
{
    internal class PE5ParametryDrukuClass : ParametryDrukuClass
    {
        #region managment
        /// <summary>
        /// Static, so every header drawn by this class shares it; the protocol number gets a bold
        /// italic copy and all later header rows use it unchanged.
        /// </summary>
        static Font FooterFont = new Font("Arial", 8);
        /// <summary>
        /// Null means the installer text has not been built yet; an empty string means it was built
        /// and the table had no rows, so no new read happens.
        /// </summary>
        static string InstalatorzyOnlyName = null;
        /// <summary>
        /// Clearing the cache makes the next PrintHeader read the installers from the protocol data
        /// again; without it, names from an earlier build keep printing.
        /// </summary>
        internal static void Reset()
        {
            InstalatorzyOnlyName = null;
        }
        internal static void PrintHeader()
        {
            // Any exception is logged and swallowed, so the header can be left half drawn, and the
            // printable area is not moved because that step comes last.
            try
            {
                #region Box and same copy and NumerProtokolu

                // X is inset 10 from the left edge of the printable area; Y starts at its top and
                // is advanced row by row.
                float X = PrintInstruction.obszarZadruku.X + 10, Y = PrintInstruction.obszarZadruku.Y;
                PrintInstruction.PrintTextParameter printtexpar = new PrintInstruction.PrintTextParameter();
                printtexpar.font = new Font(FooterFont, FontStyle.Bold | FontStyle.Italic);
                printtexpar.format = new StringFormat();
                printtexpar.color = Color.Black;
                // The number takes the left half minus 20, and the date starts at the middle plus
                // 10 with the same width; with a width of 700 that gives columns at X+10 and
                // X+360, each 330 wide.
                printtexpar.width_pix = PrintInstruction.obszarZadruku.Width / 2 - 20;
                printtexpar.text = Program.protokol.mainInformationData.manualProtocolNumber;
                // A manual protocol number wins; the generated number is used only when the manual
                // one is null or empty.
                if (string.IsNullOrEmpty(printtexpar.text)) printtexpar.text = Program.protokol.mainInformationData.NumerProtokoluValue;
                // PrintText's result is used as the Y below the printed text, so it becomes the
                // start of the next row.
                float Y_localLimit = PrintInstruction.PrintText(X, Y,
                    printtexpar, PrintInstruction.BorderTyp.Empty, 0, 0);

                printtexpar.color = Color.Black;
                printtexpar.text = PrintInstruction.printLang.ReadString("Print", "MeasurementDate", "MeasurementDate")
                    + " " + Program.protokol.mainInformationData.DataPomiarow;
                // The StringFormat object is shared by all header rows, which is why each later
                // row sets its own alignment again.
                printtexpar.format.Alignment = StringAlignment.Far;
                // Only the protocol number uses the bold italic font; from here on the plain
                // footer font applies.
                printtexpar.font = FooterFont;
                float Y_2 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2 + 10, Y, printtexpar, PrintInstruction.BorderTyp.Empty, 0, 0);
                // Both columns start at the same Y, so the next row must start below the taller
                // one: number ending at 60 and a wrapped date ending at 72 gives Y = 72.
                Y = Y_localLimit;
                if (Y_2 > Y_localLimit) Y = Y_2;

                // Line breaks in the contractor value become "; " so several lines of contractor
                // data print as one run of text.
                printtexpar.text = Program.interfaceLang.ReadString("Print", "Executor", "Executor")
                   + " " + Program.protokol.mainInformationData.ContractorValue.Replace("\n", "; ");
                printtexpar.format.Alignment = StringAlignment.Center;
                // Centred rows span the full area width minus 20, starting at the same X inset of
                // 10.
                printtexpar.width_pix = PrintInstruction.obszarZadruku.Width - 20;
                Y = PrintInstruction.PrintText(X, Y, printtexpar, PrintInstruction.BorderTyp.Empty, 0, 0);

                // The installer table is read only on the first header after construction or
                // Reset.
                if (InstalatorzyOnlyName == null)
                {
                    var instalatorsData = Program.protokol.mainInformationData.InstalatorzyGet();
                    InstalatorzyOnlyName = "";
                    for (int i = 0; i < instalatorsData.Rows.Count; i++)
                    {
                        // The separator goes only between entries, so rows "A B" and "C D" give "A
                        // B; C D" with none at either end.
                        if (InstalatorzyOnlyName.Length > 0) InstalatorzyOnlyName += "; ";
                        InstalatorzyOnlyName += instalatorsData.Rows[i]["OSO_Imie"].ToString() + " " + instalatorsData.Rows[i]["OSO_Nazwisko"].ToString();
                    }
                }
                printtexpar.text = Program.interfaceLang.ReadString("Print", "Installers", "Installers") + ": " + InstalatorzyOnlyName;
                printtexpar.format.Alignment = StringAlignment.Center;
                printtexpar.width_pix = PrintInstruction.obszarZadruku.Width - 20;
                Y = PrintInstruction.PrintText(X, Y, printtexpar, PrintInstruction.BorderTyp.Empty, 0, 0);

                // Trim removes leading and trailing line breaks before the inner ones become
                // separators, so "\nX\nY\n" prints as "X; Y" rather than "; X; Y; ".
                printtexpar.text = Program.interfaceLang.ReadString("Print", "TestObject", "TestObject") + Program.protokol.mainInformationData.Obiekt.Trim('\n').Replace("\n", "; ");
                printtexpar.format.Alignment = StringAlignment.Center;
                printtexpar.width_pix = PrintInstruction.obszarZadruku.Width - 20;
                Y = PrintInstruction.PrintText(X, Y, printtexpar, PrintInstruction.BorderTyp.Empty, 0, 0);

                // Height used by the header rows, plus 10 of padding below the last row; an area
                // top of 50 and a final Y of 130 give a frame height of 90.
                var topHeight = Y - PrintInstruction.obszarZadruku.Y;
                topHeight += 10;
                // The frame spans the full printable width, wider than the text rows, which are
                // inset by 10 on each side.
                PrintInstruction.PrintBorder(new RectangleF(PrintInstruction.obszarZadruku.X,
                    PrintInstruction.obszarZadruku.Y,
                    PrintInstruction.obszarZadruku.Width,
                    topHeight), PrintInstruction.BorderTyp.Normal);

                // Moving the top down by the frame height plus a 2 gap and cutting the height by
                // the same amount keeps the bottom edge in place: top 50 and height 1000 become
                // 142 and 908. Each call moves the area again, and CursorY is reset so the next
                // drawing starts at the new top.
                PrintInstruction.obszarZadruku.Y += topHeight + 2;
                PrintInstruction.obszarZadruku.Height -= topHeight + 2;
                PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Y;
                #endregion

            }
            catch (Exception e)
            {
                Logger.LogError("PE5ParametryWydrukClass.PrintHeader.exception: " + e.Message);
            }
        }
        /// <summary>
        /// On any exception while building the document the error is logged and null is returned,
        /// so callers must handle a null renderer instead of an exception.
        /// </summary>
        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            try
            {
                return new protokolPE5PrintDocument(this);
            }
            catch (Exception e)
            {
                Logger.LogError("PE5ParametryWydrukClass.PrintHeader.exception: " + e.Message);
            }
            return null;
        }
        #endregion
        #region properties

        /// <summary>
        /// Switches for the extra information blocks, all on by default.
        /// </summary>
        internal ElementyInformacjiDodatkowych informacjeDodatkowe = new ElementyInformacjiDodatkowych();
        internal MainElements globalneRzeczy = new MainElements();
        internal ProtocolsTableElement protokoly = new ProtocolsTableElement();
        internal SchedulesElement harmonogramy = new SchedulesElement();

        /// <summary>
        /// Casts the base class's schematKolorow; if it holds another type, the cast throws
        /// InvalidCastException.
        /// </summary>
        internal ColorSchematClass style
        {
            get { return (ColorSchematClass)schematKolorow; }
        }
        public override bool HasTitlePage
        {
            get
            {
                // elementydoDruku holds staleElementy names as strings, so renaming the TitlePage
                // member changes what this check looks for.
                return elementydoDruku.Contains(staleElementy.TitlePage.ToString());
            }
        }
        #endregion
        #region interface virtual
        /// <summary>
        /// Sprawdza czy istnieją kolejne elementy dostępne do wydruku
        /// </summary>
        public override bool HasMoreElements()
        {
            // True while the index is below the count: with 3 elements, indexes 0 to 2 report
            // more, and 3 ends the printout.
            return currentElementIndex < elementydoDruku.Count;
        }
        #endregion
        #region local class

        internal class ElementyInformacjiDodatkowych
        {
            internal bool instalatorzy = true;
            internal bool opisInstalacji = true;
            internal bool przyzady = true;
            internal bool uwagiDoOrzeczenia = true;
            internal bool limitationsForMeasurements = true;
            internal bool NonComplianceWithCurrentStandards = true;
        }
        /// <summary>
        /// Values are powers of two so they combine as bits: 1 | 4 = 5 selects the first and third
        /// kinds together.
        /// </summary>
        [Flags]
        internal enum enumTypZalacznikowGlobalnych : byte
        {
            uprawnieniaPomiarowca = 1,
            swiadectwoWzorcowania = 2,
            globalneZalaczniki = 4
        }
        /// <summary>
        /// Defaults to 0, meaning no global attachment kind is selected.
        /// </summary>
        internal enumTypZalacznikowGlobalnych zalacznikiGlobalneDoDruku;
        internal class MainElements
        {
            internal bool printZalacznikiFromDefinition = false;
            /// <summary>
            /// Mirrors printZalacznikiFromDefinition and adds nothing to it.
            /// </summary>
            internal bool isNeeded
            {
                get
                {
                    return printZalacznikiFromDefinition;
                }
            }
        }

        internal int pageDivider = 0;
        /// <summary>
        /// One tree entry to print, with its path, the table kinds found for it, and its
        /// attachments.
        /// </summary>
        internal class Pomieszczenie
        {
            internal ProtocolClassTree.TreeObject pomieszczenieInfo;
            internal string path;
            internal List<TableAndElements> badania = new List<TableAndElements>();
            internal List<ZalcznikiType> zalacznikiZNormy = new List<ZalcznikiType>();
            internal bool hasZalacznikiFromZasoby = false;
        }
        internal class ProtocolsTableElement
        {
            internal int Count
            {
                get { return listaPomieszczen.Count; }
            }
            internal bool HasAnyPomieszczenia
            {
                get { return listaPomieszczen.Count > 0; }
            }
            /// <summary>
            /// Indexes the list directly, so valid indexes are 0 to Count - 1, and anything else
            /// throws ArgumentOutOfRangeException.
            /// </summary>
            internal Pomieszczenie GetPomieszczenie(int index)
            {
                return listaPomieszczen[index];
            }
            internal List<Pomieszczenie> listaPomieszczen = new List<Pomieszczenie>();
            internal bool printZalacznikiZZasobow = true;

        }
        internal class SchedulesElement
        {
            /// <summary>
            /// Null until assigned; Count and HasAnyHarmonogram read it directly and throw
            /// NullReferenceException before then.
            /// </summary>
            internal DataTable listaHarmonogramow;
            internal int Count
            {
                get { return listaHarmonogramow.Rows.Count; }
            }
            internal bool HasAnyHarmonogram
            {
                get { return listaHarmonogramow.Rows.Count > 0; }
            }
        }
        internal string CopyOryginalText;
        /// <summary>Name of the title page style (a TitlePageType name).</summary>
        internal string titlePage;
        /// <summary>
        /// Members are compared by name against elementydoDruku, as in HasTitlePage.
        /// </summary>
        internal enum staleElementy
        {
            Information,
            spisTresci,
            informacjeDodatkowe,
            tabelePomiarowe,
            globalneInformacje,
            aktyPrawne,
            teoriaPomiarowa,
            legendaPomiarowa,
            zalacznikiOgolne,
            wszystkieUwagi,
            statystyki,
            listSpecificDateNextTest,
            TitlePage,
            harmonogramy,
            emptyPage
        }

        #endregion
    }

    internal class TableStylSetting
    {
        /// <summary>
        /// Each stored key is this prefix plus an element name, such as
        /// "TableStylSetting.TestTableHeaderRowTextColor"; changing either part orphans values
        /// already saved.
        /// </summary>
        protected static string stylKeySettinName = "TableStylSetting.";

        /// <summary>
        /// ClearStylSetting walks every member, so a key added here is deleted there as well.
        /// </summary>
        protected enum TableStylElements
        {
            TestTableHeaderRowFontStyle,
            TestTableHeaderRowTextColor,
            TestTableHeaderRowBackgroundColor,
            TestTableTitleRowFontStyle,
            TestTableTitleRowTextColor,
            TestTableTitleRowBackgroundColor,
            TestTableTestRowOKFontStyle,
            TestTableTestRowOKTextColor,
            TestTableTestRowOKBackgroundColorColor,
            TestTableTestRowNOKTextColor,
            TestTableTestRowNOKBackgroundColorColor,
            TestTableTestRowWorningTextColor,
            TestTableTestRowWorningBackgroundColor
        }
        /// <summary>
        /// The initialisers run before the constructor, and LoadUserSettin passes these values as
        /// fallbacks for keys that are missing.
        /// </summary>
        private bool _loadUserSetting = true;
        internal Font CzcionkaPomiarow = new Font(new FontFamily("Arial"), 8, FontStyle.Regular);
        internal Color KolorPomiarowTextOK = Color.Black;
        internal Color KolorPomiarowTloOK = Color.White;
        internal Color KolorPomiarowTextNOK = Color.Black;
        internal Color KolorPomiarowTloNOK = Color.White;
        internal Color KolorPomiarowTextWorning = Color.Black;
        internal Color KolorPomiarowTloWorning = Color.White;
        internal Font CzcionkaTytul = new Font(new FontFamily("Arial"), 8, FontStyle.Bold | FontStyle.Italic);
        internal Color KolorTitleText = Color.SlateGray;
        internal Color KolorTitleTlo = Color.LightSteelBlue;
        internal Font CzcionkaNaglowka = new Font(new FontFamily("Arial"), 8, FontStyle.Bold);
        internal Color KolorNaglowkaText = Color.Black;
        internal Color KolorNagowkaTlo = Color.Silver;
        /// <summary>
        /// Stored settings load first, then the table-kind overrides, then black-and-white, so each
        /// later step wins over the earlier ones.
        /// </summary>
        public TableStylSetting(TableAndElements typ, bool blackAndWhite, bool loadUserSetting)
        {
            _loadUserSetting = loadUserSetting;
            LoadUserSettin();


            switch (typ)
            {
                // For these two table kinds all three fonts become 6 point in the header font's
                // family, with fixed styles, which replaces any font style loaded from the
                // settings.
                case TableAndElements.TableH:
                    CzcionkaNaglowka = new Font(CzcionkaNaglowka.Name, 6, FontStyle.Bold);
                    CzcionkaPomiarow = new Font(CzcionkaNaglowka.Name, 6, FontStyle.Regular);
                    CzcionkaTytul = new Font(CzcionkaNaglowka.Name, 6, FontStyle.Bold | FontStyle.Italic);
                    break;
                case TableAndElements.Table2016:
                    CzcionkaNaglowka = new Font(CzcionkaNaglowka.Name, 6, FontStyle.Bold);
                    CzcionkaPomiarow = new Font(CzcionkaNaglowka.Name, 6, FontStyle.Regular);
                    CzcionkaTytul = new Font(CzcionkaNaglowka.Name, 6, FontStyle.Bold | FontStyle.Italic);
                    break;
            }

            // Forces black text on white for every row kind, overriding stored colours.
            if (blackAndWhite == true)
            {
                KolorPomiarowTextOK = Color.Black;
                KolorPomiarowTextNOK = Color.Black;
                KolorPomiarowTextWorning = Color.Black;

                KolorPomiarowTloNOK = Color.White;
                KolorPomiarowTloOK = Color.White;
                KolorPomiarowTloWorning = Color.White;

                KolorTitleText = Color.Black;
                KolorTitleTlo = Color.White;

                KolorNaglowkaText = Color.Black;
                KolorNagowkaTlo = Color.White;
            }
        }
        /// <summary>
        /// Colour print with stored user settings.
        /// </summary>
        public TableStylSetting(TableAndElements typ) : this(typ, false,true) { }
        private void LoadUserSettin()
        {
            // Without user settings the built-in style is rebuilt from scratch instead of keeping
            // the field initialisers.
            if (!_loadUserSetting)
            {
                FabricalStylInitialise();
                return;
            }
            // A missing font-style value keeps the current style of the font. Only the style
            // is taken from the settings; family and size stay as they are. A missing colour keeps
            // the current field value, because that value is passed as the default.
            CzcionkaNaglowka = new Font(CzcionkaNaglowka, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableHeaderRowFontStyle.ToString(), (int)CzcionkaNaglowka.Style));
            // Colours round-trip through ToArgb and FromArgb; Color.Black, for example, is stored
            // as -16777216, which is 0xFF000000.
            KolorNaglowkaText = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableHeaderRowTextColor.ToString(), KolorNaglowkaText.ToArgb()));
            KolorNagowkaTlo = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableHeaderRowBackgroundColor.ToString(), KolorNagowkaTlo.ToArgb()));
            CzcionkaTytul = new Font(CzcionkaTytul, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTitleRowFontStyle.ToString(), (int)CzcionkaTytul.Style));
            KolorTitleText = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTitleRowTextColor.ToString(), KolorTitleText.ToArgb()));
            KolorTitleTlo = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTitleRowBackgroundColor.ToString(), KolorTitleTlo.ToArgb()));
            CzcionkaPomiarow = new Font(CzcionkaPomiarow, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKFontStyle.ToString(), (int)CzcionkaPomiarow.Style));
            KolorPomiarowTextOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKTextColor.ToString(), KolorPomiarowTextOK.ToArgb()));
            KolorPomiarowTloOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKBackgroundColorColor.ToString(), KolorPomiarowTloOK.ToArgb()));
            KolorPomiarowTextOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKTextColor.ToString(), KolorPomiarowTextOK.ToArgb()));
            KolorPomiarowTloOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKBackgroundColorColor.ToString(), KolorPomiarowTloOK.ToArgb()));
            KolorPomiarowTextNOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowNOKTextColor.ToString(), KolorPomiarowTextNOK.ToArgb()));
            KolorPomiarowTloNOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowNOKBackgroundColorColor.ToString(), KolorPomiarowTloNOK.ToArgb()));
            KolorPomiarowTextWorning = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowWorningTextColor.ToString(), KolorPomiarowTextWorning.ToArgb()));
            KolorPomiarowTloWorning = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowWorningBackgroundColor.ToString(), KolorPomiarowTloWorning.ToArgb()));
        }
        private void FabricalStylInitialise()
        {
            CzcionkaPomiarow = new Font(new FontFamily("Arial"), 8, FontStyle.Regular);
            KolorPomiarowTextOK = Color.Black;
            KolorPomiarowTloOK = Color.White;
            KolorPomiarowTextNOK = Color.Black;
            // Unlike the field initialisers, the background of failed rows turns red when the
            // print option negativeRowColor is set.
            KolorPomiarowTloNOK = EvvoZa.Wydruk.frmPrintOptions.negativeRowColor ? Color.Red : Color.White;
            KolorPomiarowTextWorning = Color.Black;
            KolorPomiarowTloWorning = Color.White;
            CzcionkaTytul = new Font(new FontFamily("Arial"), 8, FontStyle.Bold | FontStyle.Italic);
            KolorTitleText = Color.SlateGray;
            KolorTitleTlo = Color.LightSteelBlue;
            CzcionkaNaglowka = new Font(new FontFamily("Arial"), 8, FontStyle.Bold);
            KolorNaglowkaText = Color.Black;
            KolorNagowkaTlo = Color.Silver;
        }
        /// <summary>
        /// usuwa ustawienia stylu z bazy danych
        /// </summary>
        internal static void ClearStylSetting()
        {
            // After this, every key is missing, so LoadUserSettin falls back to the built-in
            // defaults.
            foreach (TableStylElements suffix in Enum.GetValues(typeof(TableStylElements)))
                Program.bazaDanych.userProgramSetting.DeleteValue(stylKeySettinName + suffix.ToString());
        }

        /// <summary>
        /// Zapisyuje bieżące ustawienia jako globalny styl
        /// </summary>
        internal void SaveAsUserStyle()
        {
            // Values are stored as decimal strings and read back by GetIntValue; a bold italic
            // font is stored as "3", since Bold is 1 and Italic is 2.
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableHeaderRowFontStyle.ToString(), (int)CzcionkaNaglowka.Style + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableHeaderRowTextColor.ToString(), KolorNaglowkaText.ToArgb() + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableHeaderRowBackgroundColor.ToString(), KolorNagowkaTlo.ToArgb() + "");

            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTitleRowFontStyle.ToString(), (int)CzcionkaTytul.Style + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTitleRowTextColor.ToString(), KolorTitleText.ToArgb() + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTitleRowBackgroundColor.ToString(), KolorTitleTlo.ToArgb() + "");

            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowOKFontStyle.ToString(), (int)CzcionkaPomiarow.Style + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowOKTextColor.ToString(), KolorPomiarowTextOK.ToArgb() + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowOKBackgroundColorColor.ToString(), KolorPomiarowTloOK.ToArgb() + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowNOKTextColor.ToString(), KolorPomiarowTextNOK.ToArgb() + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowNOKBackgroundColorColor.ToString(), KolorPomiarowTloNOK.ToArgb() + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowWorningTextColor.ToString(), KolorPomiarowTextWorning.ToArgb() + "");
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowWorningBackgroundColor.ToString(), KolorPomiarowTloWorning.ToArgb() + "");
        }
    }
}
