namespace EvvoZa.KontrolkiGlowne
{
	partial class frmAttachmentGallery {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.checkBoxFullScren = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.buttonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.kryptonGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
			this.additionPanelList = new System.Windows.Forms.FlowLayoutPanel();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.pageGallery = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonExportToFile = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonMoveBack = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonMoveForward = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.pageAttachment = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.dataGridViewAttachments = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.buttonAddAttachment = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonEditAttachment = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonDeleteAttachment = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
			this.kryptonGroup1.Panel.SuspendLayout();
			this.kryptonGroup1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
			this.kryptonSplitContainer1.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
			this.kryptonSplitContainer1.Panel2.SuspendLayout();
			this.kryptonSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).BeginInit();
			this.kryptonGroup2.Panel.SuspendLayout();
			this.kryptonGroup2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
			this.kryptonNavigator1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageGallery)).BeginInit();
			this.pageGallery.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageAttachment)).BeginInit();
			this.pageAttachment.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewAttachments)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonGroup1
			// 
			this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonGroup1.Location = new System.Drawing.Point(5, 5);
			this.kryptonGroup1.Name = "kryptonGroup1";
			// 
			// kryptonGroup1.Panel
			// 
			this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
			this.kryptonGroup1.Size = new System.Drawing.Size(294, 449);
			this.kryptonGroup1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
			this.kryptonGroup1.StateCommon.Border.Rounding = 5;
			this.kryptonGroup1.TabIndex = 3;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelDescription, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.checkBoxFullScren, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.buttonSave, 0, 4);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(288, 443);
			this.tableLayoutPanel1.TabIndex = 5;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(3, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Padding = new System.Windows.Forms.Padding(5);
			this.pictureBox1.Size = new System.Drawing.Size(282, 260);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// labelDescription
			// 
			this.labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelDescription.Location = new System.Drawing.Point(3, 269);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(99, 20);
			this.labelDescription.TabIndex = 1;
			this.labelDescription.Tag = "labelDescription";
			this.labelDescription.Values.Text = "labelDescription";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxDescription.Location = new System.Drawing.Point(3, 295);
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(282, 89);
			this.textBoxDescription.TabIndex = 2;
			this.textBoxDescription.Tag = "textBoxDescription";
			this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
			// 
			// checkBoxFullScren
			// 
			this.checkBoxFullScren.Enabled = false;
			this.checkBoxFullScren.Location = new System.Drawing.Point(3, 390);
			this.checkBoxFullScren.Name = "checkBoxFullScren";
			this.checkBoxFullScren.Size = new System.Drawing.Size(124, 20);
			this.checkBoxFullScren.TabIndex = 3;
			this.checkBoxFullScren.Tag = "checkBoxFullScren";
			this.checkBoxFullScren.Values.Text = "checkBoxFullScren";
			this.checkBoxFullScren.Visible = false;
			this.checkBoxFullScren.CheckedChanged += new System.EventHandler(this.checkBoxFullScren_CheckedChanged);
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonSave.AutoSize = true;
			this.buttonSave.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
			this.buttonSave.Enabled = false;
			this.buttonSave.Location = new System.Drawing.Point(195, 416);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(90, 24);
			this.buttonSave.TabIndex = 4;
			this.buttonSave.Tag = "buttonSave";
			this.buttonSave.Values.Image = global::EvvoZa.Properties.Resources.save_16;
			this.buttonSave.Values.Text = "buttonSave";
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// kryptonSplitContainer1
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.kryptonSplitContainer1, 6);
			this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.kryptonSplitContainer1.Location = new System.Drawing.Point(3, 47);
			this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
			// 
			// kryptonSplitContainer1.Panel1
			// 
			this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonGroup2);
			this.kryptonSplitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5);
			this.kryptonSplitContainer1.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
			// 
			// kryptonSplitContainer1.Panel2
			// 
			this.kryptonSplitContainer1.Panel2.AutoScroll = true;
			this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonGroup1);
			this.kryptonSplitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(5);
			this.kryptonSplitContainer1.Size = new System.Drawing.Size(813, 459);
			this.kryptonSplitContainer1.SplitterDistance = 504;
			this.kryptonSplitContainer1.TabIndex = 4;
			// 
			// kryptonGroup2
			// 
			this.kryptonGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonGroup2.Location = new System.Drawing.Point(5, 5);
			this.kryptonGroup2.Name = "kryptonGroup2";
			// 
			// kryptonGroup2.Panel
			// 
			this.kryptonGroup2.Panel.Controls.Add(this.additionPanelList);
			this.kryptonGroup2.Size = new System.Drawing.Size(494, 449);
			this.kryptonGroup2.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
			this.kryptonGroup2.StateCommon.Border.Rounding = 5;
			this.kryptonGroup2.TabIndex = 1;
			// 
			// additionPanelList
			// 
			this.additionPanelList.AutoScroll = true;
			this.additionPanelList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.additionPanelList.Location = new System.Drawing.Point(0, 0);
			this.additionPanelList.Name = "additionPanelList";
			this.additionPanelList.Size = new System.Drawing.Size(488, 443);
			this.additionPanelList.TabIndex = 0;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Multiselect = true;
			// 
			// kryptonNavigator1
			// 
			this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
			this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
			this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonNavigator1.Group.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
			this.kryptonNavigator1.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlAlternate;
			this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
			this.kryptonNavigator1.Name = "kryptonNavigator1";
			this.kryptonNavigator1.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupInside;
			this.kryptonNavigator1.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
			this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
			this.pageGallery,
			this.pageAttachment});
			this.kryptonNavigator1.SelectedIndex = 0;
			this.kryptonNavigator1.Size = new System.Drawing.Size(821, 541);
			this.kryptonNavigator1.TabIndex = 6;
			this.kryptonNavigator1.Text = "kryptonNavigator1";
			this.kryptonNavigator1.SelectedPageChanged += new System.EventHandler(this.kryptonNavigator1_SelectedPageChanged);
			// 
			// pageGallery
			// 
			this.pageGallery.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageGallery.Controls.Add(this.tableLayoutPanel2);
			this.pageGallery.Flags = 65534;
			this.pageGallery.LastVisibleSet = true;
			this.pageGallery.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageGallery.Name = "pageGallery";
			this.pageGallery.Size = new System.Drawing.Size(819, 509);
			this.pageGallery.Tag = "pageGallery";
			this.pageGallery.Text = "pageGallery";
			this.pageGallery.ToolTipTitle = "Page ToolTip";
			this.pageGallery.UniqueName = "07EC5401DF884540949B7C7D29E3C6B7";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 6;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.buttonMoveBack, 4, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonMoveForward, 5, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonExportToFile, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonAdd, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.kryptonSplitContainer1, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.buttonDelete, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.buttonEdit, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(819, 509);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// buttonExportToFile
			// 
			this.buttonExportToFile.AutoSize = true;
			this.buttonExportToFile.Location = new System.Drawing.Point(341, 3);
			this.buttonExportToFile.Name = "buttonExportToFile";
			this.buttonExportToFile.Size = new System.Drawing.Size(147, 38);
			this.buttonExportToFile.TabIndex = 7;
			this.buttonExportToFile.Tag = "buttonExportToFile";
			this.buttonExportToFile.Values.Image = global::EvvoZa.Properties.Resources.exportToFile_32;
			this.buttonExportToFile.Values.Text = "buttonExportToFile";
			this.buttonExportToFile.Click += new System.EventHandler(this.buttonExportToFile_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.AutoSize = true;
			this.buttonAdd.Location = new System.Drawing.Point(3, 3);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(103, 38);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Tag = "buttonAdd";
			this.buttonAdd.Values.Image = global::EvvoZa.Properties.Resources.add_32;
			this.buttonAdd.Values.Text = "buttonAdd";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.AutoSize = true;
			this.buttonDelete.Location = new System.Drawing.Point(219, 3);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(116, 38);
			this.buttonDelete.TabIndex = 0;
			this.buttonDelete.Tag = "buttonDelete";
			this.buttonDelete.Values.Image = global::EvvoZa.Properties.Resources.delete_32;
			this.buttonDelete.Values.Text = "buttonDelete";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonEdit
			// 
			this.buttonEdit.AutoSize = true;
			this.buttonEdit.Location = new System.Drawing.Point(112, 3);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(101, 38);
			this.buttonEdit.TabIndex = 2;
			this.buttonEdit.Tag = "buttonEdit";
			this.buttonEdit.Values.Image = global::EvvoZa.Properties.Resources.edit_32;
			this.buttonEdit.Values.Text = "buttonEdit";
			this.buttonEdit.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// buttonMoveBack
			// 
			this.buttonMoveBack.AutoSize = true;
			this.buttonMoveBack.Location = new System.Drawing.Point(445, 3);
			this.buttonMoveBack.Name = "";
			this.buttonMoveBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buttonMoveBack.Size = new System.Drawing.Size(101, 38);
			this.buttonMoveBack.TabIndex = 8;
			this.buttonMoveBack.Tag = "buttonMoveBack";
			this.buttonMoveBack.Values.Image = global::EvvoZa.Properties.Resources.left_16;
			this.buttonMoveBack.Values.Text = "";
			this.buttonMoveBack.Click += new System.EventHandler(this.buttonMoveBack_Click);
			// 
			// buttonMoveForward
			// 
			this.buttonMoveForward.AutoSize = true;
			this.buttonMoveForward.Location = new System.Drawing.Point(550, 3);
			this.buttonMoveForward.Name = "";
			this.buttonMoveForward.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buttonMoveForward.Size = new System.Drawing.Size(101, 38);
			this.buttonMoveForward.TabIndex = 9;
			this.buttonMoveForward.Tag = "buttonMoveForward";
			this.buttonMoveForward.Values.Image = global::EvvoZa.Properties.Resources.right_16;
			this.buttonMoveForward.Values.Text = "";
			this.buttonMoveForward.Click += new System.EventHandler(this.buttonMoveForward_Click);
			// 
			// pageAttachment
			// 
			this.pageAttachment.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageAttachment.Controls.Add(this.tableLayoutPanel4);
			this.pageAttachment.Flags = 65534;
			this.pageAttachment.LastVisibleSet = true;
			this.pageAttachment.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageAttachment.Name = "pageAttachment";
			this.pageAttachment.Size = new System.Drawing.Size(1048, 566);
			this.pageAttachment.Tag = "pageAttachment";
			this.pageAttachment.Text = "pageAttachment";
			this.pageAttachment.ToolTipTitle = "Page ToolTip";
			this.pageAttachment.UniqueName = "15C75FF010F84889F494F1370E5EB175";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.AutoSize = true;
			this.tableLayoutPanel4.ColumnCount = 3;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.Controls.Add(this.dataGridViewAttachments, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.buttonAddAttachment, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.buttonEditAttachment, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.buttonDeleteAttachment, 2, 0);
			this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 5;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(1048, 566);
			this.tableLayoutPanel4.TabIndex = 1;
			// 
			// dataGridViewAttachments
			// 
			this.dataGridViewAttachments.AllowUserToResizeColumns = false;
			this.dataGridViewAttachments.AllowUserToResizeRows = false;
			this.dataGridViewAttachments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridViewAttachments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridViewAttachments.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewAttachments.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.dataGridViewAttachments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tableLayoutPanel4.SetColumnSpan(this.dataGridViewAttachments, 3);
			this.dataGridViewAttachments.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
			this.dataGridViewAttachments.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.dataGridViewAttachments.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewAttachments.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewAttachments.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewAttachments.Location = new System.Drawing.Point(3, 47);
			this.dataGridViewAttachments.Name = "dataGridViewAttachments";
			this.dataGridViewAttachments.RowHeadersWidth = 4;
			this.dataGridViewAttachments.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.tableLayoutPanel4.SetRowSpan(this.dataGridViewAttachments, 4);
			this.dataGridViewAttachments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewAttachments.Size = new System.Drawing.Size(1042, 516);
			this.dataGridViewAttachments.TabIndex = 1;
			this.dataGridViewAttachments.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewAttachments_CellPainting);
			this.dataGridViewAttachments.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAttachments_CellValueChanged);
			this.dataGridViewAttachments.CurrentCellChanged += new System.EventHandler(this.dataGridViewAttachments_CurrentCellChanged);
			this.dataGridViewAttachments.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewAttachments_RowsAdded);
			this.dataGridViewAttachments.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridViewAttachments_UserDeletingRow);
			// 
			// buttonAddAttachment
			// 
			this.buttonAddAttachment.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonAddAttachment.AutoSize = true;
			this.buttonAddAttachment.Location = new System.Drawing.Point(3, 3);
			this.buttonAddAttachment.Name = "buttonAddAttachment";
			this.buttonAddAttachment.Size = new System.Drawing.Size(167, 38);
			this.buttonAddAttachment.TabIndex = 2;
			this.buttonAddAttachment.Tag = "buttonAddAttachment";
			this.buttonAddAttachment.Values.Image = global::EvvoZa.Properties.Resources.add_32;
			this.buttonAddAttachment.Values.Text = "buttonAddAttachment";
			this.buttonAddAttachment.Click += new System.EventHandler(this.buttonAddAttachment_Click);
			// 
			// buttonEditAttachment
			// 
			this.buttonEditAttachment.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.buttonEditAttachment.AutoSize = true;
			this.buttonEditAttachment.Location = new System.Drawing.Point(176, 3);
			this.buttonEditAttachment.Name = "buttonEditAttachment";
			this.buttonEditAttachment.Size = new System.Drawing.Size(165, 38);
			this.buttonEditAttachment.TabIndex = 3;
			this.buttonEditAttachment.Tag = "buttonEditAttachment";
			this.buttonEditAttachment.Values.Image = global::EvvoZa.Properties.Resources.edit_32;
			this.buttonEditAttachment.Values.Text = "buttonEditAttachment";
			this.buttonEditAttachment.Click += new System.EventHandler(this.buttonEditAttachment_Click);
			// 
			// buttonDeleteAttachment
			// 
			this.buttonDeleteAttachment.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonDeleteAttachment.AutoSize = true;
			this.buttonDeleteAttachment.Location = new System.Drawing.Point(347, 3);
			this.buttonDeleteAttachment.Name = "buttonDeleteAttachment";
			this.buttonDeleteAttachment.Size = new System.Drawing.Size(179, 38);
			this.buttonDeleteAttachment.TabIndex = 4;
			this.buttonDeleteAttachment.Tag = "buttonDeleteAttachment";
			this.buttonDeleteAttachment.Values.Image = global::EvvoZa.Properties.Resources.delete_32;
			this.buttonDeleteAttachment.Values.Text = "buttonDeleteAttachment";
			this.buttonDeleteAttachment.Click += new System.EventHandler(this.buttonDeleteAttachment_Click);
			// 
			// frmAttachmentGallery
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(821, 541);
			this.Controls.Add(this.kryptonNavigator1);
			this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlToolTip;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 580);
			this.Name = "frmAttachmentGallery";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "frmAttachmentGallery";
			this.Text = "frmAttachmentGallery";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAttachmentGallery_FormClosed);
			this.Shown += new System.EventHandler(this.frmImageGallery_Shown);
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
			this.kryptonGroup1.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
			this.kryptonGroup1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
			this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
			this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
			this.kryptonSplitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).EndInit();
			this.kryptonGroup2.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).EndInit();
			this.kryptonGroup2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
			this.kryptonNavigator1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pageGallery)).EndInit();
			this.pageGallery.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageAttachment)).EndInit();
			this.pageAttachment.ResumeLayout(false);
			this.pageAttachment.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewAttachments)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxFullScren;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescription;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonSave;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.FlowLayoutPanel additionPanelList;
		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup2;
		private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
		private ComponentFactory.Krypton.Navigator.KryptonPage pageGallery;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdit;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonMoveBack;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonMoveForward;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonExportToFile;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewAttachments;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddAttachment;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEditAttachment;
		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDeleteAttachment;
		public ComponentFactory.Krypton.Navigator.KryptonPage pageAttachment;
	}
}
