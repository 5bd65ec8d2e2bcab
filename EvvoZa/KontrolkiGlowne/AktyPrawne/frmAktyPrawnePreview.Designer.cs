namespace EvvoZa.KontrolkiGlowne.AktyPrawne
{
    partial class frmAktyPrawnePreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageDataBase = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gridViewAktyFromDataBase = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonAddToDataBase = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDeleteFromDataBase = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pageProtocol = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gridViewAktyFromProtocol = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.buttonLoadDefault = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEditToProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDeleteToProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonAddToProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageDataBase)).BeginInit();
            this.pageDataBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAktyFromDataBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageProtocol)).BeginInit();
            this.pageProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).BeginInit();
            this.kryptonGroup2.Panel.SuspendLayout();
            this.kryptonGroup2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAktyFromProtocol)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Group.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.kryptonNavigator1.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormMain;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Margin = new System.Windows.Forms.Padding(6);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.HeaderGroup;
            this.kryptonNavigator1.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageDataBase,
            this.pageProtocol});
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(1830, 822);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageDataBase
            // 
            this.pageDataBase.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageDataBase.Controls.Add(this.kryptonGroup1);
            this.pageDataBase.Flags = 65534;
            this.pageDataBase.LastVisibleSet = true;
            this.pageDataBase.Margin = new System.Windows.Forms.Padding(6);
            this.pageDataBase.MinimumSize = new System.Drawing.Size(100, 100);
            this.pageDataBase.Name = "pageDataBase";
            this.pageDataBase.Padding = new System.Windows.Forms.Padding(10);
            this.pageDataBase.Size = new System.Drawing.Size(1828, 773);
            this.pageDataBase.Text = "pageDataBase";
            this.pageDataBase.ToolTipTitle = "Page ToolTip";
            this.pageDataBase.UniqueName = "3767410BA7964999CE9CEEB7E71DA47F";
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.Location = new System.Drawing.Point(10, 10);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(6);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(1808, 753);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonGroup1.StateCommon.Border.Rounding = 5;
            this.kryptonGroup1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gridViewAktyFromDataBase, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAddToDataBase, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonDeleteFromDataBase, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonEdit, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1802, 747);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gridViewAktyFromDataBase
            // 
            this.gridViewAktyFromDataBase.AllowUserToAddRows = false;
            this.gridViewAktyFromDataBase.AllowUserToDeleteRows = false;
            this.gridViewAktyFromDataBase.AllowUserToResizeColumns = false;
            this.gridViewAktyFromDataBase.AllowUserToResizeRows = false;
            this.gridViewAktyFromDataBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewAktyFromDataBase.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewAktyFromDataBase.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridViewAktyFromDataBase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewAktyFromDataBase.ColumnHeadersVisible = false;
            this.tableLayoutPanel1.SetColumnSpan(this.gridViewAktyFromDataBase, 3);
            this.gridViewAktyFromDataBase.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridViewAktyFromDataBase.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.List;
            this.gridViewAktyFromDataBase.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.gridViewAktyFromDataBase.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this.gridViewAktyFromDataBase.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this.gridViewAktyFromDataBase.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this.gridViewAktyFromDataBase.Location = new System.Drawing.Point(6, 59);
            this.gridViewAktyFromDataBase.Margin = new System.Windows.Forms.Padding(6);
            this.gridViewAktyFromDataBase.Name = "gridViewAktyFromDataBase";
            this.gridViewAktyFromDataBase.ReadOnly = true;
            this.gridViewAktyFromDataBase.RowHeadersVisible = false;
            this.gridViewAktyFromDataBase.RowHeadersWidth = 4;
            this.gridViewAktyFromDataBase.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridViewAktyFromDataBase.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridViewAktyFromDataBase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewAktyFromDataBase.ShowCellErrors = false;
            this.gridViewAktyFromDataBase.ShowCellToolTips = false;
            this.gridViewAktyFromDataBase.ShowEditingIcon = false;
            this.gridViewAktyFromDataBase.ShowRowErrors = false;
            this.gridViewAktyFromDataBase.Size = new System.Drawing.Size(1790, 682);
            this.gridViewAktyFromDataBase.TabIndex = 1;
            // 
            // buttonAddToDataBase
            // 
            this.buttonAddToDataBase.AutoSize = true;
            this.buttonAddToDataBase.Location = new System.Drawing.Point(6, 6);
            this.buttonAddToDataBase.Margin = new System.Windows.Forms.Padding(6);
            this.buttonAddToDataBase.Name = "buttonAddToDataBase";
            this.buttonAddToDataBase.Size = new System.Drawing.Size(295, 41);
            this.buttonAddToDataBase.TabIndex = 0;
            this.buttonAddToDataBase.Values.Image = global::EvvoZa.Properties.Resources.add_32;
            this.buttonAddToDataBase.Values.Text = "buttonAddToDataBase";
            this.buttonAddToDataBase.Click += new System.EventHandler(this.buttonAddToDataBase_Click);
            // 
            // buttonDeleteFromDataBase
            // 
            this.buttonDeleteFromDataBase.AutoSize = true;
            this.buttonDeleteFromDataBase.Location = new System.Drawing.Point(488, 6);
            this.buttonDeleteFromDataBase.Margin = new System.Windows.Forms.Padding(6);
            this.buttonDeleteFromDataBase.Name = "buttonDeleteFromDataBase";
            this.buttonDeleteFromDataBase.Size = new System.Drawing.Size(349, 41);
            this.buttonDeleteFromDataBase.TabIndex = 2;
            this.buttonDeleteFromDataBase.Values.Image = global::EvvoZa.Properties.Resources.delete_32;
            this.buttonDeleteFromDataBase.Values.Text = "buttonDeleteFromDataBase";
            this.buttonDeleteFromDataBase.Click += new System.EventHandler(this.buttonDeleteFromDataBase_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.AutoSize = true;
            this.buttonEdit.Location = new System.Drawing.Point(313, 6);
            this.buttonEdit.Margin = new System.Windows.Forms.Padding(6);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(163, 41);
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Values.Image = global::EvvoZa.Properties.Resources.edit_32;
            this.buttonEdit.Values.Text = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // pageProtocol
            // 
            this.pageProtocol.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageProtocol.Controls.Add(this.kryptonGroup2);
            this.pageProtocol.Flags = 65534;
            this.pageProtocol.LastVisibleSet = true;
            this.pageProtocol.Margin = new System.Windows.Forms.Padding(6);
            this.pageProtocol.MinimumSize = new System.Drawing.Size(100, 100);
            this.pageProtocol.Name = "pageProtocol";
            this.pageProtocol.Padding = new System.Windows.Forms.Padding(10);
            this.pageProtocol.Size = new System.Drawing.Size(1826, 906);
            this.pageProtocol.Text = "pageProtocol";
            this.pageProtocol.ToolTipTitle = "Page ToolTip";
            this.pageProtocol.UniqueName = "968D68EC94654538AFB5E94188596C41";
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup2.Location = new System.Drawing.Point(10, 10);
            this.kryptonGroup2.Margin = new System.Windows.Forms.Padding(6);
            this.kryptonGroup2.Name = "kryptonGroup2";
            // 
            // kryptonGroup2.Panel
            // 
            this.kryptonGroup2.Panel.Controls.Add(this.tableLayoutPanel2);
            this.kryptonGroup2.Size = new System.Drawing.Size(1806, 886);
            this.kryptonGroup2.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.kryptonGroup2.StateCommon.Border.Rounding = 5;
            this.kryptonGroup2.TabIndex = 2;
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
            this.tableLayoutPanel2.Controls.Add(this.gridViewAktyFromProtocol, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.kryptonBorderEdge1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonLoadDefault, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonEditToProtocol, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonDeleteToProtocol, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonAddToProtocol, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1800, 880);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // gridViewAktyFromProtocol
            // 
            this.gridViewAktyFromProtocol.AllowUserToAddRows = false;
            this.gridViewAktyFromProtocol.AllowUserToDeleteRows = false;
            this.gridViewAktyFromProtocol.AllowUserToResizeColumns = false;
            this.gridViewAktyFromProtocol.AllowUserToResizeRows = false;
            this.gridViewAktyFromProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewAktyFromProtocol.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewAktyFromProtocol.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridViewAktyFromProtocol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewAktyFromProtocol.ColumnHeadersVisible = false;
            this.tableLayoutPanel2.SetColumnSpan(this.gridViewAktyFromProtocol, 6);
            this.gridViewAktyFromProtocol.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.List;
            this.gridViewAktyFromProtocol.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.gridViewAktyFromProtocol.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this.gridViewAktyFromProtocol.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this.gridViewAktyFromProtocol.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this.gridViewAktyFromProtocol.Location = new System.Drawing.Point(6, 126);
            this.gridViewAktyFromProtocol.Margin = new System.Windows.Forms.Padding(6);
            this.gridViewAktyFromProtocol.Name = "gridViewAktyFromProtocol";
            this.gridViewAktyFromProtocol.RowHeadersVisible = false;
            this.gridViewAktyFromProtocol.RowHeadersWidth = 4;
            this.gridViewAktyFromProtocol.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridViewAktyFromProtocol.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gridViewAktyFromProtocol.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewAktyFromProtocol.ShowCellErrors = false;
            this.gridViewAktyFromProtocol.ShowCellToolTips = false;
            this.gridViewAktyFromProtocol.ShowEditingIcon = false;
            this.gridViewAktyFromProtocol.ShowRowErrors = false;
            this.gridViewAktyFromProtocol.Size = new System.Drawing.Size(1788, 748);
            this.gridViewAktyFromProtocol.TabIndex = 2;
            this.gridViewAktyFromProtocol.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewAktyFromProtocol_CellContentClick);
            this.gridViewAktyFromProtocol.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewAktyFromProtocol_CellValueChanged);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(920, 6);
            this.kryptonBorderEdge1.Margin = new System.Windows.Forms.Padding(6);
            this.kryptonBorderEdge1.MinimumSize = new System.Drawing.Size(2, 2);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(2, 108);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // buttonLoadDefault
            // 
            this.buttonLoadDefault.AutoSize = true;
            this.buttonLoadDefault.Location = new System.Drawing.Point(933, 6);
            this.buttonLoadDefault.Margin = new System.Windows.Forms.Padding(6);
            this.buttonLoadDefault.Name = "buttonLoadDefault";
            this.buttonLoadDefault.Size = new System.Drawing.Size(253, 41);
            this.buttonLoadDefault.TabIndex = 4;
            this.buttonLoadDefault.Values.Image = global::EvvoZa.Properties.Resources.load_default_32;
            this.buttonLoadDefault.Values.Text = "buttonLoadDefault";
            this.buttonLoadDefault.Click += new System.EventHandler(this.buttonLoadDefault_Click);
            // 
            // buttonEditToProtocol
            // 
            this.buttonEditToProtocol.AutoSize = true;
            this.buttonEditToProtocol.Location = new System.Drawing.Point(303, 6);
            this.buttonEditToProtocol.Margin = new System.Windows.Forms.Padding(6);
            this.buttonEditToProtocol.Name = "buttonEditToProtocol";
            this.buttonEditToProtocol.Size = new System.Drawing.Size(282, 41);
            this.buttonEditToProtocol.TabIndex = 1;
            this.buttonEditToProtocol.Values.Image = global::EvvoZa.Properties.Resources.edit_32;
            this.buttonEditToProtocol.Values.Text = "buttonEditToProtocol";
            this.buttonEditToProtocol.Click += new System.EventHandler(this.buttonEditProtocol_Click);
            // 
            // buttonDeleteToProtocol
            // 
            this.buttonDeleteToProtocol.AutoSize = true;
            this.buttonDeleteToProtocol.Location = new System.Drawing.Point(597, 6);
            this.buttonDeleteToProtocol.Margin = new System.Windows.Forms.Padding(6);
            this.buttonDeleteToProtocol.Name = "buttonDeleteToProtocol";
            this.buttonDeleteToProtocol.Size = new System.Drawing.Size(311, 41);
            this.buttonDeleteToProtocol.TabIndex = 2;
            this.buttonDeleteToProtocol.Values.Image = global::EvvoZa.Properties.Resources.delete_32;
            this.buttonDeleteToProtocol.Values.Text = "buttonDeleteToProtocol";
            this.buttonDeleteToProtocol.Click += new System.EventHandler(this.buttonDeleteFromProtocol_Click);
            // 
            // buttonAddToProtocol
            // 
            this.buttonAddToProtocol.AutoSize = true;
            this.buttonAddToProtocol.Location = new System.Drawing.Point(6, 6);
            this.buttonAddToProtocol.Margin = new System.Windows.Forms.Padding(6);
            this.buttonAddToProtocol.Name = "buttonAddToProtocol";
            this.buttonAddToProtocol.Size = new System.Drawing.Size(285, 41);
            this.buttonAddToProtocol.TabIndex = 0;
            this.buttonAddToProtocol.Values.Image = global::EvvoZa.Properties.Resources.add_32;
            this.buttonAddToProtocol.Values.Text = "buttonAddToProtocol";
            this.buttonAddToProtocol.Click += new System.EventHandler(this.buttonAddToProtocol_Click);
            // 
            // frmAktyPrawnePreview
            // 
            this.AllowStatusStripMerge = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1830, 822);
            this.Controls.Add(this.kryptonNavigator1);
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.WindowFormPrimary;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MinimumSize = new System.Drawing.Size(1367, 709);
            this.Name = "frmAktyPrawnePreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmAktyPrawnePreview";
            this.Load += new System.EventHandler(this.frmAktyPrawnePreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageDataBase)).EndInit();
            this.pageDataBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAktyFromDataBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageProtocol)).EndInit();
            this.pageProtocol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).EndInit();
            this.kryptonGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).EndInit();
            this.kryptonGroup2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAktyFromProtocol)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageDataBase;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageProtocol;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridViewAktyFromDataBase;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddToDataBase;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDeleteFromDataBase;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridViewAktyFromProtocol;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDeleteToProtocol;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEditToProtocol;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddToProtocol;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonLoadDefault;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup2;
    }
}
