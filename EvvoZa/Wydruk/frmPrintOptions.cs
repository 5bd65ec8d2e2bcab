/*
 * Collects the print choices in a dialog and turns them into the parameters the preview prints
 * from. The constructor fills both checklists, one from the fixed part order and one from the
 * tables present in the open protocol, and restores the last table choice and flags from static
 * fields, which OK writes back. UtworzParametry gathers the rooms of the object tree that have
 * something to print, keeps only the parts with content, moves the title page first and rebuilds
 * the static contents tree. PokazPodglad then opens the preview, and ShowPrintDialog repeats the
 * dialog while the preview returns Retry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BraroRa.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Wydruk.WzorceTabel;

namespace EvvoZa.Wydruk
{
    /// <summary>
    /// Print options of the protocol: which parts and which measurement tables are printed, and
    /// how. OK builds the print parameters (PE5ParametryDrukuClass) and opens the preview; Retry
    /// in the preview comes back here. The chosen options stay in the static fields, which the
    /// page printers read.
    /// </summary>
    internal partial class frmPrintOptions : KryptonForm
    {
        /// <summary>
        /// An empty list means no choice yet, so the constructor then checks every table;
        /// PrintTableProtocol replaces it for a moment and puts it back.
        /// </summary>
        internal static List<TableAndElements> listaWybranychTabelDoDruku = new List<TableAndElements>();
        /// <summary>
        /// These flags are copied from the check boxes on OK and shown again the next time the
        /// dialog opens.
        /// </summary>
        internal static bool printNegativeOnly = false;
        internal static bool printWarningUnderEveryTable = false;
        internal static bool negativeRowColor = false;
        /// <summary>When false the preview closes after the pages are sent to the printer.</summary>
        internal static bool ClosePreview = false;

        /// <summary>Parts offered here, in print order.</summary>
        internal static readonly PE5ParametryDrukuClass.staleElementy[] kolejnoscElementow = new PE5ParametryDrukuClass.staleElementy[]
        {
            PE5ParametryDrukuClass.staleElementy.TitlePage,
            PE5ParametryDrukuClass.staleElementy.Information,
            PE5ParametryDrukuClass.staleElementy.spisTresci,
            PE5ParametryDrukuClass.staleElementy.informacjeDodatkowe,
            PE5ParametryDrukuClass.staleElementy.globalneInformacje,
            PE5ParametryDrukuClass.staleElementy.tabelePomiarowe,
            PE5ParametryDrukuClass.staleElementy.wszystkieUwagi,
            PE5ParametryDrukuClass.staleElementy.statystyki,
            PE5ParametryDrukuClass.staleElementy.listSpecificDateNextTest,
            PE5ParametryDrukuClass.staleElementy.harmonogramy,
            PE5ParametryDrukuClass.staleElementy.legendaPomiarowa,
            PE5ParametryDrukuClass.staleElementy.aktyPrawne,
            PE5ParametryDrukuClass.staleElementy.zalacznikiOgolne,
            PE5ParametryDrukuClass.staleElementy.teoriaPomiarowa
        };

        /// <summary>
        /// Unlike the table choice, the part choice is not stored, so these parts start unchecked
        /// every time the dialog opens.
        /// </summary>
        static readonly List<PE5ParametryDrukuClass.staleElementy> domyslnieWylaczone = new List<PE5ParametryDrukuClass.staleElementy>()
        {
            PE5ParametryDrukuClass.staleElementy.wszystkieUwagi,
            PE5ParametryDrukuClass.staleElementy.statystyki,
            PE5ParametryDrukuClass.staleElementy.listSpecificDateNextTest,
            PE5ParametryDrukuClass.staleElementy.harmonogramy,
            PE5ParametryDrukuClass.staleElementy.legendaPomiarowa,
            PE5ParametryDrukuClass.staleElementy.aktyPrawne
        };

        internal frmPrintOptions()
        {
            InitializeComponent();
            // Texts of the designer controls come from the language resources, keyed by this
            // form's name.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            foreach (PE5ParametryDrukuClass.staleElementy e in kolejnoscElementow)
            {
                // Each item keeps the enum name for parsing back and shows the translated text
                // through ToString.
                int i = checkedListElementy.Items.Add(new Pozycja(e.ToString(), Program.interfaceLang.ReadString(Name, e.ToString(), e.ToString())));
                checkedListElementy.SetItemChecked(i, !domyslnieWylaczone.Contains(e));
            }
            foreach (TableAndElements t in ProtocolClassTableAndElements.GetOnlyTable())
            {
                // Tables the current protocol does not hold are left out; with no protocol open
                // the table list stays empty.
                if (Program.protokol == null || !Program.protokol.TableExist(t.ToString())) continue;
                int i = checkedListTabele.Items.Add(new Pozycja(t.ToString(), Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(t)));
                // With a stored choice, only the stored tables start checked, so a table not in
                // that choice starts unchecked.
                checkedListTabele.SetItemChecked(i, listaWybranychTabelDoDruku.Count == 0 || listaWybranychTabelDoDruku.Contains(t));
            }
            checkBoxNegativeOnly.Checked = printNegativeOnly;
            checkBoxWarningUnderTable.Checked = printWarningUnderEveryTable;
            checkBoxNegativeRowColor.Checked = negativeRowColor;
        }

        /// <summary>An item of the lists: the element or table name with its translated text.</summary>
        class Pozycja
        {
            internal string nazwa;
            string tekst;
            internal Pozycja(string _nazwa, string _tekst)
            {
                nazwa = _nazwa;
                tekst = _tekst;
            }
            public override string ToString()
            {
                return tekst;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The list is rebuilt from the checked items; when none is checked it stays empty, and
            // the next opening checks every table again.
            listaWybranychTabelDoDruku.Clear();
            foreach (Pozycja p in checkedListTabele.CheckedItems)
                listaWybranychTabelDoDruku.Add((TableAndElements)Enum.Parse(typeof(TableAndElements), p.nazwa));
            printNegativeOnly = checkBoxNegativeOnly.Checked;
            printWarningUnderEveryTable = checkBoxWarningUnderTable.Checked;
            negativeRowColor = checkBoxNegativeRowColor.Checked;
            // Setting DialogResult closes the modal dialog; the form object itself survives, so
            // ShowPrintDialog can show it again with the same checks.
            DialogResult = DialogResult.OK;
        }

        /// <summary>Names of the checked parts, in print order.</summary>
        internal List<string> WybraneElementy()
        {
            List<string> wynik = new List<string>();
            // CheckedItems keeps list order, which is the order of kolejnoscElementow, so the
            // names come out in print order.
            foreach (Pozycja p in checkedListElementy.CheckedItems)
                wynik.Add(p.nazwa);
            return wynik;
        }

        /// <summary>
        /// Print parameters for the parts (element names in print order) and the tables chosen:
        /// the rooms of the object tree (depth first) that hold data in those tables, or only the
        /// room tylkoObiekt when it is not -1; parts left with nothing to print are dropped; the
        /// contents tree is built for what is left.
        /// </summary>
        internal static PE5ParametryDrukuClass UtworzParametry(List<string> elementy, List<TableAndElements> tabele, long tylkoObiekt, string kopiaOryginal)
        {
            PE5ParametryDrukuClass parametry = new PE5ParametryDrukuClass();
            parametry.schematKolorow = new ColorSchematClass(false, Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.UseUserPrintStyle, false), Color.Empty);
            parametry.titlePage = Enums.TitlePageType.Simple.ToString();
            parametry.CopyOryginalText = kopiaOryginal;
            parametry.zalacznikiGlobalneDoDruku = PE5ParametryDrukuClass.enumTypZalacznikowGlobalnych.globalneZalaczniki
                | PE5ParametryDrukuClass.enumTypZalacznikowGlobalnych.swiadectwoWzorcowania
                | PE5ParametryDrukuClass.enumTypZalacznikowGlobalnych.uprawnieniaPomiarowca;
            // The schedules are the tasks of the schedule window (all of them).
            parametry.harmonogramy.listaHarmonogramow = elementy.Contains(PE5ParametryDrukuClass.staleElementy.harmonogramy.ToString())
                ? Program.bazaDanych.Harmonogram.GetHarmonogram(DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, DastawcyDanych.BazaDanych.UniwersalData.HarmonogramBase.TaskTyp.All, "", "", "", "", "")
                : new DataTable();
            PrintInstruction.parametry = parametry;
            PrintInstruction.printLang = Program.interfaceLang;

            // -1 walks the whole tree from the children of id 0; any other id adds that one object
            // only, without its children, and nothing when the tree returns null for it.
            if (tylkoObiekt != -1)
                DodajPomieszczenie(parametry, Program.protokol.ObiectTree.GetObjectFromTree((int)tylkoObiekt), tabele);
            else
                DodajPomieszczenia(parametry, 0, tabele);

            foreach (string e in elementy)
            {
                // A part is kept only when it has something to print. Because of the && the
                // PrepareData calls run only for parts that were chosen.
                if (e == PE5ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString() && !parametry.protokoly.HasAnyPomieszczenia) continue;
                if (e == PE5ParametryDrukuClass.staleElementy.statystyki.ToString() && !PrintStatistic.PrepareData()) continue;
                if (e == PE5ParametryDrukuClass.staleElementy.listSpecificDateNextTest.ToString() && !PrintNextTestData.PrepareData(parametry)) continue;
                if (e == PE5ParametryDrukuClass.staleElementy.harmonogramy.ToString() && !parametry.harmonogramy.HasAnyHarmonogram) continue;
                if (e == PE5ParametryDrukuClass.staleElementy.globalneInformacje.ToString() && !parametry.globalneRzeczy.printZalacznikiFromDefinition) continue;
                parametry.elementydoDruku.Add(e);
            }
            if (parametry.elementydoDruku.Contains(PE5ParametryDrukuClass.staleElementy.TitlePage.ToString()))
            {
                // The title page is the first sheet, whatever order the names came in.
                parametry.elementydoDruku.Remove(PE5ParametryDrukuClass.staleElementy.TitlePage.ToString());
                parametry.elementydoDruku.Insert(0, PE5ParametryDrukuClass.staleElementy.TitlePage.ToString());
            }
            // The contents are built after the part list is final, so dropped parts get no entry.
            UtworzSpisTresci(parametry);
            return parametry;
        }

        static void DodajPomieszczenia(PE5ParametryDrukuClass parametry, int parentID, List<TableAndElements> tabele)
        {
            // Each node is added before its children, so rooms come out depth first in tree order.
            foreach (TreeNode node in Program.protokol.ObiectTree.GetNodsChildFor(parentID))
            {
                ProtocolClassTree.TreeObject obiekt = (ProtocolClassTree.TreeObject)node.Tag;
                DodajPomieszczenie(parametry, obiekt, tabele);
                DodajPomieszczenia(parametry, obiekt.TREk_1_ID, tabele);
            }
        }

        static void DodajPomieszczenie(PE5ParametryDrukuClass parametry, ProtocolClassTree.TreeObject obiekt, List<TableAndElements> tabele)
        {
            if (obiekt == null) return;
            PE5ParametryDrukuClass.Pomieszczenie p = new PE5ParametryDrukuClass.Pomieszczenie();
            p.pomieszczenieInfo = obiekt;
            p.path = Program.protokol.ObiectTree.GetFullStringPathTo(obiekt.TREk_1_ID);
            foreach (TableAndElements t in tabele)
            {
                // A listed table that the protocol does not hold is skipped before its rows are
                // counted.
                if (Program.protokol.TableExist(t.ToString()) && Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(t, obiekt.TREk_1_ID) > 0)
                    p.badania.Add(t);
            }
            foreach (ZalcznikiType z in Enum.GetValues(typeof(ZalcznikiType)))
            {
                // A failure while checking one attachment type skips only that type; the other
                // types are still checked.
                try
                {
                    if (Program.protokol.Zalaczniki.CzyDodanoZalacznik(z, obiekt.TREk_1_ID))
                        p.zalacznikiZNormy.Add(z);
                }
                catch (Exception)
                {
                }
            }
            p.hasZalacznikiFromZasoby = Program.protokol.Zasoby.ZalacznikiCount(obiekt.TREk_1_ID) > 0;
            // A room is listed when it has table data, a norm attachment or a resource attachment,
            // so a room with attachments alone is printed even with no chosen table.
            if (p.badania.Count > 0 || p.zalacznikiZNormy.Count > 0 || p.hasZalacznikiFromZasoby)
                parametry.protokoly.listaPomieszczen.Add(p);
        }

        /// <summary>The contents: one entry a part after the contents page, the rooms under the tables.</summary>
        static void UtworzSpisTresci(PE5ParametryDrukuClass parametry)
        {
            PrintSpisTresci.Clear();
            // Levels: root 0, parts 1, rooms 2.
            PrintSpisTresci.classSpisTresciElement root = new PrintSpisTresci.classSpisTresciElement("root", "", 0, 0, null);
            bool poSpisie = false;
            foreach (string e in parametry.elementydoDruku)
            {
                if (e == PE5ParametryDrukuClass.staleElementy.spisTresci.ToString())
                {
                    // Only parts after the contents part get entries. Example: TitlePage,
                    // Information, spisTresci, tabelePomiarowe, aktyPrawne gives tabelePomiarowe
                    // with its rooms and aktyPrawne. Without spisTresci the root stays empty.
                    poSpisie = true;
                    continue;
                }
                if (!poSpisie) continue;
                PrintSpisTresci.classSpisTresciElement el = new PrintSpisTresci.classSpisTresciElement(e, Program.interfaceLang.ReadString("frmPrintOptions", e, e), 0, 1, null);
                if (e == PE5ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString())
                {
                    foreach (PE5ParametryDrukuClass.Pomieszczenie p in parametry.protokoly.listaPomieszczen)
                        el.AddNode(new PrintSpisTresci.classSpisTresciElement(e + "." + p.pomieszczenieInfo.TREk_1_ID, p.path, 0, 2, null));
                }
                root.AddNode(el);
            }
            // The tree was cleared at the start and is replaced here, so nothing from an earlier
            // build remains.
            PrintSpisTresci.DrzewoSpisuTresci = root;
        }

        /// <summary>Print of the protocol: the options, then the preview (Retry returns to the options).</summary>
        internal static void ShowPrintDialog()
        {
            using (frmPrintOptions opcje = new frmPrintOptions())
            {
                // Cancel or closing the dialog ends the loop; after OK the same form is shown
                // again only when the preview returns Retry.
                while (opcje.ShowDialog(Program.mainForm) == DialogResult.OK)
                {
                    PE5ParametryDrukuClass parametry = UtworzParametry(opcje.WybraneElementy(), listaWybranychTabelDoDruku, -1, opcje.textBoxCopyOryginal.Text);
                    if (PokazPodglad(parametry) != DialogResult.Retry)
                        break;
                }
            }
        }

        /// <summary>Quick print of the table open in the editor, for its room only.</summary>
        internal static void PrintTableProtocol()
        {
            // Works only with an open protocol and a table editor; otherwise nothing happens.
            if (Program.mainForm == null || Program.mainForm.FormaZTabela == null || Program.protokol == null) return;
            TableAndElements typ = Program.mainForm.FormaZTabela.protocolTable.TypProtokolu;
            long obiekt = Program.mainForm.FormaZTabela.protocolTable.TREk_1_ID;
            // A copy of the dialog's table choice is restored in finally, even when building or
            // the preview throws.
            List<TableAndElements> poprzednie = new List<TableAndElements>(listaWybranychTabelDoDruku);
            listaWybranychTabelDoDruku.Clear();
            listaWybranychTabelDoDruku.Add(typ);
            try
            {
                // Only the tables part is printed, with no copy text; as the contents part is
                // absent, the contents tree stays empty.
                PE5ParametryDrukuClass parametry = UtworzParametry(new List<string>() { PE5ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString() }, listaWybranychTabelDoDruku, obiekt, "");
                // The Retry button is hidden, because there is no options dialog to return to.
                PokazPodglad(parametry, false);
            }
            finally
            {
                listaWybranychTabelDoDruku.Clear();
                listaWybranychTabelDoDruku.AddRange(poprzednie);
            }
        }

        static DialogResult PokazPodglad(PE5ParametryDrukuClass parametry, bool mozliwyPowrot = true)
        {
            using (frmPrintPrewiew podglad = new frmPrintPrewiew(parametry, Program.interfaceLang, Program.kryptonManager))
            {
                // With mozliwyPowrot false the preview cannot return Retry, so callers that loop
                // on Retry stop.
                podglad.ButtonBackAndChangePreferensVisible = mozliwyPowrot;
                return podglad.ShowDialog(Program.mainForm);
            }
        }
    }
}
