namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class parentTableForm : childUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(parentTableForm));
            this.PanelGorny = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSaveChangePanelGorny = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonCancelChangePanelGorny = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.dataGridView = new EvvoZa.DataGridViewPE5();
            this.buttonZoomMinus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.trackBarZoom = new ComponentFactory.Krypton.Toolkit.KryptonTrackBar();
            this.buttonZoomPlus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonZoom1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.opuzniacz = new System.Windows.Forms.Timer(this.components);
            this.parentTableFormDataGridViewcontextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuAddLink = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuRenumerateRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contexMenuCopy = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuCut = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuPast = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDelete = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuDouble = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuDoubleMany = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDoubleOnEnd = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDoubleOnEndMany = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuUp = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDown = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.eb = new System.Windows.Forms.TableLayoutPanel();
            this.textBox_SearchText = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.eb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.AutoSize = true;
            this.PanelGorny.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSaveChangePanelGorny,
            this.buttonCancelChangePanelGorny,
            this.buttonSpecHeaderGroup1});
            this.PanelGorny.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelGorny.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.PanelGorny.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.PanelGorny.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.PanelGorny.Location = new System.Drawing.Point(0, 0);
            this.PanelGorny.Margin = new System.Windows.Forms.Padding(0);
            this.PanelGorny.Name = "PanelGorny";
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.AutoScroll = true;
            this.PanelGorny.Panel.MinimumSize = new System.Drawing.Size(0, 12);
            this.PanelGorny.Size = new System.Drawing.Size(999, 69);
            this.PanelGorny.TabIndex = 0;
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::EvvoZa.Properties.Resources.circleInfo_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // buttonSaveChangePanelGorny
            // 
            this.buttonSaveChangePanelGorny.Image = global::EvvoZa.Properties.Resources.save_16;
            this.buttonSaveChangePanelGorny.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonSaveChangePanelGorny.Text = "buttonSaveChangePanelGorny";
            this.buttonSaveChangePanelGorny.UniqueName = "buttonSaveChangePanelGorny";
            this.buttonSaveChangePanelGorny.Click += new System.EventHandler(this.buttonSaveChangePanelGorny_Click);
            // 
            // buttonCancelChangePanelGorny
            // 
            this.buttonCancelChangePanelGorny.Image = global::EvvoZa.Properties.Resources.cancel_16;
            this.buttonCancelChangePanelGorny.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonCancelChangePanelGorny.Text = "buttonCancelChangePanelGorny";
            this.buttonCancelChangePanelGorny.UniqueName = "buttonCancelChangePanelGorny";
            this.buttonCancelChangePanelGorny.Click += new System.EventHandler(this.buttonCancelChangePanelGorny_Click);
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.buttonSpecHeaderGroup1.UniqueName = "buttonSpecHeaderGroup1";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.ColumnHeadersHeight = 29;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.Location = new System.Drawing.Point(0, 69);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 18;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.Size = new System.Drawing.Size(999, 606);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellEndEdit);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.kryptonDataGridView1_CellMouseDown);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.kryptonDataGridView1_CellPainting);
            this.dataGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridView_CellToolTipTextNeeded);
            this.dataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.kryptonDataGridView1_CellValueNeeded);
            this.dataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.kryptonDataGridView1_CellValuePushed);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.CurrentCellChanged += new System.EventHandler(this.dataGridView_CurrentCellChanged);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.kryptonDataGridView1_DataError);
            this.dataGridView.RowHeightInfoNeeded += new System.Windows.Forms.DataGridViewRowHeightInfoNeededEventHandler(this.kryptonDataGridView1_RowHeightInfoNeeded);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            this.dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.kryptonDataGridView1_SelectionChanged);
            this.dataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonDataGridView1_Paint);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            this.dataGridView.Resize += new System.EventHandler(this.dataGridView_Resize);
            // 
            // buttonZoomMinus
            // 
            this.buttonZoomMinus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonZoomMinus.AutoSize = true;
            this.buttonZoomMinus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomMinus.Location = new System.Drawing.Point(620, 12);
            this.buttonZoomMinus.Margin = new System.Windows.Forms.Padding(4);
            this.buttonZoomMinus.Name = "buttonZoomMinus";
            this.buttonZoomMinus.Size = new System.Drawing.Size(38, 38);
            this.buttonZoomMinus.TabIndex = 2;
            this.buttonZoomMinus.Values.Image = global::EvvoZa.Properties.Resources.zoomOut_16;
            this.buttonZoomMinus.Values.Text = "";
            this.buttonZoomMinus.Click += new System.EventHandler(this.buttonZoomMinus_Click);
            // 
            // trackBarZoom
            // 
            this.trackBarZoom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.trackBarZoom.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.trackBarZoom.DrawBackground = true;
            this.trackBarZoom.LargeChange = 2;
            this.trackBarZoom.Location = new System.Drawing.Point(666, 10);
            this.trackBarZoom.Margin = new System.Windows.Forms.Padding(4);
            this.trackBarZoom.Maximum = 8;
            this.trackBarZoom.Name = "trackBarZoom";
            this.trackBarZoom.Size = new System.Drawing.Size(283, 41);
            this.trackBarZoom.TabIndex = 0;
            this.trackBarZoom.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarZoom.TrackBarSize = ComponentFactory.Krypton.Toolkit.PaletteTrackBarSize.Large;
            this.trackBarZoom.Value = 3;
            this.trackBarZoom.ValueChanged += new System.EventHandler(this.trackBarZoom_ValueChanged);
            // 
            // buttonZoomPlus
            // 
            this.buttonZoomPlus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonZoomPlus.AutoSize = true;
            this.buttonZoomPlus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomPlus.Location = new System.Drawing.Point(957, 12);
            this.buttonZoomPlus.Margin = new System.Windows.Forms.Padding(4);
            this.buttonZoomPlus.Name = "buttonZoomPlus";
            this.buttonZoomPlus.Size = new System.Drawing.Size(38, 38);
            this.buttonZoomPlus.TabIndex = 1;
            this.buttonZoomPlus.Values.Image = global::EvvoZa.Properties.Resources.zoomIn_16;
            this.buttonZoomPlus.Values.Text = "";
            this.buttonZoomPlus.Click += new System.EventHandler(this.buttonZoomPlus_Click);
            // 
            // buttonZoom1
            // 
            this.buttonZoom1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonZoom1.AutoSize = true;
            this.buttonZoom1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoom1.Enabled = false;
            this.buttonZoom1.Location = new System.Drawing.Point(558, 4);
            this.buttonZoom1.Margin = new System.Windows.Forms.Padding(4);
            this.buttonZoom1.Name = "buttonZoom1";
            this.buttonZoom1.Size = new System.Drawing.Size(54, 54);
            this.buttonZoom1.TabIndex = 3;
            this.buttonZoom1.Values.Image = global::EvvoZa.Properties.Resources.zoomAdjust_32;
            this.buttonZoom1.Values.Text = "";
            this.buttonZoom1.Click += new System.EventHandler(this.buttonZoom1_Click);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.kryptonLabel1.Location = new System.Drawing.Point(510, 15);
            this.kryptonLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(40, 32);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Values.Text = "1:1";
            // 
            // parentTableFormDataGridViewcontextMenu
            // 
            this.parentTableFormDataGridViewcontextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems5,
            this.kryptonContextMenuSeparator3,
            this.kryptonContextMenuItems1,
            this.kryptonContextMenuSeparator1,
            this.kryptonContextMenuItems2,
            this.kryptonContextMenuSeparator2,
            this.kryptonContextMenuItems4});
            this.parentTableFormDataGridViewcontextMenu.Tag = "parentTableFormDataGridViewcontextMenu";
            this.parentTableFormDataGridViewcontextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.parentTableFormDataGridViewcontextMenu_Opening);
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuAddLink,
            this.contextMenuRenumerateRow});
            this.kryptonContextMenuItems5.Visible = false;
            // 
            // contextMenuAddLink
            // 
            this.contextMenuAddLink.Image = global::EvvoZa.Properties.Resources.electric_circuit_32;
            this.contextMenuAddLink.Text = "addLink";
            this.contextMenuAddLink.Click += new System.EventHandler(this.contextMenuAddLink_Click);
            // 
            // contextMenuRenumerateRow
            // 
            this.contextMenuRenumerateRow.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuRenumerateRow.Image")));
            this.contextMenuRenumerateRow.Tag = "contextMenuRenumerateRow";
            this.contextMenuRenumerateRow.Text = "contextMenuRenumerateRow";
            this.contextMenuRenumerateRow.Click += new System.EventHandler(this.contextMenuRenumerateRow_Click);
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contexMenuCopy,
            this.contextMenuCut,
            this.contextMenuPast,
            this.contextMenuDelete});
            // 
            // contexMenuCopy
            // 
            this.contexMenuCopy.Image = global::EvvoZa.Properties.Resources.copy_32;
            this.contexMenuCopy.Tag = "contexMenuCopy";
            this.contexMenuCopy.Text = "contexMenuCopy";
            this.contexMenuCopy.Click += new System.EventHandler(this.contexMenuCopy_Click);
            // 
            // contextMenuCut
            // 
            this.contextMenuCut.Image = global::EvvoZa.Properties.Resources.cut_32;
            this.contextMenuCut.Tag = "contextMenuCut";
            this.contextMenuCut.Text = "contextMenuCut";
            this.contextMenuCut.Click += new System.EventHandler(this.contextMenuCut_Click);
            // 
            // contextMenuPast
            // 
            this.contextMenuPast.Image = global::EvvoZa.Properties.Resources.paste_orange_32;
            this.contextMenuPast.Tag = "contextMenuPast";
            this.contextMenuPast.Text = "contextMenuPast";
            this.contextMenuPast.Click += new System.EventHandler(this.contextMenuPast_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Image = global::EvvoZa.Properties.Resources.delete_32;
            this.contextMenuDelete.Tag = "contextMenuDelete";
            this.contextMenuDelete.Text = "contextMenuDelete";
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuDouble});
            // 
            // contextMenuDouble
            // 
            this.contextMenuDouble.Image = global::EvvoZa.Properties.Resources.powiel_16;
            this.contextMenuDouble.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3});
            this.contextMenuDouble.SplitSubMenu = true;
            this.contextMenuDouble.Tag = "contextMenuDouble";
            this.contextMenuDouble.Text = "contextMenuDouble";
            this.contextMenuDouble.Click += new System.EventHandler(this.contextMenuDouble_Click);
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuDoubleMany,
            this.contextMenuDoubleOnEnd,
            this.contextMenuDoubleOnEndMany});
            // 
            // contextMenuDoubleMany
            // 
            this.contextMenuDoubleMany.Image = global::EvvoZa.Properties.Resources.powielWielokrotnie_16;
            this.contextMenuDoubleMany.Tag = "contextMenuDoubleMany";
            this.contextMenuDoubleMany.Text = "contextMenuDoubleMany";
            this.contextMenuDoubleMany.Click += new System.EventHandler(this.contextMenuDoubleMany_Click);
            // 
            // contextMenuDoubleOnEnd
            // 
            this.contextMenuDoubleOnEnd.Image = global::EvvoZa.Properties.Resources.powielNaKoncu_16;
            this.contextMenuDoubleOnEnd.Tag = "contextMenuDoubleOnEnd";
            this.contextMenuDoubleOnEnd.Text = "contextMenuDoubleOnEnd";
            this.contextMenuDoubleOnEnd.Click += new System.EventHandler(this.contextMenuDoubleOnEnd_Click);
            // 
            // contextMenuDoubleOnEndMany
            // 
            this.contextMenuDoubleOnEndMany.Image = global::EvvoZa.Properties.Resources.powielWielokrotnieNaKoncu_16;
            this.contextMenuDoubleOnEndMany.Tag = "contextMenuDoubleOnEndMany";
            this.contextMenuDoubleOnEndMany.Text = "contextMenuDoubleOnEndMany";
            this.contextMenuDoubleOnEndMany.Click += new System.EventHandler(this.contextMenuDoubleOnEndMany_Click);
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuUp,
            this.contextMenuDown});
            // 
            // contextMenuUp
            // 
            this.contextMenuUp.Image = global::EvvoZa.Properties.Resources.up_32;
            this.contextMenuUp.Tag = "contextMenuUp";
            this.contextMenuUp.Text = "contextMenuUp";
            this.contextMenuUp.Click += new System.EventHandler(this.contextMenuUp_Click);
            // 
            // contextMenuDown
            // 
            this.contextMenuDown.Image = global::EvvoZa.Properties.Resources.down_32;
            this.contextMenuDown.Tag = "contextMenuDown";
            this.contextMenuDown.Text = "contextMenuDown";
            this.contextMenuDown.Click += new System.EventHandler(this.contextMenuDown_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.eb, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.PanelGorny, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(999, 737);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // eb
            // 
            this.eb.AutoSize = true;
            this.eb.ColumnCount = 7;
            this.eb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.eb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.eb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.eb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.eb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.eb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.eb.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.eb.Controls.Add(this.buttonZoomMinus, 4, 0);
            this.eb.Controls.Add(this.textBox_SearchText, 1, 0);
            this.eb.Controls.Add(this.trackBarZoom, 5, 0);
            this.eb.Controls.Add(this.kryptonLabel1, 2, 0);
            this.eb.Controls.Add(this.buttonZoomPlus, 6, 0);
            this.eb.Controls.Add(this.buttonZoom1, 3, 0);
            this.eb.Controls.Add(this.pictureBox1, 0, 0);
            this.eb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eb.Location = new System.Drawing.Point(0, 675);
            this.eb.Margin = new System.Windows.Forms.Padding(0);
            this.eb.Name = "tableLayoutPanel2";
            this.eb.RowCount = 1;
            this.eb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.eb.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.eb.Size = new System.Drawing.Size(999, 62);
            this.eb.TabIndex = 6;
            // 
            // textBox_SearchText
            // 
            this.textBox_SearchText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.textBox_SearchText.Location = new System.Drawing.Point(36, 12);
            this.textBox_SearchText.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_SearchText.Name = "textBox_SearchText";
            this.textBox_SearchText.Size = new System.Drawing.Size(267, 38);
            this.textBox_SearchText.TabIndex = 5;
            this.textBox_SearchText.WordWrap = false;
            this.textBox_SearchText.TextChanged += new System.EventHandler(this.textBox_SearchText_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBox1.Image = global::EvvoZa.Properties.Resources.find_24;
            this.pictureBox1.Location = new System.Drawing.Point(4, 19);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // parentTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "parentTableForm";
            this.Size = new System.Drawing.Size(999, 737);
            this.Resize += new System.EventHandler(this.parentTableForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.eb.ResumeLayout(false);
            this.eb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
