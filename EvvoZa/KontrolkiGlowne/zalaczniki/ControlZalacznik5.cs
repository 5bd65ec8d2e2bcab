/*
 * A WinForms panel that edits a list of check entries, made of title rows and data rows with name,
 * description, evaluation and warnings, in a virtual-mode grid that stores no data itself. Every
 * cell is read from the ProtocolTableE field through CellValueNeeded. Edits, evaluations, inserts
 * and deletions go to that object with an undo text, followed by ReLoadRow and a matching change
 * to the grid's row count. The row-type value of each row decides how cells are painted, whether
 * they can be edited and which buttons are enabled. The whole list can be saved to and reloaded
 * from a stored string list, one pipe-separated entry per row.
 */
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.DastawcyDanych.Protocol.Table;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using EvvoZa.Pomocnicze;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
	/// <summary>
	/// The grid runs in virtual mode, so grid row indexes and protocol row indexes must stay in
	/// step; each method that adds or removes rows in protocol also adds or removes the same grid
	/// rows.
	/// </summary>
	internal class ControlZalacznik5 : ControlZalacznik
	{
		/// <summary>
		/// Source of every cell value and target of every edit. Only the constructor that takes a
		/// tree id creates it; the parameterless one leaves it null, which CellValueNeeded checks
		/// for.
		/// </summary>
		private ProtocolTableE protocol;

		private ToolTip tip;

		/// <summary>
		/// Fonts and colours read by every painting handler; set by SetStylDataGridView, so
		/// painting relies on that call having run.
		/// </summary>
		protected TableStylSetting ustawieniaStylu;

		private IContainer components;

		private TableLayoutPanel tableLayoutPanel1;

		private KryptonLabel labelHeaderInfo;

		private DataGridViewPE5 dataGridView;

		private KryptonButton buttonAdd;

		private KryptonButton buttonEdit;

		private KryptonButton buttonDelete;

		private KryptonButton buttonOK;

		private KryptonButton buttonNoOK;

		private KryptonButton buttonNeutral;

		private KryptonLabel labelEvaluate;

		private KryptonButton buttonSaveAsDefault;

		private KryptonButton buttonLoadDeffault;

		private KryptonButton buttonRestoreFabrical;

		private KryptonGroup kryptonGroup1;

		/// <summary>
		/// Builds the child controls only; protocol stays null and no data is loaded.
		/// </summary>
		public ControlZalacznik5()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Order matters: protocol must exist before LoadData, which fills the grid from it.
		/// ustawieniaStylu is set only afterwards, by SetStylDataGridView.
		/// </summary>
		public ControlZalacznik5(int TRE_ID)
		{
			this.InitializeComponent();
			this._treeID = TRE_ID;
			this._TypZalacznika = ZalcznikiType.Zalacznik5;
			this.protocol = new ProtocolTableE(TRE_ID);
			// In the designer, all database, palette and translation work is skipped.
			if (!ControlZalacznik.designTime)
			{
				this._label = ProtocolZalaczniki.ZalacznikLabel(this._TypZalacznika);
				this.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
				this.tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);
				this.ReloadLang();
				this.Location = new Point(5, 5);
				this.LoadData();
				this.SetStylDataGridView();
				this.Dock = DockStyle.Fill;
				this.DoubleBuffered = true;
				this.tip = new ToolTip();
				this.tip.ShowAlways = true;
				this.tip.UseFading = false;
				this.tip.UseAnimation = false;
				this.tip.SetToolTip(this.buttonLoadDeffault, Program.Lang.ReadString("ControlZalacznik5", "hintLoadDefault", "hintLoadDefault"));
				this.tip.SetToolTip(this.buttonSaveAsDefault, Program.Lang.ReadString("ControlZalacznik5", "hintSaveDefault", "hintSaveDefault"));
				this.tip.SetToolTip(this.buttonRestoreFabrical, Program.Lang.ReadString("ControlZalacznik5", "hintLoadFabrical", "hintLoadFabrical"));
			}
		}

		protected void SetStylDataGridView()
		{
			// The style is chosen by the protocol type and by the user's UseUserPrintStyle
			// setting, which defaults to false when missing.
			this.ustawieniaStylu = new TableStylSetting(this.protocol.TypProtokolu, false, Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false));
			this.dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.AutoResizeColumnHeadersHeight();
			this.dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(this.ustawieniaStylu.CzcionkaNaglowka.Name, this.ustawieniaStylu.CzcionkaNaglowka.Size, this.ustawieniaStylu.CzcionkaNaglowka.Style);
			this.dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = this.ustawieniaStylu.KolorNaglowkaText;
			this.dataGridView.ColumnHeadersDefaultCellStyle.BackColor = this.ustawieniaStylu.KolorNagowkaTlo;
			this.dataGridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = this.ustawieniaStylu.KolorNaglowkaText;
			this.dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = this.ustawieniaStylu.KolorNagowkaTlo;
			this.dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridView.DefaultCellStyle.Font = new Font(this.ustawieniaStylu.CzcionkaPomiarow.Name, this.ustawieniaStylu.CzcionkaPomiarow.Size, this.ustawieniaStylu.CzcionkaPomiarow.Style);
			// Selected data cells swap the OK colours, so selection shows as inverted text and
			// background.
			this.dataGridView.DefaultCellStyle.ForeColor = this.ustawieniaStylu.KolorPomiarowTextOK;
			this.dataGridView.DefaultCellStyle.BackColor = this.ustawieniaStylu.KolorPomiarowTloOK;
			this.dataGridView.DefaultCellStyle.SelectionForeColor = this.ustawieniaStylu.KolorPomiarowTloOK;
			this.dataGridView.DefaultCellStyle.SelectionBackColor = this.ustawieniaStylu.KolorPomiarowTextOK;
		}

		internal override void ReloadLang()
		{
			// Loads translated texts for the child controls, keyed by this control's Name.
			Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
		}

		/// <summary>
		/// WczytajKolumny takes the grid by ref, so a local copy of the field is passed. If the
		/// protocol holds no rows after the refresh, the stored default list is loaded as if its
		/// button had been clicked.
		/// </summary>
		public override void LoadData()
		{
			DataGridView dataGridView = this.dataGridView;
			Program.bazaDanych.WczytajKolumny(ref dataGridView, "ZalacznikE", "ControlZalacznik5");
			this.ConfigureColumnInComoBox(dataGridView);
			this.RefreshTableData();
			if (dataGridView.RowCount == 0)
			{
				this.buttonLoadDeffault_Click(null, null);
			}
		}

		/// <summary>
		/// Rebuilds the grid rows from scratch: clears them and adds as many empty virtual rows as
		/// protocol reports after reloading, so values are fetched again on the next paint.
		/// </summary>
		internal void RefreshTableData()
		{
			this.dataGridView.SuspendLayout();
			this.dataGridView.Rows.Clear();
			int num = this.protocol.ReLoadRow();
			// With no rows the Add call is skipped and the grid stays empty.
			if (num > 0)
			{
				this.dataGridView.Rows.Add(num);
			}
			// Each row is sized to fit its wrapped text.
			for (int i = 0; i < this.dataGridView.Rows.Count; i++)
			{
				this.dataGridView.AutoResizeRow(i);
			}
			this.dataGridView.ResumeLayout();
		}

		/// <summary>
		/// Does nothing; edits are passed to protocol in the handlers below as they happen.
		/// </summary>
		public override void SaveData(bool AutoCreateUndo)
		{
		}

		/// <summary>
		/// Virtual-mode read: the value comes from protocol by row index and the column's
		/// DataPropertyName.
		/// </summary>
		private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (this.protocol == null)
			{
				return;
			}
			e.Value = this.protocol.ValueNeed(e.RowIndex, this.dataGridView.Columns[e.ColumnIndex].DataPropertyName);
		}

		/// <summary>
		/// Writes a committed cell edit to protocol unless the value is unchanged. Three cases
		/// count as unchanged: the same reference, two equal strings, or a stored empty string with
		/// a null new value. Example: a cell holding "" is cleared, giving null, and nothing is
		/// written.
		/// </summary>
		private void dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			// Here the column is looked up by Name, both for reading the old value and as the
			// dictionary key for the update.
			string dataPropertyName = this.dataGridView.Columns[e.ColumnIndex].Name;
			object obj = this.protocol.ValueNeed(e.RowIndex, dataPropertyName);
			if (obj == e.Value)
			{
				return;
			}
			if (obj is string && e.Value is string && e.Value.ToString() == obj.ToString())
			{
				return;
			}
			if (obj is string && obj.ToString().Length == 0 && e.Value == null)
			{
				return;
			}
			string undoInfo = null;
			// Null becomes an empty string so the undo text and the stored value both have a
			// string.
			if (e.Value == null)
			{
				e.Value = "";
			}
			undoInfo = Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", e.Value.ToString());
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			dictionary.Add(dataPropertyName, e.Value.ToString());
			this.protocol.UpdateDataRow(e.RowIndex, dictionary, false, null, undoInfo);
			// With auto-advance on, the handler is detached while CurrentCell is set, so the cell
			// change cannot call it again while it is still running.
			Point data = this.SzukajKolejnejKomurkiDoEdycji();
			if (!data.IsEmpty)
			{
				this.dataGridView.CellValuePushed -= this.dataGridView_CellValuePushed;
				this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
				this.dataGridView.CellValuePushed += this.dataGridView_CellValuePushed;
			}
		}

		/// <summary>
		/// Having a handler stops the grid from showing its default data-error dialog; such errors
		/// are ignored.
		/// </summary>
		private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		/// <summary>
		/// Keyboard shortcuts. F2 is turned into a space press, which KeyPress turns into an edit
		/// that keeps the content. Down on the last row, or with no current cell, appends a row
		/// instead of moving. Delete outside edit mode deletes rows. Keys 1, 2 and 3 on the top row
		/// or the numeric pad set the evaluation to that number, the same values buttonOK,
		/// buttonNoOK and buttonNeutral send.
		/// </summary>
		private void dataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				SendKeys.Send(' '.ToString());
				return;
			}
			switch (e.KeyCode)
			{
			case Keys.Up:
				break;
			case Keys.Down:
				// A row is added only when the cursor is already on the last row; elsewhere Down
				// moves as usual.
				if (this.dataGridView.CurrentCell == null || this.dataGridView.CurrentCell.RowIndex == this.dataGridView.Rows.Count - 1)
				{
					e.Handled = true;
					this.AddNewRowOnEnd();
					return;
				}
				break;
			default:
				if (e.KeyCode != Keys.Delete)
				{
					switch (e.KeyCode)
					{
					case Keys.D1:
					case Keys.NumPad1:
						this.FastInserEvaluate(1);
						e.Handled = true;
						e.SuppressKeyPress = true;
						return;
					case Keys.D2:
					case Keys.NumPad2:
						this.FastInserEvaluate(2);
						e.Handled = true;
						e.SuppressKeyPress = true;
						return;
					case Keys.D3:
					case Keys.NumPad3:
						this.FastInserEvaluate(3);
						e.Handled = true;
						e.SuppressKeyPress = true;
						break;
					}
					return;
				}
				// In edit mode Delete falls through to the text editor.
				if (!this.dataGridView.IsCurrentCellInEditMode)
				{
					this.DeleteRows();
					return;
				}
				break;
			}
		}

		/// <summary>
		/// Since the grid edits only programmatically, typing is routed here. Combo columns open
		/// the picker. Enter or 'q' opens the row dialog as a double-click would. Space starts an
		/// edit that keeps the content. Any other character starts an edit with all text selected
		/// and is typed again into the editor, so it replaces the old text.
		/// </summary>
		private void dataGridView_KeyPress(object sender, KeyPressEventArgs e)
		{
			string text = null;
			if (this.dataGridView.Columns[this.dataGridView.CurrentCell.ColumnIndex] is DataGridViewComboBoxColumn)
			{
				this.EditComboBoxCell();
				e.Handled = true;
				return;
			}
			char keyChar = e.KeyChar;
			if (keyChar == '\r' || keyChar == 'q')
			{
				e.Handled = true;
				this.dataGridView_CellDoubleClick(null, new DataGridViewCellEventArgs(this.dataGridView.CurrentCell.ColumnIndex, this.dataGridView.CurrentCell.RowIndex));
				e.Handled = true;
				return;
			}
			if (keyChar != ' ')
			{
				e.Handled = true;
				this.dataGridView.BeginEdit(true);
				text = e.KeyChar.ToString();
			}
			else
			{
				this.dataGridView.BeginEdit(false);
				e.Handled = true;
			}
			if (!string.IsNullOrEmpty(text))
			{
				// An uppercase letter is lowered before it is typed again, so typing 'A' enters
				// 'a'.
				if (char.IsUpper(text[0]))
				{
					text = text.ToLower();
				}
				// Mono's SendKeys sends a letter as the X key of its code, which it knows only for ASCII ('ó' came as 'o', 'Ś'
				// threw): a letter past ASCII goes into the editor as typed.
				if (text[0] < 128)
				{
					SendKeys.Send(text);
				}
				else if (this.dataGridView.EditingControl is TextBoxBase box)
				{
					box.SelectedText = e.KeyChar.ToString();
				}
			}
		}

		/// <summary>
		/// Shows the pick list for a combo cell over the cell itself and writes the choice to
		/// protocol.
		/// </summary>
		private void EditComboBoxCell()
		{
			// The picker gets a copy: Clone copies only the table's columns, and ImportRow then
			// copies each row.
			DataTable clone = ((DataTable)((DataGridViewComboBoxCell)this.dataGridView.CurrentCell).DataSource).Clone();
			for (int i = 0; i < ((DataTable)((DataGridViewComboBoxCell)this.dataGridView.CurrentCell).DataSource).Rows.Count; i++)
			{
				clone.ImportRow(((DataTable)((DataGridViewComboBoxCell)this.dataGridView.CurrentCell).DataSource).Rows[i]);
			}
			object obj = this.dataGridView.CurrentCell.Value;
			if (obj == null)
			{
				obj = "";
			}
			string text = comboBoxForm.ShowComboBoxForm(Program.mainForm, this.GetCellRectangleOnScreen(), clone, obj.ToString());
			// A null result means nothing was chosen, and nothing is written.
			if (text != null)
			{
				this.dataGridView.SuspendLayout();
				// The undo text names the column header, not the new value.
				this.protocol.ValuePush(this.dataGridView.CurrentCell.RowIndex, this.dataGridView.Columns[this.dataGridView.CurrentCell.ColumnIndex].Name, text, Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", this.dataGridView.Columns[this.dataGridView.CurrentCell.ColumnIndex].HeaderText));
				Point data = this.SzukajKolejnejKomurkiDoEdycji();
				if (!data.IsEmpty)
				{
					this.dataGridView.CellValuePushed -= this.dataGridView_CellValuePushed;
					this.dataGridView.CurrentCell = this.dataGridView.Rows[data.Y].Cells[data.X];
					this.dataGridView.CellValuePushed += this.dataGridView_CellValuePushed;
				}
				// Refresh is needed because the grid caches nothing and does not know that
				// protocol changed.
				this.dataGridView.ResumeLayout();
				this.dataGridView.Refresh();
			}
		}

		/// <summary>
		/// Stores the number, as a string, in the evaluation column of the current row, whichever
		/// column the cursor is in, then jumps to the next row that can be evaluated.
		/// </summary>
		private void FastInserEvaluate(int evaluate)
		{
			this.dataGridView.SuspendLayout();
			this.protocol.ValuePush(this.dataGridView.CurrentCell.RowIndex, this.dataGridView.Columns[this.protocol.SpecyficzneKolumny.ColumnOcena].Name, evaluate.ToString(), Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", this.dataGridView.Columns[this.dataGridView.CurrentCell.ColumnIndex].HeaderText));
			this.SzukajNastepnejOceny();
			this.dataGridView.ResumeLayout();
			this.dataGridView.RefreshEdit();
		}

		/// <summary>
		/// Maps both corners of the cell from grid coordinates to screen coordinates. Example: a
		/// cell at (10, 20), 100 by 22, in a grid whose client origin is at screen (300, 200) gives
		/// (310, 220, 100, 22).
		/// </summary>
		private Rectangle GetCellRectangleOnScreen()
		{
			Rectangle cellDisplayRectangle = this.dataGridView.GetCellDisplayRectangle(this.dataGridView.CurrentCell.ColumnIndex, this.dataGridView.CurrentCell.RowIndex, true);
			Point point = this.dataGridView.PointToScreen(new Point(cellDisplayRectangle.X, cellDisplayRectangle.Y));
			Point point2 = this.dataGridView.PointToScreen(new Point(cellDisplayRectangle.Right, cellDisplayRectangle.Bottom));
			return new Rectangle(point.X, point.Y, point2.X - point.X, point2.Y - point.Y);
		}

		/// <summary>
		/// Finds the cell that auto-advance should move to, as (column, row), or Point.Empty when
		/// none. The scan goes right and wraps to column 0 of the next row, so the result is always
		/// after the current cell and can never be (0, 0), which keeps Point.Empty unambiguous. Any
		/// exception is shown in a message box and gives Point.Empty.
		/// </summary>
		private Point SzukajKolejnejKomurkiDoEdycji()
		{
			Point result;
			try
			{
				if (!Program.bazaDanych.userProgramSetting.autoFinger.enable)
				{
					result = Point.Empty;
				}
				else if (this.dataGridView.CurrentCell == null)
				{
					result = Point.Empty;
				}
				else
				{
					Point point = new Point(this.dataGridView.CurrentCell.ColumnIndex, this.dataGridView.CurrentCell.RowIndex);
					for (bool flag = false; !flag; )
					{
						point.X++;
						if (point.X >= this.dataGridView.Columns.Count)
						{
							point.Y++;
							point.X = 0;
							// Past the last row a new row is appended; if the grid did not grow,
							// the scan stops.
							if (point.Y >= this.dataGridView.Rows.Count)
							{
								this.AddNewRowOnEnd();
								if (this.dataGridView.Rows.Count <= point.Y)
								{
									return Point.Empty;
								}
							}
						}
						if (this.dataGridView.Columns[point.X].Visible)
						{
							// Combo columns count as editable even when read-only, because they
							// are changed through the picker.
							if (!this.dataGridView.Columns[point.X].ReadOnly || this.dataGridView.Columns[point.X] is DataGridViewComboBoxColumn)
							{
								if (!Program.bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty)
								{
									return point;
								}
								// With goToOnlyEmpty on, only a null or whitespace-only cell stops
								// the scan.
								if (this.dataGridView.Rows[point.Y].Cells[point.X].Value == null || this.dataGridView.Rows[point.Y].Cells[point.X].Value.ToString().Trim().Length == 0)
								{
									return point;
								}
							}
						}
					}
					result = Point.Empty;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				result = Point.Empty;
			}
			return result;
		}

		/// <summary>
		/// Moves to the evaluation cell of the first non-title row after the current one, or from
		/// row 0 when there is no current cell. Example: current row 3, row 4 a title, row 5 data:
		/// row 5 is selected. If no such row exists, the cursor stays.
		/// </summary>
		private void SzukajNastepnejOceny()
		{
			Point location;
			if (this.dataGridView.CurrentCell != null)
			{
				location = new Point(this.dataGridView.Columns[this.protocol.SpecyficzneKolumny.ColumnOcena].Index, this.dataGridView.CurrentCell.RowIndex);
				location.Offset(0, 1);
			}
			else
			{
				location = new Point(this.dataGridView.Columns[this.protocol.SpecyficzneKolumny.ColumnOcena].Index, 0);
			}
			while (this.dataGridView.Rows.Count > location.Y)
			{
				if (this.protocol.GetRowType(location.Y) == ProtocolTableBase.rowType.TitleRow)
				{
					location.Y++;
				}
				else
				{
					this.dataGridView.ClearSelection();
					this.dataGridView.CurrentCell = this.dataGridView.Rows[location.Y].Cells[location.X];
					this.dataGridView.CurrentCell.Selected = true;
					this.dataGridView.RefreshEdit();
					return;
				}
			}
		}

		/// <summary>
		/// Keeps the buttons and selection mode in line with the current row. With no current cell
		/// all six buttons are disabled. A title row switches the grid to full-row selection and
		/// disables the evaluation buttons. A data row switches it back to cell selection.
		/// </summary>
		private void dataGridView_SelectionChanged(object sender, EventArgs e)
		{
			if (this.dataGridView.CurrentCell == null)
			{
				this.buttonAdd.Enabled = false;
				this.buttonEdit.Enabled = false;
				this.buttonDelete.Enabled = false;
				this.buttonOK.Enabled = false;
				this.buttonNoOK.Enabled = false;
				this.buttonNeutral.Enabled = false;
				return;
			}
			this.buttonAdd.Enabled = true;
			this.buttonEdit.Enabled = true;
			this.buttonDelete.Enabled = true;
			if (this.protocol.GetRowType(this.dataGridView.CurrentCell.RowIndex) == ProtocolTableBase.rowType.TitleRow)
			{
				if (this.dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
				{
					// The handler is detached while the mode and selection change, since those
					// changes would call it again.
					this.dataGridView.SelectionChanged -= this.dataGridView_SelectionChanged;
					this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
					this.dataGridView.Rows[this.dataGridView.CurrentCell.RowIndex].Selected = true;
					this.dataGridView.SelectionChanged += this.dataGridView_SelectionChanged;
				}
				this.buttonOK.Enabled = false;
				this.buttonNoOK.Enabled = false;
				this.buttonNeutral.Enabled = false;
				return;
			}
			if (this.dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
			{
				this.dataGridView.SelectionChanged -= this.dataGridView_SelectionChanged;
				this.dataGridView.ClearSelection();
				this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
				this.dataGridView.SelectionChanged += this.dataGridView_SelectionChanged;
			}
			this.buttonOK.Enabled = true;
			this.buttonNoOK.Enabled = true;
			this.buttonNeutral.Enabled = true;
		}

		/// <summary>
		/// Rows whose row-type value is 2 cannot be edited. The value is unboxed as long, so the
		/// row-type column must hold longs.
		/// </summary>
		private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if ((long)this.protocol.ValueNeed(this.dataGridView.CurrentCell.RowIndex, this.protocol.SpecyficzneKolumny.ColumnNameRowTyp) == 2L)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Edits the title, evaluation and remarks of a data row in a dialog; the column header row
		/// (-1) and title rows are ignored.
		/// </summary>
		private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				if (this.protocol.GetRowType(e.RowIndex) == ProtocolTableBase.rowType.DataRow)
				{
					object obj = this.protocol.ValueNeed(e.RowIndex, this.protocol.SpecyficzneKolumny.ColumnTitleText);
					string text = "";
					if (obj is string)
					{
						text = obj.ToString();
					}
					obj = this.protocol.ValueNeed(e.RowIndex, this.protocol.SpecyficzneKolumny.ColumnOcena);
					// Evaluation defaults to 1 when the value is null or of another type. A string
					// is parsed; if parsing fails, TryParse sets the value to 0, so "abc" gives 0.
					long num = 1L;
					if (obj is long)
					{
						num = (long)obj;
					}
					else if (obj is string)
					{
						long.TryParse((string)obj, out num);
					}
					obj = this.protocol.ValueNeed(e.RowIndex, this.protocol.SpecyficzneKolumny.ColumnUwagi);
					string text2 = "";
					if (obj is string)
					{
						text2 = obj.ToString();
					}
					// On confirm, all three values are written in one update with one undo entry;
					// here the evaluation is stored as a long.
					if (frmEditZalacznik5.ShowDialog(base.FindForm(), ref text, ref num, ref text2))
					{
						string undoInfo = Program.Lang.ReadString("Undo", "editData", "editData").Replace("%1%", this.protocol.ProtocolTitle);
						Dictionary<string, object> dictionary = new Dictionary<string, object>();
						dictionary.Add(this.protocol.SpecyficzneKolumny.ColumnTitleText, text);
						dictionary.Add(this.protocol.SpecyficzneKolumny.ColumnOcena, num);
						dictionary.Add(this.protocol.SpecyficzneKolumny.ColumnUwagi, text2);
						this.protocol.UpdateDataRow(e.RowIndex, dictionary, false, null, undoInfo);
						this.dataGridView.Refresh();
					}
				}
			}
		}

		[DebuggerStepThrough]
		private void PaintNaglowekKolumny(DataGridView sender, DataGridViewCellPaintingEventArgs e)
		{
			// The rectangle is shifted one pixel up and left so neighbouring header borders
			// overlap into a single line. The text is centred and wrapped, with an ellipsis when
			// it does not fit.
			Rectangle rectangle = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
			e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), rectangle);
			e.Graphics.DrawRectangle(new Pen(sender.GridColor), rectangle);
			string text = (string)e.FormattedValue;
			if (text != null)
			{
				TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
				TextRenderer.DrawText(e.Graphics, text, sender.ColumnHeadersDefaultCellStyle.Font, e.CellBounds, sender.ColumnHeadersDefaultCellStyle.ForeColor, flags);
			}
		}

		[DebuggerStepThrough]
		protected virtual void PaintNaglowekWiersza(DataGridView sender, DataGridViewCellPaintingEventArgs e)
		{
			// Same background and border as the column headers, without text; the row header is 4
			// pixels wide.
			Rectangle rectangle = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
			e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), rectangle);
			e.Graphics.DrawRectangle(new Pen(sender.GridColor), rectangle);
			e.Graphics.Flush();
		}

		[DebuggerStepThrough]
		protected virtual Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
		{
			return Color.Empty;
		}

		[DebuggerStepThrough]
		private void SetColorForRow(DataGridViewCellPaintingEventArgs e, out Color textColor, out Color backgroundColor)
		{
			object ocena = this.protocol.ValueNeed(e.RowIndex, this.protocol.SpecyficzneKolumny.ColumnOcena);
			object uwagi = this.protocol.ValueNeed(e.RowIndex, this.protocol.SpecyficzneKolumny.ColumnUwagi);
			backgroundColor = this.GetCellColorBack(e);
			if (ocena is string && (string)ocena == "2")
			{
				textColor = this.ustawieniaStylu.KolorPomiarowTextNOK;
				if (backgroundColor == Color.Empty)
				{
					backgroundColor = this.ustawieniaStylu.KolorPomiarowTloOK;
				}
				return;
			}
			if (uwagi is string && ((string)uwagi).Length > 0)
			{
				textColor = this.ustawieniaStylu.KolorPomiarowTextWorning;
				if (backgroundColor == Color.Empty)
				{
					backgroundColor = this.ustawieniaStylu.KolorPomiarowTloWorning;
				}
				return;
			}
			textColor = this.ustawieniaStylu.KolorPomiarowTextOK;
			if (backgroundColor == Color.Empty)
			{
				backgroundColor = this.ustawieniaStylu.KolorPomiarowTloOK;
			}
		}

		[DebuggerStepThrough]
		private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
			e.Graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
			if (e.RowIndex == -1)
			{
				this.PaintNaglowekKolumny((DataGridView)sender, e);
				e.Handled = true;
				return;
			}
			if (e.ColumnIndex == -1 && e.RowIndex > -1)
			{
				this.PaintNaglowekWiersza((DataGridView)sender, e);
				e.Handled = true;
				return;
			}
			object obj = this.protocol.ValueNeed(e.RowIndex, this.protocol.SpecyficzneKolumny.ColumnNameRowTyp);
			// Any row whose row-type value is not the long 1 is only filled with a plain colour;
			// RowPostPaint then draws its title text across the whole row.
			if (!(obj is long) || (long)obj != 1L)
			{
				e.Handled = true;
				Color color;
				if (e.State.HasFlag(DataGridViewElementStates.Selected))
				{
					color = this.ustawieniaStylu.KolorTitleText;
				}
				else
				{
					color = this.ustawieniaStylu.KolorTitleTlo;
				}
				e.Graphics.FillRectangle(new SolidBrush(color), e.CellBounds);
				return;
			}
			if (e.FormattedValue != null)
			{
				TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.VerticalCenter;
				string text = e.FormattedValue.ToString();
				Font fontEdit = e.CellStyle.Font;
				Rectangle cellBounds = e.CellBounds;
				Size proposedSize = TextRenderer.MeasureText(text, fontEdit, cellBounds.Size, flags);
				int height = proposedSize.Height;
				Color color;
				Color backGroundColor;
				this.SetColorForRow(e, out color, out backGroundColor);
				Rectangle cellBounds2 = e.CellBounds;
				// When the cell is selected and at least two cells are selected, text and
				// background colours are swapped.
				if (e.State.HasFlag(DataGridViewElementStates.Selected) && this.dataGridView.SelectedCells.Count >= 2)
				{
					e.CellStyle.ForeColor = backGroundColor;
					e.CellStyle.BackColor = color;
					e.CellStyle.SelectionForeColor = backGroundColor;
					e.CellStyle.SelectionBackColor = color;
					e.Graphics.FillRectangle(new SolidBrush(e.CellStyle.SelectionBackColor), cellBounds2);
				}
				else
				{
					e.CellStyle.ForeColor = color;
					e.CellStyle.BackColor = backGroundColor;
					e.Graphics.FillRectangle(new SolidBrush(e.CellStyle.BackColor), cellBounds2);
				}
				// Only the border comes from the grid's own painter.
				e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
				text = e.FormattedValue.ToString();
				if (text != null && text.Length > 0)
				{
					// Right alignment is carried over only for MiddleRight cells.
					if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
					{
						flags |= TextFormatFlags.Right;
					}
					TextRenderer.DrawText(e.Graphics, e.FormattedValue.ToString(), e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, e.CellStyle.BackColor, flags);
				}
				// The current cell gets a 2-pixel orange frame, with its height taken from the
				// row.
				if (this.dataGridView.CurrentCell.ColumnIndex == e.ColumnIndex && this.dataGridView.CurrentCell.RowIndex == e.RowIndex)
				{
					e.Graphics.DrawRectangle(new Pen(Color.Orange, 2f), e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 2, this.dataGridView.Rows[e.RowIndex].Height - 2);
				}
				// Read-only cells, other than combo cells, get a white veil with alpha 150 so they
				// look dimmed.
				if (this.dataGridView.Columns[e.ColumnIndex].ReadOnly && !(this.dataGridView.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
				{
					e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, Color.White)), e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
				}
			}
			else
			{
				// A cell with no formatted value gets only the standard background.
				e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) > DataGridViewElementStates.None);
			}
			e.Handled = true;
		}

		[DebuggerStepThrough]
		private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			if (e.RowIndex > -1)
			{
				object obj = this.protocol.ValueNeed(e.RowIndex, this.protocol.SpecyficzneKolumny.ColumnNameRowTyp);
				if (obj is long && (long)obj == 2L)
				{
					e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
					e.Graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
					Font font = new Font(this.ustawieniaStylu.CzcionkaTytul.Name, this.ustawieniaStylu.CzcionkaTytul.Size, this.ustawieniaStylu.CzcionkaTytul.Style);
					// Example: RowHeadersWidth 4, visible columns 500 wide, horizontal scroll 100:
					// rectangle X = 4, width 401. Bounds then become X = -96, width 501, so the
					// text scrolls with the grid. The clip becomes X = 4, width 400, so nothing is
					// drawn over the row header.
					Rectangle rectangle = new Rectangle(this.dataGridView.RowHeadersWidth, e.RowBounds.Top, this.dataGridView.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - this.dataGridView.HorizontalScrollingOffset + 1, e.RowBounds.Height);
					string text = this.dataGridView.Rows[e.RowIndex].Cells[this.protocol.SpecyficzneKolumny.ColumnTitleText].FormattedValue.ToString();
					TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.VerticalCenter;
					Size proposedSize = TextRenderer.MeasureText(text, font, rectangle.Size, flags);
					int height = proposedSize.Height;
					Color backColor;
					Color foreColor;
					if (e.State.HasFlag(DataGridViewElementStates.Selected) || this.dataGridView.Rows[e.RowIndex].Selected)
					{
						backColor = this.ustawieniaStylu.KolorTitleTlo;
						foreColor = this.ustawieniaStylu.KolorTitleText;
					}
					else
					{
						backColor = this.ustawieniaStylu.KolorTitleText;
						foreColor = this.ustawieniaStylu.KolorTitleTlo;
					}
					Rectangle bounds = rectangle;
					bounds.X -= this.dataGridView.HorizontalScrollingOffset;
					bounds.Width += this.dataGridView.HorizontalScrollingOffset;
					RectangleF rectangleF = bounds;
					rectangleF.Width -= this.dataGridView.RowHeadersWidth + 1 - rectangleF.X;
					rectangleF.X = (float)this.dataGridView.RowHeadersWidth;
					RectangleF clipBounds = e.Graphics.ClipBounds;
					e.Graphics.SetClip(rectangleF);
					// DrawText takes the text colour before the background, so backColor is used
					// as the text colour here. Unselected rows get KolorTitleText text on
					// KolorTitleTlo; selected rows get the reverse, matching the fill from
					// CellPainting.
					TextRenderer.DrawText(e.Graphics, text, font, bounds, backColor, foreColor, flags);
					e.Graphics.SetClip(clipBounds);
				}
			}
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			this.AddNewRow();
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			this.DeleteRows();
		}

		/// <summary>
		/// Combo columns open the picker, editable columns start an edit with all text selected,
		/// and read-only columns do nothing.
		/// </summary>
		private void buttonEdit_Click(object sender, EventArgs e)
		{
			if (this.dataGridView.Columns[this.dataGridView.CurrentCell.ColumnIndex] is DataGridViewComboBoxColumn)
			{
				this.EditComboBoxCell();
				return;
			}
			if (!this.dataGridView.Columns[this.dataGridView.CurrentCell.ColumnIndex].ReadOnly)
			{
				this.dataGridView.BeginEdit(true);
			}
		}

		/// <summary>
		/// The three evaluation buttons send 1, 2 and 3.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			this.FastInserEvaluate(1);
		}

		private void buttonNoOK_Click(object sender, EventArgs e)
		{
			this.FastInserEvaluate(2);
		}

		private void buttonNeutral_Click(object sender, EventArgs e)
		{
			this.FastInserEvaluate(3);
		}

		/// <summary>
		/// Appends one default row to protocol with undo text, reloads it, then adds one grid row
		/// so the counts match. The cursor then moves to the same column in the new last row, and
		/// that row is selected.
		/// </summary>
		private void AddNewRowOnEnd()
		{
			this.Cursor = Cursors.WaitCursor;
			this.dataGridView.SuspendLayout();
			string undoInfo = Program.Lang.ReadString("Undo", "AddControlLine", "AddControlLine");
			Dictionary<string, object> specyficzneKolumny = new Dictionary<string, object>();
			List<Dictionary<string, object>> list = this.protocol.GenerateDefaultDataToNewRowOnEnd(1, specyficzneKolumny);
			this.protocol.AddDataRowToEnd(list, undoInfo);
			// Protocol is reloaded before the grid row is added, so CellValueNeeded for the new
			// row finds its data.
			this.protocol.ReLoadRow();
			this.dataGridView.Rows.Add(1);
			// Keeps the same column when moving to the new last row; on an empty grid Rows.Add has
			// made the first cell current.
			this.dataGridView.CurrentCell = this.dataGridView.Rows[this.dataGridView.Rows.Count - 1].Cells[this.dataGridView.CurrentCell.ColumnIndex];
			this.dataGridView.ClearSelection();
			this.dataGridView.CurrentRow.Selected = true;
			this.dataGridView.ResumeLayout();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Inserts one default row after the current row. It needs a current cell, which the add
		/// button only allows when SelectionChanged has enabled it.
		/// </summary>
		private void AddNewRow()
		{
			this.Cursor = Cursors.WaitCursor;
			this.dataGridView.SuspendLayout();
			string undoInfo = Program.Lang.ReadString("Undo", "AddControlLine", "AddControlLine");
			Dictionary<string, object> specyficzneKolumny = new Dictionary<string, object>();
			int rowIndex = this.dataGridView.CurrentCell.RowIndex;
			List<Dictionary<string, object>> list = this.protocol.GenerateDefaultDataToNewDataRowAfter(rowIndex, 1, specyficzneKolumny);
			this.protocol.InsertDataRow(null, list, undoInfo);
			this.protocol.ReLoadRow();
			// Example: current row 2 and protocol now holding 6 rows: a grid row is inserted at
			// index 3, where protocol placed the new row.
			if (this.protocol.RowCount > rowIndex + 1)
			{
				this.dataGridView.Rows.Insert(rowIndex + 1, 1);
			}
			this.dataGridView.ResumeLayout();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Deletes the selected rows after a confirmation whose default answer is No. Nothing
		/// happens when there is no current cell or when the current row is a title row.
		/// </summary>
		internal void DeleteRows()
		{
			if (this.dataGridView.CurrentCell == null)
			{
				return;
			}
			if (this.protocol.GetRowType(this.dataGridView.CurrentCell.RowIndex) == ProtocolTableBase.rowType.TitleRow)
			{
				return;
			}
			if (MyKryptonMessageBox.Show(base.FindForm(), Program.interfaceLang.ReadString(this.Name, "confirmDeleteRow", "confirmDeleteRow"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			this.dataGridView.SuspendLayout();
			Point cell = new Point(this.dataGridView.CurrentCell.ColumnIndex, this.dataGridView.CurrentCell.RowIndex);
			List<ProtocolClassTableAndElements.paraIdTypWiersza> list = this.selectedTABk_1_IDAndRowTyp();
			string undoInfo = Program.interfaceLang.ReadString("Undo", "DeleteRows", "DeleteRows");
			// Grid rows are removed from the end of the sorted list backwards, so the indexes
			// still to be removed are not shifted.
			for (int i = list.Count - 1; i > -1; i--)
			{
				this.dataGridView.Rows.RemoveAt(list[i].rowIndex);
			}
			this.protocol.DeleteRows(list, null, undoInfo);
			this.protocol.ReLoadRow();
			// The cursor row is clamped to the new last row. Example: 5 rows, row 4 deleted: the
			// cursor goes to row 3.
			if (cell.Y > this.dataGridView.Rows.Count - 1)
			{
				cell.Y = this.dataGridView.Rows.Count - 1;
			}
			if (this.dataGridView.Rows.Count > 0)
			{
				// Row heights are recalculated from row 0 onwards before the cursor is placed.
				this.dataGridView.UpdateRowHeightInfo(0, true);
				this.dataGridView.CurrentCell = this.dataGridView.Rows[cell.Y].Cells[cell.X];
			}
			this.dataGridView.ResumeLayout();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Collects (grid row, id, index, row type) for every selected row, read from the id,
		/// row-type and index columns of each row. A row is skipped unless all three values are
		/// longs.
		/// </summary>
		private List<ProtocolClassTableAndElements.paraIdTypWiersza> selectedTABk_1_IDAndRowTyp()
		{
			List<ProtocolClassTableAndElements.paraIdTypWiersza> list = new List<ProtocolClassTableAndElements.paraIdTypWiersza>();
			if (this.dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
			{
				if (this.dataGridView.CurrentCell != null)
				{
					// In cell mode the current cell is marked selected, so it is always included.
					this.dataGridView.CurrentCell.Selected = true;
				}
				for (int i = 0; i < this.dataGridView.SelectedCells.Count; i++)
				{
					object value = this.dataGridView.Rows[this.dataGridView.SelectedCells[i].RowIndex].Cells[this.protocol.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
					object value2 = this.dataGridView.Rows[this.dataGridView.SelectedCells[i].RowIndex].Cells[this.protocol.SpecyficzneKolumny.ColumnNameRowTyp].Value;
					object value3 = this.dataGridView.Rows[this.dataGridView.SelectedCells[i].RowIndex].Cells[this.protocol.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
					if (value is long && value2 is long && value3 is long)
					{
						ProtocolClassTableAndElements.paraIdTypWiersza item = new ProtocolClassTableAndElements.paraIdTypWiersza(this.dataGridView.SelectedCells[i].RowIndex, Convert.ToInt64(value), Convert.ToInt64(value3), (ProtocolTableBase.rowType)Convert.ToInt64(value2));
						// Several selected cells in one row give equal items, and only the first
						// is kept.
						if (!list.Contains(item))
						{
							list.Add(item);
						}
					}
				}
			}
			else
			{
				int j = 0;
				while (j < this.dataGridView.SelectedRows.Count)
				{
					object value4 = this.dataGridView.SelectedRows[j].Cells[this.protocol.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
					object value5 = this.dataGridView.SelectedRows[j].Cells[this.protocol.SpecyficzneKolumny.ColumnNameRowTyp].Value;
					object value6 = this.dataGridView.SelectedRows[j].Cells[this.protocol.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
					if (value4 is long && value5 is long && value6 is long)
					{
						list.Add(new ProtocolClassTableAndElements.paraIdTypWiersza(this.dataGridView.SelectedRows[j].Index, Convert.ToInt64(value4), Convert.ToInt64(value6), (ProtocolTableBase.rowType)Convert.ToInt64(value5)));
					}
					j++;
				}
			}
			// DeleteRows relies on this sort when it walks the list from its end.
			list.Sort();
			return list;
		}

		/// <summary>
		/// Appends a title row with the given text, its remaining fields filled by protocol, and no
		/// undo text. The caller must reload protocol afterwards.
		/// </summary>
		private void AddTitleRowOnEnd(string titleText)
		{
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			dictionary.Add(this.protocol.SpecyficzneKolumny.ColumnTitleText, titleText);
			dictionary = this.protocol.DictionaryForTitleRowOnEnd(dictionary);
			this.protocol.AddDataRowToEnd(dictionary, null);
		}

		/// <summary>
		/// Replaces all rows with the stored default list. Deleting all rows is the one undoable
		/// step; the rows added afterwards carry no undo text. Each entry is split on '|' and used
		/// only if it has exactly 6 fields. Field 1 equal to "1" makes a title row from field 2.
		/// Otherwise fields 2 to 5 become name, description, evaluation and warnings. Field 0 is
		/// not read.
		/// </summary>
		private void buttonLoadDeffault_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			this.dataGridView.SuspendLayout();
			string[] array = Program.bazaDanych.slowniki.DajSlownik("ControlZalacznik5.DefaultSetting.DataTable1", true);
			string undoInfo = Program.interfaceLang.ReadString("Undo", "LoadDefault", "LoadDefault");
			List<ProtocolClassTableAndElements.paraIdTypWiersza> list = new List<ProtocolClassTableAndElements.paraIdTypWiersza>();
			this.protocol.DeleteAllRows(undoInfo);
			this.protocol.ReLoadRow();
			for (int i = 0; i < array.Length; i++)
			{
				string[] array2 = array[i].Split(new char[]
				{
					'|'
				});
				// Example: "0|0|Check|Desc|1|" has 6 fields and gives a data row named "Check"
				// with evaluation "1" and empty warnings. An entry with a '|' inside a value has
				// more fields and is skipped.
				if (array2.Length == 6)
				{
					if (array2[1] == "1")
					{
						this.AddTitleRowOnEnd(array2[2]);
						this.protocol.ReLoadRow();
					}
					else
					{
						List<Dictionary<string, object>> list2 = this.protocol.GenerateDefaultDataToNewRowOnEnd(1, null);
						list2[0].Add("TAB_Name", array2[2]);
						list2[0].Add("TAB_Description", array2[3]);
						list2[0].Add("TAB_Evaluate", array2[4]);
						list2[0].Add("TAB_Warnings", array2[5]);
						this.protocol.AddDataRowToEnd(list2, null);
						this.protocol.ReLoadRow();
					}
				}
			}
			// The grid is rebuilt once at the end; protocol is reloaded after each single add.
			this.RefreshTableData();
			this.dataGridView.ResumeLayout();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Resets the stored list to its factory content, then loads it into the table.
		/// </summary>
		private void buttonRestoreFabrical_Click(object sender, EventArgs e)
		{
			Program.bazaDanych.slowniki.RestoreFabrical("ControlZalacznik5.DefaultSetting.DataTable1");
			this.buttonLoadDeffault_Click(null, null);
		}

		/// <summary>
		/// Stores the current rows under the key the loader reads, one 6-field entry per row, in
		/// grid order. For data rows a null value becomes an empty field. Example: name "Check",
		/// description null, evaluation "1", warnings "" give "0|0|Check||1|".
		/// </summary>
		private void buttonSaveAsDefault_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			List<string> list = new List<string>();
			for (int i = 0; i < this.dataGridView.Rows.Count; i++)
			{
				if (this.protocol.GetRowType(i) == ProtocolTableBase.rowType.TitleRow)
				{
					// A title entry is saved with six fields, as the loader needs; only its text
					// is filled.
					list.Add("0|1|" + this.protocol.ValueNeed(i, this.protocol.SpecyficzneKolumny.ColumnTitleText) + "|||");
				}
				else
				{
					list.Add(string.Concat(new string[]
					{
						"0|0|",
						this.protocol.ValueNeed(i, "TAB_Name")?.ToString(),
						"|",
						this.protocol.ValueNeed(i, "TAB_Description")?.ToString(),
						"|",
						this.protocol.ValueNeed(i, "TAB_Evaluate")?.ToString(),
						"|",
						this.protocol.ValueNeed(i, "TAB_Warnings")?.ToString()
					}));
				}
			}
			Program.bazaDanych.slowniki.DodajSlownik("ControlZalacznik5.DefaultSetting.DataTable1", list.ToArray());
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The number is not used; the one stored default list is loaded.
		/// </summary>
		internal override void LoadDefaultData(int number)
		{
			this.buttonLoadDeffault_Click(null, null);
		}

		/// <summary>
		/// The cursor position is saved first, because RefreshTableData clears every row. Example:
		/// saved (2, 7) with 5 rows after the undo gives (2, 4).
		/// </summary>
		internal override void RefreshAfterUndo()
		{
			base.RefreshAfterUndo();
			Point location = Point.Empty;
			if (this.dataGridView.CurrentCell != null)
			{
				location = new Point(this.dataGridView.CurrentCell.ColumnIndex, this.dataGridView.CurrentCell.RowIndex);
			}
			this.RefreshTableData();
			this.Refresh();
			this.dataGridView.SuspendLayout();
			// The position saved before the refresh is clamped to the new size. If the grid has no
			// rows, no cell is made current.
			if (this.dataGridView.ColumnCount <= location.X)
			{
				location.X = this.dataGridView.ColumnCount - 1;
			}
			if (this.dataGridView.RowCount <= location.Y)
			{
				location.Y = this.dataGridView.RowCount - 1;
			}
			if (this.dataGridView.RowCount > 0)
			{
				this.dataGridView.CurrentCell = this.dataGridView.Rows[location.Y].Cells[location.X];
			}
			// Nothing stays selected after the refresh; only the current cell is kept.
			this.dataGridView.ClearSelection();
			this.dataGridView.ResumeLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: a 9-column, 3-row table holding the header label and default-list
		/// buttons, the action buttons, then the grid across all columns. Column 3 takes the spare
		/// width. The grid is set to virtual mode, programmatic editing only, single selection and
		/// no user-added rows, and all its handlers are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.labelHeaderInfo = new KryptonLabel();
			this.dataGridView = new DataGridViewPE5();
			this.buttonAdd = new KryptonButton();
			this.buttonEdit = new KryptonButton();
			this.buttonDelete = new KryptonButton();
			this.buttonOK = new KryptonButton();
			this.buttonNoOK = new KryptonButton();
			this.buttonNeutral = new KryptonButton();
			this.labelEvaluate = new KryptonLabel();
			this.buttonSaveAsDefault = new KryptonButton();
			this.buttonLoadDeffault = new KryptonButton();
			this.buttonRestoreFabrical = new KryptonButton();
			this.kryptonGroup1 = new KryptonGroup();
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)this.dataGridView).BeginInit();
			((ISupportInitialize)this.kryptonGroup1).BeginInit();
			((ISupportInitialize)this.kryptonGroup1.Panel).BeginInit();
			this.kryptonGroup1.Panel.SuspendLayout();
			this.kryptonGroup1.SuspendLayout();
			base.SuspendLayout();
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 9;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.labelHeaderInfo, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.dataGridView, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.buttonEdit, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.buttonOK, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.buttonNoOK, 5, 1);
			this.tableLayoutPanel1.Controls.Add(this.buttonNeutral, 6, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelEvaluate, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.buttonSaveAsDefault, 7, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonLoadDeffault, 6, 0);
			this.tableLayoutPanel1.Controls.Add(this.buttonRestoreFabrical, 8, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(707, 473);
			this.tableLayoutPanel1.TabIndex = 0;
			this.tableLayoutPanel1.SetColumnSpan(this.labelHeaderInfo, 6);
			this.labelHeaderInfo.LabelStyle = LabelStyle.NormalPanel;
			this.labelHeaderInfo.Location = new Point(3, 3);
			this.labelHeaderInfo.Name = "labelHeaderInfo";
			this.labelHeaderInfo.Size = new Size(137, 26);
			this.labelHeaderInfo.TabIndex = 0;
			this.labelHeaderInfo.Tag = "labelHeaderInfo";
			this.labelHeaderInfo.Values.Text = "labelHeaderInfo";
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView.BorderStyle = BorderStyle.None;
			this.tableLayoutPanel1.SetColumnSpan(this.dataGridView, 9);
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Window;
			dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridView.DefaultCellStyle = dataGridViewCellStyle;
			this.dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridView.Location = new Point(3, 95);
			this.dataGridView.MultiSelect = false;
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersWidth = 4;
			this.dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridView.Size = new Size(701, 375);
			this.dataGridView.TabIndex = 1;
			this.dataGridView.VirtualMode = true;
			this.dataGridView.CellBeginEdit += this.dataGridView_CellBeginEdit;
			this.dataGridView.CellDoubleClick += this.dataGridView_CellDoubleClick;
			this.dataGridView.CellPainting += this.dataGridView_CellPainting;
			this.dataGridView.CellValueNeeded += this.dataGridView_CellValueNeeded;
			this.dataGridView.CellValuePushed += this.dataGridView_CellValuePushed;
			this.dataGridView.DataError += this.dataGridView_DataError;
			this.dataGridView.RowPostPaint += this.dataGridView_RowPostPaint;
			this.dataGridView.SelectionChanged += this.dataGridView_SelectionChanged;
			this.dataGridView.KeyDown += this.dataGridView_KeyDown;
			this.dataGridView.KeyPress += this.dataGridView_KeyPress;
			this.buttonAdd.AutoSize = true;
			this.buttonAdd.Enabled = false;
			this.buttonAdd.Location = new Point(3, 47);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new Size(109, 42);
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Tag = "buttonAdd";
			this.buttonAdd.Values.Image = Properties.Resources.add_16;
			this.buttonAdd.Values.Text = "buttonAdd";
			this.buttonAdd.Click += this.buttonAdd_Click;
			this.buttonEdit.AllowDrop = true;
			this.buttonEdit.AutoSize = true;
			this.buttonEdit.Enabled = false;
			this.buttonEdit.Location = new Point(118, 47);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new Size(107, 42);
			this.buttonEdit.TabIndex = 3;
			this.buttonEdit.Tag = "buttonEdit";
			this.buttonEdit.Values.Image = Properties.Resources.edit_16;
			this.buttonEdit.Values.Text = "buttonEdit";
			this.buttonEdit.Click += this.buttonEdit_Click;
			this.buttonDelete.AutoSize = true;
			this.buttonDelete.Cursor = Cursors.IBeam;
			this.buttonDelete.Enabled = false;
			this.buttonDelete.Location = new Point(231, 47);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new Size(123, 42);
			this.buttonDelete.TabIndex = 4;
			this.buttonDelete.Tag = "buttonDelete";
			this.buttonDelete.Values.Image = Properties.Resources.delete_16;
			this.buttonDelete.Values.Text = "buttonDelete";
			this.buttonDelete.Click += this.buttonDelete_Click;
			this.buttonOK.Anchor = AnchorStyles.Right;
			this.buttonOK.AutoSize = true;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new Point(375, 47);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(86, 42);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Tag = "buttonOK";
			this.buttonOK.Values.Text = "buttonOK";
			this.buttonOK.Click += this.buttonOK_Click;
			this.buttonNoOK.Anchor = AnchorStyles.None;
			this.buttonNoOK.AutoSize = true;
			this.buttonNoOK.CausesValidation = false;
			this.buttonNoOK.Enabled = false;
			this.buttonNoOK.Location = new Point(467, 47);
			this.buttonNoOK.Name = "buttonNoOK";
			this.buttonNoOK.Size = new Size(105, 42);
			this.buttonNoOK.TabIndex = 6;
			this.buttonNoOK.Tag = "buttonNoOK";
			this.buttonNoOK.Values.Text = "buttonNoOK";
			this.buttonNoOK.Click += this.buttonNoOK_Click;
			this.buttonNeutral.Anchor = AnchorStyles.Left;
			this.buttonNeutral.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.buttonNeutral, 3);
			this.buttonNeutral.Enabled = false;
			this.buttonNeutral.Location = new Point(578, 47);
			this.buttonNeutral.Name = "buttonNeutral";
			this.buttonNeutral.Size = new Size(113, 42);
			this.buttonNeutral.TabIndex = 7;
			this.buttonNeutral.Tag = "buttonNeutral";
			this.buttonNeutral.Values.Text = "buttonNeutral";
			this.buttonNeutral.Click += this.buttonNeutral_Click;
			this.labelEvaluate.Anchor = AnchorStyles.Right;
			this.labelEvaluate.Location = new Point(360, 55);
			this.labelEvaluate.Name = "labelEvaluate";
			this.labelEvaluate.Size = new Size(9, 26);
			this.labelEvaluate.TabIndex = 8;
			this.labelEvaluate.Tag = "labelEvaluate";
			this.labelEvaluate.Values.Text = "labelEvaluate";
			this.buttonSaveAsDefault.Anchor = AnchorStyles.Right;
			this.buttonSaveAsDefault.AutoSize = true;
			this.buttonSaveAsDefault.Location = new Point(622, 3);
			this.buttonSaveAsDefault.Name = "buttonSaveAsDefault";
			this.buttonSaveAsDefault.Size = new Size(38, 38);
			this.buttonSaveAsDefault.TabIndex = 9;
			this.buttonSaveAsDefault.Values.Image = Properties.Resources.default_save_16;
			this.buttonSaveAsDefault.Values.Text = "";
			this.buttonSaveAsDefault.Click += this.buttonSaveAsDefault_Click;
			this.buttonLoadDeffault.Anchor = AnchorStyles.Right;
			this.buttonLoadDeffault.AutoSize = true;
			this.buttonLoadDeffault.Location = new Point(578, 3);
			this.buttonLoadDeffault.Name = "buttonLoadDeffault";
			this.buttonLoadDeffault.Size = new Size(38, 38);
			this.buttonLoadDeffault.TabIndex = 10;
			this.buttonLoadDeffault.Values.Image = Properties.Resources.default_load_16;
			this.buttonLoadDeffault.Values.Text = "";
			this.buttonLoadDeffault.Click += this.buttonLoadDeffault_Click;
			this.buttonRestoreFabrical.Anchor = AnchorStyles.Left;
			this.buttonRestoreFabrical.AutoSize = true;
			this.buttonRestoreFabrical.Location = new Point(666, 3);
			this.buttonRestoreFabrical.Name = "buttonRestoreFabrical";
			this.buttonRestoreFabrical.Size = new Size(38, 38);
			this.buttonRestoreFabrical.TabIndex = 11;
			this.buttonRestoreFabrical.Values.Image = Properties.Resources.default_restore_16;
			this.buttonRestoreFabrical.Values.Text = "";
			this.buttonRestoreFabrical.Click += this.buttonRestoreFabrical_Click;
			this.kryptonGroup1.Dock = DockStyle.Fill;
			this.kryptonGroup1.Location = new Point(5, 5);
			this.kryptonGroup1.Name = "kryptonGroup1";
			this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
			this.kryptonGroup1.Size = new Size(713, 479);
			this.kryptonGroup1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
			this.kryptonGroup1.StateCommon.Border.Rounding = 5;
			this.kryptonGroup1.TabIndex = 1;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.kryptonGroup1);
			base.Name = "ControlZalacznik5";
			base.Padding = new Padding(5);
			base.Size = new Size(723, 489);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)this.dataGridView).EndInit();
			((ISupportInitialize)this.kryptonGroup1.Panel).EndInit();
			this.kryptonGroup1.Panel.ResumeLayout(false);
			this.kryptonGroup1.Panel.PerformLayout();
			((ISupportInitialize)this.kryptonGroup1).EndInit();
			this.kryptonGroup1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
