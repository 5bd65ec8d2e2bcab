namespace EvvoZa.KontrolkiGlowne
{
    partial class frmOpenFileProtocol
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFolder = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxFolder = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelFile = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxFile = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelFolder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFolder, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelFile, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFile, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(443, 159);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelFolder
            // 
            this.labelFolder.Location = new System.Drawing.Point(3, 3);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(80, 20);
            this.labelFolder.TabIndex = 0;
            this.labelFolder.Values.Text = "labelFolder";
            // 
            // comboBoxFolder
            // 
            this.comboBoxFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFolder.Location = new System.Drawing.Point(3, 29);
            this.comboBoxFolder.Name = "comboBoxFolder";
            this.comboBoxFolder.Size = new System.Drawing.Size(437, 21);
            this.comboBoxFolder.TabIndex = 1;
            this.comboBoxFolder.SelectedIndexChanged += new System.EventHandler(this.comboBoxFolder_SelectedIndexChanged);
            // 
            // labelFile
            // 
            this.labelFile.Location = new System.Drawing.Point(3, 56);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(80, 20);
            this.labelFile.TabIndex = 2;
            this.labelFile.Values.Text = "labelFile";
            // 
            // comboBoxFile
            // 
            this.comboBoxFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFile.Location = new System.Drawing.Point(3, 82);
            this.comboBoxFile.Name = "comboBoxFile";
            this.comboBoxFile.Size = new System.Drawing.Size(437, 21);
            this.comboBoxFile.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.AutoSize = true;
            this.buttonOK.Location = new System.Drawing.Point(309, 113);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(131, 25);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // frmOpenFileProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(453, 169);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOpenFileProtocol";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenFileProtocol";
            this.Load += new System.EventHandler(this.frmOpenFileProtocol_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFolder;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxFolder;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFile;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxFile;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
    }
}
