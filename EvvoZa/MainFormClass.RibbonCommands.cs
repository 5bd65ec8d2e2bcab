/*
 * Handles the main window's ribbon and menu commands. They open dialogs and database windows,
 * upload the open protocol to a remote drive, drive the undo list, and set up the table-editing
 * tab. Many handlers first call AcceptChangeInChildrenControl, so edits still held in the active
 * child view are written into the protocol before a print, save or schedule step reads it. The
 * current child view is reached through kontrolkaChild. The table being edited is kept in
 * formaZTabela, which ShowZakladkaEditProtocolTable sets and CloseZakladkaEditionProtocolTable
 * clears. Setting toggles write straight into bazaDanych.userProgramSetting, and the auto-finger
 * group is read into a local, changed and assigned back as a whole.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using GoogleMicrosoftAPI.GMA.Google.GMA.Google.Manager;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.KontrolkiGlowne.AktyPrawne;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.KontrolkiGlowne.badania;
using EvvoZa.KontrolkiGlowne.Harmonogram;
using EvvoZa.KontrolkiGlowne.kontrolki;
using EvvoZa.KontrolkiGlowne.statystykiFaktury;
using EvvoZa.KontrolkiGlowne.teoriaPomiarowa;
using EvvoZa.KontrolkiGlowne.zalaczniki;
using EvvoZa.Pomocnicze;
using EvvoZa.Wydruk;
using EvvoZa.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using static EvvoZa.Program;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using File = System.IO.File;
using Form = System.Windows.Forms.Form;
using MessageBox = System.Windows.Forms.MessageBox;
using static EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Faktury;
using static GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.FileOperation;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa
{
    public partial class MainFormClass : KryptonForm
    {
        #region main startup control
        /// <summary>
        /// Replaces whatever child view is open with the start screen and hides the ribbon
        /// controls. Painting is suspended while the docked start control is added, and index 0
        /// puts it at the front of the form's z-order so it covers the other controls. DoEvents
        /// lets pending messages run before painting resumes, and the cursor is reset to the
        /// default afterwards.
        /// </summary>
        public void ShowStartControlChild()
        {
            // The current child view is closed first, so only the start screen is left in view.
            this.kontrolkaChild.ZamknijOknoDziecka();
            RibbonControlVisible(false);
            this.Refresh();
            this.SuspendPaint();
            startControlClass ekranStartowy = new startControlClass();
            ekranStartowy.Dock = DockStyle.Fill;
            this.Controls.Add(ekranStartowy);
            this.Controls.SetChildIndex(ekranStartowy, 0);
            Application.DoEvents();
            this.ResumePaint();
            Refresh();
            Cursor = Cursors.Default;
        }
        #endregion
        #region menu ppozycja na liscie   *** plik
        /// <summary>
        /// Pushes pending edits from the active child view into the protocol, choosing the step by
        /// the child's type. A definitions view saves through ZapiszDane; its result is tested, but
        /// nothing further happens on either outcome. A test-object view saves only when its
        /// focused control is an attachment control. Any other child type is left untouched.
        /// </summary>
        internal void AcceptChangeInChildrenControl()
        {
            if (kontrolkaChild.GetTypOknoDziecka == typeof(controlDefinicje))
            {//definicje protokolu
                if (((controlDefinicje)kontrolkaChild.oknoDziecka).ZapiszDane())
                {// aplikuje zmiany jeśli przeszły sprawdzanie
                }
            }
            else
            if (kontrolkaChild.GetTypOknoDziecka == typeof(mainObiectBadania))
            {
                // Only the attachment control that currently has focus inside the test-object view
                // is saved; other focused controls are skipped.
                if (((mainObiectBadania)kontrolkaChild.oknoDziecka).ActiveControl is ControlZalacznik)
                {
                    ((ControlZalacznik)((mainObiectBadania)kontrolkaChild.oknoDziecka).ActiveControl).SaveData();
                }
            }

        }
        /// <summary>
        /// Reuses the start-menu handler, so the ribbon button and the start menu create a new file
        /// the same way.
        /// </summary>
        private void buttonNewFile_Click(object sender, EventArgs e)
        {
            startMenuNew_Click(sender, e);
        }
        /// <summary>
        /// Reuses the start-menu open handler, so both entry points share one open path.
        /// </summary>
        private void bittonOpenProtokol_Click(object sender, EventArgs e)
        {
            startMenuOpen_Click(sender, e);
        }
        private void buttonCloseProtocol_Click(object sender, EventArgs e)
        {
            // The start screen is shown only when ZamknijProtokol returns true; otherwise the
            // protocol view stays as it is.
            if (ZamknijProtokol()) { ShowStartControlChild(); }
        }
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending child edits are accepted before the print dialog opens, so the printout
                // reflects them.
                AcceptChangeInChildrenControl();
                Cursor = Cursors.WaitCursor;
                EvvoZa.Wydruk.frmPrintOptions.ShowPrintDialog();
                Cursor = Cursors.Default;
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Uploads the protocol's local file over the remote file it was opened from. A location of
        /// None returns at once. When the protocol has no LastOpenFile, the form's _lastOpenFile is
        /// used instead. If both are null, the cursor is reset and nothing is uploaded.
        /// </summary>
        internal void SaveOnRemote(GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.FileLocationType fileLocationType)
        {
            if (fileLocationType == FileLocationType.None) return;
            Program.protokol.LastOpenFile = Program.protokol.LastOpenFile ?? _lastOpenFile;
            if (Program.protokol.LastOpenFile == null) { this.Cursor = Cursors.Default; return; }
            // Blocks the calling thread until the upload task finishes; GetResult rethrows any
            // upload exception directly to the caller.
            SaveFileOnDrive(Program.protokol.plik, fileLocationType, Program.protokol.LastOpenFile.Id).ConfigureAwait(false).GetAwaiter().GetResult();
        }
        /// <summary>
        /// Only the Google location uploads anything; any other location type completes at once
        /// without work.
        /// </summary>
        private async Task SaveFileOnDrive(string filePath, GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum.FileLocationType fileLocationType, string id)
        {
            if (fileLocationType == FileLocationType.Google)
            {
                // ConfigureAwait(false) lets the code after this await run off the UI thread, so
                // it must not touch form controls.
                GoogleDriveManager googleDriveManager = await GoogleDriveManager.CreateGoogleDriveManager().ConfigureAwait(false);
                // Runs the upload on the thread pool, sending the local file at filePath to the
                // remote file identified by id.
                await Task.Run(()=> googleDriveManager.UploadFileById(filePath, id)).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Opens the location dialog in Save mode, then refreshes the window title from the
        /// protocol's file name without its extension. For example, a FileName of "dir\abc.ext"
        /// gives the title text "abc". The dialog result is not examined, so the title is refreshed
        /// whether or not a save took place.
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            AcceptChangeInChildrenControl();
            using (KontrolkiGlowne.FrmLocationDecision frm = new KontrolkiGlowne.FrmLocationDecision(FileOperation.Save))
            {
                frm.Text = Program.Lang.ReadString("FrmLocationDecision", "FrmLocationDecision", "FrmLocationDecision");
                frm.ShowDialog();
                UpdateTitle(Path.GetFileNameWithoutExtension(protokol.FileName));
            }
        }
        /// <summary>
        /// Shows the schedule dialog modally, disposes it, and then updates the schedule
        /// notification, which can reflect tasks edited in the dialog.
        /// </summary>
        internal void buttonHarmonogram_Click(object sender, EventArgs e)
        {
            frmHarmonogram frm = new KontrolkiGlowne.Harmonogram.frmHarmonogram();
            frm.ShowDialog();
            frm.Dispose();
            UpdateHarmonogramNotification();
        }
        #endregion
        #region undo lista - cofnij zmiany
        /// <summary>
        /// Rebuilds the undo drop-down each time it opens, and cancels the opening when the undo
        /// list is empty so no empty menu appears. Items are added from the last index down, so the
        /// newest entry is on top. Each item's Tag holds its index in UNDOList. With three entries,
        /// the items are tagged 2, 1, 0 from top to bottom.
        /// </summary>
        private void undoListMenu_Opening(object sender, CancelEventArgs e)
        {
            var list = protokol.UNDOList;
            if (list.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            undoListMenu.Items.Clear();
            for (int i = list.Count - 1; i > -1; i--)
            {
                var mm = new ToolStripMenuItem(list[i], null, new System.EventHandler(UndoClick));
                mm.Tag = i;
                mm.MouseEnter += UndoMenu_MouseEnter;
                undoListMenu.Items.Add(mm);
            }
        }
        /// <summary>
        /// Checks every item from the top down to the hovered one and unchecks the rest, marking
        /// which steps a click would undo together. Hovering the second of three items checks the
        /// first two.
        /// </summary>
        private void UndoMenu_MouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem ss = (ToolStripMenuItem)sender;
                var chk = true;
                for (int i = 0; i < undoListMenu.Items.Count; i++)
                {
                    ((ToolStripMenuItem)undoListMenu.Items[i]).Checked = chk;
                    if (undoListMenu.Items[i] == ss)
                        chk = false;
                }
            }
        }
        /// <summary>
        /// Rolls back to the index stored in the clicked item's Tag. Views are refreshed only when
        /// UNDORollbackTo reports success.
        /// </summary>
        private void UndoClick(object sender, EventArgs arg)
        {
            if (sender is ToolStripMenuItem)
            {
                var menu_ = (ToolStripMenuItem)sender;
                if ((menu_.Tag != null) && (menu_.Tag is int))
                {
                    if (protokol.UNDORollbackTo((int)menu_.Tag))
                        RefreshAfrerUndo();
                }
            }
        }
        /// <summary>
        /// zmiana dodatkowa - włącza przycisk cofnij
        /// </summary>
        internal void UndoListchange(int listCout)
        {
            // The undo button is enabled only for a positive count, so zero or a negative count
            // disables it.
            buttonUndo.Enabled = listCout > 0;
        }
        /// <summary>
        /// The navigation bar is refreshed first, then the child view, which is skipped when no
        /// child is open.
        /// </summary>
        internal void RefreshAfrerUndo()
        {
            NavigationBarUndoRefresch();
            kontrolkaChild.oknoDziecka?.RefreshAfterUndo();
        }
        /// <summary>
        /// Undoes only the most recent entry, the last index, and does nothing on an empty list.
        /// Unlike UndoClick, it refreshes views whatever UNDORollbackTo returns.
        /// </summary>
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            var list = protokol.UNDOList;
            if (list.Count == 0)
                return;
            protokol.UNDORollbackTo(list.Count - 1);
            RefreshAfrerUndo();
        }
        /// <summary>
        /// jeżeli wartość w listy undo jest różna od zernea można włączyć przycisk cofnij
        /// </summary>
        private void buttonUndo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The second undo button mirrors the first. It is enabled only while the first is both
            // enabled and visible and a protocol is loaded.
            if (buttonUndo.Enabled && buttonUndo.Visible && protokol != null)
                buttonUndo2.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
            else
                buttonUndo2.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
        }
        private void buttonUndo2_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region menu glówne - kontrolki
        /// <summary>
        /// The button's checked state decides whether the measurement data window is shown or
        /// hidden.
        /// </summary>
        private void buttonDataMeter_Click(object sender, EventArgs e)
        {
            if (buttonDataMeter.Checked)
                bazaDanych.oknoDanych.Show();
            else
                bazaDanych.oknoDanych.Hide();
        }
        private void buttonSchematic_Click(object sender, EventArgs e)
        {
            if (buttonSchematic.Checked)
                bazaDanych.oknoDanychSS.Show();
            else
                bazaDanych.oknoDanychSS.Hide();
        }
        /// <summary>
        /// Opens the surveyors window and then returns focus to the main form; the database
        /// handlers below follow the same pattern.
        /// </summary>
        private void kryptonRibbonGroupButton1_Click(object sender, EventArgs e)
        {
            frmPomiarowcy.OtworzOknoPomiarowcow();
            this.Focus();
        }
        private void kryptonRibbonGroupButton4_Click(object sender, EventArgs e)
        {
            frmFirmy.ShowFormFirmy();
            this.Focus();
        }
        private void buttonMierniki_Click(object sender, EventArgs e)
        {
            frmMierniki.OtworzOknoMierniki();
            this.Focus();
        }
        internal void buttonPunktyPomiarowe_Click(object sender, EventArgs e)
        {
            bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowToEditDataBase();
            this.Focus();
        }
        internal void buttonFusesBase_Click(object sender, EventArgs e)
        {
            bazaDanych.Bezpieczniki.Fuse_ShowFuseList();
            this.Focus();
        }
        /// <summary>
        /// pokaż okno wczytywania i edycji faktur
        /// </summary>
        internal void buttonFaktury_Click(object sender, EventArgs e)
        {

            // The invoice dialog is owned by this form, runs modally, and is disposed as soon as
            // it closes.
            EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Faktury.frmBazaFaktur frm = new DastawcyDanych.BazaDanych.UniwersalData.Faktury.frmBazaFaktur();
            frm.ShowDialog(this);
            frm.Dispose();
            this.Focus();
        }
        #endregion 
        #region menu dokument
        private void buttonShowTableNavigationBar_Click(object sender, EventArgs e)
        {
            // The same checked state is saved as the tree-view setting and used to show or hide
            // the navigation bar.
            bazaDanych.userProgramSetting.treeViewShow = buttonShowTableNavigationBar.Checked;
            ShowNavigationBar(buttonShowTableNavigationBar.Checked);
        }

        private void buttonDefinicje_Click(object sender, EventArgs e)
        {
            // Acts as a toggle. If the definitions view is open, it is closed and the current tree
            // element id is cleared; otherwise the definitions view is opened.
            if (kontrolkaChild.GetTypOknoDziecka == typeof(controlDefinicje))
            {
                kontrolkaChild.ZamknijOknoDziecka();
                protokol.ObiectTree.CurrentTREk_1_ID = null;
            }
            else OpenDefinicionOfProtocol();
        }

        public void buttonPageAktyPrawnie_Click(object sender, EventArgs e)
        {
            EvvoZa.KontrolkiGlowne.AktyPrawne.frmAktyPrawnePreview frm = new KontrolkiGlowne.AktyPrawne.frmAktyPrawnePreview();
            frm.ShowDialog(this);
            frm.Dispose();
            GC.Collect();
        }

        public void buttonMeasurementTheory_Click(object sender, EventArgs e)
        {
            EvvoZa.KontrolkiGlowne.teoriaPomiarowa.frmTeoriaPomiarowaPreview frm = new KontrolkiGlowne.teoriaPomiarowa.frmTeoriaPomiarowaPreview();
            frm.ShowDialog(this);
            frm.Dispose();
            GC.Collect();
        }
        /// <summary>
        /// Opens the statistics dialog modally and disposes it after it closes.
        /// </summary>
        private void buttonStatystyki_Click(object sender, EventArgs e)
        {
            KontrolkiGlowne.statystykiFaktury.frmStatystyki win = new KontrolkiGlowne.statystykiFaktury.frmStatystyki();
            win.ShowDialog(this);
            win.Dispose();
        }

        private void buttonStatystyki_Click_1(object sender, EventArgs e)
        {
            KontrolkiGlowne.statystykiFaktury.frmStatystyki win = new KontrolkiGlowne.statystykiFaktury.frmStatystyki();
            win.ShowDialog(this);
            win.Dispose();
        }

        internal void buttonKontrolki_Click(object sender, EventArgs e)
        {
            frmSetKontrolki win = new frmSetKontrolki();
            win.ShowDialog(this);
            win.Dispose();
        }

        private void buttonAddToHarmonogram_Click(object sender, EventArgs e)
        {
            // Adds a schedule task for the next measurement of the open protocol, after accepting
            // pending child edits. The manual protocol number is preferred, and the generated
            // NumerProtokoluValue is used when it is null or empty.
            AcceptChangeInChildrenControl();
            string wlasciciel = protokol.mainInformationData.Wlasciciel;
            string obiekt = protokol.mainInformationData.Obiekt;
            string numer = protokol.mainInformationData.manualProtocolNumber;
            if (string.IsNullOrEmpty(numer))
            {
                numer = protokol.mainInformationData.NumerProtokoluValue;

            }

            // The task title is the localized prefix followed directly by the protocol number.
            string tytul = $"{Program.interfaceLang.ReadString("frmHarmonogram", "tastTitle_NextProtocolDate", "tastTitle_NextProtocolDate")}{numer}";
            string nazwaPliku = protokol.FileName;
            DateTime dataKolejnegoPomiaru;
            // The stored next-measurement text is first parsed whole. If that fails, only the part
            // before " - " is tried, so text of the form "A - B" is parsed as "A". If that fails
            // too, the current date and time are used.
            if (!DateTime.TryParse(protokol.mainInformationData.DataKolejnychPomiarow, out dataKolejnegoPomiaru))
            {
                string dataTemp = protokol.mainInformationData.DataKolejnychPomiarow;
                int ii = dataTemp.IndexOf(" - ");
                if ((ii > -1) && (ii < dataTemp.Length))
                    dataTemp = dataTemp.Substring(0, ii);

                if (!DateTime.TryParse(dataTemp, out dataKolejnegoPomiaru))
                    dataKolejnegoPomiaru = DateTime.Now;
            }

            // Opens the task editor prefilled with the parsed date, owner, object, title and the
            // protocol's file name.
            frmEditTask.AddNewTaskProtocolTest(this, dataKolejnegoPomiaru, wlasciciel, obiekt, tytul, "", nazwaPliku);
        }

        private void buttonGaleria_Click(object sender, EventArgs e)
        {
            frmAttachmentGallery.OpenGalleryForItem(this, -1);
            this.Focus();
        }

        private void buttonWorning_Click(object sender, EventArgs e)
        {
            frmAllWorningsView frm = new frmAllWorningsView();
            // The warnings dialog is sized 100 pixels smaller than the main window in both width
            // and height.
            frm.Height = this.Height - 100;
            frm.Width = this.Width - 100;
            frm.ShowDialog(this);
            frm.Dispose();
            this.Focus();
            // After the dialog closes, the edited table reloads its data; this is skipped when no
            // table form is active.
            formaZTabela?.RefreshTableData();
        }
        #endregion
        #region statystyki
        private void contextMenuStatystyki_Opening(object sender, CancelEventArgs e)
        {

        }
        private void statystykiProtocol_Click(object sender, EventArgs e)
        {
            frmStatystykiProtocol win = new frmStatystykiProtocol();
            win.ShowDialog(this);
            win.Dispose();
        }
        #endregion
        #region kontrolki glowne 
        /// <summary>
        /// Reloads the tests control only when the current child is a test-object view; any other
        /// child is left as it is.
        /// </summary>
        private void buttonShowMainObiectBadania_Click(object sender, EventArgs e)
        {
            if (kontrolkaChild.GetTypOknoDziecka == typeof(KontrolkiGlowne.badania.mainObiectBadania))
                ((KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).LoadBadaniaControl();
        }

        /// <summary>
        /// tablica w ktorej aktualnie wykonywany jest formularz
        /// </summary>
        internal parentTableForm FormaZTabela { get => formaZTabela; }
        /// <summary>
        /// Stores the table form that later ribbon handlers act on, then shows and selects the
        /// table-edit tab. Auto-fill is disabled only for the form named "tableR37Form". The link
        /// button is shown only for table types accepted by isLinkedGroupVisible. Toggle buttons
        /// are synced from user settings.
        /// </summary>
        internal void ShowZakladkaEditProtocolTable(parentTableForm _formaZTabela)
        {
            formaZTabela = _formaZTabela;
            if (!this.tabTableProtocolEdit.Visible)
                this.tabTableProtocolEdit.Visible = true;
            if (formaZTabela.Name == "tableR37Form")
                autoFillButton.Enabled = false;
            else autoFillButton.Enabled = true;

            kryptonRibbon.SelectedTab = tabTableProtocolEdit;
            autoFingerButton.Checked = bazaDanych.userProgramSetting.autoFinger.enable;
            buttonRowInfo.Checked = bazaDanych.userProgramSetting.showInfoRowEnable;
            addLink.Visible = false;
            if (isLinkedGroupVisible(formaZTabela.protocolTable.TypProtokolu))
            {
                addLink.Visible = true;
            }
            // An empty grid gets a large hint tooltip, shown on the main form at offset (90, 100)
            // for 9000 ms.
            if (formaZTabela.dataGridView.Rows.Count == 0)
            {
                toolTipButtonAdd = new OwnerDrawnToolTip();
                toolTipButtonAdd.ToolTipIcon = ToolTipIcon.Info;
                toolTipButtonAdd.Font = new Font("Segoe UI", 14);
                toolTipButtonAdd.ToolTipIcon = ToolTipIcon.Info;
                toolTipButtonAdd.ToolTipTitle = Program.Lang.ReadString("Other", "addMeasurement", "addMeasurement");
                toolTipButtonAdd.Show(Program.Lang.ReadString("Other", "addMeasurement", "addMeasurement"), Program.mainForm, 90, 100, 9000);
            }
            // The change handlers are detached while the checkboxes are loaded from settings, so
            // loading does not fire them; they are reattached once the values are in place.
            contexDoubleRowAsNewRow.CheckedChanged -= contexDoubleRowAsNewRow_CheckedChanged;
            contextDoubleRowOnlyEmptyCell.CheckedChanged -= contextDoubleRowOnlyEmptyCell_CheckedChanged;
            contexDoubleRowAsNewRow.Checked = bazaDanych.userProgramSetting.GetValue(settingElement.doubleRowAsNewRow, true);
            contextDoubleRowOnlyEmptyCell.Checked = bazaDanych.userProgramSetting.GetValue(settingElement.doubleRowFillOnlyEmptyCell, true);
            // The only-empty-cell option is disabled while double-row-as-new-row is checked, since
            // the two are treated as exclusive.
            contextDoubleRowOnlyEmptyCell.Enabled = !contexDoubleRowAsNewRow.Checked;
            contexDoubleRowAsNewRow.CheckedChanged += contexDoubleRowAsNewRow_CheckedChanged;
            contextDoubleRowOnlyEmptyCell.CheckedChanged += contextDoubleRowOnlyEmptyCell_CheckedChanged;
        }

        /// <summary>
        /// Returns true for the thirteen listed table types and false for every other value.
        /// </summary>
        private bool isLinkedGroupVisible(TableAndElements protocolType)
        {
            switch (protocolType)
            {
                case TableAndElements.TableR01:
                case TableAndElements.TableR02:
                case TableAndElements.TableR03:
                case TableAndElements.TableR05:
                case TableAndElements.TableR07:
                case TableAndElements.TableR08:
                case TableAndElements.TableR18:
                case TableAndElements.TableR20:
                case TableAndElements.TableR21:
                case TableAndElements.TableR22:
                case TableAndElements.TableR29:
                case TableAndElements.TableR32:
                case TableAndElements.TableR37:
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Schował kontrolki edycji protokołu oraz ustawia wskaźnej của tablice na null
        /// </summary>
        internal void CloseZakladkaEditionProtocolTable()
        {
            // Hides the edit tab and link button and clears formaZTabela, so FormaZTabela returns
            // null afterwards and the warnings handler skips its table refresh.
            if (this.tabTableProtocolEdit.Visible)
                this.tabTableProtocolEdit.Visible = false;
            addLink.Visible = false;
            formaZTabela = null;
        }
        private void autoFingerButton_Click(object sender, EventArgs e)
        {
            // The auto-finger settings are read into a local, changed, and assigned back, so the
            // settings setter receives the updated value.
            var o = bazaDanych.userProgramSetting.autoFinger;
            o.enable = autoFingerButton.Checked;
            bazaDanych.userProgramSetting.autoFinger = o;
        }

        private void kryptonRibbonGroup2_DialogBoxLauncherClick(object sender, EventArgs e)
        {
            // The group's dialog launcher opens the auto-finger context menu from the sender.
            autoFingerContextMenu.Show(sender);
        }

        private void autoFingerContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // The menu is disabled while its checks are loaded from settings. The auto-finger item
            // handlers test Enabled, so they ignore the changes made during this load.
            autoFingerContextMenu.Enabled = false;
            contextMenuCheckButtonAutoFinger.Checked = bazaDanych.userProgramSetting.autoFinger.enable;
            contextMenuAutofingerOnlyEmpty.Checked = bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty;
            contextMenuAutoFingerAutoEdit.Checked = bazaDanych.userProgramSetting.autoFinger.autoEdit;
            autoFingerContextMenu.Enabled = true;
            autoSymbolCheckBox.Checked = bazaDanych.userProgramSetting.AutoSymbol;
        }

        /// <summary>
        /// Also writes the AutoSymbol setting, from the checkbox in the auto-finger menu.
        /// </summary>
        private void autoSymbolCheckBox_Click(object sender, EventArgs e)
        {
            // Stores the state of this box in the AutoSymbol setting.
            bazaDanych.userProgramSetting.AutoSymbol = autoSymbolCheckBox.Checked;
        }

        /// <summary>
        /// Writes the same AutoSymbol setting from the check button in the auto-symbol menu.
        /// </summary>
        private void itemCheckButtonAutoSymbolEnable_Click(object sender, EventArgs e)
        {
            bazaDanych.userProgramSetting.AutoSymbol = itemCheckButtonAutoSymbolEnable.Checked;
        }

        /// <summary>
        /// Acts only after loading has finished. It copies the menu check to the ribbon button and
        /// reuses that button's handler, so the setting is written in one place.
        /// </summary>
        private void contextMenuCheckButtonAutoFinger_Click(object sender, EventArgs e)
        {
            if (autoFingerContextMenu.Enabled)
            {
                this.autoFingerButton.Checked = this.contextMenuCheckButtonAutoFinger.Checked;
                this.autoFingerButton_Click(null, null);
            }
        }

        /// <summary>
        /// Runs only after loading has finished; it writes the auto-edit flag through the same
        /// read, change and assign-back pattern.
        /// </summary>
        private void contextMenuAutoFingerAutoEdit_CheckedChanged(object sender, EventArgs e)
        {
            if (autoFingerContextMenu.Enabled)
            {
                var o = bazaDanych.userProgramSetting.autoFinger;
                o.autoEdit = contextMenuAutoFingerAutoEdit.Checked;
                bazaDanych.userProgramSetting.autoFinger = o;
            }
        }

        /// <summary>
        /// Runs only after loading has finished; it writes the go-to-only-empty flag the same way.
        /// </summary>
        private void contextMenuAutofingerOnlyEmpty_CheckedChanged(object sender, EventArgs e)
        {
            if (autoFingerContextMenu.Enabled)
            {
                var o = bazaDanych.userProgramSetting.autoFinger;
                o.goToOnlyEmpty = contextMenuAutofingerOnlyEmpty.Checked;
                bazaDanych.userProgramSetting.autoFinger = o;
            }
        }

        /// <summary>
        /// Syncs the auto-symbol check from settings each time the menu opens, so it reflects
        /// changes made in the other menu.
        /// </summary>
        private void autoSymbolMenu_Opening(object sender, CancelEventArgs e)
        {
            itemCheckButtonAutoSymbolEnable.Checked = bazaDanych.userProgramSetting.AutoSymbol;
        }
        #endregion
    }
}
