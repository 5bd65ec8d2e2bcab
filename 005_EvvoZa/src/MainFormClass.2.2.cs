using System;
using System.Diagnostics;
using System.Windows.Forms;


using EvvoZa.Pomocnicze;

using System.IO;

using EvvoZa.DastawcyDanych.Protocol;

using GoogleMicrosoftAPI.GMA;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Badania;

namespace EvvoZa
{
    /// <summary>
    /// Clas for controls actions
    /// </summary>
    public partial class MainFormClass : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Przypisanie przycisku "nowy protokół" pasku narzędziowego - tworzenie nowego protokołu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonNew_Click(object sender, EventArgs e)
        {
            // The toolbar button runs the same code as the start menu entry.
            startMenuNew_Click(startMenuNew, e);
        }

        /// <summary>
        /// Dezaktywacja aktualnego protokołu
        /// </summary>
        private bool ZamknijProtokol()
        {
            if (Program.protokol != null)
            {
                // The cursor is remembered so every return path can restore it.
                Cursor cursor = this.Cursor;
                Cursor.Current = Cursors.WaitCursor;
                // Asks only if the protocol has unsaved changes; Cancel is the default button, so
                // pressing Enter keeps the protocol open.
                if (Program.protokol.ProtokolWasModified())
                    switch (MyKryptonMessageBox.Show(this, EvvoZa.DastawcyDanych.Log.ProtocolLog.SavedChangesQuestion, BazowePytania.question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3))
                    {
                        case DialogResult.Yes:
                            // Yes saves first and then closes; No closes without saving.
                            buttonSave_Click(buttonSave, null);
                            break;
                        case DialogResult.Cancel:
                            Cursor.Current = cursor;
                            // Returning false stops the close, and the form closing handler
                            // cancels closing the window.
                            return false;
                        default:
                            break;
                    }
                // Waits for the recovery window's start task so it does not run against a protocol
                // being torn down.
                var win = Program.mainForm.GetRecoverForm();
                if (win != null)
                    if (win.initTask != null)
                        win.initTask.Wait();
                // Order matters: navigation bar and table form go before the protocol is cleared.
                DisposeNavigationBar();
                SetFormTablica(true);
                formaZTabela?.Dispose();
                // The title keeps the last file name until UpdateTitle runs again.
                this.Text = Path.GetFileNameWithoutExtension(Program.protokol.FileName);
                Program.protokol = null;
                //Wyczyszczenie wszystkich sekwencji grupy pomiarów
                TaskAddTable.ClearList();
                // Clears the shared measurement sequences and table lists so none carry over into
                // the next protocol.
                TableList.ClearTableLists(true);
                // Auto save stops so the timer does not fire with no protocol.
                autoSaveTimer.Enabled = false;
                Cursor.Current = cursor;
            }
            return true;
        }

        /// <summary>
        /// Przypisanie przycisku "Save" pasku narzędziowego - zapis aktualnego protokołu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonSave_Click(object sender, EventArgs e)
        {
            // Without active registration saving is silently ignored.
            if (!Registration2.RegisterEnabled) return;
            if (Program.protokol == null)
            {
                // With no protocol loaded, Save falls back to Save As.
                buttonSaveAs_Click(sender, e);
                return;
            }
            // Saves the interface language data along with the protocol.
            Program.bazaDanych.userProgramSetting.interfaceLang.SaveData();
            if (Program.protokol.SaveProtocol())
            {
                this.UpdateTitle(Program.protokol.FileName);
                UpdateNavigatorBarAndInfo();
            }

            // The notice appears even when SaveProtocol returns false.
            ShowAnotation("Zapisano protokół " + Program.protokol.FileName);
        }

        /// <summary>
        /// Przypisanie przycisku "Save as.." pasku narzędziowego - zapis aktualnego protokołu pod nową nazwą lub pod inna ścieżką
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonSaveAs_Click(object sender, EventArgs e)
        {
            using (KontrolkiGlowne.FrmLocationDecision locationDecision = new KontrolkiGlowne.FrmLocationDecision(FileOperation.Save))
                locationDecision.ShowDialog();
        }

        /// <summary>
        /// Otwarcie protokołu o podanej nazwie
        /// </summary>
        /// <param name="file">nazwa pliku</param>
        /// <param name="compress">forma pliku - spakowana czy nie</param>
        public void OtworzProtokol(string file, FileLocationType fileLocationType, LastOpenFile lastOpenFile, bool compress, bool waitToEnd)
        {
            // Only the non-waiting path does anything: the load is queued and the modal wait
            // window blocks until it ends.
            if (!waitToEnd)
            {
                LoadTask.InitialiseRequestOpenProtocol(file, fileLocationType, compress, lastOpenFile);
                using (frmWaitT czek = new frmWaitT(TaskWindow.OtwierajaceProtokol)) { czek.ShowDialog(); }
            }
        }

        void buttonUndo_Click(object sender, EventArgs e)
        {
            // No null check, so callers must make sure a protocol is open, as the Ctrl+Z handler
            // does.
            if (Program.protokol.TableLog.Undo())
            {
                NavigationBarUndoRefresch();
                // After a successful undo the navigator reloads and the table form is rebuilt so
                // it shows the restored data.
                formaZTabela = SetFormTablica(false);
                formaZTabela.doBeforeStart();
            }
        }

        private void MainFormClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ZamknijProtokol())
                e.Cancel = true;
        }

        /// <summary>
        /// Wywoływane przy pojawieniu sie głównego okna programu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFormClass_Shown(object sender, EventArgs e)
        {
            // Runs when the window is first shown: fixes the display, sets the title, then picks
            // what the start screen shows.
            Program.FixDisplay(this);
            UpdateTitle(Program.protokol == null ? "" : Path.GetFileNameWithoutExtension(Program.protokol.FileName));

            // If no start task ran, the start control is shown instead.
            if (!AnaliseAndRunStartTask())
            {
                ShowStartControlChild();
            }

            // The update check gets UpdateWindowShow as callback, so a found update can open the
            // update window.
            About.About.CheckExistsNewWersion(About.About.Programs.EvvoZa, Application.ProductVersion, Program.interfaceLang.WczytajJezyk(), UpdateWindowShow);
            splash.Hide();
            // The program expects a comma decimal separator; any other offers to open the Windows
            // regional settings.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ",")
            {
                if (MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString("MainFormClass", "separatorWarning", "separatorWarning"), "EvvoZa", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, buttonTextOK: "OK", buttonTextNo: Program.interfaceLang.ReadString("MainFormClass", "regionalSettings", "regionalSettings")) == DialogResult.No)
                {
                    // Pressing the second button, captioned as regional settings, opens the
                    // Control Panel regional options.
                    Process.Start(new ProcessStartInfo("intl.cpl") { UseShellExecute = true });
                }
            }
        }

        private void MainFormClass_Load(object sender, EventArgs e)
        {
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            groupMPI530.Visible = Program.ShowMPI530;
        }
        /// <summary>
        /// Obsługa przycisków skrót programowych
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFormClass_KeyDown(object sender, KeyEventArgs e)
        {
            // Only plain Ctrl; Ctrl with Shift or Alt falls through.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Z:
                        if (Program.protokol is not null) buttonUndo_Click(buttonUndo, new EventArgs());
                        // The key press is suppressed even with no protocol open, so the shortcut
                        // never reaches the focused control.
                        e.SuppressKeyPress = true;
                        break;

                    // Paste, copy and cut also set Handled, stopping default processing of the
                    // key.
                    case Keys.V:
                        if (Program.protokol is not null) buttonPast_Click(buttonPast, new EventArgs());
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        break;

                    case Keys.C:
                        if (Program.protokol is not null) buttonCopy_Click(buttonCopy, new EventArgs());
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        break;

                    case Keys.X:
                        if (Program.protokol is not null) buttonCut_Click(buttonCut, new EventArgs());
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        break;
                }
            }
        }

    }


    #region "Navigator bar"
    public partial class MainFormClass : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Refreshes the navigator after undo; skipped when no navigation bar exists.
        /// </summary>
        private void NavigationBarUndoRefresch()
        {
            navigator?.ReloadAfterUndo();
        }


        #endregion

    }
}
