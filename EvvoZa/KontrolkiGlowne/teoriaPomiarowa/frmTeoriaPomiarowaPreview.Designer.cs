namespace EvvoZa.KontrolkiGlowne.teoriaPomiarowa
{
    partial class frmTeoriaPomiarowaPreview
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageDataBase = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.gridViewAktyFromDataBase = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonShowDocument = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUseFabricalDocument = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUseCustomDocument = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.pageProtocol = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.gridViewAktyFromProtocol = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDeleteToProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonLoadDefaultToProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonAddToProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.buttonLoadDefault = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOpenFromProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageDataBase)).BeginInit();
            this.pageDataBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAktyFromDataBase)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageProtocol)).BeginInit();
            this.pageProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAktyFromProtocol)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Group.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonNavigator1.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupInside;
            this.kryptonNavigator1.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageDataBase,
            this.pageProtocol});
            this.kryptonNavigator1.SelectedIndex = 1;
            this.kryptonNavigator1.Size = new System.Drawing.Size(1084, 379);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageDataBase
            // 
            this.pageDataBase.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageDataBase.Controls.Add(this.gridViewAktyFromDataBase);
            this.pageDataBase.Controls.Add(this.tableLayoutPanel1);
            this.pageDataBase.Flags = 65534;
            this.pageDataBase.LastVisibleSet = true;
            this.pageDataBase.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageDataBase.Name = "pageDataBase";
            this.pageDataBase.Size = new System.Drawing.Size(1082, 347);
            this.pageDataBase.Text = "pageDataBase";
            this.pageDataBase.ToolTipTitle = "Page ToolTip";
            this.pageDataBase.UniqueName = "3767410BA7964999CE9CEEB7E71DA47F";
            // 
            // gridViewAktyFromDataBase
            // 
            this.gridViewAktyFromDataBase.AllowUserToAddRows = false;
            this.gridViewAktyFromDataBase.AllowUserToDeleteRows = false;
            this.gridViewAktyFromDataBase.AllowUserToResizeColumns = false;
            this.gridViewAktyFromDataBase.AllowUserToResizeRows = false;
            this.gridViewAktyFromDataBase.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewAktyFromDataBase.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridViewAktyFromDataBase.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewAktyFromDataBase.ColumnHeadersVisible = false;
            this.gridViewAktyFromDataBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewAktyFromDataBase.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridViewAktyFromDataBase.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.gridViewAktyFromDataBase.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.gridViewAktyFromDataBase.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.gridViewAktyFromDataBase.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.gridViewAktyFromDataBase.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.gridViewAktyFromDataBase.Location = new System.Drawing.Point(0, 51);
            this.gridViewAktyFromDataBase.Name = "gridViewAktyFromDataBase";
            this.gridViewAktyFromDataBase.ReadOnly = true;
            this.gridViewAktyFromDataBase.RowHeadersWidth = 4;
            this.gridViewAktyFromDataBase.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridViewAktyFromDataBase.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridViewAktyFromDataBase.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewAktyFromDataBase.ShowCellErrors = false;
            this.gridViewAktyFromDataBase.ShowCellToolTips = false;
            this.gridViewAktyFromDataBase.ShowEditingIcon = false;
            this.gridViewAktyFromDataBase.ShowRowErrors = false;
            this.gridViewAktyFromDataBase.Size = new System.Drawing.Size(1082, 296);
            this.gridViewAktyFromDataBase.TabIndex = 1;
            this.gridViewAktyFromDataBase.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewAktyFromDataBase_CellContentClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonShowDocument, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonUseFabricalDocument, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonUseCustomDocument, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1082, 51);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonShowDocument
            // 
            this.buttonShowDocument.AutoSize = true;
            this.buttonShowDocument.Location = new System.Drawing.Point(413, 3);
            this.buttonShowDocument.Name = "buttonShowDocument";
            this.buttonShowDocument.Size = new System.Drawing.Size(194, 38);
            this.buttonShowDocument.TabIndex = 2;
            this.buttonShowDocument.Values.Image = global::EvvoZa.Properties.Resources.open_32;
            this.buttonShowDocument.Values.Text = "buttonDeleteFromDataBase";
            this.buttonShowDocument.Click += new System.EventHandler(this.buttonOpenDocumentFromDataBase_Click);
            // 
            // buttonUseFabricalDocument
            // 
            this.buttonUseFabricalDocument.AutoSize = true;
            this.buttonUseFabricalDocument.Location = new System.Drawing.Point(208, 3);
            this.buttonUseFabricalDocument.Name = "buttonUseFabricalDocument";
            this.buttonUseFabricalDocument.Size = new System.Drawing.Size(199, 38);
            this.buttonUseFabricalDocument.TabIndex = 1;
            this.buttonUseFabricalDocument.Values.Image = global::EvvoZa.Properties.Resources.Lock;
            this.buttonUseFabricalDocument.Values.Text = "buttonUseFabricalDocument";
            this.buttonUseFabricalDocument.Click += new System.EventHandler(this.buttonUseCustomDocumentToDataBase_Click);
            // 
            // buttonUseCustomDocument
            // 
            this.buttonUseCustomDocument.AutoSize = true;
            this.buttonUseCustomDocument.Location = new System.Drawing.Point(3, 3);
            this.buttonUseCustomDocument.Name = "buttonUseCustomDocument";
            this.buttonUseCustomDocument.Size = new System.Drawing.Size(199, 38);
            this.buttonUseCustomDocument.TabIndex = 0;
            this.buttonUseCustomDocument.Values.Image = global::EvvoZa.Properties.Resources.pdf_icon_32;
            this.buttonUseCustomDocument.Values.Text = "buttonUseCustomDocument";
            this.buttonUseCustomDocument.Click += new System.EventHandler(this.buttonUseFabricaldocumentDataBase_Click);
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonBorderEdge2.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonBorderEdge2, 3);
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(3, 47);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(1076, 1);
            this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // pageProtocol
            // 
            this.pageProtocol.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageProtocol.Controls.Add(this.gridViewAktyFromProtocol);
            this.pageProtocol.Controls.Add(this.tableLayoutPanel2);
            this.pageProtocol.Flags = 65534;
            this.pageProtocol.LastVisibleSet = true;
            this.pageProtocol.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageProtocol.Name = "pageProtocol";
            this.pageProtocol.Size = new System.Drawing.Size(1082, 347);
            this.pageProtocol.Text = "pageProtocol";
            this.pageProtocol.ToolTipTitle = "Page ToolTip";
            this.pageProtocol.UniqueName = "968D68EC94654538AFB5E94188596C41";
            // 
            // gridViewAktyFromProtocol
            // 
            this.gridViewAktyFromProtocol.AllowUserToAddRows = false;
            this.gridViewAktyFromProtocol.AllowUserToDeleteRows = false;
            this.gridViewAktyFromProtocol.AllowUserToResizeColumns = false;
            this.gridViewAktyFromProtocol.AllowUserToResizeRows = false;
            this.gridViewAktyFromProtocol.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridViewAktyFromProtocol.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridViewAktyFromProtocol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewAktyFromProtocol.ColumnHeadersVisible = false;
            this.gridViewAktyFromProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridViewAktyFromProtocol.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.gridViewAktyFromProtocol.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.gridViewAktyFromProtocol.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.gridViewAktyFromProtocol.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.gridViewAktyFromProtocol.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.gridViewAktyFromProtocol.Location = new System.Drawing.Point(0, 67);
            this.gridViewAktyFromProtocol.Name = "gridViewAktyFromProtocol";
            this.gridViewAktyFromProtocol.ReadOnly = true;
            this.gridViewAktyFromProtocol.RowHeadersWidth = 4;
            this.gridViewAktyFromProtocol.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridViewAktyFromProtocol.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gridViewAktyFromProtocol.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewAktyFromProtocol.ShowCellErrors = false;
            this.gridViewAktyFromProtocol.ShowCellToolTips = false;
            this.gridViewAktyFromProtocol.ShowEditingIcon = false;
            this.gridViewAktyFromProtocol.ShowRowErrors = false;
            this.gridViewAktyFromProtocol.Size = new System.Drawing.Size(1082, 280);
            this.gridViewAktyFromProtocol.TabIndex = 2;
            this.gridViewAktyFromProtocol.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewAktyFromProtocol_CellContentClick);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.buttonDeleteToProtocol, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonLoadDefaultToProtocol, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonAddToProtocol, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.kryptonBorderEdge1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonLoadDefault, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonOpenFromProtocol, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.kryptonBorderEdge3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1082, 67);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // buttonDeleteToProtocol
            // 
            this.buttonDeleteToProtocol.AutoSize = true;
            this.buttonDeleteToProtocol.Location = new System.Drawing.Point(383, 3);
            this.buttonDeleteToProtocol.Name = "buttonDeleteToProtocol";
            this.buttonDeleteToProtocol.Size = new System.Drawing.Size(175, 38);
            this.buttonDeleteToProtocol.TabIndex = 2;
            this.buttonDeleteToProtocol.Values.Image = global::EvvoZa.Properties.Resources.delete_32;
            this.buttonDeleteToProtocol.Values.Text = "buttonDeleteToProtocol";
            this.buttonDeleteToProtocol.Click += new System.EventHandler(this.buttonDeleteFromProtocol_Click);
            // 
            // buttonLoadDefaultToProtocol
            // 
            this.buttonLoadDefaultToProtocol.AutoSize = true;
            this.buttonLoadDefaultToProtocol.Location = new System.Drawing.Point(171, 3);
            this.buttonLoadDefaultToProtocol.Name = "buttonLoadDefaultToProtocol";
            this.buttonLoadDefaultToProtocol.Size = new System.Drawing.Size(206, 38);
            this.buttonLoadDefaultToProtocol.TabIndex = 1;
            this.buttonLoadDefaultToProtocol.Values.Image = global::EvvoZa.Properties.Resources.edit_32;
            this.buttonLoadDefaultToProtocol.Values.Text = "buttonLoadDefaultToProtocol";
            this.buttonLoadDefaultToProtocol.Click += new System.EventHandler(this.buttonLoadDefaultToProtocol_Click);
            // 
            // buttonAddToProtocol
            // 
            this.buttonAddToProtocol.AutoSize = true;
            this.buttonAddToProtocol.Location = new System.Drawing.Point(3, 3);
            this.buttonAddToProtocol.Name = "buttonAddToProtocol";
            this.buttonAddToProtocol.Size = new System.Drawing.Size(162, 38);
            this.buttonAddToProtocol.TabIndex = 0;
            this.buttonAddToProtocol.Values.Image = global::EvvoZa.Properties.Resources.add_32;
            this.buttonAddToProtocol.Values.Text = "buttonAddToProtocol";
            this.buttonAddToProtocol.Click += new System.EventHandler(this.buttonAddToProtocol_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.kryptonBorderEdge1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(564, 3);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(1, 54);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // buttonLoadDefault
            // 
            this.buttonLoadDefault.AutoSize = true;
            this.buttonLoadDefault.Location = new System.Drawing.Point(571, 3);
            this.buttonLoadDefault.Name = "buttonLoadDefault";
            this.buttonLoadDefault.Size = new System.Drawing.Size(146, 38);
            this.buttonLoadDefault.TabIndex = 4;
            this.buttonLoadDefault.Values.Image = global::EvvoZa.Properties.Resources.load_default_32;
            this.buttonLoadDefault.Values.Text = "buttonLoadDefault";
            this.buttonLoadDefault.Click += new System.EventHandler(this.buttonLoadDefault_Click);
            // 
            // buttonOpenFromProtocol
            // 
            this.buttonOpenFromProtocol.AutoSize = true;
            this.buttonOpenFromProtocol.Location = new System.Drawing.Point(723, 3);
            this.buttonOpenFromProtocol.Name = "buttonOpenFromProtocol";
            this.buttonOpenFromProtocol.Size = new System.Drawing.Size(184, 38);
            this.buttonOpenFromProtocol.TabIndex = 5;
            this.buttonOpenFromProtocol.Tag = "buttonOpenFromProtocol";
            this.buttonOpenFromProtocol.Values.Image = global::EvvoZa.Properties.Resources.open_32;
            this.buttonOpenFromProtocol.Values.Text = "buttonOpenFromProtocol";
            this.buttonOpenFromProtocol.Click += new System.EventHandler(this.buttonOpenFromProtocol_Click);
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonBorderEdge3.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.tableLayoutPanel2.SetColumnSpan(this.kryptonBorderEdge3, 6);
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(3, 63);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(1076, 1);
            this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
            // 
            // frmTeoriaPomiarowaPreview
            // 
            this.AllowStatusStripMerge = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1084, 379);
            this.Controls.Add(this.kryptonNavigator1);
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "frmTeoriaPomiarowaPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTeoriaPomiarowaPreview";
            this.Load += new System.EventHandler(this.frmAktyPrawnePreview_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageDataBase)).EndInit();
            this.pageDataBase.ResumeLayout(false);
            this.pageDataBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAktyFromDataBase)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageProtocol)).EndInit();
            this.pageProtocol.ResumeLayout(false);
            this.pageProtocol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAktyFromProtocol)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageDataBase;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageProtocol;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridViewAktyFromDataBase;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUseCustomDocument;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUseFabricalDocument;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonShowDocument;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridViewAktyFromProtocol;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDeleteToProtocol;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonLoadDefaultToProtocol;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddToProtocol;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonLoadDefault;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOpenFromProtocol;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
    }
}
