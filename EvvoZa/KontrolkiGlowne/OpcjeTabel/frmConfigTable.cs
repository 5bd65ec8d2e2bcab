/*
 * Runs a modal dialog that edits one table's column options and its title.
 * EditOptionsTableInProtocol builds the form and calls LoadSettingFor, which turns each column
 * whose lockStatus is above zero into a navigator tab holding a columnOptionsControl; that control
 * reports edits through onModify, which enables the two OK buttons. On OK, UpdateListaOpcji writes
 * changed columns and the title back to Program.protokol, and OK1 also stores them as defaults in
 * Program.bazaDanych. Restoring defaults from the options menu imports program settings and closes
 * the dialog by itself. The dialog returns true on OK, or when defaults were restored.
 */
using EvvoZa.DastawcyDanych.Protocol;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using EvvoZa.Pomocnicze;

namespace EvvoZa.KontrolkiGlowne.OpcjeTabel
{
    public partial class frmConfigTable : KryptonForm
    {
        List<ColumnSetup> listaOpcji; //zawiera lified info z proflilu laczenia, jak należy ułożyć opcje

        /// <summary>
        /// Set in the constructor so the localisation and event hookup that need the running
        /// program are skipped when the form is opened in the designer.
        /// </summary>
        bool designTime;
        TableAndElements currentTable;
        /// <summary>
        /// Set only after defaults are imported successfully, so the caller can report a change
        /// even when the dialog did not end with OK.
        /// </summary>
        bool preferReloadColumnInTable;

        /// <summary>
        /// Funkcja pozowlająca wywołać dialog na edycję ustawień tabeli. Zwraca TRUE w przypadku udanych modyfikacji.
        /// </summary>
        /// <param name="typTabeli"></param>
        /// <returns></returns>
        internal static bool EditOptionsTableInProtocol(TableAndElements typTabeli)
        {
            bool result = false;
            frmConfigTable frm = new frmConfigTable();
            frm.LoadSettingFor(typTabeli);

            // The "all tables" entries are hidden, so this path offers only the current-table
            // reset.
            frm.defaultAllSetting.Visible = false;
            frm.headerAllTable.Visible = false;

            // With zero tabs, LoadSettingFor has already shown the "all columns locked" message,
            // so the dialog is not opened and the result stays false.
            if (frm.navigatiorColumns.Pages.Count != 0)
                if (frm.ShowDialog(Program.mainForm) == DialogResult.OK)
                    result = true;
                else
                    result = frm.preferReloadColumnInTable;
            frm.Dispose();
            return result;
        }


        public frmConfigTable()
        {
            InitializeComponent();
            // The form and the outer layout take the HeaderForm back colour, and the inner panels
            // take PanelClient, so plain panels match the Krypton palette around them.
            this.BackColor = tableLayoutPanel2.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.HeaderForm, PaletteState.Normal);
            tableLayoutPanel1.BackColor = tableLayoutPanel3.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
           
            designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (!designTime)
            {
                headerCurrentTable.Text = Program.interfaceLang.ReadString(this.Name, headerCurrentTable.Tag.ToString(), headerCurrentTable.Tag.ToString());
                defaultSetting.Text = Program.interfaceLang.ReadString(this.Name, defaultSetting.Tag.ToString(), defaultSetting.Tag.ToString());
                headerAllTable.Text = Program.interfaceLang.ReadString(this.Name, headerAllTable.Tag.ToString(), headerAllTable.Tag.ToString());
                defaultAllSetting.Text = "all";
                navigatiorColumns.Pages.Reordered += Pages_Reordered;
            }

            // The Cancel and first OK buttons take the height of buttonOK1, which has AutoSize
            // set, so the three buttons in the bottom row line up.
            this.buttonOK.Height = this.buttonCancel.Height = this.buttonOK1.Height;

            int width = System.Windows.Forms.Screen.FromControl(Program.mainForm).WorkingArea.Width;
            int height = System.Windows.Forms.Screen.FromControl(Program.mainForm).WorkingArea.Height;

            // Caps the auto-sized form at the working area of the screen showing the main window,
            // so many tabs cannot push it off screen.
            MaximumSize = new Size(width, height);
        }


        void LoadListaProtokolow()
        {
        }


        void LoadSettingFor(TableAndElements wybranaTabela)
        {
            currentTable = wybranaTabela;
            // Setting Text here can raise TextChanged, which marks the title edited and enables
            // the OK buttons; the next line and frmConfigTable_Shown turn those buttons off again.
            textBoxProtocolName.Text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(currentTable);
            buttonDefaultName.Enabled = false;

            navigatiorColumns.SuspendLayout();
            navigatiorColumns.BeginInit();
            // Tabs are rebuilt from scratch on each call, so repeated loads do not leave stale
            // pages.
            navigatiorColumns.Pages.Clear();
            navigatiorColumns.Update();

            if (listaOpcji == null)
                listaOpcji = new List<ColumnSetup>();
            listaOpcji.Clear();

            listaOpcji = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(wybranaTabela);
            for (int i = 0; i < listaOpcji.Count; i++)
            {
                ColumnSetup lo = listaOpcji[i];

                // The three user columns are forced to lock status 3, so they always get a tab
                // whatever the profile says.
                if (lo.columnName == TABLE_COLUMNS_OPTIONS.TAB_User1.ToString() ||
                    lo.columnName == TABLE_COLUMNS_OPTIONS.TAB_User2.ToString()||
                    lo.columnName == TABLE_COLUMNS_OPTIONS.TAB_User3.ToString())
                {
                    lo.lockStatus = 3;
                }

                // Columns with lockStatus zero or below get no tab; UpdateListaOpcji then finds no
                // page for them and leaves them untouched.
                if (lo.lockStatus <= 0)
                    continue;

                KryptonPage page = new KryptonPage();
                // The page Name is the column name, which UpdateListaOpcji and
                // buttonDefaultName_Click use to find a column's tab again.
                page.Name = lo.columnName;
                page.Text = lo.headerText;
                columnOptionsControl co = new columnOptionsControl(lo, onModify);
                co.Dock = DockStyle.Fill;

                page.Controls.Add(co);

                navigatiorColumns.Pages.Add(page);
            }

            if (navigatiorColumns.Pages.Count == 0)
            {
                navigatiorColumns.Enabled = false;
                MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "allColumnsIsLock", "allColumnsIsLock"), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                navigatiorColumns.Enabled = true;   
            }
            navigatiorColumns.EndInit();
            navigatiorColumns.ResumeLayout();

        }

    
        void UpdateListaOpcji(bool saveAsDefault = false)
        {

            var undo_txt = Program.interfaceLang.ReadString("Undo", "changeColumnOptions", "changeColumnOptions").Replace("%1%", textBoxProtocolName.Text);
            // The places the columns with a tab hold, in order; a column without a tab keeps its place.
            List<int> miejsca = listaOpcji.FindAll(o => navigatiorColumns.Pages[o.columnName] != null).ConvertAll(o => o.index);

            for (int i = 0; i < listaOpcji.Count; i++)
            {

                // For example, with listaOpcji holding A, B, C, D at indexes 0 to 3 and B without
                // a tab, miejsca is 0, 2, 3; dragging D to the first tab gives D 0, A 2, C 3, and
                // B keeps 1.
                bool update = false;
                ColumnSetup opcje = listaOpcji[i];
                KryptonPage page = navigatiorColumns.Pages[opcje.columnName];
                if (page != null)
                {
                    // The tab position picks the column's place, so dragging tabs reorders the
                    // table columns.
                    long index = miejsca[navigatiorColumns.Pages.IndexOf(page)];

                    if (index != opcje.index)
                    {
                        opcje.index = (int)index;
                        update = true;
                    }

                    // The control's modify flag shows its options were edited, so its GetOpcje
                    // result replaces the stored setup.
                    if (((columnOptionsControl)(object)page.Controls[0]).modify)
                    {
                        opcje = ((columnOptionsControl)(object)page.Controls[0]).GetOpcje();

                        update = true;


                    }//modify

                    if (update)
                    {
                        // Each updated column sets its own undo point before it is saved.
                        if (!string.IsNullOrEmpty(undo_txt))
                            Program.protokol.UNDOSetNewPoint(undo_txt);

                        Program.protokol.ustawienia.SetColumnSetup(currentTable, opcje);

                        if (saveAsDefault)
                            Program.bazaDanych.defaultProtocolSetting.SaveColumnSetting(currentTable, opcje);

                    }
                }
            }

            // The title is written only when the text box was edited (Tag is true) and the text is
            // not blank, so clearing the box keeps the old title.
            if (textBoxProtocolName.Tag is bool && (bool)textBoxProtocolName.Tag && textBoxProtocolName.Text.Trim().Length > 0)
            {
                Program.protokol.TableAndProtocolElements.TableAndObjectElements_SetTitle(currentTable, textBoxProtocolName.Text);
                if (saveAsDefault)
                {
                    // The default key is built from the enum name, so a table whose name is, say,
                    // X is stored under "TableAndElements.X.Title".
                    string name = "TableAndElements." + Enum.GetName(typeof(TableAndElements), currentTable) + ".Title";
                    Program.bazaDanych.defaultProtocolSetting.SetValue(name, textBoxProtocolName.Text);
                }
            }
        }//updateListafOpcji


        void frmConfigTable_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            navigatiorColumns.CheckPerformLayout();
            navigatiorColumns.PerformNeedPaint(true);
            // Loading the tabs and the title can raise change events; the OK buttons are disabled
            // here so they only react to edits made after the dialog appears.
            buttonOK.Enabled = false;
            buttonOK1.Enabled = false;
        }

        void onModify(bool modify)
        {
            buttonOK.Enabled = modify;
            buttonOK1.Enabled = modify;

        }

        void navigatiorColumns_TabIndexChanged(object sender, EventArgs e)
        {
            onModify(true);
        }

        void Pages_Reordered(object sender, EventArgs e)
        {
            onModify(true);

        }

        private void textBoxProtocolName_TextChanged(object sender, EventArgs e)
        {
            // The true Tag is the flag UpdateListaOpcji checks before saving the title.
            textBoxProtocolName.Tag = true;
            buttonDefaultName.Enabled = true;
            onModify(true);
        }

        private void buttonDefaultName_Click(object sender, EventArgs e)
        {
            // The handler is detached while the default title is restored, so the reset itself
            // does not mark the title as edited.
            textBoxProtocolName.TextChanged -= textBoxProtocolName_TextChanged;
            buttonDefaultName.Enabled = false;
            
            textBoxProtocolName.Text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(currentTable);

            textBoxProtocolName.Tag = null;
            bool change = false;

            // Compares each tab's raw position with its stored index and checks each control's
            // modify flag, so the OK buttons stay on only if columns still differ.
            for (int i = 0; i < listaOpcji.Count; i++)
            {

                ColumnSetup opcje = listaOpcji[i];
                KryptonPage page = navigatiorColumns.Pages[opcje.columnName];
                if (page != null)
                {
                    long index = navigatiorColumns.Pages.IndexOf(page);

                    if (index != opcje.index)
                    {
                        change = true;
                    }

                    if (((columnOptionsControl)(object)page.Controls[0]).modify)
                    {
                        change = true;
                    }
                }
            }

            onModify(change);
            textBoxProtocolName.TextChanged += textBoxProtocolName_TextChanged;
        }

        private void defaultSetting_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The whole form is disabled with layout and painting suspended while the import runs,
            // so the user cannot trigger other actions midway.
            Enabled = false;
            Refresh();
            SuspendLayout();
            this.SuspendPaint();
            Cursor = Cursors.WaitCursor;

            // An undo point is set before the import so a failure can roll back to it.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "LoadDefaultTableSetting", "LoadDefaultTableSetting").Replace("%1%", textBoxProtocolName.Text));

            try
            {
                Cursor = Cursors.WaitCursor;
                Program.protokol.ustawienia.ImportFromProgramSettingForTable(currentTable);
                Cursor = Cursors.WaitCursor;
            }
            catch(Exception ex)
            {
                // On failure the protocol is rolled back to the last entry of UNDOList, the error
                // is shown, and the dialog ends as Cancel; preferReloadColumnInTable stays false,
                // so the caller gets false.
                Program.protokol.UNDORollbackTo(Program.protokol.UNDOList.Count - 1);
                MyKryptonMessageBox.Show(ex.Message);
                DialogResult = DialogResult.Cancel;
                ResumeLayout();
                this.ResumePaint();
                Cursor = Cursors.Default;
                return;
            }
            
            preferReloadColumnInTable = true;
            Cursor = Cursors.WaitCursor;
            ResumeLayout();
            this.ResumePaint();
            Refresh();
            MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "restoreDefaultSetting", "restoreDefaultSetting"), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Setting DialogResult on the modal dialog closes it, so the reset ends the dialog
            // without pressing OK.
            DialogResult = DialogResult.OK;
            Cursor = Cursors.Default;
        }

        private void buttonOK1_Click(object sender, EventArgs e)
        {
            // Passing true also writes each changed column and an edited title to the stored
            // default protocol settings.
            UpdateListaOpcji(true);
            DialogResult = DialogResult.OK;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Changes go only into the current protocol; stored defaults are not touched.
            UpdateListaOpcji();
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }//class
}//namespace
