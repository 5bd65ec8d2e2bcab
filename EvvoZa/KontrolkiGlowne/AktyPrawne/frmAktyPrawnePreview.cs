/*
 * Shows a dialog with two grids of text entries, each row holding an ID, a text and an owner value
 * that is drawn as a lock or unlock image. The upper grid is bound to rows from
 * Program.bazaDanych.aktyPrawne and the second to rows from Program.protokol.AktyPrawne. Add, edit
 * and delete buttons on each page open the editAktyPrawne dialog or ask for confirmation, write
 * through the matching data source, then rebind the grid and, after an edit, reselect the edited
 * row by ID. The constructors build the grid columns first, and the Load handler binds data
 * afterwards. The second grid's columns are built, and its data loaded, only when its page is
 * shown, and ticking its checkbox column pushes the change to the protocol at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.AktyPrawne
{
    public partial class frmAktyPrawnePreview : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Sizes the form to the owner's screen working area minus 100 pixels in each direction and
        /// places it at 50,50. For example, a 1920x1040 working area gives a 1820x940 form. This
        /// helper uses the parameterless constructor, so it never calls PreparDataGridViewProtocol.
        /// </summary>
        internal static void ShowAktyPrawnePreview(Form owner)
        {
            frmAktyPrawnePreview frmPreview = new frmAktyPrawnePreview();
            frmPreview.Width = Screen.FromControl(owner).WorkingArea.Width - 100;
            frmPreview.Height = Screen.FromControl(owner).WorkingArea.Height - 100;
            frmPreview.Top = 50;
            frmPreview.Left = 50;
            frmPreview.ShowDialog(owner);
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // after the modal loop returns.
            frmPreview.Dispose();
        }

        public frmAktyPrawnePreview()
        {
            InitializeComponent();

            // Both table panels take the palette's ControlClient background in Normal state, the
            // same back style the designer gives the grids, so the panels and grids share one
            // background colour.
            tableLayoutPanel1.BackColor = tableLayoutPanel2.BackColor =
                ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(
                    ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            PreparDataGridView();

            // 192 DPI is 200% of the 96 DPI base. At that scaling or above the form is maximized
            // instead of keeping its designed size.
            if (this.DeviceDpi >= 192)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the database grid and its columns are
        /// ready before the protocol page is set up. When showProtocol is false the page is hidden,
        /// and because the Load handler checks pageProtocol.Visible, the protocol grid is then
        /// never bound.
        /// </summary>
        public frmAktyPrawnePreview(bool showProtocol)
            : this()
        {
            if (showProtocol)
            {
                this.pageProtocol.Visible = true;
                this.kryptonNavigator1.SelectedPage = this.pageProtocol;
                PreparDataGridViewProtocol();
            }
            else
            {
                this.pageProtocol.Visible = false;
            }
        }

        /// <summary>
        /// AutoGenerateColumns is off, so only the columns added here appear when a DataSource is
        /// set, each filled from the field named by its DataPropertyName. The Columns[0..2] indexes
        /// rely on the Add order, so inserting a column earlier would shift them. The ID and owner
        /// columns are hidden but kept so that the button handlers can read them by name.
        /// </summary>
        private void PreparDataGridView()
        {
            gridViewAktyFromDataBase.AutoGenerateColumns = false;
            gridViewAktyFromDataBase.Columns.Clear();

            gridViewAktyFromDataBase.Columns.Add("AKTk_1_ID", "AKTk_1_ID");
            gridViewAktyFromDataBase.Columns[0].DataPropertyName = "AKTk_1_ID";
            gridViewAktyFromDataBase.Columns[0].Visible = false;

            gridViewAktyFromDataBase.Columns.Add("AKT_Text", "AKT_Text");
            gridViewAktyFromDataBase.Columns[1].DataPropertyName = "AKT_Text";
            gridViewAktyFromDataBase.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            gridViewAktyFromDataBase.Columns.Add("AKT_Owner", "AKT_Owner");
            gridViewAktyFromDataBase.Columns[2].DataPropertyName = "AKT_Owner";
            gridViewAktyFromDataBase.Columns[2].Visible = false;


            // The image column has no DataPropertyName. Its value is supplied for each cell by the
            // CellFormatting handler.
            DataGridViewImageColumn column = new DataGridViewImageColumn();
            column.Name = "Image";
            column.Width = 32;
            column.MinimumWidth = 32;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.ReadOnly = true;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            gridViewAktyFromDataBase.Columns.Add(column);

            //ustawiam eventa
            gridViewAktyFromDataBase.CellFormatting += new DataGridViewCellFormattingEventHandler(gridViewAktyFromDataBase_CellFormatting);
            gridViewAktyFromDataBase.AutoResizeColumnHeadersHeight();
        }

        /// <summary>
        /// Supplies the "Image" cell for each data row from the row's AKT_Owner value, skipping the
        /// header row (RowIndex -1). Only a boxed long is converted with Convert.ToInt32 to the
        /// Owners enum. DASL gives Other.Lock.png, User gives Other.UnLock.png, and any other
        /// value, or a non-long such as DBNull, gives a 1x1 bitmap, so the cell always receives an
        /// image object. The handler works through sender, so the protocol grid attaches it too.
        /// </summary>
        void gridViewAktyFromDataBase_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (sender is DataGridView)
            {
                DataGridView gridView = (DataGridView)sender;
                if (e.RowIndex > -1 && e.ColumnIndex == gridView.Columns["Image"].Index)
                {
                    if (gridView["AKT_Owner", e.RowIndex].Value is long)
                    {
                        switch ((EvvoZa.DastawcyDanych.BazaDanych.bazaFuses.Owners)Convert.ToInt32(gridView["AKT_Owner", e.RowIndex].Value))
                        {
                            case EvvoZa.DastawcyDanych.BazaDanych.bazaFuses.Owners.DASL:
                                e.Value = EvvoZa.resource.Zasoby.LoadImage("Other.Lock.png");
                                break;
                            case EvvoZa.DastawcyDanych.BazaDanych.bazaFuses.Owners.User:
                                e.Value = EvvoZa.resource.Zasoby.LoadImage("Other.UnLock.png");
                                break;
                            default:
                                e.Value = new Bitmap(1, 1);
                                break;
                        }
                    }
                    else
                    {
                        e.Value = new Bitmap(1, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Rebinds the grid to a fresh GetAktyPrawne result. When id is not -1, it scans for the
        /// row whose AKTk_1_ID equals id and makes that row current. For example, if ID 7 lands at
        /// row 3, CurrentCell becomes row 3. The cell is placed in the first displayed column
        /// because the ID column is hidden. The default of -1 means no reselection, and if no row
        /// matches, the grid keeps the current cell that binding gave it.
        /// </summary>
        private void LoadAktyPrawneFromDataBase(long id = -1)
        {
            gridViewAktyFromDataBase.DataSource = Program.bazaDanych.aktyPrawne.GetAktyPrawne();
            if (id != -1)
            {
                for (int i = 0; i < gridViewAktyFromDataBase.Rows.Count; i++)
                {
                    if (gridViewAktyFromDataBase.Rows[i].Cells["AKTk_1_ID"].Value is long)
                    {
                        if ((long)gridViewAktyFromDataBase.Rows[i].Cells["AKTk_1_ID"].Value == id)
                        {
                            gridViewAktyFromDataBase.CurrentCell =
                                gridViewAktyFromDataBase[gridViewAktyFromDataBase.FirstDisplayedCell.ColumnIndex, i];
                            break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected, its owner is a long equal to 1 and its ID is
        /// a long; otherwise the click does nothing. Values are read from the CurrentCell row.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if ((gridViewAktyFromDataBase.SelectedRows.Count == 1) &&
                (gridViewAktyFromDataBase["AKT_Owner", gridViewAktyFromDataBase.CurrentCell.RowIndex].Value is long) &&
                (Convert.ToInt32(gridViewAktyFromDataBase["AKT_Owner", gridViewAktyFromDataBase.CurrentCell.RowIndex].Value) == 1) &&
                (gridViewAktyFromDataBase["AKTk_1_ID", gridViewAktyFromDataBase.CurrentCell.RowIndex].Value is long))
            {
                long id = (long)gridViewAktyFromDataBase["AKTk_1_ID", gridViewAktyFromDataBase.CurrentCell.RowIndex].Value;
                editAktyPrawne aktPrawny = new editAktyPrawne();
                // The editor is pre-filled with the current text. On OK the new text is saved by
                // ID; a false result shows the saveError message, and success reloads the grid
                // with that ID reselected. Cancel changes nothing.
                aktPrawny.Wpis = gridViewAktyFromDataBase["AKT_Text", gridViewAktyFromDataBase.CurrentCell.RowIndex].Value.ToString();
                if (aktPrawny.ShowDialog(this) == DialogResult.OK)
                {
                    if (!Program.bazaDanych.aktyPrawne.UpdateAktyPrawne(id, aktPrawny.Wpis))
                    {
                        EvvoZa.Pomocnicze.MyKryptonMessageBox.Show(this, "", Program.Lang.ReadString("frmAktyPrawnePreview", "saveError", "saveError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        LoadAktyPrawneFromDataBase(id);
                    }
                }
                aktPrawny.Dispose();
            }
        }
        /// <summary>
        /// Opens an empty editor and adds its text on OK. A failed add shows saveError and leaves
        /// the method.
        /// </summary>
        private void buttonAddToDataBase_Click(object sender, EventArgs e)
        {
            editAktyPrawne aktPrawny = new editAktyPrawne();
            if (aktPrawny.ShowDialog(this) == DialogResult.OK)
            {
                if (!Program.bazaDanych.aktyPrawne.AddAktyPrawne(aktPrawny.Wpis))
                {
                    EvvoZa.Pomocnicze.MyKryptonMessageBox.Show(this, "", Program.Lang.ReadString("frmAktyPrawnePreview", "saveError", "saveError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            aktPrawny.Dispose();
            // This reload also runs when the dialog is cancelled, refreshing the grid without
            // reselecting a row.
            LoadAktyPrawneFromDataBase(-1);
        }
        /// <summary>
        /// With exactly one row selected, an owner equal to 1 leads to a Yes/No confirmation. No
        /// returns silently, and Yes deletes by ID and, on success, reloads and returns. Every
        /// other path falls through to the cantDeleteAkt message: an owner that is not 1 or not a
        /// long, or a delete that returns false. With no row selected nothing happens.
        /// </summary>
        private void buttonDeleteFromDataBase_Click(object sender, EventArgs e)
        {
            if (gridViewAktyFromDataBase.SelectedRows.Count == 1)
            {
                if ((gridViewAktyFromDataBase["AKT_Owner", gridViewAktyFromDataBase.CurrentCell.RowIndex].Value is long) &&
                    (Convert.ToInt32(gridViewAktyFromDataBase["AKT_Owner", gridViewAktyFromDataBase.CurrentCell.RowIndex].Value) == 1))
                {
                    if (EvvoZa.Pomocnicze.MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString("frmAktyPrawnePreview", "confirmDeleteAkt", "confirmDeleteAkt"),
                        buttonDeleteFromDataBase.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        long id = (long)gridViewAktyFromDataBase["AKTk_1_ID", gridViewAktyFromDataBase.CurrentCell.RowIndex].Value;
                        if (Program.bazaDanych.aktyPrawne.DeleteAktyPrawne(id))
                        {
                            LoadAktyPrawneFromDataBase();
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                EvvoZa.Pomocnicze.MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString("frmAktyPrawnePreview", "cantDeleteAkt", "cantDeleteAkt"), buttonDeleteFromDataBase.Text);
            }
        }
        /// <summary>
        /// Calls ZaladujPoczatkoweZasoby on the protocol's AktyPrawne and then rebinds the protocol
        /// grid so the result is shown.
        /// </summary>
        private void buttonLoadDefault_Click(object sender, EventArgs e)
        {
            Program.protokol.AktyPrawne.ZaladujPoczatkoweZasoby();
            LoadAktyPrawneFromProtocol();
        }

        /// <summary>
        /// Follows the same pattern as PreparDataGridView, but inserts an editable checkbox at
        /// index 1, shifting the text to index 2 and the owner to index 3. The grid's ReadOnly is
        /// turned off so the checkbox can be toggled, and every other bound column is made
        /// read-only on its own.
        /// </summary>
        private void PreparDataGridViewProtocol()
        {
            gridViewAktyFromProtocol.AutoGenerateColumns = false;
            gridViewAktyFromProtocol.Columns.Clear();
            gridViewAktyFromProtocol.ReadOnly = false;

            gridViewAktyFromProtocol.Columns.Add("AKTk_1_ID", "AKTk_1_ID");
            gridViewAktyFromProtocol.Columns[0].DataPropertyName = "AKTk_1_ID";
            gridViewAktyFromProtocol.Columns[0].Visible = false;

            DataGridViewCheckBoxColumn columnCheckBox = new DataGridViewCheckBoxColumn();
            columnCheckBox.DataPropertyName = "AKT_Using";
            columnCheckBox.Name = "AKT_Using";
            // The checkbox stores Int64 values: Convert.ToInt64 gives 1 for true and 0 for false.
            // A ticked box therefore writes 1L into the bound AKT_Using field.
            columnCheckBox.TrueValue = Convert.ToInt64(true);
            columnCheckBox.FalseValue = Convert.ToInt64(false);
            columnCheckBox.ValueType = typeof(Int64);
            columnCheckBox.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            columnCheckBox.ReadOnly = false;
            gridViewAktyFromProtocol.Columns.Add(columnCheckBox);

            gridViewAktyFromProtocol.Columns.Add("AKT_Text", "AKT_Text");
            gridViewAktyFromProtocol.Columns[2].DataPropertyName = "AKT_Text";
            gridViewAktyFromProtocol.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            gridViewAktyFromProtocol.Columns[2].ReadOnly = true;

            gridViewAktyFromProtocol.Columns.Add("AKT_Owner", "AKT_Owner");
            gridViewAktyFromProtocol.Columns[3].DataPropertyName = "AKT_Owner";
            gridViewAktyFromProtocol.Columns[3].Visible = false;
            gridViewAktyFromProtocol.Columns[3].ReadOnly = true;


            // The column name must be "Image", because the shared CellFormatting handler finds the
            // column by that name.
            DataGridViewImageColumn columnImage = new DataGridViewImageColumn();
            columnImage.Name = "Image";
            columnImage.Width = 32;
            columnImage.MinimumWidth = 32;
            columnImage.SortMode = DataGridViewColumnSortMode.NotSortable;
            columnImage.ReadOnly = true;
            columnImage.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            gridViewAktyFromProtocol.Columns.Add(columnImage);


            //ustawiam eventa
            gridViewAktyFromProtocol.CellFormatting += new DataGridViewCellFormattingEventHandler(gridViewAktyFromDataBase_CellFormatting);
            gridViewAktyFromProtocol.AutoResizeColumnHeadersHeight();
        }
        /// <summary>
        /// Uses the same rebind and reselect-by-ID logic as LoadAktyPrawneFromDataBase, with
        /// GetAktyPrawne(true) from the protocol as the source.
        /// </summary>
        private void LoadAktyPrawneFromProtocol(long id = -1)
        {
            gridViewAktyFromProtocol.DataSource = Program.protokol.AktyPrawne.GetAktyPrawne(true);
            if (id != -1)
            {
                for (int i = 0; i < gridViewAktyFromProtocol.Rows.Count; i++)
                {
                    if (gridViewAktyFromProtocol.Rows[i].Cells["AKTk_1_ID"].Value is long)
                    {
                        if ((long)gridViewAktyFromProtocol.Rows[i].Cells["AKTk_1_ID"].Value == id)
                        {
                            gridViewAktyFromProtocol.CurrentCell =
                                gridViewAktyFromProtocol[gridViewAktyFromProtocol.FirstDisplayedCell.ColumnIndex, i];
                            break;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Reacts only to the AKT_Using column, whatever other cells change. The cell value is read
        /// with Convert.ToBoolean (1 gives true, 0 gives false) and sent straight to SetVisible
        /// with the row's ID. Each toggle is therefore applied to the protocol at once, with no
        /// separate save step.
        /// </summary>
        private void gridViewAktyFromProtocol_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (sender is ComponentFactory.Krypton.Toolkit.KryptonDataGridView)
            {
                ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridView = (ComponentFactory.Krypton.Toolkit.KryptonDataGridView)sender;
                gridView.EndEdit();
                if (gridView.Columns[e.ColumnIndex].DataPropertyName == "AKT_Using")
                {
                    bool visible = Convert.ToBoolean(gridView.Rows[e.RowIndex].Cells["AKT_Using"].Value);
                    long aktId = Convert.ToInt64(gridView.Rows[e.RowIndex].Cells["AKTk_1_ID"].Value);
                    Program.protokol.AktyPrawne.SetVisible(aktId, visible);
                }
            }
        }
        /// <summary>
        /// A checkbox cell's change is normally committed only when the cell loses focus. Calling
        /// EndEdit on the click commits it at once, so CellValueChanged fires right after each
        /// toggle.
        /// </summary>
        private void gridViewAktyFromProtocol_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (sender is ComponentFactory.Krypton.Toolkit.KryptonDataGridView)
            {
                ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridView = (ComponentFactory.Krypton.Toolkit.KryptonDataGridView)sender;
                gridView.EndEdit();
                if (gridView.Columns[e.ColumnIndex].DataPropertyName == "AKT_Using")
                {
                    gridView.EndEdit();
                }
            }
        }

        /// <summary>
        /// Follows the same flow as buttonEdit_Click against the protocol grid. Here the owner must
        /// equal Owners.User, the save goes through UpdateAktyPrawny, and on success the protocol
        /// grid is reloaded with the row reselected.
        /// </summary>
        private void buttonEditProtocol_Click(object sender, EventArgs e)
        {
            if ((gridViewAktyFromProtocol.SelectedRows.Count == 1) &&
                (gridViewAktyFromProtocol["AKT_Owner", gridViewAktyFromProtocol.CurrentCell.RowIndex].Value is long) &&
                (Convert.ToInt32(gridViewAktyFromProtocol["AKT_Owner", gridViewAktyFromProtocol.CurrentCell.RowIndex].Value) == (int)EvvoZa.DastawcyDanych.BazaDanych.bazaFuses.Owners.User) &&
                (gridViewAktyFromProtocol["AKTk_1_ID", gridViewAktyFromProtocol.CurrentCell.RowIndex].Value is long))
            {
                //edytuje użytkownik

                long id = (long)gridViewAktyFromProtocol["AKTk_1_ID", gridViewAktyFromProtocol.CurrentCell.RowIndex].Value;
                editAktyPrawne aktPrawny = new editAktyPrawne();
                aktPrawny.Wpis = gridViewAktyFromProtocol["AKT_Text", gridViewAktyFromProtocol.CurrentCell.RowIndex].Value.ToString();
                if (aktPrawny.ShowDialog(this) == DialogResult.OK)
                {
                    if (!Program.protokol.AktyPrawne.UpdateAktyPrawny(id, aktPrawny.Wpis))
                    {
                        EvvoZa.Pomocnicze.MyKryptonMessageBox.Show(this, "", Program.Lang.ReadString("frmAktyPrawnePreview", "saveError", "saveError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        LoadAktyPrawneFromProtocol(id);
                    }
                }
                aktPrawny.Dispose();
            }
        }
        /// <summary>
        /// New protocol entries are added with owner Owners.User, so they get the unlock image and
        /// meet the owner check in buttonEditProtocol_Click. As in buttonAddToDataBase_Click, a
        /// cancelled dialog still reloads the grid.
        /// </summary>
        private void buttonAddToProtocol_Click(object sender, EventArgs e)
        {
            editAktyPrawne aktPrawny = new editAktyPrawne();
            if (aktPrawny.ShowDialog(this) == DialogResult.OK)
            {
                if (!Program.protokol.AktyPrawne.AddAktPrawny(aktPrawny.Wpis, EvvoZa.DastawcyDanych.BazaDanych.bazaFuses.Owners.User))
                {
                    EvvoZa.Pomocnicze.MyKryptonMessageBox.Show(this, "", Program.Lang.ReadString("frmAktyPrawnePreview", "saveError", "saveError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            aktPrawny.Dispose();
            LoadAktyPrawneFromProtocol();
        }
        /// <summary>
        /// Mirrors buttonDeleteFromDataBase_Click on the protocol grid, with the same rules. Owner
        /// 1 and Yes delete by ID and reload; No returns silently; any other case shows
        /// cantDeleteAkt. The dialog captions use buttonDeleteFromDataBase's text.
        /// </summary>
        private void buttonDeleteFromProtocol_Click(object sender, EventArgs e)
        {
            if (gridViewAktyFromProtocol.SelectedRows.Count == 1)
            {
                if ((gridViewAktyFromProtocol["AKT_Owner", gridViewAktyFromProtocol.CurrentCell.RowIndex].Value is long) &&
                    (Convert.ToInt32(gridViewAktyFromProtocol["AKT_Owner", gridViewAktyFromProtocol.CurrentCell.RowIndex].Value) == 1))
                {
                    if (EvvoZa.Pomocnicze.MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString("frmAktyPrawnePreview", "confirmDeleteAkt", "confirmDeleteAkt"),
                        buttonDeleteFromDataBase.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        long id = (long)gridViewAktyFromProtocol["AKTk_1_ID", gridViewAktyFromProtocol.CurrentCell.RowIndex].Value;
                        if (Program.protokol.AktyPrawne.DeleteAktyPrawne(id))
                        {
                            LoadAktyPrawneFromProtocol();
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                EvvoZa.Pomocnicze.MyKryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString("frmAktyPrawnePreview", "cantDeleteAkt", "cantDeleteAkt"), buttonDeleteFromDataBase.Text);
            }
        }

        /// <summary>
        /// Binding happens here, after a constructor has built the columns, so each column's
        /// DataPropertyName is set before a DataSource arrives. The protocol grid is filled only
        /// while pageProtocol is visible.
        /// </summary>
        private void frmAktyPrawnePreview_Load(object sender, EventArgs e)
        {
            LoadAktyPrawneFromDataBase();
            if (this.pageProtocol.Visible)
            {
                LoadAktyPrawneFromProtocol();
            }
        }
    }
}
