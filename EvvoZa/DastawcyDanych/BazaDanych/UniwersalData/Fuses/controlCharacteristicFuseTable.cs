/*
 * Shows the fuse characteristics from the database in a list grid, and shows the selected one's In
 * rows and time columns in a detail grid beside it. Add, edit and delete buttons open
 * frmEditInCharacteristic or ask for confirmation, write through Program.bazaDanych.Bezpieczniki,
 * and then call LoadCharacteristicList with the id to reselect. The list grid's SelectionChanged
 * handler drives both the button states and the detail reload. LoadCharacteristicList detaches
 * that handler while it rebinds, so it reloads the detail grid itself. Rows owned by DASL are
 * locked: the owner getter falls back to DASL when nothing usable is selected.
 */
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json.Linq;
using EvvoZa.Helpers;
using EvvoZa.Pomocnicze;
using EvvoZa.resource;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    public partial class controlCharacteristicFuseTable : UserControl
    {
        public controlCharacteristicFuseTable()
        {
            // InitializeComponent must run first, because the grids, table layout and labels
            // assigned below only exist after it.
            InitializeComponent();

            BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal); ;
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

            // The language texts are applied to the designer controls before the grid columns are
            // rebuilt, so the column headers set below are not touched by this pass.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);

            przygotowanieDataGridViewCharacteristic(dataGridViewCharacteristic);
            przygotowanieDataGridViewDetail(dataGridViewCharacteristicDetail);

            // Grid-level ReadOnly makes every cell read-only, including the CHA_In column that
            // przygotowanieDataGridViewDetail marks as editable.
            dataGridViewCharacteristicDetail.ReadOnly = true;
        }

        private void controlCharacteristicFuseTable_Load(object sender, EventArgs e)
        {
            // FuseType.NaN loads the list with no type filter, and the default id of -1 selects
            // the first row.
            LoadCharacteristicList(FuseType.NaN, null);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // With no row selected, or an owner value that is not a long, the owner getter returns
            // DASL, so delete is refused in those cases too.
            if (GetCurrentSelectedCharacteristicOwner() == Owners.DASL)
            {
                MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString("controlCharacteristicFuseTable", "cantDeleteFabricalCharacteristic", "cantDeleteFabricalCharacteristic"));
                return;
            }
            // Confirmation is only asked when the current row has a non-empty CHA_Name, and that
            // name replaces %1% in the prompt.
            if (!String.IsNullOrEmpty(dataGridViewCharacteristic?.CurrentRow?.Cells["CHA_Name"]?.Value?.ToString()))
            {
                if (MyKryptonMessageBox.Show(Program.Lang.ReadString("frmFuses", "confirmdeleteCharacteristic", "confirmdeleteCharacteristic")
                    .Replace("%1%", dataGridViewCharacteristic.CurrentRow.Cells["CHA_Name"].Value.ToString()), "EvvoZa", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    long id = GetCurrentSelectedCharacteristicID();

                    if (!Program.bazaDanych.Bezpieczniki.DeleteCharacteristic(GetCurrentSelectedCharacteristicID()))
                    {
                        MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString("controlCharacteristicFuseTable", "cantDeleteFabricalCharacteristic", "cantDeleteFabricalCharacteristic"));
                    }
                    else
                    {
                        // After a successful delete the id is set to -1, so the reload selects the
                        // first row. After a failed delete the kept id reselects the same row.
                        id = -1;
                    }

                    LoadCharacteristicList(FuseType.NaN, null, id);
                }
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (GetCurrentSelectedCharacteristicOwner() == Owners.DASL)
            {
                MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString("controlCharacteristicFuseTable", "editError", "editError"));
                return;
            }
            frmEditInCharacteristic form = new frmEditInCharacteristic();
            long ID = GetCurrentSelectedCharacteristicID();
            // LoadCharakteristic returning false shows editError instead of opening the dialog.
            if (form.LoadCharakteristic(ID))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    /*zapisujemy wprowadzone dane i wczytujemy listę.*/
                    Program.bazaDanych.Bezpieczniki.UpdateCharacteristic(ID, form.FuseName, form.SelectedFuseType, form.CharacteristicTable);

                    // The reload only runs for a real id, and it passes that id so the edited row
                    // stays selected.
                    if (ID > -1)
                    {
                        LoadCharacteristicList(FuseType.NaN, null, ID);
                    }
                }
                form.Dispose();
            }
            else
            {
                MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString("controlCharacteristicFuseTable", "editError", "editError"));
            }
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            frmEditInCharacteristic form = new frmEditInCharacteristic();
            if (form.ShowDialog() == DialogResult.OK)
            {
                // New characteristics are always stored as User-owned, so they can later be edited
                // and deleted. A returned id below 0 skips the reload.
                long id = Program.bazaDanych.Bezpieczniki.AddCharacteristic(form.FuseName, form.SelectedFuseType, form.CharacteristicTable, Owners.User, false);
                if (id > -1)
                {
                    LoadCharacteristicList(FuseType.NaN, null, id);
                }
            }
            form.Dispose();
        }
        #region DataGridView

        /// <summary>
        /// przygotowanie kolumn dataGridViewCharacteristic.
        /// </summary>
        private void przygotowanieDataGridViewCharacteristic(KryptonDataGridView dgv)
        {
            // Automatic column generation is off, so only the columns added here appear, each
            // bound by DataPropertyName to a column of the same name in the data source.
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();

            // The hidden id column is what GetCurrentSelectedCharacteristicID and the reselect
            // loop in LoadCharacteristicList read.
            dgv.Columns.Add("CHAk_1_ID", "CHAk_1_ID");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHAk_1_ID";
            dgv.Columns[dgv.Columns.Count - 1].Visible = false;

            dgv.Columns.Add("CHA_Name", "CHA_Name");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_Name";
            dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[dgv.Columns.Count - 1].ReadOnly = true;
            dgv.Columns[dgv.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // The hidden owner column feeds the lock icon, the button states and the edit/delete
            // guards.
            dgv.Columns.Add("CHA_Owner", "CHA_Owner");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_Owner";
            dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[dgv.Columns.Count - 1].ReadOnly = true;
            dgv.Columns[dgv.Columns.Count - 1].MinimumWidth = 32;
            dgv.Columns[dgv.Columns.Count - 1].Visible = false;

            // The image column has no DataPropertyName; its picture is supplied per cell in
            // dataGridView1_CellFormatting.
            DataGridViewImageColumn imgCol = new DataGridViewImageColumn();
            imgCol.Name = "Image";
            imgCol.Width = 32;
            imgCol.MinimumWidth = 32;
            imgCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            imgCol.ReadOnly = true;
            dgv.Columns.Add(imgCol);
            dgv.AutoResizeColumnHeadersHeight();

            dgv.CellFormatting += dataGridView1_CellFormatting;
        }

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (sender is DataGridView)
            {
                DataGridView dgv = (DataGridView)sender;

                if (e.RowIndex > -1)
                {
                    if (e.ColumnIndex == dgv.Columns["Image"].Index)
                    {
                        // The owner is only mapped when the bound value is a boxed long. Any other
                        // type, or an owner other than DASL or User, leaves the cell value
                        // unchanged.
                        if (dgv["CHA_Owner", e.RowIndex].Value is long)
                        {
                            switch ((Owners)Convert.ToInt32(dgv["CHA_Owner", e.RowIndex].Value))
                            {
                                case Owners.DASL:
                                    e.Value = Zasoby.LoadImage("Other.Lock.png");
                                    break;
                                case Owners.User:
                                    e.Value = Zasoby.LoadImage("Other.UnLock.png");
                                    break;
                            }
                        }
                    }
                }
            }
        }

        internal void LoadCharacteristicList(FuseType typ, string name, long id = -1)
        {
            try
            {
                // The type label shows the filter's text even when the list itself fails to load
                // below.
                lblTypeValue.Text = Program.bazaDanych?.Bezpieczniki?.FuseTypToString(typ);

                // SelectionChanged is detached while the data source and current cell are
                // replaced, so that rebinding does not fire the handler once per intermediate row;
                // it is attached again in the finally block, after the detail grid has been
                // reloaded once by hand, so it also happens after an error.
                dataGridViewCharacteristic.SelectionChanged -= dataGridViewCharacteristic_SelectionChanged;
                dataGridViewCharacteristic.DataSource = Program.bazaDanych?.Bezpieczniki?.getCharacteristicList(typ);
                if (id > -1)
                {
                    // The rows are searched by parsing CHAk_1_ID as text. If no row matches, the
                    // current cell stays wherever the rebinding left it.
                    for (int i = 0; i < dataGridViewCharacteristic?.RowCount; i++)
                    {
                        long j = -1;
                        if (Int64.TryParse(dataGridViewCharacteristic["CHAk_1_ID", i]?.Value?.ToString(), out j) && j == id)
                        {
                            // FirstDisplayedCell's column is used because column 0, the id, is
                            // hidden and cannot hold the current cell.
                            dataGridViewCharacteristic.CurrentCell = dataGridViewCharacteristic.Rows[i].Cells[dataGridViewCharacteristic.FirstDisplayedCell.ColumnIndex];
                            break;
                        }
                    }
                }
                else
                {
                    if (dataGridViewCharacteristic.RowCount > 0)
                    {
                        dataGridViewCharacteristic.CurrentCell = dataGridViewCharacteristic.Rows[0].Cells[dataGridViewCharacteristic.FirstDisplayedCell.ColumnIndex];
                    }
                    else
                    {
                        // With zero rows the data source is cleared, so
                        // GetCurrentSelectedCharacteristicID returns -1 and the detail grid loads
                        // for -1.
                        dataGridViewCharacteristic.DataSource = null;
                    }
                }
                // The detail grid is refreshed here by hand because SelectionChanged is detached
                // at this point.
                LoadCharacteristicDetail(GetCurrentSelectedCharacteristicID(), FuseType.NaN);
            }
            catch (Exception ex)
            {
                // If anything above throws, the error is logged and the handler is still
                // reattached below, so later clicks keep refreshing the buttons and detail grid.
                Logger.LogError("controlCharacteristicFuseTable.LoadCharacteristicList " + ex.Message + " + " + ex.StackTrace);
            }
            finally
            {
                // Removing before adding keeps exactly one subscription, since removing a handler
                // that is not attached does nothing.
                dataGridViewCharacteristic.SelectionChanged -= dataGridViewCharacteristic_SelectionChanged;
                dataGridViewCharacteristic.SelectionChanged += dataGridViewCharacteristic_SelectionChanged;
            }
        }

        internal long GetCurrentSelectedCharacteristicID()
        {
            // With no current cell, or a non-long id value (for example DBNull), -1 is returned
            // and callers treat that as no selection.
            if (dataGridViewCharacteristic.CurrentCell != null)
            {
                object obj = dataGridViewCharacteristic.CurrentCell.OwningRow.Cells["CHAk_1_ID"].Value;
                if (obj is long)
                    return (long)obj;
            }
            return -1;
        }
        internal bazaFuses.Owners GetCurrentSelectedCharacteristicOwner()
        {
            if (dataGridViewCharacteristic.CurrentCell != null)
            {
                object obj = dataGridViewCharacteristic.CurrentCell.OwningRow.Cells["CHA_Owner"].Value;
                if (obj is long)
                    return (bazaFuses.Owners)Convert.ToInt32(obj);
            }
            // DASL is the fallback, so an empty or unreadable selection counts as locked.
            return bazaFuses.Owners.DASL;
        }

        private void dataGridViewCharacteristic_SelectionChanged(object sender, EventArgs e)
        {
            // Edit and delete are only enabled for a selected row whose owner is User. In every
            // other case both stay disabled.
            if (GetCurrentSelectedCharacteristicID() == -1)
            {
                buttonEdit.Enabled = false;
                buttonDelete.Enabled = false;
            }
            else
            {
                buttonEdit.Enabled = GetCurrentSelectedCharacteristicOwner() == bazaFuses.Owners.User;
                buttonDelete.Enabled = GetCurrentSelectedCharacteristicOwner() == bazaFuses.Owners.User;
            }
            // Runs on each selection change, so the detail grid always follows the current list
            // row.
            LoadCharacteristicDetail(GetCurrentSelectedCharacteristicID(), FuseType.NaN);   
        }

        /// <summary>
        /// Metoda podmieniajaca dane
        /// </summary>
        internal void LoadCharacteristicDetail(long ID, FuseType typ)
        {
            // The detail rows for the characteristic are sorted by CHA_In. With an id of -1 the
            // grid shows whatever GetIn returns for it.
            dataGridViewCharacteristicDetail.DataSource = Helper.SortDataTable(Program.bazaDanych.Bezpieczniki.GetIn(ID, decimal.MinValue), "CHA_In");
            // An empty detail grid is disabled rather than hidden.
            if (dataGridViewCharacteristicDetail.Rows.Count == 0)
            {
                dataGridViewCharacteristicDetail.Enabled = false;
            }
            else
            {
                dataGridViewCharacteristicDetail.Enabled = true;
            }
            dataGridViewCharacteristicDetail.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Public and static so other grids can get the same detail column layout. The bound table
        /// must have columns named after the taValueEnum members.
        /// </summary>
        public static void przygotowanieDataGridViewDetail(KryptonDataGridView dgv)
        {
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();

            dgv.Columns.Add("VALk_1_ID", "VALk_1_ID");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "VALk_1_ID";
            dgv.Columns[dgv.Columns.Count - 1].Visible = false;

            dgv.Columns.Add("CHA_In", "CHA_In");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_In";
            // Freezing the In column keeps it visible while the time columns scroll sideways.
            dgv.Columns[dgv.Columns.Count - 1].Frozen = true;
            dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[dgv.Columns.Count - 1].ReadOnly = false;
            dgv.Columns[dgv.Columns.Count - 1].HeaderText = "In[A]";

            foreach (taValueEnum curr in Enum.GetValues(typeof(taValueEnum)))
            {
                // taValue_NaN is skipped, so every other enum member gets exactly one column.
                if (curr == taValueEnum.taValue_NaN)
                {
                    continue;
                }

                // The header is the member's integer value, a line break and "[ms]". For example,
                // a member with value 100 gets "100\n[ms]", while the column name stays the member
                // name.
                dgv.Columns.Add(curr.ToString(), System.Convert.ToInt32(curr) + "\n[ms]");
                dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = curr.ToString();
                dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Header height is recalculated once after all columns are added, because the two-line
            // headers need the extra height.
            dgv.AutoResizeColumnHeadersHeight();
        }

        #endregion
    }
}
