/*
 * Shows a generated print document in a preview window whose ribbon offers printing, zoom and
 * paging. The constructors load language texts and palette colours. The Shown event runs
 * prepareDocument, which builds the document from the print parameters, counts its pages with a
 * preview run, attaches BeginPrint/EndPrint handlers and gives the document to the preview control
 * and the print dialog. Every later render goes through those handlers: BeginPrint locks the UI
 * and fills the static PrintInstruction fields, and EndPrint unlocks it and shows the page total.
 * The paging buttons, the page box, the mouse wheel and the zoom list all change StartPage or Zoom
 * on the preview control, and StartPageChanged syncs the box and the buttons back.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing.Printing;
using EvvoZa;
using EvvoZa.Pomocnicze;
using EvvoZa.Wydruk;
using System.IO;
using System.Windows.Forms.VisualStyles;
using ComponentFactory.Krypton.Ribbon;

namespace BraroRa.Wydruki
{
	internal partial class frmPrintPrewiew : KryptonForm
    {
        /// <summary>
        /// Only the three-argument constructor sets this; prepareDocument and the page setup and
        /// printer dialogs read the renderer and the printer and page settings from it.
        /// </summary>
        ParametryDrukuClass parametry;
        Lang lang;
        KryptonManager kryptonManager;
        BraroRaPrintDocument document;
        bool lastGenerateIsOK;
        /// <summary>
        /// When true, buttonPrint_Click shows the print dialog first and aborts unless it returns
        /// OK; when false it prints at once with the document's current settings.
        /// </summary>
        internal bool askAsPrinterBodelBeforPrint = true;

        /// <summary>
        /// Does not call InitializeComponent, so every control field stays null.
        /// </summary>
        internal frmPrintPrewiew()
        {
        }


        /// <summary>
        /// InitializeComponent must run before WczytajAutoDlaKontenera, because the language texts
        /// are applied to the controls it creates.
        /// </summary>
        internal frmPrintPrewiew(Lang _lang, KryptonManager _kryptonManager)
        {
            lang = _lang;
            kryptonManager = _kryptonManager;
            this.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            InitializeComponent();
            lang.WczytajAutoDlaKontenera(this.Controls, apply: true, Name);
            this.WindowState = Application.OpenForms[0].WindowState;
            printPreviewControl1.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            printPreviewControl1.ForeColor = kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
            printPreviewControl1.Font = kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
            tableLayoutPanel2.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlCheckButton, PaletteState.Normal);
        }

        internal frmPrintPrewiew(ParametryDrukuClass _parametry, Lang _lang, KryptonManager _kryptonManager)
            : this(_lang, _kryptonManager)
        {
            // Index 0 becomes the auto-zoom entry, which the zoom handlers rely on: ZoomFill
            // selects it, ZoomIn stops at index 1 and ZoomOut is disabled on it. Selecting it
            // raises SelectedIndexChanged, whose TryParse fails on the text, so AutoZoom is
            // switched on.
            this.comboBoxZoomList.Items.Insert(0, lang.ReadString(Name, "Auto", "Auto"));
            comboBoxZoomList.SelectedIndex = 0;
            parametry = _parametry;
            MouseWheel += new MouseEventHandler(frmPrintPrewiew_MouseWheel);
        }

        /// <summary>
        /// Scrolling the wheel away from the user (positive Delta) goes back a page and scrolling
        /// toward the user goes forward; a Delta of 0 does nothing. The hit test compares form
        /// client coordinates with the Bounds of the preview, which is a direct child of the form.
        /// </summary>
        void frmPrintPrewiew_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None && e.Clicks == 0)
            {
                if (printPreviewControl1.Bounds.Contains(e.Location))
                {
                    if (e.Delta > 0)
                        buttonGoToPrevious_Click(buttonGoToPrevious, new EventArgs());
                    else
                        if (e.Delta < 0)
                            buttonGoToNext_Click(buttonGoToNext, new EventArgs());
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonChangeOptions_Click(object sender, EventArgs e)
        {
            // Retry closes the modal form and tells the caller to return to the print options.
            this.DialogResult = DialogResult.Retry;
        }

        /// <summary>
        /// The document is built only after the form is shown, so the window is visible during a
        /// long generation.
        /// </summary>
        private void frmPrintPrewiew_Shown(object sender, EventArgs e)
        {
            prepareDocument();
        }

        /// <summary>
        /// On any exception the error is only logged and the preview gets no document.
        /// </summary>
        void prepareDocument()
        {
            try
            {
                label1.Text = lang.ReadString(Name, label1.Name, label1.Name);
                document = parametry.GenerateDocumentRenderer();
                document.PrinterSettings = parametry.ustawieniaDrukarki;
                document.DefaultPageSettings = parametry.ustawieniaStrony;
                // A first run counts the pages, so the contents and the totals have their numbers
                // when the preview draws them.
                PrintController kontroler = document.PrintController;
                PreviewPrintController liczenie = new PreviewPrintController();
                document.PrintController = liczenie;
                document.Print();
                // The saved controller is restored, so later previews and the real print use the
                // document's own controller.
                document.PrintController = kontroler;
                // The page images from the counting run are not needed, so their bitmaps are freed
                // here.
                foreach (PreviewPageInfo strona in liczenie.GetPreviewPageInfo())
                    strona.Image.Dispose();
                // The handlers are attached after the counting run, so that run neither locks the
                // ribbon nor writes PrintInstruction. They then fire on every preview render and
                // on the real print.
                document.BeginPrint += new PrintEventHandler(document_BeginPrint);
                document.EndPrint += new PrintEventHandler(document_EndPrint);
                printPreviewControl1.ForeColor = Color.White;
                printPreviewControl1.Document = document;
                printDialog1.Document = document;
            }
            catch (Exception ex)
            {
                Logger.LogError("frmPrintPrewiew.prepareDocument.exception: " + ex.Message);
            }
        }

        /// <summary>
        /// The null checks are needed because buttonPrint_Click disposes the preview control and
        /// sets it to null before printing, and this handler fires for that print too.
        /// </summary>
        void document_EndPrint(object sender, PrintEventArgs e)
        {
            try
            {

                if (printPreviewControl1 != null)
                {
                    // The document's multiPageView gives the grid: X is the number of columns and
                    // Y the number of rows.
                    printPreviewControl1.Columns = document.multiPageView.X;
                    printPreviewControl1.Rows = document.multiPageView.Y;
                }
                label2.Text = "/" + document.PageCount.ToString();
                printPreviewControl1_StartPageChanged(null, null);
                kryptonRibbon.Enabled = true;
                if (printPreviewControl1 != null)
                {
                    printPreviewControl1.Enabled = true;
                }
                Cursor = Cursors.Default;
                lastGenerateIsOK = e.Cancel;

                // All these controls depend on a document with at least one page. For example,
                // PageCount 0 keeps Print disabled and hides the zoom and navigation groups.
                buttonPrint.Enabled = buttonChangeOptions.Enabled = buttonSelectPrinter.Enabled = buttonPageSetting.Enabled = groupZoom.Visible = kryptonRibbonGroupLines2.Visible = document != null && document.PageCount > 0;
            }
            catch (Exception ex)
            {
                Logger.LogError("frmPrintPrewiew.document_EndPrint.exception: " + ex.Message);
            }
        }

        /// <summary>
        /// The document renders on the UI thread, so Update() repaints the disabled ribbon and the
        /// wait cursor before the work starts.
        /// </summary>
        void document_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                kryptonRibbon.Enabled = false;
                if (printPreviewControl1 != null)
                {
                    printPreviewControl1.Enabled = false;
                }
                Cursor = Cursors.WaitCursor;
                Update();

                if (Registration2.CheckRegistration())
                {
                    PrintInstruction.userName = Registration2.getData(reg.reg.registrationKey.userName);
                    PrintInstruction.adress = Registration2.getData(reg.reg.registrationKey.adress);
                    PrintInstruction.city = Registration2.getData(reg.reg.registrationKey.city);
                    PrintInstruction.zipCode = Registration2.getData(reg.reg.registrationKey.zipCode);
                    PrintInstruction.email = Registration2.getData(reg.reg.registrationKey.email);
                    PrintInstruction.phoneNumbe = Registration2.getData(reg.reg.registrationKey.phoneNumbe);
                }
                else
                {
                    PrintInstruction.userName = "DEMO";
                    PrintInstruction.adress = "DEMO";
                    PrintInstruction.email = "DEMO";
                    PrintInstruction.phoneNumbe = "DEMO";
                }


                // The demo flag is static on the document type, so it affects every
                // BraroRaPrintDocument.
                BraroRaPrintDocument.isDemo = Registration2.IsDemo;
            }
            catch (Exception ex)
            {
                Logger.LogError("frmPrintPrewiew.document_BeginPrint.exception: " + ex.Message);
            }
        }


        /// <summary>
        /// The ValueChanged handler is detached while Value is set from code, so the update does
        /// not write back into StartPage. Example with 5 pages: StartPage 0 disables First and
        /// Previous and enables Next and Last; StartPage 4 does the reverse.
        /// </summary>
        private void printPreviewControl1_StartPageChanged(object sender, EventArgs e)
        {
            numericUpDownCurrentPage.ValueChanged -= new EventHandler(numericUpDownCurrentPage_ValueChanged);
            if (printPreviewControl1 == null)
            {
                return;
            }
            numericUpDownCurrentPage.Value = printPreviewControl1.StartPage + 1;
            numericUpDownCurrentPage.ValueChanged += new EventHandler(numericUpDownCurrentPage_ValueChanged);
            buttonGoToFirst.Enabled = printPreviewControl1.StartPage > 0;
            buttonGoToPrevious.Enabled = printPreviewControl1.StartPage > 0;
            buttonGoToNext.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;
            buttonGoToLast.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;
        }

        /// <summary>
        /// Turns the one-based box value into the zero-based StartPage; for example, 3 gives
        /// StartPage 2.
        /// </summary>
        private void numericUpDownCurrentPage_ValueChanged(object sender, EventArgs e)
        {
            printPreviewControl1.StartPage = Convert.ToInt32(numericUpDownCurrentPage.Value) - 1;
        }

        private void buttonGoToFirst_Click(object sender, EventArgs e)
        {
            printPreviewControl1.StartPage = 0;
            GC.Collect();
        }

        private void buttonGoToPrevious_Click(object sender, EventArgs e)
        {
            if (printPreviewControl1.StartPage > 0)
                printPreviewControl1.StartPage--;
            GC.Collect();
        }

        private void buttonGoToNext_Click(object sender, EventArgs e)
        {
            // The last valid start index is PageCount - 1, so Next stops there.
            if (printPreviewControl1.StartPage < document.PageCount - 1)
                printPreviewControl1.StartPage++;
            GC.Collect();
        }

        private void buttonGoToLast_Click(object sender, EventArgs e)
        {
            // EndPrint hides this button when PageCount is 0, so the index -1 is not reached
            // through it.
            printPreviewControl1.StartPage = document.PageCount - 1;
            GC.Collect();
        }

        /// <summary>
        /// The items below index 0 run from 600% down to 10%, so a lower index means a larger zoom.
        /// Example: "70%" is trimmed to "70", parsed as 70 and set as Zoom 0.7. ZoomIn is enabled
        /// above index 1 and ZoomOut is enabled on any index other than Auto and the last one.
        /// </summary>
        private void comboBoxZoomList_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonZoom100.Checked = comboBoxZoomList.SelectedItem.ToString() == "100%";
            buttonZoomFill.Checked = comboBoxZoomList.SelectedIndex == 0;
            buttonZoomIn.Enabled = comboBoxZoomList.SelectedIndex > 1;
            buttonZoomOut.Enabled = comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 1 && comboBoxZoomList.SelectedIndex != 0;
            double val;
            if (double.TryParse(comboBoxZoomList.SelectedItem.ToString().Trim('%').Trim(), out val))
            {
                val /= 100.0;
                printPreviewControl1.Zoom = val;
            }
            else
            {
                printPreviewControl1.AutoZoom = true;
            }

        }

        private void buttonZoomFill_Click(object sender, EventArgs e)
        {
            comboBoxZoomList.SelectedIndex = 0;
        }

        private void buttonZoom100_Click(object sender, EventArgs e)
        {
            // IndexOf compares the item strings for equality; if "100%" is missing, the Auto entry
            // is used.
            int index = comboBoxZoomList.Items.IndexOf("100%");
            if (index > -1)
                comboBoxZoomList.SelectedIndex = index;
            else
                comboBoxZoomList.SelectedIndex = 0;
        }

        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            // Moves toward 600% at index 1 and never back onto the Auto entry.
            if (comboBoxZoomList.SelectedIndex > 1)
                comboBoxZoomList.SelectedIndex--;
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            // With the Auto entry the list holds 16 items, so the index only advances while it is
            // below 14. At index 0 the combo handler has already disabled this button.
            if (comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 2)
                comboBoxZoomList.SelectedIndex++;
        }

        /// <summary>
        /// The designer hides this button; callers make it visible through this write-only
        /// property.
        /// </summary>
        internal bool SelectPrinterButtonVisible
        {
            set { buttonSelectPrinter.Visible = value; }
        }

        internal bool PageSettinButtonVisible
        {
            set { buttonPageSetting.Visible = value; }
        }

        internal bool ButtonBackAndChangePreferensVisible
        {
            set { buttonChangeOptions.Visible = value; }
        }

        /// <summary>
        /// The settings chosen in the dialog become the document's PrinterSettings, which the print
        /// range check below reads.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
                if (askAsPrinterBodelBeforPrint)
                {
                    printDialog1.AllowCurrentPage = true;
                    printDialog1.AllowPrintToFile = false;
                    printDialog1.AllowSelection = true;
                    printDialog1.AllowSomePages = true;
                    printDialog1.PrinterSettings = document.PrinterSettings; 
                    if (printDialog1.ShowDialog(this) != DialogResult.OK)
                        return;
                }
                // printPreviewControl1.Document and printDialog1.Document are the same object,
                // since prepareDocument gives both the document. A current-page or selection print
                // becomes a one-page range; for example, StartPage 2 gives FromPage = ToPage = 3.
                // StartPage must be read before the control is disposed below.
                if (printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.CurrentPage || printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.Selection)
                {
                    printDialog1.Document.PrinterSettings.PrintRange = PrintRange.SomePages;
                    printDialog1.Document.PrinterSettings.FromPage = printPreviewControl1.StartPage + 1;
                    printDialog1.Document.PrinterSettings.ToPage = printPreviewControl1.StartPage + 1;
                }
                // When the preview is not kept open, the control is disposed before printing and
                // the form closes with OK afterwards; otherwise the form stays open.
                if (!frmPrintOptions.ClosePreview)
                {
                    printPreviewControl1.Dispose();
                    printPreviewControl1 = null;
                }
                GC.Collect();
                printDialog1.Document.Print();

                if (!frmPrintOptions.ClosePreview)
                {
                    //wymuś zamknięcie
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    Logger.LogError("frmPrintPrewiew:buttonPrint_Click:" + ex.Message);
                    Logger.LogError("frmPrintPrewiew:buttonPrint_Click:" + ex.StackTrace);
                    Logger.LogInfo("\u0323ie\u07eba robocza: " + Directory.GetCurrentDirectory());
                    MyKryptonMessageBox.Show(lang.ReadString(Name, "overwriteError", "overwriteError"));
            }
            catch (Exception ex)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Logger.LogError("frmPrintPrewiew:buttonPrint_Click:" + ex.Message);
                Logger.LogError("frmPrintPrewiew:buttonPrint_Click:" + ex.StackTrace);
                Logger.LogInfo("\u0323ie\u07eba robocza: " + Directory.GetCurrentDirectory());
                MyKryptonMessageBox.Show(lang.ReadString(Name, "PrintError", "PrintError"));
            }
        }

        /// <summary>
        /// The document is disposed together with the form's window handle, and a full collection
        /// then runs with finalizers awaited.
        /// </summary>
        protected override void DestroyHandle()
        {
            if (document != null)
                document.Dispose();
            base.DestroyHandle();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void printPreviewControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking gives the preview control the focus.
            printPreviewControl1.Select();
        }

        /// <summary>
        /// The dialog edits the settings objects held by parametry, the same ones prepareDocument
        /// assigned to the document. PageSetupDialog shows margins in metric units in metric
        /// regions, so the margins are converted beforehand from Display units (hundredths of an
        /// inch) to tenths of a millimetre. If the dialog returns OK, the preview re-renders and
        /// BeginPrint/EndPrint run again.
        /// </summary>
        private void buttonPageSetting_Click(object sender, EventArgs e)
        {
            PageSetupDialog psetDialog = new PageSetupDialog();
            psetDialog.PrinterSettings = parametry.ustawieniaDrukarki;
            psetDialog.PageSettings = parametry.ustawieniaStrony;
            if (RegionInfo.CurrentRegion.IsMetric)
                psetDialog.PageSettings.Margins = PrinterUnitConvert.Convert(parametry.ustawieniaStrony.Margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
            if (psetDialog.ShowDialog(this) == DialogResult.OK)
                printPreviewControl1.InvalidatePreview();
            psetDialog.Dispose();
        }

        /// <summary>
        /// Page ranges are turned off because only the printer is being chosen; on OK the choice is
        /// stored in parametry and the preview re-renders.
        /// </summary>
        private void buttonSelectPrinter_Click(object sender, EventArgs e)
        {
            printDialog1.AllowCurrentPage = false;
            printDialog1.AllowSelection = false;
            printDialog1.AllowSomePages = false;
            printDialog1.PrinterSettings = parametry.ustawieniaDrukarki;
            if (printDialog1.ShowDialog(this) == DialogResult.OK)
            {
                parametry.ustawieniaDrukarki = printDialog1.PrinterSettings;
                printPreviewControl1.InvalidatePreview();
            }
        }
    }
}
