/*
 * A WinForms attachment panel that shows a fixed set of Krypton check boxes and text boxes and
 * keeps their values in a string dictionary keyed by each control's Name, loaded and saved through
 * the protocol's attachment store for one tree id. The constructor builds, localizes and colors
 * the controls, then calls LoadData, which walks the control tree, fills each field from the
 * dictionary and hooks edit_ValueChange. That handler marks an edited field by setting its Tag to
 * true and sets isModified. SaveData clears the dictionary, walks the tree again to collect only
 * the marked fields, and passes the result to the store with an optional undo name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
	internal class ControlZalacznik2 : ControlZalacznik
	{
		public ControlZalacznik2(int TRE_ID)
		{
			// The tree id is set before LoadData at the end, which reads it through GetTreeID.
			this._treeID = TRE_ID;
			// The child controls must exist before ReloadLang and LoadData walk them.
			this.InitializeComponent();
			this._TypZalacznika = DastawcyDanych.Protocol.ZalcznikiType.Zalacznik2;
			// The label is looked up from the type set on the previous line, and SaveData later
			// uses it in the undo name.
			this._label = DastawcyDanych.Protocol.ProtocolZalaczniki.ZalacznikLabel(this._TypZalacznika);
			this.ReloadLang();
			this.BackColor = global::ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(global::ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormDocker, global::ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
			TableLayoutPanel tableLayoutPanel = this.tableLayoutPanel1;
			FlowLayoutPanel flowLayoutPanel = this.flowLayoutPanel1;
			FlowLayoutPanel flowLayoutPanel2 = this.flowLayoutPanel2;
			FlowLayoutPanel flowLayoutPanel3 = this.flowLayoutPanel3;
			// The chained assignment gives all six layout panels the same FormMainClient color.
			// The group behind them gets the FormDocker color.
			Color color = this.flowLayoutPanel4.BackColor = (this.flowLayoutPanel5.BackColor = global::ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(global::ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMainClient, global::ComponentFactory.Krypton.Toolkit.PaletteState.Normal));
			color = (flowLayoutPanel3.BackColor = color);
			color = (flowLayoutPanel2.BackColor = color);
			color = (flowLayoutPanel.BackColor = color);
			tableLayoutPanel.BackColor = color;
			this.Location = new Point(5, 5);
			this.LoadData();
		}

		internal override void ReloadLang()
		{
			// Only controls inside the group panel are localized by their names. The panel's own
			// name is passed as the context.
			Program.interfaceLang.WczytajAutoDlaKontenera(this.kryptonGroup1.Panel.Controls, false, this.Name);
		}

		public override void LoadData()
		{
			// This replaces the dictionary that SaveData later clears and refills.
			this.dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(DastawcyDanych.Protocol.ZalcznikiType.Zalacznik2, base.GetTreeID);
			// The walk starts at this control, which is neither a text box nor a check box, so
			// every nested field is reached through the container recursion.
			this.LoadDataToControl(this);
			// This runs after the fill, so values set while loading do not count as unsaved edits.
			// Tags set during the fill stay set.
			this.isModified = false;
		}

		private void LoadDataToControl(Control kontrolka)
		{
			if (kontrolka is global::ComponentFactory.Krypton.Toolkit.KryptonTextBox)
			{
				// Removing before adding keeps exactly one handler, however often LoadData runs.
				kontrolka.TextChanged -= this.edit_ValueChange;
				kontrolka.TextChanged += this.edit_ValueChange;
				// Setting Text below raises TextChanged, which sets Tag to true whenever the value
				// differs. For example, loading "abc" into an empty box marks it, and the early
				// return keeps that mark, so loaded fields are written back on the next save.
				if (this.dane.ContainsKey(kontrolka.Name))
				{
					((global::ComponentFactory.Krypton.Toolkit.KryptonTextBox)kontrolka).Text = this.dane[kontrolka.Name];
					return;
				}
				((global::ComponentFactory.Krypton.Toolkit.KryptonTextBox)kontrolka).Text = "";
				// Tag is cleared after the Text assignment because emptying the box may itself
				// have set the mark through the handler.
				kontrolka.Tag = null;
			}
			else
			{
				if (kontrolka is global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox)
				{
					((global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox)kontrolka).CheckedChanged -= this.edit_ValueChange;
					((global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox)kontrolka).CheckedChanged += this.edit_ValueChange;
					// Only the exact string "True" checks the box, since the comparison is
					// ordinal, so "False", "true" or anything else leaves it unchecked.
					// CheckedChanged fires only when Checked actually flips. A stored "True"
					// therefore marks the box, while a stored "False" on an unchecked box does
					// not.
					if (this.dane.ContainsKey(kontrolka.Name))
					{
						((global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox)kontrolka).Checked = (this.dane[kontrolka.Name] == bool.TrueString);
						return;
					}
					((global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox)kontrolka).Checked = false;
					kontrolka.Tag = null;
				}
				else
				{
					// Only containers are searched. A text box or check box with no stored key
					// ends here without a recursive search.
					for (int i = 0; i < kontrolka.Controls.Count; i++)
					{
						this.LoadDataToControl(kontrolka.Controls[i]);
					}
				}
			}
		}

		/// <summary>
		/// Shared by the TextChanged event of every text box and the CheckedChanged event of every
		/// check box that LoadDataToControl wires.
		/// </summary>
		private void edit_ValueChange(object sender, EventArgs e)
		{
			// Only these two control types take part in change tracking. A true Tag is the marker
			// that SaveDataFromControl reads.
			if (sender is global::ComponentFactory.Krypton.Toolkit.KryptonTextBox || sender is global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox)
			{
				((Control)sender).Tag = true;
				// Only LoadData and SaveData clear this flag, so it stays true even if the user
				// restores the original value.
				this.isModified = true;
			}
		}

		public override void SaveData(bool AutoCreateUndo)
		{
			// The dictionary is rebuilt from scratch, so a stored key whose field is not marked as
			// changed is not in the saved set.
			this.dane.Clear();
			this.SaveDataFromControl(this);
			string undoName = null;
			if (AutoCreateUndo)
			{
				// undoName stays null when AutoCreateUndo is false. Otherwise it is the localized
				// edit prefix followed by this attachment's label.
				undoName = Program.interfaceLang.ReadString("Undo", "EditAttachment", "EditAttachment") + this._label;
			}
			// Only the changed fields, plus the leading placeholder entry, are stored for this
			// tree id.
			Program.protokol.Zalaczniki.SaveAttachmentDictionary(DastawcyDanych.Protocol.ZalcznikiType.Zalacznik2, base.GetTreeID, this.dane, undoName);
			this.isModified = false;
		}

		private void SaveDataFromControl(Control kontrolka)
		{
			// Only a text box or check box whose Tag is a bool is written, and only when that bool
			// is true. Tag stays true after a save, so a field once changed is written again on
			// every later save of this panel.
			if (kontrolka.Tag != null && kontrolka.Tag is bool)
			{
				// A bool Tag on any other control type falls through to the child search below.
				if (kontrolka is global::ComponentFactory.Krypton.Toolkit.KryptonTextBox)
				{
					if ((bool)kontrolka.Tag)
					{
						this.dane.Add(kontrolka.Name, ((global::ComponentFactory.Krypton.Toolkit.KryptonTextBox)kontrolka).Text);
					}
					// A text box's own child controls are never searched.
					return;
				}
				else if (kontrolka is global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox)
				{
					if ((bool)kontrolka.Tag)
					{
						// Checked.ToString() yields "True" or "False", the same spelling
						// LoadDataToControl compares against.
						this.dane.Add(kontrolka.Name, ((global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox)kontrolka).Checked.ToString());
					}
					return;
				}
			}
			else if (this.dane.Count == 0)
			{
				// Only the first visited control whose Tag is not a bool adds an entry here.
				// Because the walk starts at this control, this is this control's own Name mapped
				// to an empty string whenever its Tag is not a bool. After that Count is at least
				// 1, so no further placeholders are added.
				this.dane.Add(kontrolka.Name, "");
			}
			// This is reached by containers, labels, unmarked fields, and controls with a non-bool
			// Tag such as label_1_1_1's string Tag.
			for (int i = 0; i < kontrolka.Controls.Count; i++)
			{
				this.SaveDataFromControl(kontrolka.Controls[i]);
			}
		}

		/// <summary>
		/// Releases the components container, if one exists, before the base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a bordered group holding a bold title and a four-column table. Column 0 holds a
		/// label over two check boxes, a label over five check boxes, and a single check box.
		/// Column 1 holds a header and a grid of nine check boxes plus three check box and text box
		/// pairs. Columns 2 and 3 hold four and three label and text box pairs, stacked top-down.
		/// Each field's Name is its key in the saved dictionary, so after a rename, values stored
		/// under the old name no longer load into that field.
		/// </summary>
		private void InitializeComponent()
		{
			this.kryptonGroup1 = new global::ComponentFactory.Krypton.Toolkit.KryptonGroup();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.label_1_1_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label_1_1_2 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_1_1_3 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.flowLayoutPanel5 = new FlowLayoutPanel();
			this.label_2_2_12 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.textBox_2_2_12 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.flowLayoutPanel4 = new FlowLayoutPanel();
			this.label_2_2_10 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.textBox_2_2_10 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.label_2_2_6 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_2_2_5 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_2_2_4 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_2_2_2 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_2_2_8 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_2_2_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_2_2_7 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.flowLayoutPanel3 = new FlowLayoutPanel();
			this.label_2_2_11 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.textBox_2_2_11 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.label_2_2_9 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_2_2_3 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_2_1_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label_3_1_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label_4_1_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label_1_3_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.label_1_2_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label_1_2_2 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_1_2_3 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_1_2_4 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_1_2_5 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.label_1_2_6 = new global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.label_3_2_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBox_3_2_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.label_3_2_2 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBox_3_2_2 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.label_3_2_3 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBox_3_2_3 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.label_3_2_4 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBox_3_2_4 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.flowLayoutPanel2 = new FlowLayoutPanel();
			this.label_4_2_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBox_4_2_1 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.label_4_2_2 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBox_4_2_2 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.label_4_2_3 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBox_4_2_3 = new global::ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.labelTitle = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((ISupportInitialize)this.kryptonGroup1).BeginInit();
			((ISupportInitialize)this.kryptonGroup1.Panel).BeginInit();
			this.kryptonGroup1.Panel.SuspendLayout();
			this.kryptonGroup1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			base.SuspendLayout();
			this.kryptonGroup1.AutoSize = true;
			this.kryptonGroup1.Dock = DockStyle.Fill;
			this.kryptonGroup1.Location = new Point(5, 5);
			this.kryptonGroup1.Name = "kryptonGroup1";
			this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
			this.kryptonGroup1.Panel.Controls.Add(this.labelTitle);
			this.kryptonGroup1.Panel.Padding = new Padding(3);
			this.kryptonGroup1.Size = new Size(747, 468);
			this.kryptonGroup1.StateCommon.Border.DrawBorders = (global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | global::ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right);
			this.kryptonGroup1.StateCommon.Border.Rounding = 5;
			this.kryptonGroup1.TabIndex = 0;
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label_2_1_1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label_3_1_1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label_4_1_1, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.label_1_3_1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 3, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(3, 23);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(735, 436);
			this.tableLayoutPanel1.TabIndex = 1;
			this.tableLayoutPanel4.AutoSize = true;
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel4.Controls.Add(this.label_1_1_1, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.label_1_1_2, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.label_1_1_3, 0, 2);
			this.tableLayoutPanel4.Dock = DockStyle.Fill;
			this.tableLayoutPanel4.Location = new Point(4, 4);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 3;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 84f));
			this.tableLayoutPanel4.Size = new Size(91, 78);
			this.tableLayoutPanel4.TabIndex = 3;
			this.label_1_1_1.Dock = DockStyle.Top;
			this.label_1_1_1.Location = new Point(3, 3);
			this.label_1_1_1.Name = "label_1_1_1";
			this.label_1_1_1.Size = new Size(85, 20);
			this.label_1_1_1.TabIndex = 0;
			this.label_1_1_1.Tag = "label_1_1_1";
			this.label_1_1_1.Values.Text = "label_1_1_1";
			this.label_1_1_2.Dock = DockStyle.Top;
			this.label_1_1_2.Location = new Point(3, 29);
			this.label_1_1_2.Name = "label_1_1_2";
			this.label_1_1_2.Size = new Size(85, 20);
			this.label_1_1_2.TabIndex = 1;
			this.label_1_1_2.Values.Text = "label_1_1_2";
			this.label_1_1_3.Dock = DockStyle.Top;
			this.label_1_1_3.Location = new Point(3, 55);
			this.label_1_1_3.Name = "label_1_1_3";
			this.label_1_1_3.Size = new Size(85, 20);
			this.label_1_1_3.TabIndex = 2;
			this.label_1_1_3.Values.Text = "label_1_1_3";
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel5, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel4, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.label_2_2_6, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.label_2_2_5, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.label_2_2_4, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.label_2_2_2, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.label_2_2_8, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.label_2_2_1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.label_2_2_7, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel3, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.label_2_2_9, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.label_2_2_3, 0, 2);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(102, 89);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 6;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.Size = new Size(216, 214);
			this.tableLayoutPanel2.TabIndex = 2;
			this.flowLayoutPanel5.AutoSize = true;
			this.flowLayoutPanel5.Controls.Add(this.label_2_2_12);
			this.flowLayoutPanel5.Controls.Add(this.textBox_2_2_12);
			this.flowLayoutPanel5.Location = new Point(91, 136);
			this.flowLayoutPanel5.Margin = new Padding(0);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			this.flowLayoutPanel5.Size = new Size(125, 29);
			this.flowLayoutPanel5.TabIndex = 15;
			this.label_2_2_12.Anchor = AnchorStyles.Left;
			this.label_2_2_12.CheckPosition = global::ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.label_2_2_12.Location = new Point(3, 7);
			this.label_2_2_12.Name = "label_2_2_12";
			this.label_2_2_12.Size = new Size(13, 15);
			this.label_2_2_12.TabIndex = 1;
			this.label_2_2_12.Values.Text = "";
			this.textBox_2_2_12.Location = new Point(22, 3);
			this.textBox_2_2_12.MinimumSize = new Size(100, 0);
			this.textBox_2_2_12.Name = "textBox_2_2_12";
			this.textBox_2_2_12.Size = new Size(100, 23);
			this.textBox_2_2_12.TabIndex = 0;
			this.flowLayoutPanel4.AutoSize = true;
			this.flowLayoutPanel4.Controls.Add(this.label_2_2_10);
			this.flowLayoutPanel4.Controls.Add(this.textBox_2_2_10);
			this.flowLayoutPanel4.Location = new Point(91, 78);
			this.flowLayoutPanel4.Margin = new Padding(0);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new Size(125, 29);
			this.flowLayoutPanel4.TabIndex = 14;
			this.label_2_2_10.Anchor = AnchorStyles.Left;
			this.label_2_2_10.CheckPosition = global::ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.label_2_2_10.Location = new Point(3, 7);
			this.label_2_2_10.Name = "label_2_2_10";
			this.label_2_2_10.Size = new Size(13, 15);
			this.label_2_2_10.TabIndex = 1;
			this.label_2_2_10.Values.Text = "";
			this.textBox_2_2_10.Location = new Point(22, 3);
			this.textBox_2_2_10.MinimumSize = new Size(100, 0);
			this.textBox_2_2_10.Name = "textBox_2_2_10";
			this.textBox_2_2_10.Size = new Size(100, 23);
			this.textBox_2_2_10.TabIndex = 0;
			this.label_2_2_6.Location = new Point(3, 139);
			this.label_2_2_6.Name = "label_2_2_6";
			this.label_2_2_6.Size = new Size(85, 20);
			this.label_2_2_6.TabIndex = 11;
			this.label_2_2_6.Values.Text = "label_2_2_6";
			this.label_2_2_5.Location = new Point(3, 110);
			this.label_2_2_5.Name = "label_2_2_5";
			this.label_2_2_5.Size = new Size(85, 20);
			this.label_2_2_5.TabIndex = 9;
			this.label_2_2_5.Values.Text = "label_2_2_5";
			this.label_2_2_4.Location = new Point(3, 81);
			this.label_2_2_4.Name = "label_2_2_4";
			this.label_2_2_4.Size = new Size(85, 20);
			this.label_2_2_4.TabIndex = 7;
			this.label_2_2_4.Values.Text = "label_2_2_4";
			this.label_2_2_2.Location = new Point(3, 29);
			this.label_2_2_2.Name = "label_2_2_2";
			this.label_2_2_2.Size = new Size(85, 20);
			this.label_2_2_2.TabIndex = 3;
			this.label_2_2_2.Values.Text = "label_2_2_2";
			this.label_2_2_8.Location = new Point(94, 29);
			this.label_2_2_8.Name = "label_2_2_8";
			this.label_2_2_8.Size = new Size(85, 20);
			this.label_2_2_8.TabIndex = 2;
			this.label_2_2_8.Values.Text = "label_2_2_8";
			this.label_2_2_1.Location = new Point(3, 3);
			this.label_2_2_1.Name = "label_2_2_1";
			this.label_2_2_1.Size = new Size(85, 20);
			this.label_2_2_1.TabIndex = 1;
			this.label_2_2_1.Values.Text = "label_2_2_1";
			this.label_2_2_7.Location = new Point(94, 3);
			this.label_2_2_7.Name = "label_2_2_7";
			this.label_2_2_7.Size = new Size(85, 20);
			this.label_2_2_7.TabIndex = 0;
			this.label_2_2_7.Values.Text = "label_2_2_7";
			this.flowLayoutPanel3.AutoSize = true;
			this.flowLayoutPanel3.Controls.Add(this.label_2_2_11);
			this.flowLayoutPanel3.Controls.Add(this.textBox_2_2_11);
			this.flowLayoutPanel3.Location = new Point(91, 107);
			this.flowLayoutPanel3.Margin = new Padding(0);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new Size(125, 29);
			this.flowLayoutPanel3.TabIndex = 13;
			this.label_2_2_11.Anchor = AnchorStyles.Left;
			this.label_2_2_11.CheckPosition = global::ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;
			this.label_2_2_11.Location = new Point(3, 7);
			this.label_2_2_11.Name = "label_2_2_11";
			this.label_2_2_11.Size = new Size(13, 15);
			this.label_2_2_11.TabIndex = 1;
			this.label_2_2_11.Values.Text = "";
			this.textBox_2_2_11.Location = new Point(22, 3);
			this.textBox_2_2_11.MinimumSize = new Size(100, 0);
			this.textBox_2_2_11.Name = "textBox_2_2_11";
			this.textBox_2_2_11.Size = new Size(100, 23);
			this.textBox_2_2_11.TabIndex = 0;
			this.label_2_2_9.Location = new Point(94, 55);
			this.label_2_2_9.Name = "label_2_2_9";
			this.label_2_2_9.Size = new Size(85, 20);
			this.label_2_2_9.TabIndex = 4;
			this.label_2_2_9.Values.Text = "label_2_2_9";
			this.label_2_2_3.Location = new Point(3, 55);
			this.label_2_2_3.Name = "label_2_2_3";
			this.label_2_2_3.Size = new Size(85, 20);
			this.label_2_2_3.TabIndex = 5;
			this.label_2_2_3.Values.Text = "label_2_2_3";
			this.label_2_1_1.AllowDrop = true;
			this.label_2_1_1.Dock = DockStyle.Bottom;
			this.label_2_1_1.Location = new Point(102, 62);
			this.label_2_1_1.Name = "label_2_1_1";
			this.label_2_1_1.Size = new Size(216, 20);
			this.label_2_1_1.TabIndex = 0;
			this.label_2_1_1.Values.Text = "label_2_1_1";
			this.label_3_1_1.Dock = DockStyle.Bottom;
			this.label_3_1_1.Location = new Point(325, 62);
			this.label_3_1_1.Name = "label_3_1_1";
			this.label_3_1_1.Size = new Size(100, 20);
			this.label_3_1_1.TabIndex = 0;
			this.label_3_1_1.Values.Text = "label_3_1_1";
			this.label_4_1_1.Dock = DockStyle.Bottom;
			this.label_4_1_1.Location = new Point(432, 62);
			this.label_4_1_1.Name = "label_4_1_1";
			this.label_4_1_1.Size = new Size(299, 20);
			this.label_4_1_1.TabIndex = 0;
			this.label_4_1_1.Values.Text = "label_4_1_1";
			this.label_1_3_1.Location = new Point(4, 310);
			this.label_1_3_1.Name = "label_1_3_1";
			this.label_1_3_1.Size = new Size(85, 20);
			this.label_1_3_1.TabIndex = 0;
			this.label_1_3_1.Values.Text = "label_1_3_1";
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel3.Controls.Add(this.label_1_2_1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.label_1_2_2, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.label_1_2_3, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.label_1_2_4, 0, 3);
			this.tableLayoutPanel3.Controls.Add(this.label_1_2_5, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.label_1_2_6, 0, 5);
			this.tableLayoutPanel3.Dock = DockStyle.Fill;
			this.tableLayoutPanel3.Location = new Point(4, 89);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 6;
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel3.Size = new Size(91, 214);
			this.tableLayoutPanel3.TabIndex = 6;
			this.label_1_2_1.AccessibleRole = AccessibleRole.None;
			this.label_1_2_1.Dock = DockStyle.Top;
			this.label_1_2_1.Location = new Point(3, 3);
			this.label_1_2_1.Name = "label_1_2_1";
			this.label_1_2_1.Size = new Size(85, 20);
			this.label_1_2_1.TabIndex = 0;
			this.label_1_2_1.Values.Text = "label_1_2_1";
			this.label_1_2_2.Dock = DockStyle.Top;
			this.label_1_2_2.Location = new Point(3, 29);
			this.label_1_2_2.Name = "label_1_2_2";
			this.label_1_2_2.Size = new Size(85, 20);
			this.label_1_2_2.TabIndex = 1;
			this.label_1_2_2.Values.Text = "label_1_2_2";
			this.label_1_2_3.Dock = DockStyle.Top;
			this.label_1_2_3.Location = new Point(3, 55);
			this.label_1_2_3.Name = "label_1_2_3";
			this.label_1_2_3.Size = new Size(85, 20);
			this.label_1_2_3.TabIndex = 2;
			this.label_1_2_3.Values.Text = "label_1_2_3";
			this.label_1_2_4.Dock = DockStyle.Top;
			this.label_1_2_4.Location = new Point(3, 81);
			this.label_1_2_4.Name = "label_1_2_4";
			this.label_1_2_4.Size = new Size(85, 20);
			this.label_1_2_4.TabIndex = 3;
			this.label_1_2_4.Values.Text = "label_1_2_4";
			this.label_1_2_5.Dock = DockStyle.Top;
			this.label_1_2_5.Location = new Point(3, 107);
			this.label_1_2_5.Name = "label_1_2_5";
			this.label_1_2_5.Size = new Size(85, 20);
			this.label_1_2_5.TabIndex = 4;
			this.label_1_2_5.Values.Text = "label_1_2_5";
			this.label_1_2_6.Dock = DockStyle.Top;
			this.label_1_2_6.Location = new Point(3, 133);
			this.label_1_2_6.Name = "label_1_2_6";
			this.label_1_2_6.Size = new Size(85, 20);
			this.label_1_2_6.TabIndex = 5;
			this.label_1_2_6.Values.Text = "label_1_2_6";
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.Controls.Add(this.label_3_2_1);
			this.flowLayoutPanel1.Controls.Add(this.textBox_3_2_1);
			this.flowLayoutPanel1.Controls.Add(this.label_3_2_2);
			this.flowLayoutPanel1.Controls.Add(this.textBox_3_2_2);
			this.flowLayoutPanel1.Controls.Add(this.label_3_2_3);
			this.flowLayoutPanel1.Controls.Add(this.textBox_3_2_3);
			this.flowLayoutPanel1.Controls.Add(this.label_3_2_4);
			this.flowLayoutPanel1.Controls.Add(this.textBox_3_2_4);
			this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new Point(322, 86);
			this.flowLayoutPanel1.Margin = new Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(106, 220);
			this.flowLayoutPanel1.TabIndex = 9;
			this.label_3_2_1.Location = new Point(3, 3);
			this.label_3_2_1.Name = "label_3_2_1";
			this.label_3_2_1.Size = new Size(72, 20);
			this.label_3_2_1.TabIndex = 0;
			this.label_3_2_1.Values.Text = "label_3_2_1";
			this.textBox_3_2_1.Location = new Point(3, 29);
			this.textBox_3_2_1.MaximumSize = new Size(100, 0);
			this.textBox_3_2_1.Name = "textBox_3_2_1";
			this.textBox_3_2_1.Size = new Size(100, 23);
			this.textBox_3_2_1.TabIndex = 1;
			this.label_3_2_2.Location = new Point(3, 58);
			this.label_3_2_2.Name = "label_3_2_2";
			this.label_3_2_2.Size = new Size(72, 20);
			this.label_3_2_2.TabIndex = 2;
			this.label_3_2_2.Values.Text = "label_3_2_2";
			this.textBox_3_2_2.Location = new Point(3, 84);
			this.textBox_3_2_2.MaximumSize = new Size(100, 0);
			this.textBox_3_2_2.Name = "textBox_3_2_2";
			this.textBox_3_2_2.Size = new Size(100, 23);
			this.textBox_3_2_2.TabIndex = 3;
			this.label_3_2_3.Location = new Point(3, 113);
			this.label_3_2_3.Name = "label_3_2_3";
			this.label_3_2_3.Size = new Size(72, 20);
			this.label_3_2_3.TabIndex = 4;
			this.label_3_2_3.Values.Text = "label_3_2_3";
			this.textBox_3_2_3.Location = new Point(3, 139);
			this.textBox_3_2_3.MaximumSize = new Size(100, 0);
			this.textBox_3_2_3.Name = "textBox_3_2_3";
			this.textBox_3_2_3.Size = new Size(100, 23);
			this.textBox_3_2_3.TabIndex = 5;
			this.label_3_2_4.Location = new Point(3, 168);
			this.label_3_2_4.Name = "label_3_2_4";
			this.label_3_2_4.Size = new Size(72, 20);
			this.label_3_2_4.TabIndex = 6;
			this.label_3_2_4.Values.Text = "label_3_2_4";
			this.textBox_3_2_4.Location = new Point(3, 194);
			this.textBox_3_2_4.MaximumSize = new Size(100, 0);
			this.textBox_3_2_4.Name = "textBox_3_2_4";
			this.textBox_3_2_4.Size = new Size(100, 23);
			this.textBox_3_2_4.TabIndex = 7;
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.Controls.Add(this.label_4_2_1);
			this.flowLayoutPanel2.Controls.Add(this.textBox_4_2_1);
			this.flowLayoutPanel2.Controls.Add(this.label_4_2_2);
			this.flowLayoutPanel2.Controls.Add(this.textBox_4_2_2);
			this.flowLayoutPanel2.Controls.Add(this.label_4_2_3);
			this.flowLayoutPanel2.Controls.Add(this.textBox_4_2_3);
			this.flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
			this.flowLayoutPanel2.Location = new Point(429, 86);
			this.flowLayoutPanel2.Margin = new Padding(0);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new Size(106, 165);
			this.flowLayoutPanel2.TabIndex = 14;
			this.label_4_2_1.Location = new Point(3, 3);
			this.label_4_2_1.Name = "label_4_2_1";
			this.label_4_2_1.Size = new Size(72, 20);
			this.label_4_2_1.TabIndex = 8;
			this.label_4_2_1.Values.Text = "label_4_2_1";
			this.textBox_4_2_1.Location = new Point(3, 29);
			this.textBox_4_2_1.MaximumSize = new Size(100, 0);
			this.textBox_4_2_1.Name = "textBox_4_2_1";
			this.textBox_4_2_1.Size = new Size(100, 23);
			this.textBox_4_2_1.TabIndex = 9;
			this.label_4_2_2.Location = new Point(3, 58);
			this.label_4_2_2.Name = "label_4_2_2";
			this.label_4_2_2.Size = new Size(72, 20);
			this.label_4_2_2.TabIndex = 10;
			this.label_4_2_2.Values.Text = "label_4_2_2";
			this.textBox_4_2_2.Location = new Point(3, 84);
			this.textBox_4_2_2.MaximumSize = new Size(100, 0);
			this.textBox_4_2_2.Name = "textBox_4_2_2";
			this.textBox_4_2_2.Size = new Size(100, 23);
			this.textBox_4_2_2.TabIndex = 11;
			this.label_4_2_3.Location = new Point(3, 113);
			this.label_4_2_3.Name = "label_4_2_3";
			this.label_4_2_3.Size = new Size(72, 20);
			this.label_4_2_3.TabIndex = 12;
			this.label_4_2_3.Values.Text = "label_4_2_3";
			this.textBox_4_2_3.Location = new Point(3, 139);
			this.textBox_4_2_3.MaximumSize = new Size(100, 0);
			this.textBox_4_2_3.Name = "textBox_4_2_3";
			this.textBox_4_2_3.Size = new Size(100, 23);
			this.textBox_4_2_3.TabIndex = 13;
			this.labelTitle.Dock = DockStyle.Top;
			this.labelTitle.LabelStyle = global::ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
			this.labelTitle.Location = new Point(3, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new Size(735, 20);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Values.Text = "labelTitle";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			base.Controls.Add(this.kryptonGroup1);
			this.Name = "ControlZalacznik2";
			base.Padding = new Padding(5);
			base.Size = new Size(757, 478);
			((ISupportInitialize)this.kryptonGroup1.Panel).EndInit();
			this.kryptonGroup1.Panel.ResumeLayout(false);
			this.kryptonGroup1.Panel.PerformLayout();
			((ISupportInitialize)this.kryptonGroup1).EndInit();
			this.kryptonGroup1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutPanel5.ResumeLayout(false);
			this.flowLayoutPanel5.PerformLayout();
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel4.PerformLayout();
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		private global::ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;

		private TableLayoutPanel tableLayoutPanel1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_4_1_1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_3_1_1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_2_1_1;

		/// <summary>
		/// Some fields named label_ are check boxes, not labels. Only the declared type decides
		/// whether LoadDataToControl and SaveDataFromControl treat a control as a field.
		/// </summary>
		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_1_1_2;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_1_1_1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_1_2_6;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_1_2_5;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_1_2_4;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_1_2_3;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_1_2_2;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_1_2_1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_1_3_1;

		private TableLayoutPanel tableLayoutPanel2;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_7;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_6;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_5;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_4;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_3;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_9;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_2;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_8;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_4_2_3;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_4_2_3;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_4_2_2;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_4_2_2;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_4_2_1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_4_2_1;

		private FlowLayoutPanel flowLayoutPanel1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_3_2_1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_3_2_1;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_3_2_2;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_3_2_2;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_3_2_3;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_3_2_3;

		private global::ComponentFactory.Krypton.Toolkit.KryptonLabel label_3_2_4;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_3_2_4;

		private FlowLayoutPanel flowLayoutPanel2;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_2_2_11;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_11;

		private FlowLayoutPanel flowLayoutPanel5;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_2_2_12;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_12;

		private FlowLayoutPanel flowLayoutPanel4;

		private global::ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox_2_2_10;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_2_2_10;

		private FlowLayoutPanel flowLayoutPanel3;

		private TableLayoutPanel tableLayoutPanel3;

		private TableLayoutPanel tableLayoutPanel4;

		private global::ComponentFactory.Krypton.Toolkit.KryptonCheckBox label_1_1_3;
	}
}
