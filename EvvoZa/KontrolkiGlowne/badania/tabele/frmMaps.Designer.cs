namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class frmMaps
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GMap.NET.WindowsForms.GMapControl _maps;
        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox text_satellite;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonSave;
        private ComponentFactory.Krypton.Toolkit.KryptonButton zoom_minus;
        private ComponentFactory.Krypton.Toolkit.KryptonButton zoom_plus;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelZoom;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAuto;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.zoom_minus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.text_satellite = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.zoom_plus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelZoom = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxAuto = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this._maps = new GMap.NET.WindowsForms.GMapControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._maps, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 441);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Location = new System.Drawing.Point(5, 5);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel2);
            this.kryptonGroup1.Size = new System.Drawing.Size(774, 76);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup1.StateCommon.Border.Rounding = 5;
            this.kryptonGroup1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.zoom_minus, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.text_satellite, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonSave, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.zoom_plus, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelZoom, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxAuto, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(768, 70);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // zoom_minus
            // 
            this.zoom_minus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.zoom_minus.AutoSize = true;
            this.zoom_minus.Enabled = false;
            this.zoom_minus.Location = new System.Drawing.Point(251, 29);
            this.zoom_minus.Name = "zoom_minus";
            this.zoom_minus.Size = new System.Drawing.Size(38, 38);
            this.zoom_minus.TabIndex = 4;
            this.zoom_minus.Values.Image = global::EvvoZa.Properties.Resources.zoomOut32;
            this.zoom_minus.Values.Text = "";
            this.zoom_minus.Click += new System.EventHandler(this.zoom_minus_Click);
            // 
            // text_satellite
            // 
            this.text_satellite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.text_satellite.Location = new System.Drawing.Point(3, 38);
            this.text_satellite.Name = "text_satellite";
            this.text_satellite.Size = new System.Drawing.Size(91, 20);
            this.text_satellite.TabIndex = 1;
            this.text_satellite.Tag = "text_satellite";
            this.text_satellite.Values.Text = "text_satellite";
            this.text_satellite.Visible = false;
            this.text_satellite.CheckedChanged += new System.EventHandler(this.text_satellite_CheckedChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonSave.AutoSize = true;
            this.buttonSave.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(659, 29);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(106, 38);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Tag = "buttonSave";
            this.buttonSave.Values.Image = global::EvvoZa.Properties.Resources.add_32;
            this.buttonSave.Values.Text = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // zoom_plus
            // 
            this.zoom_plus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.zoom_plus.AutoSize = true;
            this.zoom_plus.Enabled = false;
            this.zoom_plus.Location = new System.Drawing.Point(207, 29);
            this.zoom_plus.Name = "zoom_plus";
            this.zoom_plus.Size = new System.Drawing.Size(38, 38);
            this.zoom_plus.TabIndex = 3;
            this.zoom_plus.Values.Image = global::EvvoZa.Properties.Resources.zoomIn_32;
            this.zoom_plus.Values.Text = "";
            this.zoom_plus.Click += new System.EventHandler(this.zoom_plus_Click);
            // 
            // labelZoom
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.labelZoom, 4);
            this.labelZoom.Location = new System.Drawing.Point(3, 3);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(69, 20);
            this.labelZoom.TabIndex = 5;
            this.labelZoom.Values.Text = "labelZoom";
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAuto.Checked = true;
            this.checkBoxAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAuto.Location = new System.Drawing.Point(100, 38);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new System.Drawing.Size(101, 20);
            this.checkBoxAuto.TabIndex = 7;
            this.checkBoxAuto.Tag = "";
            this.checkBoxAuto.Values.Text = "checkBoxAuto";
            this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
            // 
            // _maps
            // 
            this._maps.Bearing = 0F;
            this._maps.CanDragMap = false;
            this._maps.Dock = System.Windows.Forms.DockStyle.Fill;
            this._maps.EmptyTileColor = System.Drawing.Color.Navy;
            this._maps.GrayScaleMode = false;
            this._maps.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this._maps.LevelsKeepInMemory = 5;
            this._maps.Location = new System.Drawing.Point(3, 87);
            this._maps.MarkersEnabled = true;
            this._maps.MaxZoom = 2;
            this._maps.MinZoom = 2;
            this._maps.MouseWheelZoomEnabled = false;
            this._maps.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionWithoutCenter;
            this._maps.Name = "_maps";
            this._maps.NegativeMode = false;
            this._maps.PolygonsEnabled = true;
            this._maps.RetryLoadTile = 0;
            this._maps.RoutesEnabled = true;
            this._maps.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this._maps.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this._maps.ShowTileGridLines = false;
            this._maps.Size = new System.Drawing.Size(778, 351);
            this._maps.TabIndex = 0;
            this._maps.Zoom = 2D;
            // 
            // frmMaps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 441);
            this.Controls.Add(this.tableLayoutPanel1);
            this.GroupBorderStyle = (ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)22;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "frmMaps";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmMaps";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
