namespace EvvoZa.KontrolkiGlowne.OpcjeTabel
{
    partial class frmConfigTable
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelProtocolName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonDefaultName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.textBoxProtocolName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOK1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOptions = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.optionsMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.headerCurrentTable = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.defaultSetting = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.headerAllTable = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.defaultAllSetting = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.navigatiorColumns = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatiorColumns)).BeginInit();
            this.navigatiorColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelProtocolName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDefaultName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxProtocolName, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(601, 55);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelProtocolName
            // 
            this.labelProtocolName.Location = new System.Drawing.Point(3, 3);
            this.labelProtocolName.Name = "labelProtocolName";
            this.labelProtocolName.Size = new System.Drawing.Size(115, 20);
            this.labelProtocolName.TabIndex = 0;
            this.labelProtocolName.Tag = "labelProtocolName";
            this.labelProtocolName.Values.Text = "labelProtocolName";
            // 
            // buttonDefaultName
            // 
            this.buttonDefaultName.AutoSize = true;
            this.buttonDefaultName.Enabled = false;
            this.buttonDefaultName.Location = new System.Drawing.Point(576, 29);
            this.buttonDefaultName.Name = "buttonDefaultName";
            this.buttonDefaultName.Size = new System.Drawing.Size(22, 22);
            this.buttonDefaultName.TabIndex = 4;
            this.buttonDefaultName.Values.Image = global::EvvoZa.Properties.Resources.default2_16;
            this.buttonDefaultName.Values.Text = "";
            this.buttonDefaultName.Click += new System.EventHandler(this.buttonDefaultName_Click);
            // 
            // textBoxProtocolName
            // 
            this.textBoxProtocolName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxProtocolName.Location = new System.Drawing.Point(3, 29);
            this.textBoxProtocolName.Name = "textBoxProtocolName";
            this.textBoxProtocolName.Size = new System.Drawing.Size(567, 23);
            this.textBoxProtocolName.TabIndex = 5;
            this.textBoxProtocolName.TextChanged += new System.EventHandler(this.textBoxProtocolName_TextChanged);
            // 
            // buttonOK1
            // 
            this.buttonOK1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK1.AutoSize = true;
            this.buttonOK1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonOK1.Enabled = false;
            this.buttonOK1.Location = new System.Drawing.Point(285, 28);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.Size = new System.Drawing.Size(104, 38);
            this.buttonOK1.TabIndex = 3;
            this.buttonOK1.Tag = "buttonOK1";
            this.buttonOK1.Values.Image = global::EvvoZa.Properties.Resources.upload_default_32;
            this.buttonOK1.Values.Text = "buttonOK1";
            this.buttonOK1.Click += new System.EventHandler(this.buttonOK1_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(395, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(105, 60);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonCancel.Location = new System.Drawing.Point(506, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 60);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = global::EvvoZa.Properties.Resources.cancel_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOptions
            // 
            this.buttonOptions.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonOptions.AutoSize = true;
            this.buttonOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOptions.KryptonContextMenu = this.optionsMenu;
            this.buttonOptions.Location = new System.Drawing.Point(6, 25);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(34, 22);
            this.buttonOptions.Splitter = false;
            this.buttonOptions.TabIndex = 2;
            this.buttonOptions.Tag = "buttonOptions";
            this.buttonOptions.Values.Image = global::EvvoZa.Properties.Resources.options_16;
            this.buttonOptions.Values.Text = "";
            // 
            // optionsMenu
            // 
            this.optionsMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1,
            this.kryptonContextMenuItems2});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.headerCurrentTable,
            this.defaultSetting});
            this.kryptonContextMenuItems1.StandardStyle = false;
            // 
            // headerCurrentTable
            // 
            this.headerCurrentTable.ExtraText = "";
            this.headerCurrentTable.Tag = "headerCurrentTable";
            this.headerCurrentTable.Text = "headerCurrentTable";
            // 
            // defaultSetting
            // 
            this.defaultSetting.Image = global::EvvoZa.Properties.Resources.load_default_32;
            this.defaultSetting.Tag = "defaultSetting";
            this.defaultSetting.Text = "defaultSetting";
            this.defaultSetting.Click += new System.EventHandler(this.defaultSetting_Click);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.headerAllTable,
            this.defaultAllSetting});
            // 
            // headerAllTable
            // 
            this.headerAllTable.ExtraText = "";
            this.headerAllTable.Tag = "headerAllTable";
            this.headerAllTable.Text = "headerAllTable";
            // 
            // defaultAllSetting
            // 
            this.defaultAllSetting.Tag = "defaultAllSetting";
            this.defaultAllSetting.Text = "defaultAllSetting";
            // 
            // navigatiorColumns
            // 
            this.navigatiorColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navigatiorColumns.AutoSize = true;
            this.navigatiorColumns.Bar.BarMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.Text;
            this.navigatiorColumns.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.navigatiorColumns.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this.navigatiorColumns.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.SameWidthAndHeight;
            this.navigatiorColumns.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.SmoothOutsize;
            this.navigatiorColumns.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.LowProfile;
            this.navigatiorColumns.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.navigatiorColumns.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.navigatiorColumns.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.navigatiorColumns.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this.navigatiorColumns.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.navigatiorColumns.Button.ContextButtonShortcut = System.Windows.Forms.Keys.None;
            this.navigatiorColumns.Button.NextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            this.navigatiorColumns.Button.NextButton.UniqueName = "87B3F01691F44B0B6EB45B09AA1CF080";
            this.navigatiorColumns.Button.NextButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.MoveBar;
            this.navigatiorColumns.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.ShowEnabled;
            this.navigatiorColumns.Button.PreviousButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.navigatiorColumns.Button.PreviousButton.UniqueName = "982208C41A974ADF6FB50D925A94FDC4";
            this.navigatiorColumns.Button.PreviousButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.MoveBar;
            this.navigatiorColumns.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.ShowEnabled;
            this.navigatiorColumns.Group.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.HeaderForm;
            this.navigatiorColumns.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.navigatiorColumns.Location = new System.Drawing.Point(3, 74);
            this.navigatiorColumns.Name = "navigatiorColumns";
            this.navigatiorColumns.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupInside;
            this.navigatiorColumns.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.HeaderForm;
            this.navigatiorColumns.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage1,
            this.kryptonPage2});
            this.navigatiorColumns.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.navigatiorColumns.SelectedIndex = 0;
            this.navigatiorColumns.Size = new System.Drawing.Size(611, 459);
            this.navigatiorColumns.TabIndex = 3;
            this.navigatiorColumns.Text = "kryptonNavigator1";
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.Size = new System.Drawing.Size(517, 457);
            this.kryptonPage1.Text = "kryptonPage1";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "D3B0DB0A9ED84439C6A0E6625F03B455";
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(517, 457);
            this.kryptonPage2.Text = "kryptonPage2";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "2E0A367A6A0045AE5AA1A09615264423";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.navigatiorColumns, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.kryptonGroup1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(617, 608);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.buttonCancel, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonOK, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonOK1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonOptions, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 536);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(617, 72);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Location = new System.Drawing.Point(5, 5);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(607, 61);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup1.StateCommon.Border.Rounding = 5;
            this.kryptonGroup1.TabIndex = 4;
            // 
            // frmConfigTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(617, 608);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmConfigTable";
            this.Shown += new System.EventHandler(this.frmConfigTable_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatiorColumns)).EndInit();
            this.navigatiorColumns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProtocolName;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator navigatiorColumns;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDefaultName;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton buttonOptions;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu optionsMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem defaultSetting;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading headerAllTable;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem defaultAllSetting;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading headerCurrentTable;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxProtocolName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
    }
}
