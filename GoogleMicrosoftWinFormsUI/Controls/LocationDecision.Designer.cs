using System;
using GMA = GoogleMicrosoftAPI.GMA.Utilities.GMA;
using ComponentFactory.Krypton.Toolkit;
using GoogleMicrosoftWinFormsUI.Properties;

namespace GoogleMicrosoftWinFormsUI.Controls
{
    partial class LocationDecision
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonLocal = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonGoogleDrive = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOneDrive = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonLocal, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonGoogleDrive, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonOneDrive, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(701, 92);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // buttonLocal
            // 
            this.buttonLocal.AutoSize = true;
            this.buttonLocal.Location = new System.Drawing.Point(13, 12);
            this.buttonLocal.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.buttonLocal.Name = "buttonLocal";
            this.buttonLocal.Size = new System.Drawing.Size(126, 38);
            this.buttonLocal.TabIndex = 0;
            this.buttonLocal.Tag = "buttonLocal";
            this.buttonLocal.Values.Image = global::GoogleMicrosoftWinFormsUI.Properties.Resources.open_32;
            this.buttonLocal.Values.Text = "buttonLocal";
            this.buttonLocal.Click += new System.EventHandler(this.buttonLocal_Click);
            // 
            // buttonGoogleDrive
            // 
            this.buttonGoogleDrive.AutoSize = true;
            this.buttonGoogleDrive.Location = new System.Drawing.Point(165, 12);
            this.buttonGoogleDrive.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.buttonGoogleDrive.Name = "buttonGoogleDrive";
            this.buttonGoogleDrive.Size = new System.Drawing.Size(176, 38);
            this.buttonGoogleDrive.TabIndex = 1;
            this.buttonGoogleDrive.Tag = "buttonGoogleDrive";
            this.buttonGoogleDrive.Values.Image = global::GoogleMicrosoftWinFormsUI.Properties.Resources.GoogleDrive_32;
            this.buttonGoogleDrive.Values.Text = "buttonGoogleDrive";
            this.buttonGoogleDrive.Click += new System.EventHandler(this.buttonGoogleDrive_Click);
            // 
            // buttonOneDrive
            // 
            this.buttonOneDrive.AutoSize = true;
            this.buttonOneDrive.Location = new System.Drawing.Point(367, 12);
            this.buttonOneDrive.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.buttonOneDrive.Name = "buttonOneDrive";
            this.buttonOneDrive.Size = new System.Drawing.Size(154, 38);
            this.buttonOneDrive.TabIndex = 2;
            this.buttonOneDrive.Tag = "buttonOneDrive";
            this.buttonOneDrive.Values.Image = global::GoogleMicrosoftWinFormsUI.Properties.Resources.OneDrive_32;
            this.buttonOneDrive.Values.Text = "buttonOneDrive";
            this.buttonOneDrive.Visible = false;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(707, 98);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup1.StateCommon.Border.Rounding = 5;
            this.kryptonGroup1.TabIndex = 3;
            // 
            // LocationDecision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.kryptonGroup1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LocationDecision";
            this.Size = new System.Drawing.Size(707, 98);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KryptonButton buttonLocal;
        private KryptonButton buttonGoogleDrive;
        private KryptonButton buttonOneDrive;
        private KryptonGroup kryptonGroup1;
    }

    public partial class LocationDecision : System.Windows.Forms.UserControl
    {
        public delegate void EventHandlerLocalFile();
        public event EventHandlerLocalFile LocalFile;

        public delegate void EventHandlerDriveFile(GMA.Utilities.Enum.FileLocationType fileLocationType);
        public event EventHandlerDriveFile GoogleDrive;
        public event EventHandlerDriveFile OneDrive;

        public LocationDecision()
        {
            InitializeComponent();
            this.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlAlternate, PaletteState.Normal);
        }

        private void buttonLocal_Click(object sender, EventArgs e)
        {
            if (LocalFile != null)
                LocalFile();
        }

        private void buttonGoogleDrive_Click(object sender, EventArgs e)
        {
            if (GoogleDrive != null)
                GoogleDrive(GMA.Utilities.Enum.FileLocationType.GoogleDrive);
        }
    }
}
