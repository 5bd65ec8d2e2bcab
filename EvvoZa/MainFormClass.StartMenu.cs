/*
 * Connects ribbon buttons, context menu items and the application menu of the main window to the
 * table form, the navigation bar, the user settings and dialogs. Row doubling, auto fill, remarks,
 * column options and symbol renaming act on formaZTabela and return at once while it is null. The
 * navigation bar is created on first use inside the first panel of obszarRoboczy, then shown or
 * collapsed. Each time the application menu opens, it rebuilds its recent documents and enables
 * protocol items only when Program.protokol is set. SetEnableState finds ribbon buttons by their
 * Tag text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using GoogleMicrosoftAPI.GMA;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using EvvoZa.KontrolkiGlowne.importDanych;
using EvvoZa.Pomocnicze;
using System.Drawing.Imaging;
using EvvoZa.KontrolkiGlowne.FirstStart;
using EvvoZa.KontrolkiGlowne.badania.tabele;

namespace EvvoZa
{
    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Przypisanie przycisku "podwajania" wierszy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonDoubleRow_Click(object sender, EventArgs e)
        {
            // Doubles once, with false for the to-end flag; the two trailing arguments come from
            // the new-row and only-empty-cell check boxes.
            if (formaZTabela == null) return;
            formaZTabela.DoubleRow(1, false, contexDoubleRowAsNewRow.Checked, contextDoubleRowOnlyEmptyCell.Checked);
        }

        private void contextMenuDobleRow_Opening(object sender, CancelEventArgs e)
        {

        }

        internal void doubleRow_Click(object sender, EventArgs e)
        {
            // Null sender and arguments are enough because buttonDoubleRow_Click reads neither.
            buttonDoubleRow_Click(null, null);
        }

        /// <summary>
        /// Przypisanie wielokrotnego podwojenia wierszy od miejsca zaznaczenia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void doubleMany_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) return;
            // The count starts at 2; SetIlosc gets the menu item's text and may change the count,
            // and doubling runs only when it returns true.
            int ile = 2;
            if (KontrolkiGlowne.frmIlosc.SetIlosc(ref ile, ((KryptonContextMenuItem)sender).Text, true))
            {
                // Before doubling, both check boxes are reloaded from the saved user settings, so
                // the stored choices decide the operation; setting Checked can raise the
                // CheckedChanged handlers below, which write the same values back.
                contexDoubleRowAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowAsNewRow, false);
                contextDoubleRowOnlyEmptyCell.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, false);
                formaZTabela.DoubleRow(ile, false, contexDoubleRowAsNewRow.Checked, contextDoubleRowOnlyEmptyCell.Checked);
            }
        }

        private void contexDoubleRowAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            // Only-empty-cell mode is greyed out while new-row mode is on; every change is saved
            // to the user settings at once.
            contextDoubleRowOnlyEmptyCell.Enabled = !contexDoubleRowAsNewRow.Checked;
            Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowAsNewRow, contexDoubleRowAsNewRow.Checked);
        }

        private void contextDoubleRowOnlyEmptyCell_CheckedChanged(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, contextDoubleRowOnlyEmptyCell.Checked);
        }

        /// <summary>
        /// Przypisanie wielokrotnego podwojenia wierszy od miejsca zaznaczenia do konca
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void doubleManyOnEnd_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) return;
            int ile = 2;
            // Unlike doubleMany_Click, the check boxes are ignored here: doubling to the end
            // always passes true and false for the two trailing flags.
            if (KontrolkiGlowne.frmIlosc.SetIlosc(ref ile, ((KryptonContextMenuItem)sender).Text))
            {
                formaZTabela.DoubleRow(ile, true, true, false);
            }
        }

        /// <summary>
        /// Przypisanie jednokrotnogo podwojenia wierszy od miejsca zaznaczenia do konca tabeli
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void doubleToEnd_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) return;
            // Uses the same fixed flags as doubleManyOnEnd_Click, with a count of 1 and no dialog.
            formaZTabela.DoubleRow(1, true, true, false);
        }

        void autoFillButton_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) return;
            formaZTabela.AutoFill();
        }

        /// <summary>
        /// Przypisanie przycisku "uwagi" do odpowiedniego protokołu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonRemark_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) return;
            formaZTabela.Uwagi();
        }

        /// <summary>
        /// Przypisanie przycisku "ustawienia kolumn" do odpowiedniego protokołu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonTableConfig_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) return;
            // The wait cursor stays on while the column options editor runs and the check below is
            // made.
            this.Cursor = Cursors.WaitCursor;
            formaZTabela.EditTableColumnOptions();
            // For TableR27 tables, when the saved column options list TAB_Rs, TAB_Ra and TAB_Test
            // all as visible, the toggle switch is disabled and its combo box reset to the first
            // item; the count of 3 assumes each column appears once.
            if (formaZTabela.protocolTable.TypProtokolu == DastawcyDanych.Protocol.TableAndElements.TableR27)
            {
                if ((from x in Program.protokol.TableAndProtocolElements.LoadColumnsOptions(formaZTabela.protocolTable.TypProtokolu)
                     where x.visible == true && (x.columnName == "TAB_Rs" || x.columnName == "TAB_Ra" || x.columnName == "TAB_Test")
                     select true).Count() == 3)
                {
                    formaZTabela.toggleSwitch.toggleSwitch1.Enabled = false;
                    formaZTabela.toggleSwitch.kryptonComboBox1.SelectedIndex = 0;
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Automatyczny zapis symboli
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void autoSymbolFillButton_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) return;
            formaZTabela.AutoSymbolRename();
        }

        void buttonRowInfo_Click(object sender, EventArgs e)
        {
            // The setting is stored on every call, but the table column is switched only when the
            // sender is a ribbon group button, so other callers update just the setting.
            Program.bazaDanych.userProgramSetting.showInfoRowEnable = buttonRowInfo.Checked;
            if (formaZTabela == null) return;
            if (sender is KryptonRibbonGroupButton)
            {
                formaZTabela.ColumnRowInfoEnable(buttonRowInfo.Checked);
            }
        }
    }

    public partial class MainFormClass : KryptonForm
    {
        void ShowNavigationBar(bool show)
        {
            // The first call creates the navigator, docks it to fill the first panel and sets the
            // ribbon toggle button to match; later calls only collapse or expand the panel.
            if (navigator == null)
            {
                navigator = new EvvoZa.KontrolkiGlowne.navigationBar.navigationControlClass();
                navigator.Dock = DockStyle.Fill;
                navigator.ShowPage(false);
                obszarRoboczy.Panel1.Controls.Add(navigator);
                buttonShowTableNavigationBar.Checked = show;
            }
            // Hiding collapses the panel but keeps the navigator; DisposeNavigationBar disposes it
            // and clears the field, so the next call builds a new one.
            obszarRoboczy.Panel1Collapsed = !show;
            if (navigator != null)
                navigator.UpdateTitle();
        }

        void ShowNavigationBar()
        {
            // Shows or hides according to the saved treeViewShow setting.
            ShowNavigationBar(Program.bazaDanych.userProgramSetting.treeViewShow);
        }

        void DisposeNavigationBar()
        {
            if (navigator != null)
            {
                navigator.Dispose();
                navigator = null;
            }
        }

        /// <summary>
        /// Otwaarcie ustawień programu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonProgramOptions_Click(object sender, EventArgs e)
        {
            frmProgramOptions.ShowOptions();
            // Auto save is set up again after the options dialog only while a protocol is open.
            if (Program.protokol != null)
                InitialiseAutoSave();
        }

    }
    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Uaktualnienie tytułu głównego okienka
        /// </summary>
        public void UpdateTitle(string protocolName = "")
        {
            // Locks on the form instance, so concurrent calls build and set the title one at a
            // time.
            lock (this)
            {
                string tytul = "";
                try
                {
                    // The localised template holds placeholders: %1% product name, %2% version,
                    // %3% either DEMO !!! or the licence name from the registration data, and %4%
                    // the open-protocol text, which stays empty when no protocol name is given.
                    // Any exception is logged and leaves the previous title.
                    tytul = Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor").Replace("%1%", Application.ProductName).Replace("%2%", Application.ProductVersion);
                    if (Registration2.IsDemo)
                    { tytul = tytul.Replace("%3%", "DEMO !!!"); }
                    else
                        tytul = tytul.Replace("%3%", Registration2.getData(reg.reg.registrationKey.nazwaLicencji));
                    tytul = tytul.Replace("%4%", string.IsNullOrEmpty(protocolName) ? "" : "Aktualnie otwarty protokół: " + protocolName);
                    this.Text = tytul;
                }
                catch (Exception ex)
                {
                    Logger.LogError("UpdateTitle: " + ex.Message);
                }
            }
        }

        public void startMenuRegistration_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // After the registration form closes, the registration is checked again and the title
            // rebuilt, so the demo mark or licence name follows the new state.
            Registration2.ShowRegistrationForm();
            Registration2.CheckRegistration();
            UpdateTitle(Program.protokol == null ? "" : Path.GetFileNameWithoutExtension(Program.protokol.FileName));
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        internal void UpdateWindowShow()
        {
            // When RunFrmUpdate returns true the main window closes, which still goes through
            // FormClosing and can be cancelled there.
            if (About.About.RunFrmUpdate(Program.bazaDanych.userProgramSetting.interfaceLang, About.About.Programs.EvvoZa, Application.ProductVersion))
            {
                this.Close();
            }
        }

        void startMenuUpdate_Click(object sender, EventArgs e)
        {
            UpdateWindowShow();
        }

        public void startMenuHelp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try //uruchamia wybrany plik
            {
                // help.pdf is looked up in the folder that holds the interface language XML file,
                // so the manual found depends on the chosen language.
                string targ = EvvoZa.Pomocnicze.langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang);
                targ = Path.GetDirectoryName(targ);
                targ = targ + @"\help.pdf";
                if (File.Exists(targ))
                {
                    // The file opens through the shell in its default viewer; the thread then
                    // sleeps three seconds with the wait cursor shown.
                    Process.Start(new ProcessStartInfo() { FileName = targ, UseShellExecute = true });
                    Thread.Sleep(3000);
                }
                else
                {
                    MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "helpIsnt", "helpIsnt"),
                        Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("MainFormClass.startMenuHelp_Click: " + ex.Message, true);
            }
            this.Cursor = Cursors.Default;
        }

        public void startMenuOnlineHelp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Opens the online help page; errors are logged instead of being raised.
                Process.Start(new ProcessStartInfo("http://help.example/Home/Help?ShortName=PE6&culture=pl-PL"));
                Thread.Sleep(3000);
            }
            catch (Exception ex)
            {
                Logger.WriteError("MainFormClass.startMenuOnlineHelp_Click: " + ex.Message, true);
            }
            this.Cursor = Cursors.Default;
        }

        void startMenuAboutWelcome_Click(object sender, EventArgs e)
        {
            frmFirstStart frmFirstStart = new frmFirstStart();
            // The import runs only when the welcome dialog is not cancelled and its ImportFromPE5
            // option is set.
            if (frmFirstStart.ShowDialog() == DialogResult.Cancel)
                return;
            if (frmFirstStart.ImportFromPE5)
                frmImportDataFromPE5.ImportDataFromPE5();
            frmFirstStart.Dispose();
        }

        void startMenuAbout_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Registration details are read first and passed to the about window together with the
            // interface language and the product version.
            string infoRegistered = Registration2.GetFullInfo();
            About.About.RunFrmAbout(Program.interfaceLang.WczytajJezyk(), About.About.Programs.EvvoZa, Application.ProductVersion, infoRegistered);
            this.Cursor = Cursors.Default;
        }
    }

    public partial class MainFormClass : KryptonForm
    {
        internal void startMenuNew_Click(object sender, EventArgs e)
        {
            // The file location dialog doubles as the new protocol dialog, with the Create
            // operation and its own caption.
            using (KontrolkiGlowne.FrmLocationDecision locationDecision = new KontrolkiGlowne.FrmLocationDecision(FileOperation.Create))
            {
                // The using block disposes the dialog once ShowDialog returns.
                locationDecision.Text = Program.Lang.ReadString("FrmLocationDecision", "newProtocolFile", "newProtocolFile");
                locationDecision.ShowDialog();
            }
        }

        internal void startMenuOpen_Click(object sender, EventArgs e)
        {
            KontrolkiGlowne.FrmOpenProtocol frmOpenProtocol = new KontrolkiGlowne.FrmOpenProtocol();
            frmOpenProtocol.ShowDialog();
        }

        void startMenuSave_Click(object sender, EventArgs e)
        {
            // These menu handlers forward to the ribbon button handlers, passing the button itself
            // as sender.
            buttonSave_Click(buttonSave, new EventArgs());
        }

        void startMenuSaveAs_Click(object sender, EventArgs e)
        {
            buttonSaveAs_Click(buttonSaveAs, new EventArgs());
        }

        void startMenuPrint_Click(object sender, EventArgs e)
        {
            // Printing from the menu is skipped without a protocol; the preview item below has no
            // such check, but the menu opening handler disables it in that case.
            if (Program.protokol != null)
                buttonPrint_Click(buttonPrint, new EventArgs());

        }
        void startMenuPrint_PreviewProtocol_Click(object sender, EventArgs e)
        {
            buttonPrint_Click(buttonPrint, new EventArgs());
        }

        void startMenuPrint_Controls_Click(object sender, EventArgs e)
        {
            buttonKontrolki_Click(buttonKontrolki, new EventArgs());

        }
        private void kryptonRibbon_AppButtonMenuOpening(object sender, CancelEventArgs e)
        {
            // The recent list is cleared and rebuilt from LastOpenedLocalFiles every time the menu
            // opens.
            kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Clear();
            foreach (var item in Program.bazaDanych.LastOpenedLocalFiles)
            {
                KryptonRibbonRecentDoc kryptonRibbonRecentDoc1 = new KryptonRibbonRecentDoc();
                // Local files show their full path, others the file name followed by the location
                // type in parentheses; each entry keeps its LastOpenFile in Tag for
                // recentDocument_Click.
                if (item.FileLocationType == FileLocationType.local)
                {
                    kryptonRibbonRecentDoc1.Text = item.Path;
                    kryptonRibbonRecentDoc1.Tag = item;
                }
                else
                {
                    kryptonRibbonRecentDoc1.Text = string.Format("{0} ({1})", item.FileName, item.FileLocationType);
                    kryptonRibbonRecentDoc1.Tag = item;
                }
                kryptonRibbonRecentDoc1.Click += new EventHandler(recentDocument_Click);
                kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Add(kryptonRibbonRecentDoc1);
            }

            // Items that need an open protocol are enabled only when Program.protokol is set, and
            // printing keeps its split sub menu only then.
            startMenuSave.Enabled = Program.protokol != null;
            startMenuSaveAs.Enabled = Program.protokol != null;
            startMenuPrint_PreviewProtocol.Enabled = Program.protokol != null;
            startMenuPrint.SplitSubMenu = Program.protokol != null;
            startMenuCloseProtocol.Enabled = Program.protokol != null;
        }

        void startMenuHarmonogram_Click(object sender, EventArgs e)
        {
            buttonHarmonogram_Click(buttonHarmonogram, new EventArgs());
        }

        void buttonCloseApplication_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void startMenuCloseProtocol_Click(object sender, EventArgs e)
        {
            // Closing is asked for only when a protocol is open, with null arguments to
            // buttonCloseProtocol_Click.
            if (Program.protokol is not null) buttonCloseProtocol_Click(null, null);
        }

        void startMenuImportFromPE5_Click(object sender, EventArgs e)
        {
            frmImportDataFromPE5.ImportDataFromPE5();
        }

        private void recentDocument_Click(object sender, EventArgs e)
        {
            if (sender is KryptonRibbonRecentDoc)
            {
                LastOpenFile lastOpenFile = ((KryptonRibbonRecentDoc)sender).Tag as LastOpenFile;
                // The entry is opened only when a file exists at its stored path, and the controls
                // are enabled after that; otherwise the click does nothing.
                if (System.IO.File.Exists(lastOpenFile.Path))
                {
                    Program.mainForm.OtworzProtokol(lastOpenFile.Path, lastOpenFile.FileLocationType, lastOpenFile, false, false);
                    Program.mainForm.EnableControls();
                }
            }
        }

        internal void SetEnableState(string controlName, bool enable)
        {
            // buttonDelete, which needs a Tag, is matched first. The search then covers every tab
            // and group, looking only at buttons inside triple and lines containers, and stops at
            // the first button whose Tag text matches.
            if (controlName == buttonDelete.Tag.ToString())
            {
                buttonDelete.Enabled = enable;
                return;
            }
            for (int f = 0; f < kryptonRibbon.RibbonTabs.Count; f++)
            {
                for (int i = 0; i < kryptonRibbon.RibbonTabs[f].Groups.Count; i++)
                {
                    for (int j = 0; j < kryptonRibbon.RibbonTabs[f].Groups[i].Items.Count; j++)
                    {
                        if (kryptonRibbon.RibbonTabs[f].Groups[i].Items[j] is KryptonRibbonGroupTriple)
                        {
                            KryptonRibbonGroupTriple triple = (KryptonRibbonGroupTriple)kryptonRibbon.RibbonTabs[f].Groups[i].Items[j];
                            for (int n = 0; n < triple.Items.Count; n++)
                            {
                                if (triple.Items[n] is KryptonRibbonGroupButton &&
                                    ((KryptonRibbonGroupButton)triple.Items[n]).Tag != null &&
                                    ((KryptonRibbonGroupButton)triple.Items[n]).Tag.ToString() == controlName)
                                {
                                    ((KryptonRibbonGroupButton)triple.Items[n]).Enabled = enable;
                                    return;
                                }
                            }
                        }
                        else
                            if (kryptonRibbon.RibbonTabs[f].Groups[i].Items[j] is KryptonRibbonGroupLines)
                        {
                            KryptonRibbonGroupLines lines = (KryptonRibbonGroupLines)kryptonRibbon.RibbonTabs[f].Groups[i].Items[j];
                            for (int n = 0; n < lines.Items.Count; n++)
                            {
                                if (lines.Items[n] is KryptonRibbonGroupButton &&
                                    ((KryptonRibbonGroupButton)lines.Items[n]).Tag != null &&
                                    ((KryptonRibbonGroupButton)lines.Items[n]).Tag.ToString() == controlName)
                                {
                                    ((KryptonRibbonGroupButton)lines.Items[n]).Enabled = enable;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
