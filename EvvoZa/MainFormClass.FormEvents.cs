/*
 * Handles the main window's own events: loading, first showing, closing and Ctrl shortcut keys,
 * plus the navigation bar refresh after an undo. When the window is first shown, it fixes its
 * display and sets the title from the open protocol file. It then runs a start task or shows the
 * start control, checks for a newer version, hides the splash window and warns about the decimal
 * separator. Closing depends on ZamknijProtokol, and the shortcuts call the same click handlers as
 * the ribbon buttons.
 */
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

namespace EvvoZa
{
    /// <summary>
    /// Clas for controls actions
    /// </summary>
    public partial class MainFormClass : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// The start window, shown by Program.Main until the main window is shown.
        /// </summary>
        internal static frmSplash splash;

        /// <summary>
        /// Przypisanie przycisku "nowy protokół" pasku narzędziowego - tworzenie nowego protokołu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void buttonNew_Click(object sender, EventArgs e)
        {
            // Reuses the start menu handler and passes the start menu item as sender, so both
            // entry points behave the same.
            startMenuNew_Click(startMenuNew, e);
        }

        private void MainFormClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When ZamknijProtokol returns false the close is cancelled and the window stays open;
            // true lets the form close.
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
            Program.FixDisplay(this);
            // The title gets only the file name without its extension, or an empty protocol name
            // when no protocol is open.
            UpdateTitle(Program.protokol == null ? "" : Path.GetFileNameWithoutExtension(Program.protokol.FileName));

            // The start control is shown only when AnaliseAndRunStartTask returns false.
            if (!AnaliseAndRunStartTask())
            {
                ShowStartControlChild();
            }

            // UpdateWindowShow is handed over as the callback for the version check.
            About.About.CheckExistsNewWersion(About.About.Programs.EvvoZa, Application.ProductVersion, Program.interfaceLang.WczytajJezyk(), UpdateWindowShow);
            splash.Hide();
            UpdateHarmonogramNotification();
            // Any decimal separator other than a comma triggers the warning; the No button is
            // labelled as regional settings and opens the Windows regional settings panel through
            // the shell.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ",")
            {
                if (MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString("MainFormClass", "separatorWarning", "separatorWarning"), "EvvoZa", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, buttonTextOK: "OK", buttonTextNo: Program.interfaceLang.ReadString("MainFormClass", "regionalSettings", "regionalSettings")) == DialogResult.No)
                {
                    Process.Start(new ProcessStartInfo("intl.cpl") { UseShellExecute = true });
                }
            }
        }

        private void MainFormClass_Load(object sender, EventArgs e)
        {
            // Matches the form background to the main form color of the current Krypton palette.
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
            // Only Ctrl on its own matches; with Shift or Alt also held, Modifiers differs and no
            // shortcut runs.
            if (e.Modifiers == Keys.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Z:
                        // The key press is suppressed even when no protocol is open, so it never
                        // reaches the focused control.
                        if (Program.protokol is not null) buttonUndo_Click(buttonUndo, new EventArgs());
                        e.SuppressKeyPress = true;
                        break;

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
        private void NavigationBarUndoRefresch()
        {
            // Does nothing while the navigation bar has not been created.
            navigator?.ReloadAfterUndo();
        }


        #endregion

    }
}
