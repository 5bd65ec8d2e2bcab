/*
 * Lets the user pick a fuse in four linked lists (producer, fuse name, characteristic and rated
 * current), each with a filter box above its grid, and reports the pick to a host through
 * selectedFuseChange. Data comes from Program.bazaDanych.Bezpieczniki: a filter's TextChanged
 * rebinds its grid, and each grid's CurrentCellChanged rebinds the next grid, so one change runs
 * down the chain to the rating grid, whose handler raises the event. The fuse type held in
 * currentTypZabezpieczen filters the name list and is reported with each pick. Arrow and Enter
 * keys in the filter boxes move rows and pass focus to the right, and Enter or a double click on a
 * rating calls into a frmFuses host. Buttons add, edit or delete producers and fuses through
 * dialogs, then reload and reselect. The producer handlers are attached only in Load, after the
 * first producer list is bound.
 */
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses;
using EvvoZa.Helpers;
using EvvoZa.Pomocnicze;
using EvvoZa.Properties;
using EvvoZa.resource;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.Fuses
{
	public class controlFusesTable : UserControl
	{
		/// <summary>
		/// Carries the fuse type, fuse name, characteristic name and rated current of the current
		/// rating row. The same shape with FuseType.NaN, two nulls and 0 is the cleared notice.
		/// </summary>
		internal delegate void DelegateSelectedFuseChange(FuseType typ, string FuseName, string charName, decimal In);

		/// <summary>
		/// Shared by GetFuses as the name filter, by frmEditFuse.AddNew as the type of a new fuse,
		/// and by the selection notice as the reported type.
		/// </summary>
		private FuseType currentTypZabezpieczen;

		private IContainer components;

		private KryptonTextBox textBoxName;

		private KryptonTextBox textBoxChar;

		private KryptonTextBox textBoxIn;

		private KryptonDataGridView dataGridViewName;

		private KryptonDataGridView dataGridViewChar;

		private KryptonDataGridView dataGridViewIn;

		private ButtonSpecAny buttonSpecAnyClearName;

		private ButtonSpecAny buttonSpecAnyclearChar;

		private ButtonSpecAny buttonSpecAnyClearIn;

		private TableLayoutPanel tableLayoutPanel1;

		private KryptonLabel groupName;

		private KryptonLabel groupCharacteristic;

		private KryptonLabel groupIn;

		private KryptonTextBox textBoxProducer;

		private ButtonSpecAny buttonSpecAny1;

		private KryptonLabel groupProducer;

		private KryptonDataGridView dataGridViewProducer;

		private TableLayoutPanel tableLayoutPanel2;

		private KryptonButton buttonAddProducer;

		private TableLayoutPanel tableLayoutPanel3;

		private KryptonButton buttonAddFuses;

		private KryptonButton buttonDeleteFuse;

		private KryptonButton buttonEditFuse;

		private KryptonGroup kryptonGroup1;

		private KryptonButton buttonDeleteProducer;

		private KryptonButton buttonEditProducer;

		/// <summary>
		/// The setter only stores the value and reloads nothing. The name list shows the new type
		/// only after textBoxName_TextChanged runs again, for example through UpdateFuseView.
		/// </summary>
		internal FuseType TypeFuse
		{
			get
			{
				return currentTypZabezpieczen;
			}
			set
			{
				currentTypZabezpieczen = value;
			}
		}

		/// <summary>
		/// Palette colours, translation and grid columns are set up only when not in design mode.
		/// The filter is cleared before the Load handler attaches TextChanged, so this does not
		/// load data.
		/// </summary>
		public controlFusesTable()
		{
			InitializeComponent();
			// In design mode the palette colours, translation and column setup are skipped, so the
			// designer shows only the bare layout from InitializeComponent.
			if (!Program.designMode)
			{
				BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
				tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
				Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
				PrzygotujDataGridView();
				textBoxProducer.Text = "";
			}
		}

		/// <summary>
		/// this() runs first, so the type is still unset during the base setup. Data is first
		/// fetched in Load.
		/// </summary>
		public controlFusesTable(FuseType type)
			: this()
		{
			currentTypZabezpieczen = type;
		}

		/// <summary>
		/// The columns are built by hand with AutoGenerateColumns off, so only these columns
		/// appear. The code looks cells up by these names ("PRO_Owner", "FUSk_1_ID", "CHA_In" and
		/// so on). Renaming one here means renaming every lookup.
		/// </summary>
		private void PrzygotujDataGridView()
		{
			dataGridViewProducer.AutoGenerateColumns = false;
			dataGridViewProducer.Columns.Clear();
			dataGridViewProducer.Columns.Add("PROk_1_ID", "PROk_1_ID");
			dataGridViewProducer.Columns[0].DataPropertyName = "PROk_1_ID";
			dataGridViewProducer.Columns[0].Visible = false;
			dataGridViewProducer.Columns.Add("PRO_Name", "PRO_Name");
			dataGridViewProducer.Columns[1].DataPropertyName = "PRO_Name";
			dataGridViewProducer.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewProducer.Columns.Add("PRO_Owner", "PRO_Owner");
			dataGridViewProducer.Columns[2].DataPropertyName = "PRO_Owner";
			dataGridViewProducer.Columns[2].Visible = false;
			// The image column has no DataPropertyName, so it gets no bound value. Its picture
			// comes only from the CellFormatting handler attached below, which finds it by the
			// name "Image".
			DataGridViewImageColumn dataGridViewImageColumn = new DataGridViewImageColumn();
			dataGridViewImageColumn.Name = "Image";
			dataGridViewImageColumn.Width = 32;
			dataGridViewImageColumn.MinimumWidth = 32;
			dataGridViewImageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewImageColumn.ReadOnly = true;
			dataGridViewImageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dataGridViewProducer.Columns.Add(dataGridViewImageColumn);
			dataGridViewProducer.CellFormatting += dataGridViewProducer_CellFormatting;
			dataGridViewProducer.AutoResizeColumnHeadersHeight();
			dataGridViewName.AutoGenerateColumns = false;
			dataGridViewName.Columns.Clear();
			dataGridViewName.Columns.Add("FUSk_1_ID", "FUSk_1_ID");
			dataGridViewName.Columns[0].DataPropertyName = "FUSk_1_ID";
			dataGridViewName.Columns[0].Visible = false;
			dataGridViewName.Columns.Add("FUS_Name", "FUS_Name");
			dataGridViewName.Columns[1].DataPropertyName = "FUS_Name";
			dataGridViewName.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewName.Columns.Add("FUS_Owner", "FUS_Owner");
			dataGridViewName.Columns[2].DataPropertyName = "FUS_Owner";
			dataGridViewName.Columns[2].Visible = false;
			DataGridViewImageColumn dataGridViewImageColumn2 = new DataGridViewImageColumn();
			dataGridViewImageColumn2.Name = "Image";
			dataGridViewImageColumn2.Width = 32;
			dataGridViewImageColumn2.MinimumWidth = 32;
			dataGridViewImageColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewImageColumn2.ReadOnly = true;
			dataGridViewImageColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dataGridViewName.Columns.Add(dataGridViewImageColumn2);
			dataGridViewName.CellFormatting += dataGridViewName_CellFormatting;
			dataGridViewName.AutoResizeColumnHeadersHeight();
			// The characteristic and rating grids get no owner or image column, so their rows show
			// no lock state.
			dataGridViewChar.AutoGenerateColumns = false;
			dataGridViewChar.Columns.Clear();
			dataGridViewChar.Columns.Add("CHAk_1_ID", "CHAk_1_ID");
			dataGridViewChar.Columns[0].DataPropertyName = "CHAk_1_ID";
			dataGridViewChar.Columns[0].Visible = false;
			dataGridViewChar.Columns.Add("CHA_Name", "CHA_Name");
			dataGridViewChar.Columns[1].DataPropertyName = "CHA_Name";
			dataGridViewChar.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewIn.AutoGenerateColumns = false;
			dataGridViewIn.Columns.Clear();
			dataGridViewIn.Columns.Add("CHVk_1_ID", "CHVk_1_ID");
			dataGridViewIn.Columns[0].DataPropertyName = "CHVk_1_ID";
			dataGridViewIn.Columns[0].Visible = false;
			dataGridViewIn.Columns.Add("CHA_In", "CHA_In");
			dataGridViewIn.Columns[1].DataPropertyName = "CHA_In";
			dataGridViewIn.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		/// <summary>
		/// Owner values that are long pick the lock or unlock icon. Any other value gets a 1×1
		/// empty bitmap, so the image column never shows the grid's default image for a null value.
		/// </summary>
		private void dataGridViewProducer_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (sender is DataGridView)
			{
				DataGridView dataGridView = (DataGridView)sender;
				if (e.RowIndex > -1 && e.ColumnIndex == dataGridView.Columns["Image"].Index)
				{
					// The owner cell must hold a long. DBNull or any other type skips the switch
					// and gets the blank bitmap.
					if (dataGridView["PRO_Owner", e.RowIndex].Value is long)
					{
						// The value is narrowed to int before the enum cast. An owner value that
						// matches neither case leaves the switch and also gets the blank bitmap.
						switch ((bazaFuses.Owners)Convert.ToInt32(dataGridView["PRO_Owner", e.RowIndex].Value))
						{
						case bazaFuses.Owners.DASL:
							e.Value = Zasoby.LoadImage("Other.Lock.png");
							return;
						case bazaFuses.Owners.User:
							e.Value = Zasoby.LoadImage("Other.UnLock.png");
							return;
						}
					}
					e.Value = new Bitmap(1, 1);
				}
			}
		}

		/// <summary>
		/// Same lock or unlock choice as the producer grid, but read from FUS_Owner of the fuse
		/// name row.
		/// </summary>
		private void dataGridViewName_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (sender is DataGridView)
			{
				DataGridView dataGridView = (DataGridView)sender;
				if (e.RowIndex > -1 && e.ColumnIndex == dataGridView.Columns["Image"].Index)
				{
					if (dataGridView["FUS_Owner", e.RowIndex].Value is long)
					{
						switch ((bazaFuses.Owners)Convert.ToInt32(dataGridView["FUS_Owner", e.RowIndex].Value))
						{
						case bazaFuses.Owners.DASL:
							e.Value = Zasoby.LoadImage("Other.Lock.png");
							return;
						case bazaFuses.Owners.User:
							e.Value = Zasoby.LoadImage("Other.UnLock.png");
							return;
						}
					}
					e.Value = new Bitmap(1, 1);
				}
			}
		}

		/// <summary>
		/// Tab is reported as unhandled and is not passed to the base dialog-key handling, so it
		/// does not move focus inside or out of the panel. The filter boxes also have TabStop off;
		/// arrows and Enter do the navigation.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Tab)
			{
				return false;
			}
			return base.ProcessDialogKey(keyData);
		}

		/// <summary>
		/// Focus plus Select puts keyboard input in the name filter, whose KeyDown handler drives
		/// the name grid with the arrow keys.
		/// </summary>
		internal void SetFirstActivControl()
		{
			textBoxName.Focus();
			textBoxName.Select();
		}

		/// <summary>
		/// Before the handle goes away, subscribers are told that nothing is selected (NaN, null,
		/// null, 0). A host then never keeps a device from a panel that no longer exists.
		/// </summary>
		protected override void DestroyHandle()
		{
			if (selectedFuseChange != null)
			{
				selectedFuseChange(FuseType.NaN, null, null, 0m);
			}
			base.DestroyHandle();
		}

		/// <summary>
		/// Clearing the text raises TextChanged only when the box had text and only after Load has
		/// attached the handler. The rebinding then uses an empty filter.
		/// </summary>
		private void buttonSpecAny1_Click(object sender, EventArgs e)
		{
			textBoxProducer.Text = "";
		}

		/// <summary>
		/// Rebinds the producer list for the current filter text. The new binding moves the current
		/// cell, and once Load has attached CurrentCellChanged that starts the chain into the name
		/// list. Other methods call this directly with null arguments to force a reload with the
		/// filter unchanged.
		/// </summary>
		private void textBoxProducer_TextChanged(object sender, EventArgs e)
		{
			dataGridViewProducer.SuspendLayout();
			dataGridViewProducer.DataSource = Program.bazaDanych.Bezpieczniki.GetProducer(textBoxProducer.Text);
			dataGridViewProducer.ResumeLayout();
		}

		/// <summary>
		/// Finds the row by the hidden id column. When no row matches, for example because the
		/// filter hides it, the current selection stays as it is.
		/// </summary>
		private void SelectProducerID(long id)
		{
			for (int i = 0; i < dataGridViewProducer.Rows.Count; i++)
			{
				// The id cell is tested for long before the cast, so a row with DBNull in the id
				// never matches.
				if (dataGridViewProducer.Rows[i].Cells["PROk_1_ID"].Value is long && (long)dataGridViewProducer.Rows[i].Cells["PROk_1_ID"].Value == id)
				{
					// The visible name cell is made current, because the grid refuses to make a
					// cell of the hidden id column current.
					dataGridViewProducer.CurrentCell = dataGridViewProducer.Rows[i].Cells["PRO_Name"];
					break;
				}
			}
		}

		private void buttonAddProducer_Click(object sender, EventArgs e)
		{
			// The dialog opens with an empty name. An empty or null result means nothing is added.
			string text = frmEditFusesProducer.SetProducerNameWindowShow(FindForm(), "");
			// A cancelled or empty name adds nothing. Only a non-negative id from AddProducer
			// leads to a reload and a reselect.
			if (!string.IsNullOrEmpty(text))
			{
				long producerID = Program.bazaDanych.Bezpieczniki.AddProducer(text, bazaFuses.Owners.User);
				if (producerID > -1)
				{
					// The list is rebound with the current filter, not a cleared one. If the new
					// name does not pass that filter, SelectProducerID finds no row and the
					// selection stays where the rebinding left it.
					textBoxProducer_TextChanged(null, null);
					SelectProducerID(producerID);
				}
			}
		}

		private void buttonEditProducer_Click(object sender, EventArgs e)
		{
			try
			{
				// With no current cell this line throws. The catch below absorbs that, so the
				// button does nothing on an empty list. Row 0 is never edited or deleted.
				int currentCell = dataGridViewProducer.CurrentCell.RowIndex;
				if (currentCell == 0)
				{
					return;
				}
				// Only entries whose owner value prints as "1" are editable. This is compared as
				// text, while the grids elsewhere test a long.
				if (dataGridViewProducer.Rows[currentCell].Cells["PRO_Owner"].Value.ToString() != "1")
				{
					MyKryptonMessageBox.Show(FindForm(), "Nie można edytować wybranej pozycji");
					return;
				}
				// The dialog opens with the current name as its starting text.
				string newProducerName = frmEditFusesProducer.SetProducerNameWindowShow(FindForm(), dataGridViewProducer.Rows[currentCell].Cells["PRO_Name"].Value.ToString());
				if (string.IsNullOrEmpty(newProducerName))
				{
					return;
				}
				// The id is converted to Int32 for updateProducer. For example, a long id of 42 is
				// passed as the int 42.
				int pROk_1_ID = Convert.ToInt32(dataGridViewProducer.Rows[currentCell].Cells["PROk_1_ID"].Value);
				Program.bazaDanych.Bezpieczniki.updateProducer(pROk_1_ID, newProducerName);
				// The list reloads with the same filter, and the edited producer is not selected
				// again.
				textBoxProducer_TextChanged(null, null);
			}
			catch (Exception)
			{
			}
		}

		private void buttonDeleteProducer_Click(object sender, EventArgs e)
		{
			try
			{
				// Same rules as editing: no current cell ends in the catch, row 0 is skipped, and
				// only owner "1" may be deleted. Deletion also needs a Yes answer, and No is the
				// default button.
				int currentCell = dataGridViewProducer.CurrentCell.RowIndex;
				if (currentCell == 0)
				{
					return;
				}
				if (dataGridViewProducer.Rows[currentCell].Cells["PRO_Owner"].Value.ToString() != "1")
				{
					MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString("controlFusesTable", "cantDeleteFuse", "cantDeleteFuse"));
				}
				else if (MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString(Name, "deleteProducer", "deleteProducer"), FindForm().Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					// The id is narrowed to Int32 for deleteProducer, and the list then reloads
					// with the current filter.
					Program.bazaDanych.Bezpieczniki.deleteProducer(Convert.ToInt32(dataGridViewProducer.Rows[currentCell].Cells["PROk_1_ID"].Value));
					textBoxProducer_TextChanged(null, null);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Chain step 1. A change of producer refreshes the name list, which in turn refreshes
		/// characteristics and ratings. Direct calls pass a null sender and always refresh. Grid
		/// events with a null current cell are ignored, so clearing the list during rebinding does
		/// not query with producer -1.
		/// </summary>
		private void dataGridViewProducer_CurrentCellChanged(object sender, EventArgs e)
		{
			if (!(sender is KryptonDataGridView) || ((KryptonDataGridView)sender).CurrentCell != null)
			{
				textBoxName_TextChanged(null, null);
			}
		}

		/// <summary>
		/// Returns -1 when the producer grid has no current cell or its id is not a long. GetFuses
		/// and frmEditFuse.AddNew receive that -1 unchanged.
		/// </summary>
		private long getCurrentProducerID()
		{
			if (dataGridViewProducer.CurrentCell != null)
			{
				object value = dataGridViewProducer.CurrentCell.OwningRow.Cells["PROk_1_ID"].Value;
				if (value is long)
				{
					return (long)value;
				}
			}
			return -1L;
		}

		/// <summary>
		/// Clearing the name filter raises TextChanged when the box had text, which rebinds the
		/// name list without a filter.
		/// </summary>
		private void buttonSpecAnyClearName_Click(object sender, EventArgs e)
		{
			textBoxName.Text = "";
		}

		/// <summary>
		/// Rebinds the name list for the fuse type, the name filter and the current producer. The
		/// rebinding moves the name grid's current cell, which starts chain step 2. It is called
		/// directly after a producer change, on Load, and after adding, editing or deleting a fuse.
		/// </summary>
		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			dataGridViewName.DataSource = Program.bazaDanych.Bezpieczniki.GetFuses(TypeFuse, textBoxName.Text, getCurrentProducerID());
		}

		/// <summary>
		/// Down moves one row and stops at the last row; with no current row it starts at the
		/// first. Up moves back and stops at row 0; with no current row it starts at the last. The
		/// keys are swallowed so the caret does not move. Enter or Right passes on to the
		/// characteristic box.
		/// </summary>
		private void textBoxName_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.Down:
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				if (dataGridViewName.Rows.Count == 0)
				{
					break;
				}
				int rowIndex3;
				if (dataGridViewName.CurrentRow != null)
				{
					rowIndex3 = dataGridViewName.CurrentRow.Index;
					if (rowIndex3 < dataGridViewName.Rows.Count - 1)
					{
						rowIndex3++;
					}
				}
				else
				{
					rowIndex3 = 0;
				}
				// The target cell is in the first displayed column, because the id column is
				// hidden and cannot become current. Example: with 5 rows and row 4 current, Down
				// keeps index 4, so the current cell stays where it is.
				dataGridViewName.CurrentCell = dataGridViewName.Rows[rowIndex3].Cells[dataGridViewName.FirstDisplayedCell.ColumnIndex];
				break;
			}
			case Keys.Return:
			case Keys.Right:
				textBoxChar.Focus();
				textBoxChar.SelectAll();
				e.Handled = true;
				e.SuppressKeyPress = true;
				break;
			case Keys.Up:
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				if (dataGridViewName.Rows.Count == 0)
				{
					break;
				}
				int rowIndex4;
				if (dataGridViewName.CurrentRow != null)
				{
					rowIndex4 = dataGridViewName.CurrentRow.Index;
					if (rowIndex4 > 0)
					{
						rowIndex4--;
					}
				}
				else
				{
					rowIndex4 = dataGridViewName.Rows.Count - 1;
				}
				// Example: with 3 rows and no current row, Up selects index 2. With row 0 current,
				// it stays at 0.
				dataGridViewName.CurrentCell = dataGridViewName.Rows[rowIndex4].Cells[dataGridViewName.FirstDisplayedCell.ColumnIndex];
				break;
			}
			}
		}

		/// <summary>
		/// Chain step 2. Each new fuse name reloads its characteristics, and that rebinding moves
		/// on to the ratings.
		/// </summary>
		private void dataGridViewName_CurrentCellChanged(object sender, EventArgs e)
		{
			textBoxChar_TextChanged(null, null);
		}

		/// <summary>
		/// A click on a name row returns focus to the name filter, so the arrow keys and typing
		/// work on this column again.
		/// </summary>
		private void dataGridViewName_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			textBoxName.Focus();
		}

		/// <summary>
		/// Same search as SelectProducerID, on the hidden FUSk_1_ID column, with FUS_Name made
		/// current. No match leaves the selection unchanged.
		/// </summary>
		private void SelectFuseName(long id)
		{
			for (int i = 0; i < dataGridViewName.Rows.Count; i++)
			{
				if (dataGridViewName.Rows[i].Cells["FUSk_1_ID"].Value is long && (long)dataGridViewName.Rows[i].Cells["FUSk_1_ID"].Value == id)
				{
					dataGridViewName.CurrentCell = dataGridViewName.Rows[i].Cells["FUS_Name"];
					break;
				}
			}
		}

		private void buttonAddFuses_Click(object sender, EventArgs e)
		{
			// The dialog gets the current type and the current producer id, which may be -1. A
			// null result means nothing was saved.
			Fuse fuse = frmEditFuse.AddNew(FindForm(), currentTypZabezpieczen, getCurrentProducerID());
			if (fuse != null)
			{
				// Setting Text to the value it already holds raises no TextChanged. So when the
				// filter is already empty, the list is reloaded by a direct call. Otherwise
				// clearing the text reloads it through the event. Either way the full list is
				// bound before SelectProducerID and SelectFuseName search it for the new entry.
				if (string.IsNullOrEmpty(textBoxProducer.Text))
				{
					textBoxProducer_TextChanged(null, null);
				}
				else
				{
					textBoxProducer.Text = "";
				}
				// Making the producer current fires CurrentCellChanged, which reloads the names
				// for that producer. The name filter is only cleared after that.
				SelectProducerID(fuse.producerID);
				// The same empty-filter rule applies to the name box, so the new fuse is searched
				// in an unfiltered list of the selected producer.
				if (string.IsNullOrEmpty(textBoxName.Text))
				{
					textBoxName_TextChanged(null, null);
				}
				else
				{
					textBoxName.Text = "";
				}
				SelectFuseName(fuse.ID);
			}
		}

		private void buttonDeleteFuse_Click(object sender, EventArgs e)
		{
			// The name grid allows one full-row selection, so this is true exactly when a row is
			// selected. With none selected the button does nothing and shows no message.
			if (dataGridViewName.SelectedRows.Count == 1)
			{
				// Only a single selected row whose owner is a long equal to 1 can be deleted. Any
				// other row, or a failed DeleteFuse, ends in the "cannot delete" message.
				if (dataGridViewName["FUS_Owner", dataGridViewName.CurrentCell.RowIndex].Value is long && Convert.ToInt32(dataGridViewName["FUS_Owner", dataGridViewName.CurrentCell.RowIndex].Value) == 1)
				{
					if (MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString(Name, "confirmDeleteFuse", "confirmDeleteFuse").Replace("%1%", dataGridViewName.CurrentRow.Cells["FUS_Name"].Value.ToString()), FindForm().Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						return;
					}
					long value = (long)dataGridViewName["FUSk_1_ID", dataGridViewName.CurrentCell.RowIndex].Value;
					if (Program.bazaDanych.Bezpieczniki.DeleteFuse(value))
					{
						// After a successful delete the name list reloads with the current filter.
						// That moves the current cell and refreshes the characteristic and rating
						// grids.
						textBoxName_TextChanged(null, null);
						return;
					}
				}
				MyKryptonMessageBox.Show(FindForm(), Program.Lang.ReadString("controlFusesTable", "cantDeleteFuse", "cantDeleteFuse"));
			}
		}

		private void buttonEditFuse_Click(object sender, EventArgs e)
		{
			// Edit runs only for one selected row with a long owner. Owner 1 opens the editor, and
			// any other owner gets the message. After a confirmed edit the list reloads and the
			// same id is selected again.
			if (dataGridViewName.SelectedRows.Count == 1 && dataGridViewName["FUS_Owner", dataGridViewName.CurrentCell.RowIndex].Value is long)
			{
				if (Convert.ToInt32(dataGridViewName["FUS_Owner", dataGridViewName.CurrentCell.RowIndex].Value) == 1)
				{
					long value = (long)dataGridViewName["FUSk_1_ID", dataGridViewName.CurrentCell.RowIndex].Value;
					// EditFuse reports whether the fuse was saved. When it returns false, nothing
					// is reloaded.
					if (frmEditFuse.EditFuse(FindForm(), value))
					{
						textBoxName_TextChanged(null, null);
						SelectFuseName(value);
					}
				}
				else
				{
					MyKryptonMessageBox.Show(FindForm(), "Nie można edytować wybranej pozycji");
				}
			}
		}

		/// <summary>
		/// Clearing the characteristic filter rebinds the characteristic grid for the current fuse
		/// name without a filter.
		/// </summary>
		private void buttonSpecAnyclearChar_Click(object sender, EventArgs e)
		{
			textBoxChar.Text = "";
		}

		/// <summary>
		/// Same row navigation as the name box. Enter or Right moves on to the rating box.
		/// </summary>
		private void textBoxChar_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.Down:
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				if (dataGridViewChar.Rows.Count == 0)
				{
					break;
				}
				int rowIndex3;
				if (dataGridViewChar.CurrentRow != null)
				{
					rowIndex3 = dataGridViewChar.CurrentRow.Index;
					if (rowIndex3 < dataGridViewChar.Rows.Count - 1)
					{
						rowIndex3++;
					}
				}
				else
				{
					rowIndex3 = 0;
				}
				dataGridViewChar.CurrentCell = dataGridViewChar.Rows[rowIndex3].Cells[dataGridViewChar.FirstDisplayedCell.ColumnIndex];
				break;
			}
			case Keys.Return:
			case Keys.Right:
				textBoxIn.Focus();
				textBoxIn.SelectAll();
				e.Handled = true;
				e.SuppressKeyPress = true;
				break;
			case Keys.Up:
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				if (dataGridViewChar.Rows.Count == 0)
				{
					break;
				}
				int rowIndex4;
				if (dataGridViewChar.CurrentRow != null)
				{
					rowIndex4 = dataGridViewChar.CurrentRow.Index;
					if (rowIndex4 > 0)
					{
						rowIndex4--;
					}
				}
				else
				{
					rowIndex4 = dataGridViewChar.Rows.Count - 1;
				}
				dataGridViewChar.CurrentCell = dataGridViewChar.Rows[rowIndex4].Cells[dataGridViewChar.FirstDisplayedCell.ColumnIndex];
				break;
			}
			}
		}

		/// <summary>
		/// With no current fuse name the characteristic grid is unbound. That empties the later
		/// steps and sends the NaN notice.
		/// </summary>
		private void textBoxChar_TextChanged(object sender, EventArgs e)
		{
			if (dataGridViewName.CurrentCell != null)
			{
				// The id is read from the current name row and cast to long. GetChar then filters
				// that fuse's characteristics by the box text.
				long pragmaFuseID = (long)dataGridViewName.CurrentRow.Cells["FUSk_1_ID"].Value;
				dataGridViewChar.DataSource = Program.bazaDanych.Bezpieczniki.GetChar(pragmaFuseID, textBoxChar.Text);
			}
			else
			{
				dataGridViewChar.DataSource = null;
			}
		}

		/// <summary>
		/// Chain step 3. Each new characteristic reloads its ratings.
		/// </summary>
		private void dataGridViewChar_CurrentCellChanged(object sender, EventArgs e)
		{
			textBoxIn_TextChanged(null, null);
		}

		/// <summary>
		/// A click on a characteristic returns focus to its filter box, so the arrow keys go on
		/// working there.
		/// </summary>
		private void dataGridViewChar_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			textBoxChar.Focus();
		}

		/// <summary>
		/// Empty text lists every rating of the current characteristic, sorted by CHA_In. Text that
		/// decimal.TryParse accepts (current culture) filters by that value. Unparseable text, or
		/// no current characteristic, unbinds the grid. Any error is only logged.
		/// </summary>
		private void textBoxIn_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (dataGridViewChar.CurrentCell != null)
				{
					DataTable dataTable = (DataTable)dataGridViewChar.DataSource;
					// A row with an empty id ends here and leaves the rating grid as it was.
					if (dataGridViewChar.CurrentRow.Cells["CHAk_1_ID"].Value.ToString()?.Length == 0)
					{
						return;
					}
					long pragmaFuseCharID = (long)dataGridViewChar.CurrentRow.Cells["CHAk_1_ID"].Value;
					// Constructed this way, the decimal is decimal.MinValue (all 96 bits set,
					// negative, scale 0). The code uses it as a "no value" marker. For GetIn it
					// asks for every rating of the characteristic.
					decimal result = new decimal(-1, -1, -1, isNegative: true, 0);
					if (string.IsNullOrEmpty(textBoxIn.Text))
					{
						// With an empty box, GetIn gets the decimal.MinValue marker and the result
						// is sorted by CHA_In. Example: ratings 25, 10 and 16 come back in the
						// order 10, 16, 25.
						dataGridViewIn.DataSource = Helper.SortDataTable(Program.bazaDanych.Bezpieczniki.GetIn(pragmaFuseCharID, new decimal(-1, -1, -1, isNegative: true, 0)), "CHA_In");
						return;
					}
					// Example: the text "16" parses to 16 and GetIn(id, 16) is bound sorted. Text
					// such as "abc" fails to parse and falls through to the unbinding below.
					if (decimal.TryParse(textBoxIn.Text, out result))
					{
						dataGridViewIn.DataSource = Helper.SortDataTable(Program.bazaDanych.Bezpieczniki.GetIn(pragmaFuseCharID, result), "CHA_In");
						return;
					}
				}
				// Reached with no current characteristic or with text that does not parse.
				// Unbinding the rating grid clears its current cell, which sends the NaN notice.
				dataGridViewIn.DataSource = null;
			}
			catch (Exception ex)
			{
				// Only the message is logged. The rating grid keeps whatever binding it had before
				// the error.
				Logger.WriteError(ex.Message, isException: true);
			}
		}

		/// <summary>
		/// Same row navigation. Enter confirms the choice only when the direct parent is frmFuses.
		/// </summary>
		private void textBoxIn_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.Down:
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				if (dataGridViewIn.Rows.Count == 0)
				{
					break;
				}
				int rowIndex3;
				if (dataGridViewIn.CurrentRow != null)
				{
					rowIndex3 = dataGridViewIn.CurrentRow.Index;
					if (rowIndex3 < dataGridViewIn.Rows.Count - 1)
					{
						rowIndex3++;
					}
				}
				else
				{
					rowIndex3 = 0;
				}
				// Same row movement as the name box. At the last row, Down leaves the current
				// rating as it is.
				dataGridViewIn.CurrentCell = dataGridViewIn.Rows[rowIndex3].Cells[dataGridViewIn.FirstDisplayedCell.ColumnIndex];
				break;
			}
			case Keys.Return:
				// Enter is swallowed even when the host is not frmFuses. In that case it does
				// nothing.
				e.Handled = true;
				e.SuppressKeyPress = true;
				// The table sits on a page of frmFuses' navigator, so the window is its ParentForm.
				if (ParentForm is frmFuses)
				{
					((frmFuses)ParentForm).CloseAndSelect();
				}
				break;
			case Keys.Up:
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				if (dataGridViewIn.Rows.Count == 0)
				{
					break;
				}
				int rowIndex4;
				if (dataGridViewIn.CurrentRow != null)
				{
					rowIndex4 = dataGridViewIn.CurrentRow.Index;
					if (rowIndex4 > 0)
					{
						rowIndex4--;
					}
				}
				else
				{
					rowIndex4 = dataGridViewIn.Rows.Count - 1;
				}
				dataGridViewIn.CurrentCell = dataGridViewIn.Rows[rowIndex4].Cells[dataGridViewIn.FirstDisplayedCell.ColumnIndex];
				break;
			}
			}
		}

		/// <summary>
		/// The setter selects the first row whose displayed text equals value exactly. When nothing
		/// matches, the selection is left unchanged.
		/// </summary>
		internal string selectedFuseName
		{
			// Returns null when no name row is current. Otherwise it returns the bound value as
			// text, while the setter compares the displayed text.
			get
			{
				if (dataGridViewName.CurrentRow != null)
				{
					return dataGridViewName.CurrentRow.Cells["FUS_Name"].Value.ToString();
				}
				return null;
			}
			set
			{
				for (int i = 0; i < dataGridViewName.Rows.Count; i++)
				{
					if (dataGridViewName.Rows[i].Cells["FUS_Name"].FormattedValue.ToString() == value)
					{
						dataGridViewName.CurrentCell = dataGridViewName.Rows[i].Cells["FUS_Name"];
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same pattern for the characteristic grid: null when no row is current, and the setter
		/// takes the first row whose displayed CHA_Name equals value. No match leaves the selection
		/// unchanged.
		/// </summary>
		internal string selectedCharName
		{
			get
			{
				if (dataGridViewChar.CurrentRow != null)
				{
					return dataGridViewChar.CurrentRow.Cells["CHA_Name"].Value.ToString();
				}
				return null;
			}
			set
			{
				for (int i = 0; i < dataGridViewChar.Rows.Count; i++)
				{
					if (dataGridViewChar.Rows[i].Cells["CHA_Name"].FormattedValue.ToString() == value)
					{
						dataGridViewChar.CurrentCell = dataGridViewChar.Rows[i].Cells["CHA_Name"];
						break;
					}
				}
			}
		}

		/// <summary>
		/// With no current row the getter returns -1.
		/// </summary>
		internal long selectedCharID
		{
			// Returns -1 when no row is current. The setter compares the displayed id text with
			// value.ToString(); for example, 12 matches a cell shown as "12".
			get
			{
				if (dataGridViewChar.CurrentRow != null)
				{
					return Convert.ToInt64(dataGridViewChar.CurrentRow.Cells["CHAk_1_ID"].Value);
				}
				return -1L;
			}
			set
			{
				for (int i = 0; i < dataGridViewChar.Rows.Count; i++)
				{
					if (dataGridViewChar.Rows[i].Cells["CHAk_1_ID"].FormattedValue.ToString() == value.ToString())
					{
						dataGridViewChar.CurrentCell = dataGridViewChar.Rows[i].Cells["CHA_Name"];
						break;
					}
				}
			}
		}

		/// <summary>
		/// The match compares formatted text with decimal.ToString(). The same number written with
		/// a different scale, such as 16 and 16.0, does not match.
		/// </summary>
		internal decimal selectedIn
		{
			get
			{
				if (dataGridViewIn.CurrentRow != null)
				{
					return Convert.ToDecimal(dataGridViewIn.CurrentRow.Cells["CHA_In"].Value);
				}
				// With no current rating the getter returns decimal.MinValue, the same marker
				// GetIn uses. Callers must test for it before using the value as a current.
				return new decimal(-1, -1, -1, isNegative: true, 0);
			}
			set
			{
				for (int i = 0; i < dataGridViewIn.Rows.Count; i++)
				{
					if (dataGridViewIn.Rows[i].Cells["CHA_In"].FormattedValue.ToString() == value.ToString())
					{
						dataGridViewIn.CurrentCell = dataGridViewIn.Rows[i].Cells["CHA_In"];
						break;
					}
				}
			}
		}

		/// <summary>
		/// The match is on the hidden id, but the visible CHA_In cell is made current.
		/// </summary>
		internal long selectedInID
		{
			// The getter converts the hidden CHVk_1_ID of the current rating row to long.
			get
			{
				if (dataGridViewIn.CurrentRow != null)
				{
					return Convert.ToInt64(dataGridViewIn.CurrentRow.Cells["CHVk_1_ID"].Value);
				}
				return -1L;
			}
			set
			{
				for (int i = 0; i < dataGridViewIn.Rows.Count; i++)
				{
					if (dataGridViewIn.Rows[i].Cells["CHVk_1_ID"].FormattedValue.ToString() == value.ToString())
					{
						dataGridViewIn.CurrentCell = dataGridViewIn.Rows[i].Cells["CHA_In"];
						break;
					}
				}
			}
		}

		/// <summary>
		/// The getter returns the same value as selectedIn. The setter runs the same text match on
		/// CHA_In, including the scale rule (16 does not match 16.0).
		/// </summary>
		internal decimal selectedIdn
		{
			get
			{
				return selectedIn;
			}
			set
			{
				for (int i = 0; i < dataGridViewIn.Rows.Count; i++)
				{
					if (dataGridViewIn.Rows[i].Cells["CHA_In"].FormattedValue.ToString() == value.ToString())
					{
						dataGridViewIn.CurrentCell = dataGridViewIn.Rows[i].Cells["CHA_In"];
						break;
					}
				}
			}
		}

		internal decimal Ia(bazaFuses.taValueEnum ta)
		{
			// Returns decimal.MinValue when no rating row is current (id -1) or when ta is NaN, so
			// the database is queried only for a real rating and time.
			if (selectedInID < 0)
			{
				return new decimal(-1, -1, -1, isNegative: true, 0);
			}
			if (ta == bazaFuses.taValueEnum.taValue_NaN)
			{
				return new decimal(-1, -1, -1, isNegative: true, 0);
			}
			// selectedInID is read again here, and GetIa receives the rating id and the time
			// value.
			return Program.bazaDanych.Bezpieczniki.GetIa(selectedInID, ta);
		}

		/// <summary>
		/// Last step of the chain. It tells the host the chosen type, name, characteristic and
		/// rating. When the rating grid has no current cell it sends NaN, null, null and 0 so the
		/// host can clear its choice. It reads the current rows of the name and characteristic
		/// grids, so both must have one whenever a rating is current.
		/// </summary>
		private void dataGridViewIn_CurrentCellChanged(object sender, EventArgs e)
		{
			if (selectedFuseChange != null)
			{
				if (dataGridViewIn.CurrentCell != null)
				{
					selectedFuseChange(currentTypZabezpieczen, dataGridViewName.CurrentRow.Cells["FUS_Name"].Value.ToString(), dataGridViewChar.CurrentRow.Cells["CHA_Name"].Value.ToString(), Convert.ToDecimal(dataGridViewIn.CurrentRow.Cells["CHA_In"].Value));
				}
				else
				{
					selectedFuseChange(FuseType.NaN, null, null, 0m);
				}
			}
		}

		/// <summary>
		/// A click on a rating returns focus to the rating filter box, so Enter and the arrow keys
		/// work there.
		/// </summary>
		private void dataGridViewIn_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			textBoxIn.Focus();
		}

		/// <summary>
		/// A double click on a rating acts like OK on the hosting frmFuses. It looks first at the
		/// parent control, then at the form.
		/// </summary>
		private void DataGridViewIn_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			((this.Parent as frmFuses) ?? (ParentForm as frmFuses))?.buttonOK_Click(null, null);
		}

		/// <summary>
		/// Clearing the rating filter lists every rating of the current characteristic again,
		/// sorted by CHA_In.
		/// </summary>
		private void buttonSpecAnyClearIn_Click(object sender, EventArgs e)
		{
			textBoxIn.Text = "";
		}

		/// <summary>
		/// Raised by the rating grid's CurrentCellChanged and by DestroyHandle. Handlers run
		/// synchronously inside the selection chain, so a slow handler slows each row change.
		/// </summary>
		internal event DelegateSelectedFuseChange selectedFuseChange;

		/// <summary>
		/// The first producer list is loaded before the TextChanged and CurrentCellChanged handlers
		/// are attached. DoEvents and Update let that binding and its first selection settle
		/// without starting the producer → name → characteristic cascade once per row. Attaching
		/// these handlers in the designer would bring those early cascades back.
		/// </summary>
		private void controlFusesTable_Load(object sender, EventArgs e)
		{
			textBoxProducer_TextChanged(null, null);
			Application.DoEvents();
			Update();
			// From here on, typing a producer filter rebinds the list. The new current cell then
			// refreshes the fuse names.
			textBoxProducer.TextChanged += textBoxProducer_TextChanged;
			dataGridViewProducer.CurrentCellChanged += dataGridViewProducer_CurrentCellChanged;
			// The binding above ran before this handler, so the stored fuses are listed here once.
			textBoxName_TextChanged(null, null);
		}

		/// <summary>
		/// Clearing the name raises TextChanged only if it had text. The direct call makes sure the
		/// names reload. The producer list then reloads too.
		/// </summary>
		internal void UpdateFuseView()
		{
			textBoxName.Text = null;
			textBoxName_TextChanged(null, null);
			// After Load, this rebinding can move the producer's current cell and fire
			// CurrentCellChanged. The names then reload once more for the producer that is now
			// current.
			textBoxProducer_TextChanged(null, null);
		}

		/// <summary>
		/// Disposes the designer's component container when disposing. The base call then disposes
		/// the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a four-column table at 25% each: labels in row 0, filter boxes in row 1, grids
		/// in row 2 taking the spare height, and the producer and fuse button groups in row 3. The
		/// name, characteristic and rating handlers are wired here, while the producer TextChanged
		/// and CurrentCellChanged handlers are attached only in Load. Every grid is read-only with
		/// one full-row selection, and the filter boxes have TabStop off.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridViewName = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.buttonSpecAnyClearName = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.dataGridViewChar = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.textBoxChar = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.buttonSpecAnyclearChar = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.dataGridViewIn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.textBoxIn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.buttonSpecAnyClearIn = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.dataGridViewProducer = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.textBoxProducer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.groupName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.groupCharacteristic = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.groupIn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.groupProducer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonAddProducer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonAddFuses = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonDeleteFuse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonEditFuse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
			this.buttonEditProducer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonDeleteProducer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewChar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewIn)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewProducer)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
			this.kryptonGroup1.Panel.SuspendLayout();
			this.kryptonGroup1.SuspendLayout();
			base.SuspendLayout();
			this.dataGridViewName.AllowUserToAddRows = false;
			this.dataGridViewName.AllowUserToDeleteRows = false;
			this.dataGridViewName.AllowUserToResizeColumns = false;
			this.dataGridViewName.AllowUserToResizeRows = false;
			this.dataGridViewName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.dataGridViewName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewName.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewName.ColumnHeadersVisible = false;
			this.dataGridViewName.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewName.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
			this.dataGridViewName.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataGridViewName.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewName.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewName.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewName.Location = new System.Drawing.Point(191, 71);
			this.dataGridViewName.Margin = new System.Windows.Forms.Padding(4);
			this.dataGridViewName.MultiSelect = false;
			this.dataGridViewName.Name = "dataGridViewName";
			this.dataGridViewName.ReadOnly = true;
			this.dataGridViewName.RowHeadersVisible = false;
			this.dataGridViewName.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewName.Size = new System.Drawing.Size(179, 353);
			this.dataGridViewName.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataGridViewName.StateCommon.DataCell.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.dataGridViewName.TabIndex = 1;
			this.dataGridViewName.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridViewName_CellMouseClick);
			this.dataGridViewName.CurrentCellChanged += new System.EventHandler(dataGridViewName_CurrentCellChanged);
			this.textBoxName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxName.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[1] { this.buttonSpecAnyClearName });
			this.textBoxName.Location = new System.Drawing.Point(191, 36);
			this.textBoxName.Margin = new System.Windows.Forms.Padding(4);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(179, 27);
			this.textBoxName.TabIndex = 0;
			this.textBoxName.TabStop = false;
			this.textBoxName.TextChanged += new System.EventHandler(textBoxName_TextChanged);
			this.textBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxName_KeyDown);
			this.buttonSpecAnyClearName.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
			this.buttonSpecAnyClearName.UniqueName = "EC1F233611B8456184AA90743BCBF5AC";
			this.buttonSpecAnyClearName.Click += new System.EventHandler(buttonSpecAnyClearName_Click);
			this.dataGridViewChar.AllowUserToAddRows = false;
			this.dataGridViewChar.AllowUserToDeleteRows = false;
			this.dataGridViewChar.AllowUserToResizeColumns = false;
			this.dataGridViewChar.AllowUserToResizeRows = false;
			this.dataGridViewChar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.dataGridViewChar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewChar.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewChar.ColumnHeadersVisible = false;
			this.dataGridViewChar.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewChar.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
			this.dataGridViewChar.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataGridViewChar.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewChar.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewChar.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewChar.Location = new System.Drawing.Point(378, 71);
			this.dataGridViewChar.Margin = new System.Windows.Forms.Padding(4);
			this.dataGridViewChar.MultiSelect = false;
			this.dataGridViewChar.Name = "dataGridViewChar";
			this.dataGridViewChar.ReadOnly = true;
			this.dataGridViewChar.RowHeadersVisible = false;
			this.dataGridViewChar.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewChar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewChar.Size = new System.Drawing.Size(179, 353);
			this.dataGridViewChar.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataGridViewChar.StateCommon.DataCell.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.dataGridViewChar.TabIndex = 2;
			this.dataGridViewChar.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridViewChar_CellMouseClick);
			this.dataGridViewChar.CurrentCellChanged += new System.EventHandler(dataGridViewChar_CurrentCellChanged);
			this.textBoxChar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxChar.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[1] { this.buttonSpecAnyclearChar });
			this.textBoxChar.Location = new System.Drawing.Point(378, 36);
			this.textBoxChar.Margin = new System.Windows.Forms.Padding(4);
			this.textBoxChar.Name = "textBoxChar";
			this.textBoxChar.Size = new System.Drawing.Size(179, 27);
			this.textBoxChar.TabIndex = 0;
			this.textBoxChar.TabStop = false;
			this.textBoxChar.TextChanged += new System.EventHandler(textBoxChar_TextChanged);
			this.textBoxChar.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxChar_KeyDown);
			this.buttonSpecAnyclearChar.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
			this.buttonSpecAnyclearChar.UniqueName = "9A72AF4D653742310C9460E73140A0EA";
			this.buttonSpecAnyclearChar.Click += new System.EventHandler(buttonSpecAnyclearChar_Click);
			this.dataGridViewIn.AllowUserToAddRows = false;
			this.dataGridViewIn.AllowUserToDeleteRows = false;
			this.dataGridViewIn.AllowUserToResizeColumns = false;
			this.dataGridViewIn.AllowUserToResizeRows = false;
			this.dataGridViewIn.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.dataGridViewIn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewIn.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewIn.ColumnHeadersVisible = false;
			this.dataGridViewIn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewIn.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
			this.dataGridViewIn.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataGridViewIn.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewIn.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewIn.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewIn.Location = new System.Drawing.Point(565, 71);
			this.dataGridViewIn.Margin = new System.Windows.Forms.Padding(4);
			this.dataGridViewIn.MultiSelect = false;
			this.dataGridViewIn.Name = "dataGridViewIn";
			this.dataGridViewIn.ReadOnly = true;
			this.dataGridViewIn.RowHeadersVisible = false;
			this.dataGridViewIn.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewIn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewIn.Size = new System.Drawing.Size(179, 353);
			this.dataGridViewIn.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataGridViewIn.StateCommon.DataCell.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.dataGridViewIn.TabIndex = 2;
			this.dataGridViewIn.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridViewIn_CellMouseClick);
			this.dataGridViewIn.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridViewIn_CellDoubleClick);
			this.dataGridViewIn.CurrentCellChanged += new System.EventHandler(dataGridViewIn_CurrentCellChanged);
			this.textBoxIn.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxIn.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[1] { this.buttonSpecAnyClearIn });
			this.textBoxIn.Location = new System.Drawing.Point(565, 36);
			this.textBoxIn.Margin = new System.Windows.Forms.Padding(4);
			this.textBoxIn.Name = "textBoxIn";
			this.textBoxIn.Size = new System.Drawing.Size(179, 27);
			this.textBoxIn.TabIndex = 0;
			this.textBoxIn.TabStop = false;
			this.textBoxIn.TextChanged += new System.EventHandler(textBoxIn_TextChanged);
			this.textBoxIn.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxIn_KeyDown);
			this.buttonSpecAnyClearIn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
			this.buttonSpecAnyClearIn.UniqueName = "C9A97DD5692E4924FFB943863FACADF3";
			this.buttonSpecAnyClearIn.Click += new System.EventHandler(buttonSpecAnyClearIn_Click);
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			this.tableLayoutPanel1.Controls.Add(this.dataGridViewProducer, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.textBoxProducer, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxIn, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.dataGridViewIn, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.textBoxChar, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.dataGridViewChar, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.dataGridViewName, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.groupName, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupCharacteristic, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupIn, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupProducer, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(748, 466);
			this.tableLayoutPanel1.TabIndex = 10;
			this.dataGridViewProducer.AllowUserToAddRows = false;
			this.dataGridViewProducer.AllowUserToDeleteRows = false;
			this.dataGridViewProducer.AllowUserToResizeColumns = false;
			this.dataGridViewProducer.AllowUserToResizeRows = false;
			this.dataGridViewProducer.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.dataGridViewProducer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewProducer.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewProducer.ColumnHeadersVisible = false;
			this.dataGridViewProducer.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewProducer.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
			this.dataGridViewProducer.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataGridViewProducer.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewProducer.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewProducer.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewProducer.Location = new System.Drawing.Point(4, 71);
			this.dataGridViewProducer.Margin = new System.Windows.Forms.Padding(4);
			this.dataGridViewProducer.MultiSelect = false;
			this.dataGridViewProducer.Name = "dataGridViewProducer";
			this.dataGridViewProducer.ReadOnly = true;
			this.dataGridViewProducer.RowHeadersVisible = false;
			this.dataGridViewProducer.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewProducer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewProducer.ShowCellErrors = false;
			this.dataGridViewProducer.ShowCellToolTips = false;
			this.dataGridViewProducer.ShowEditingIcon = false;
			this.dataGridViewProducer.ShowRowErrors = false;
			this.dataGridViewProducer.Size = new System.Drawing.Size(179, 353);
			this.dataGridViewProducer.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataGridViewProducer.StateCommon.DataCell.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.dataGridViewProducer.TabIndex = 7;
			this.textBoxProducer.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxProducer.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[1] { this.buttonSpecAny1 });
			this.textBoxProducer.Location = new System.Drawing.Point(4, 36);
			this.textBoxProducer.Margin = new System.Windows.Forms.Padding(4);
			this.textBoxProducer.Name = "textBoxProducer";
			this.textBoxProducer.Size = new System.Drawing.Size(179, 27);
			this.textBoxProducer.TabIndex = 6;
			this.textBoxProducer.TabStop = false;
			this.buttonSpecAny1.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
			this.buttonSpecAny1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
			this.buttonSpecAny1.UniqueName = "EC1F233611B8456184AA90743BCBF5AC";
			this.buttonSpecAny1.Click += new System.EventHandler(buttonSpecAny1_Click);
			this.groupName.Location = new System.Drawing.Point(191, 4);
			this.groupName.Margin = new System.Windows.Forms.Padding(4);
			this.groupName.Name = "groupName";
			this.groupName.Size = new System.Drawing.Size(94, 24);
			this.groupName.TabIndex = 2;
			this.groupName.Tag = "groupName";
			this.groupName.Values.Text = "groupName";
			this.groupCharacteristic.Location = new System.Drawing.Point(378, 4);
			this.groupCharacteristic.Margin = new System.Windows.Forms.Padding(4);
			this.groupCharacteristic.Name = "groupCharacteristic";
			this.groupCharacteristic.Size = new System.Drawing.Size(144, 24);
			this.groupCharacteristic.TabIndex = 3;
			this.groupCharacteristic.Tag = "groupCharacteristic";
			this.groupCharacteristic.Values.Text = "groupCharacteristic";
			this.groupIn.Location = new System.Drawing.Point(565, 4);
			this.groupIn.Margin = new System.Windows.Forms.Padding(4);
			this.groupIn.Name = "groupIn";
			this.groupIn.Size = new System.Drawing.Size(66, 24);
			this.groupIn.TabIndex = 4;
			this.groupIn.Tag = "groupIn";
			this.groupIn.Values.Text = "groupIn";
			this.groupProducer.Location = new System.Drawing.Point(4, 4);
			this.groupProducer.Margin = new System.Windows.Forms.Padding(4);
			this.groupProducer.Name = "groupProducer";
			this.groupProducer.Size = new System.Drawing.Size(114, 24);
			this.groupProducer.TabIndex = 5;
			this.groupProducer.Tag = "groupProducer";
			this.groupProducer.Values.Text = "groupProducer";
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.buttonDeleteProducer, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonEditProducer, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonAddProducer, 0, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 432);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(90, 30);
			this.tableLayoutPanel2.TabIndex = 8;
			this.buttonAddProducer.AutoSize = true;
			this.buttonAddProducer.Location = new System.Drawing.Point(4, 4);
			this.buttonAddProducer.Margin = new System.Windows.Forms.Padding(4);
			this.buttonAddProducer.Name = "buttonAddProducer";
			this.buttonAddProducer.Size = new System.Drawing.Size(22, 22);
			this.buttonAddProducer.TabIndex = 0;
			this.buttonAddProducer.Values.Image = global::EvvoZa.Properties.Resources.add_16;
			this.buttonAddProducer.Values.Text = "";
			this.buttonAddProducer.Click += new System.EventHandler(buttonAddProducer_Click);
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.buttonAddFuses, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.buttonDeleteFuse, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.buttonEditFuse, 1, 0);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(191, 432);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34f));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(90, 30);
			this.tableLayoutPanel3.TabIndex = 9;
			this.buttonAddFuses.AutoSize = true;
			this.buttonAddFuses.Location = new System.Drawing.Point(4, 4);
			this.buttonAddFuses.Margin = new System.Windows.Forms.Padding(4);
			this.buttonAddFuses.Name = "buttonAddFuses";
			this.buttonAddFuses.Size = new System.Drawing.Size(22, 22);
			this.buttonAddFuses.TabIndex = 0;
			this.buttonAddFuses.Values.Image = global::EvvoZa.Properties.Resources.add_16;
			this.buttonAddFuses.Values.Text = "";
			this.buttonAddFuses.Click += new System.EventHandler(buttonAddFuses_Click);
			this.buttonDeleteFuse.AutoSize = true;
			this.buttonDeleteFuse.Location = new System.Drawing.Point(64, 4);
			this.buttonDeleteFuse.Margin = new System.Windows.Forms.Padding(4);
			this.buttonDeleteFuse.Name = "buttonDeleteFuse";
			this.buttonDeleteFuse.Size = new System.Drawing.Size(22, 22);
			this.buttonDeleteFuse.TabIndex = 1;
			this.buttonDeleteFuse.Values.Image = global::EvvoZa.Properties.Resources.delete_16;
			this.buttonDeleteFuse.Values.Text = "";
			this.buttonDeleteFuse.Click += new System.EventHandler(buttonDeleteFuse_Click);
			this.buttonEditFuse.AutoSize = true;
			this.buttonEditFuse.Location = new System.Drawing.Point(34, 4);
			this.buttonEditFuse.Margin = new System.Windows.Forms.Padding(4);
			this.buttonEditFuse.Name = "buttonEditFuse";
			this.buttonEditFuse.Size = new System.Drawing.Size(22, 22);
			this.buttonEditFuse.TabIndex = 2;
			this.buttonEditFuse.Values.Image = global::EvvoZa.Properties.Resources.edit_16;
			this.buttonEditFuse.Values.Text = "";
			this.buttonEditFuse.Click += new System.EventHandler(buttonEditFuse_Click);
			this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonGroup1.Location = new System.Drawing.Point(7, 6);
			this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(4);
			this.kryptonGroup1.Name = "kryptonGroup1";
			this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
			this.kryptonGroup1.Size = new System.Drawing.Size(754, 472);
			this.kryptonGroup1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
			this.kryptonGroup1.StateCommon.Border.Rounding = 5;
			this.kryptonGroup1.TabIndex = 11;
			this.buttonEditProducer.AutoSize = true;
			this.buttonEditProducer.Location = new System.Drawing.Point(34, 4);
			this.buttonEditProducer.Margin = new System.Windows.Forms.Padding(4);
			this.buttonEditProducer.Name = "buttonEditProducer";
			this.buttonEditProducer.Size = new System.Drawing.Size(22, 22);
			this.buttonEditProducer.TabIndex = 3;
			this.buttonEditProducer.Values.Image = global::EvvoZa.Properties.Resources.edit_16;
			this.buttonEditProducer.Values.Text = "";
			this.buttonEditProducer.Click += new System.EventHandler(buttonEditProducer_Click);
			this.buttonDeleteProducer.AutoSize = true;
			this.buttonDeleteProducer.Location = new System.Drawing.Point(64, 4);
			this.buttonDeleteProducer.Margin = new System.Windows.Forms.Padding(4);
			this.buttonDeleteProducer.Name = "buttonDeleteProducer";
			this.buttonDeleteProducer.Size = new System.Drawing.Size(22, 22);
			this.buttonDeleteProducer.TabIndex = 4;
			this.buttonDeleteProducer.Values.Image = global::EvvoZa.Properties.Resources.delete_16;
			this.buttonDeleteProducer.Values.Text = "";
			this.buttonDeleteProducer.Click += new System.EventHandler(buttonDeleteProducer_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.kryptonGroup1);
			base.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			base.Name = "controlFusesTable";
			base.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
			base.Size = new System.Drawing.Size(768, 484);
			base.Load += new System.EventHandler(controlFusesTable_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewChar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewIn)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewProducer)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
			this.kryptonGroup1.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
			this.kryptonGroup1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
