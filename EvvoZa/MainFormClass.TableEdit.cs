/*
 * Connects the main form's ribbon buttons and menus to editing operations on the open protocol
 * table `formaZTabela`: adding data and title rows, deleting, copying, cutting, pasting and moving
 * rows. The add-row submenu is rebuilt on every opening for whichever ribbon button called it. The
 * click handlers turn the clicked item's position in that menu back into a row count: 2, 5, 10, or
 * a count the user enters. Insertions before or after the current row are wrapped between
 * `PrepareDataGridViewForBulkInsert` and `RestoreDataGridViewFromBulkInsert`, which pass the
 * grid's saved sizing modes through local variables. `WndProc` joins the Windows clipboard viewer
 * chain so the paste button's enabled state follows the clipboard contents.
 */
using CefSharp;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using EvvoZa.DastawcyDanych;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.KontrolkiGlowne.badania;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;

namespace EvvoZa
{
	public partial class MainFormClass : KryptonForm
	{
        #region Add Row

        /// <summary>
        /// Fills the shared add-row submenu for the ribbon button that opened it. The three
        /// branches build the same four items in the same order (x2, x5, x10, then a "..." prompt)
        /// and differ only in the click handler they attach. The click handlers rely on that order,
        /// because they map an item's index back to a row count. If the caller's Tag matches none
        /// of the three buttons, the menu is left as it was.
        /// </summary>
        private void addRowSubMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Proceeds only when the menu was opened from a ribbon group button, because the
            // captions and image are copied from that button.
            if (sender is KryptonContextMenu && ((KryptonContextMenu)sender).Caller is KryptonRibbonGroupButton)
            {
                KryptonContextMenu menu = (KryptonContextMenu)(((KryptonContextMenu)sender));

                if (menu.Caller is KryptonRibbonGroupButton)
                {
                    KryptonRibbonGroupButton button = (KryptonRibbonGroupButton)(menu.Caller);
                    KryptonContextMenuItem item;

                    // Buttons are identified by comparing Tag strings, not by reference, so each
                    // of the three buttons needs a distinct Tag.
                    if (((KryptonRibbonGroupButton)menu.Caller).Tag.ToString() == buttonAddNewRow.Tag.ToString())
                    {
                        // Clearing first drops the items from the previous opening together with
                        // their Click subscriptions, so items and handlers do not pile up across
                        // openings.
                        menu.Items.Clear();
                        // A single KryptonContextMenuItems group holds all four items; the click
                        // handlers later read it back as Items[0].
                        menu.Items.Add(new KryptonContextMenuItems());

                        ((KryptonContextMenuItems)menu.Items[0]).StandardStyle = false;

						// Index 0 is the x2 entry: ExtraText carries the button caption and Text
						// carries the multiplier.
						item = new KryptonContextMenuItem();
                        item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        item.Text = " x2";
                        item.Image = button.ImageLarge;
                        // The long text (the multiplier) aligns near and the short extra text
                        // aligns far within the item.
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        item.Click += new EventHandler(this.AddNewRow_Click);
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);

                        // Index 1 is the x5 entry; subscribing to Click after Add works the same
                        // as before it.
                        item = new KryptonContextMenuItem();
                        item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        item.Text = " x5";
                        item.Image = button.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);
                        item.Click += new EventHandler(this.AddNewRow_Click);

                        // Index 2 is the x10 entry.
                        item = new KryptonContextMenuItem();
                        item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        item.Text = " x10";
                        item.Image = button.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);
                        item.Click += new EventHandler(this.AddNewRow_Click);

						// Index 3 is the prompt entry, with no ExtraText and a caption ending in
						// "...". Its index falls through to the default branch of the handler,
						// which asks the user for a count.
						item = new KryptonContextMenuItem();
                        item.Text = button.TextLine1 + " " + button.TextLine2 + "...";
                        item.Image = button.ImageLarge;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);
                        item.Click += new EventHandler(this.AddNewRow_Click);
                    }
                    else if (((KryptonRibbonGroupButton)menu.Caller).Tag.ToString() == buttonAddNewDataRowAfter.Tag.ToString())
                    {
                        // Same four-item layout as above, but every item is wired to
                        // AddNewRowAfter_Click.
                        menu.Items.Clear();
                        menu.Items.Add(new KryptonContextMenuItems());

                        ((KryptonContextMenuItems)menu.Items[0]).StandardStyle = false;

						item = new KryptonContextMenuItem();
                        item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        item.Text = " x2";
                        item.Image = button.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        item.Click += new EventHandler(this.AddNewRowAfter_Click);
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);

						item = new KryptonContextMenuItem();
                        item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        item.Text = " x5";
                        item.Image = button.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);
                        item.Click += new EventHandler(this.AddNewRowAfter_Click);

						item = new KryptonContextMenuItem();
                        item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        item.Text = " x10";
                        item.Image = button.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);
                        item.Click += new EventHandler(this.AddNewRowAfter_Click);

						item = new KryptonContextMenuItem();
                        item.Text = button.TextLine1 + " " + button.TextLine2 + "...";
                        item.Image = button.ImageLarge;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);
                        item.Click += new EventHandler(this.AddNewRowAfter_Click);
                    }
                    else if (((KryptonRibbonGroupButton)menu.Caller).Tag.ToString() == buttonAddNewDataRowBefore.Tag.ToString())
                    {
                        // Same four-item layout again, wired to AddNewRowBefore_Click.
                        menu.Items.Clear();
                        menu.Items.Add(new KryptonContextMenuItems());

                        ((KryptonContextMenuItems)menu.Items[0]).StandardStyle = false;

						item = new KryptonContextMenuItem();
                        item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        item.Text = " x2";
                        item.Image = button.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        item.Click += new EventHandler(this.AddNewRowBefore_Click);
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);

						item = new KryptonContextMenuItem();
                        item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        item.Text = " x5";
                        item.Image = button.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);
                        item.Click += new EventHandler(this.AddNewRowBefore_Click);

						item = new KryptonContextMenuItem();
                        item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        item.Text = " x10";
                        item.Image = button.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);
                        item.Click += new EventHandler(this.AddNewRowBefore_Click);

						item = new KryptonContextMenuItem();
                        item.Text = button.TextLine1 + " " + button.TextLine2 + "...";
                        item.Image = button.ImageLarge;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(item);
                        item.Click += new EventHandler(this.AddNewRowBefore_Click);
                    }
                }
            }
        }
        /// <summary>
        /// Appends rows at the end of the table. Clicking the ribbon button itself adds one row;
        /// clicking a submenu item adds the count that matches its position in the menu.
        /// </summary>
        private void AddNewRow_Click(object sender, EventArgs e)
        {
            // Every editing handler below starts with this guard, so nothing happens while no
            // protocol is open.
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            if (sender is KryptonRibbonGroupButton)
            {
                this.formaZTabela.AddNewDataRowInEndTable(1);
            }
            else if (sender is KryptonContextMenuItem)
            {
                // Finds the clicked item's position in the submenu's first group; for example, the
                // " x5" item sits at index 1, so five rows are appended. An item not found in the
                // group gives -1 and reaches the default branch.
                int i = ((KryptonContextMenuItems)this.addRowSubMenu.Items[0]).Items.IndexOf((KryptonContextMenuItem)sender);
                switch (i)
                {
                    case 0:
                        this.formaZTabela.AddNewDataRowInEndTable(2);
                        break;
                    case 1:
                        this.formaZTabela.AddNewDataRowInEndTable(5);
                        break;
                    case 2:
                        this.formaZTabela.AddNewDataRowInEndTable(10);
                        break;
                    default:
                        // The count starts at 11 and is passed by ref to frmIlosc.SetIlosc along
                        // with the item's caption. Rows are added only when the call returns true,
                        // using whatever value it leaves in ilosc.
                        int ilosc = 11;
                        if (frmIlosc.SetIlosc(ref ilosc, ((KryptonContextMenuItem)sender).Text))
                            this.formaZTabela.AddNewDataRowInEndTable(ilosc);
                        break;
                }
            }
        }
        /// <summary>
        /// Inserts rows after the current row, using the same sender and index mapping as
        /// AddNewRow_Click. Unlike appending at the end, every insert here is surrounded by a
        /// prepare/restore pair on the grid.
        /// </summary>
        private void AddNewRowAfter_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            if (sender is KryptonRibbonGroupButton)
            {
                // These three locals receive the grid's column, row and row-header sizing modes as
                // they were before the insert.
                System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                // Must run before the insert, so the modes captured in the out parameters are the
                // ones in effect beforehand.
                formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                formaZTabela.AddNewDataRowAfterCurrentRow(1);

                // Passes back exactly the values captured by Prepare, which returns the grid to
                // its earlier sizing behaviour once the rows are in.
                formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
            }
            else if (sender is KryptonContextMenuItem)
            {
                // Same index lookup as in AddNewRow_Click: 0 gives 2 rows, 1 gives 5, 2 gives 10,
                // and anything else goes to the prompt.
                int i = ((KryptonContextMenuItems)this.addRowSubMenu.Items[0]).Items.IndexOf((KryptonContextMenuItem)sender);
                switch (i)
                {
                    // Each case declares its own block so the locals can reuse the same names in
                    // every case.
                    case 0:
                        {
                            System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                            System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                            System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                            formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                            formaZTabela.AddNewDataRowAfterCurrentRow(2);

                            formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
                        }
                        break;
                    case 1:
                        {
                            System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                            System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                            System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                            formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                            formaZTabela.AddNewDataRowAfterCurrentRow(5);

                            formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
                        }
                        break;
                    case 2:
                        {
                            System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                            System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                            System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                            formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                            formaZTabela.AddNewDataRowAfterCurrentRow(10);

                            formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
                        }
                        break;
                    default:
                        // If the dialog call returns false, the grid is not prepared and no rows
                        // are inserted.
                        int ilosc = 11;
                        if (frmIlosc.SetIlosc(ref ilosc, ((KryptonContextMenuItem)sender).Text))
                        {
                            System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                            System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                            System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                            formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                            formaZTabela.AddNewDataRowAfterCurrentRow(ilosc);

                            formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Mirror of AddNewRowAfter_Click, but new rows go before the current row. The same
        /// prepare/insert/restore sequence is used for each count.
        /// </summary>
        private void AddNewRowBefore_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            if (sender is KryptonRibbonGroupButton)
            {
                System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                formaZTabela.AddNewDataRowBeforeCurrentRow(1);

                formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
            }
            else if (sender is KryptonContextMenuItem)
            {
                // Index 0 gives 2 rows, 1 gives 5, 2 gives 10; -1 or 3 goes to the prompt.
                int i = ((KryptonContextMenuItems)this.addRowSubMenu.Items[0]).Items.IndexOf((KryptonContextMenuItem)sender);
                switch (i)
                {
                    case 0:
                        {
                            System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                            System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                            System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                            formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                            formaZTabela.AddNewDataRowBeforeCurrentRow(2);

                            formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
                        }
                        break;
                    case 1:
                        {
                            System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                            System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                            System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                            formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                            formaZTabela.AddNewDataRowBeforeCurrentRow(5);

                            formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
                        }
                        break;
                    case 2:
                        {
                            System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                            System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                            System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                            formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                            formaZTabela.AddNewDataRowBeforeCurrentRow(10);

                            formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
                        }
                        break;
                    default:
                        // Starts the prompt at 11, as the other two handlers do, and inserts only
                        // when SetIlosc returns true.
                        int ilosc = 11;
                        if (frmIlosc.SetIlosc(ref ilosc, ((KryptonContextMenuItem)sender).Text))
                        {
                            System.Windows.Forms.DataGridViewAutoSizeColumnsMode oldColumnMode;
                            System.Windows.Forms.DataGridViewAutoSizeRowsMode oldRowMode;
                            System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode oldHeaderMode;
                            formaZTabela.PrepareDataGridViewForBulkInsert(out oldColumnMode, out oldRowMode, out oldHeaderMode);

                            formaZTabela.AddNewDataRowBeforeCurrentRow(ilosc);

                            formaZTabela.RestoreDataGridViewFromBulkInsert(oldColumnMode, oldRowMode, oldHeaderMode);
                        }
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds a title row at the end of the table. These three title handlers return without
        /// doing anything when no protocol is open.
        /// </summary>
        private void buttonAddTitleOnEnd_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.AddNewTitleRowInEndTable();
        }

        /// <summary>
        /// Inserts a title row above the current row.
        /// </summary>
        private void buttonAddTitleBefore_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.AddNewTitleRowBeforeCurrentRow();
        }

        /// <summary>
        /// Inserts a title row below the current row.
        /// </summary>
        private void buttonAddTitleAfter_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.AddNewTitleRowAfterCurrentRow();
        }
        #region Schowek
        /// <summary>
        /// The debugger does not step into this override, which runs for every window message the
        /// form receives.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        protected override void WndProc(ref Message m)
        {
            // defined in winuser.h
            const int WM_DRAWCLIPBOARD = 0x308;
            // Sent to members of the viewer chain when a window removes itself from the chain.
            const int WM_CHANGECBCHAIN = 0x030D;

            switch (m.Msg)
            {
                // Sent when the clipboard contents change. The paste button is refreshed first,
                // and then the message is forwarded so the next window in the chain is also
                // notified.
                case WM_DRAWCLIPBOARD:

                    RefreshClippboardData();
                    
                    // If this message is not forwarded, viewers registered after this form stop
                    // receiving clipboard updates.
                    SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    break;

                // In this message, WParam is the window leaving the chain and LParam is the window
                // that follows it. If the leaving window is this form's successor, the form links
                // directly to the next one; otherwise it passes the message down the chain.
                case WM_CHANGECBCHAIN:
                    if (m.WParam == nextClipboardViewer)
                        nextClipboardViewer = m.LParam;
                    else
                        SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    break;

                default:
                    // Only the two clipboard messages skip the base handler; every other message
                    // gets the normal form processing.
                    base.WndProc(ref m);
                    break;
            }
        }
        #region Schowek
        /// <summary>
        /// Called on every clipboard change, so the paste button is enabled only while the
        /// clipboard holds something pasteable.
        /// </summary>
        private void RefreshClippboardData()
        {
            buttonPast.Enabled = ClipboardContainsTableData();
        }
        /// <summary>
        /// Returns true when any clipboard format name begins with "EvvoZa.protocolData" or with
        /// "Text". The prefix test accepts every protocolData variant, such as
        /// "EvvoZa.protocolData.CellSelect".
        /// </summary>
        internal bool ClipboardContainsTableData()
        {
            try
            {
                // Reading the clipboard can fail, for example while another process has it open.
                // Any exception here lands in the catch and the method returns false.
                string[] formats = System.Windows.Forms.Clipboard.GetDataObject().GetFormats();
                bool formatOk = false;
                // The loop checks all formats instead of stopping early; the result depends only
                // on whether at least one of them matched.
                for (int i = 0; i < formats.Length; i++)
                {
                    // StartsWith matches every "EvvoZa.protocolData" format variant, including
                    // the FullRowSelect and CellSelect forms handled in contextMenuPast_Opening.
                    if (formats[i].StartsWith("EvvoZa.protocolData")) { formatOk = true; }
                    if (formats[i].StartsWith("Text")) { formatOk = true; }
                }
                return formatOk;
            }catch (Exception)
            {
                
            }
            // Reached only after an exception, so an unreadable clipboard counts as holding no
            // table data.
            return false;
        }
        #endregion
        /// <summary>
        /// Deletes the selected rows of the open protocol.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.DeleteRows();
        }

        /// <summary>
        /// Copies the selection of the open protocol.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.Copy();
        }

        /// <summary>
        /// Cuts the selection of the open protocol.
        /// </summary>
        private void buttonCut_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.Cut();
        }

        /// <summary>
        /// The ribbon paste button always uses mode 1; modes 2 and 3 come from the two context menu
        /// entries.
        /// </summary>
        private void buttonPast_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.Past(1);
        }
        /// <summary>
        /// Mode 2 is bound to menuPast2, whose caption contextMenuPast_Opening sets according to
        /// what the clipboard holds.
        /// </summary>
        private void past2_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.Past(2);
        }
        /// <summary>
        /// Mode 3 is bound to menuPast3, labelled in contextMenuPast_Opening in the same way.
        /// </summary>
        private void past3_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.Past(3);
        }
       
        /// <summary>
        /// Relabels the two extra paste entries to suit the clipboard content reported by
        /// AnalizaSchowka, or cancels the menu. With full rows on the clipboard, menuPast2 reads
        /// "pastOnEnd". With cells or text, menuPast3 reads "pastOnEnd" instead, so the caption
        /// that shows for each mode changes with the clipboard content.
        /// </summary>
        private void contextMenuPast_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (formaZTabela == null) 
            {
                // Cancelling keeps the menu from appearing at all when no protocol is open.
                e.Cancel = true;
                return;
            }//Brak protokołu. Stop
            
            switch (this.formaZTabela.AnalizaSchowka())
            {
                case "EvvoZa.protocolData.FullRowSelect"://Dane ze schowka są całymi wierszami
                    // The resource key is passed as both the second and third argument to
                    // ReadString.
                    this.menuPast2.Text = Program.interfaceLang.ReadString(this.Name, "pastOnEnd", "pastOnEnd");
                    this.menuPast2.Image = Properties.Resources.pasteEnd_32;
                    
                    this.menuPast3.Text = Program.interfaceLang.ReadString(this.Name, "pastAsCell", "pastAsCell");
                    this.menuPast3.Image = Properties.Resources.paste_orange_32;
                    break;

                case "EvvoZa.protocolData.CellSelect"://Dane ze schowka to komórki
                    this.menuPast2.Text = Program.interfaceLang.ReadString(this.Name, "pastAsNewRow", "pastAsNewRow");
                    this.menuPast2.Image = Properties.Resources.pasteInto_32;

                    this.menuPast3.Text = Program.interfaceLang.ReadString(this.Name, "pastOnEnd", "pastOnEnd");
                    this.menuPast3.Image = Properties.Resources.pasteEnd_32;
                    break;

                // Plain text is labelled exactly like cell data.
                case "UnicodeText"://Dane ze schowka jakiś tekst
                    this.menuPast2.Text = Program.interfaceLang.ReadString(this.Name, "pastAsNewRow", "pastAsNewRow");
                    this.menuPast2.Image = Properties.Resources.pasteInto_32;

                    this.menuPast3.Text = Program.interfaceLang.ReadString(this.Name, "pastOnEnd", "pastOnEnd");
                    this.menuPast3.Image = Properties.Resources.pasteEnd_32;
                    break;

                // Any other result cancels the menu and also skips the option setup below.
                default:
                    e.Cancel = true;
                    return;
            }

            // The option captions use each control's Tag as the text key.
            this.pastOnlyIfEmpty.Text = Program.interfaceLang.ReadString(this.Name, this.pastOnlyIfEmpty.Tag.ToString(), this.pastOnlyIfEmpty.Tag.ToString());
            // The handler is detached before Checked is loaded from the stored setting; otherwise
            // loading the value would raise CheckedChanged and write it straight back. It is
            // reattached right after, so later toggles by the user are still saved.
            this.pastOnlyIfEmpty.CheckedChanged -= this.pastOnlyIfEmpty_CheckedChanged;
            // Falls back to false when the setting has no stored value.
            this.pastOnlyIfEmpty.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, false);
            this.pastOnlyIfEmpty.CheckedChanged += new System.EventHandler(this.pastOnlyIfEmpty_CheckedChanged);
            this.showClipboard.Text = Program.interfaceLang.ReadString(this.Name, this.showClipboard.Tag.ToString(), this.showClipboard.Tag.ToString());
        }
        #region ClippboardData
        /// <summary>
        /// Saves the checkbox state to the user settings on every change made while the handler is
        /// attached.
        /// </summary>
        private void pastOnlyIfEmpty_CheckedChanged(object sender, System.EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, this.pastOnlyIfEmpty.Checked);
        }
        #endregion
        #endregion

        /// <summary>
        /// Moves the current row up one position in the open protocol.
        /// </summary>
        private void buttonUpRow_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop

            formaZTabela.UpRow();
        }

        /// <summary>
        /// Moves the current row down one position in the open protocol.
        /// </summary>
        private void buttonDownRow_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }//Brak protokołu. Stop
            
            formaZTabela.DownRow();
        }
    }
}
