namespace GoogleMicrosoftWinFormsUI.GMWFU.Controls
{
    partial class CreateNewFileProtocol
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFolder = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelNewFile = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNewFile = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonCreateFolder = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelFolder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonComboBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelNewFile, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNewFile, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonCreateFolder, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 1, 4);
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
            // kryptonComboBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonComboBox1, 2);
            this.kryptonComboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBox1.Location = new System.Drawing.Point(3, 29);
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.Size = new System.Drawing.Size(437, 21);
            this.kryptonComboBox1.TabIndex = 1;
            // 
            // labelNewFile
            // 
            this.labelNewFile.Location = new System.Drawing.Point(3, 56);
            this.labelNewFile.Name = "labelNewFile";
            this.labelNewFile.Size = new System.Drawing.Size(80, 20);
            this.labelNewFile.TabIndex = 2;
            this.labelNewFile.Values.Text = "labelNewFile";
            // 
            // textBoxNewFile
            // 
            this.textBoxNewFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNewFile.Location = new System.Drawing.Point(3, 82);
            this.textBoxNewFile.Name = "textBoxNewFile";
            this.textBoxNewFile.Size = new System.Drawing.Size(300, 20);
            this.textBoxNewFile.TabIndex = 3;
            this.textBoxNewFile.TextChanged += new System.EventHandler(this.textBoxNewFile_TextChanged);
            // 
            // buttonCreateFolder
            // 
            this.buttonCreateFolder.AutoSize = true;
            this.buttonCreateFolder.Location = new System.Drawing.Point(309, 82);
            this.buttonCreateFolder.Name = "buttonCreateFolder";
            this.buttonCreateFolder.Size = new System.Drawing.Size(131, 25);
            this.buttonCreateFolder.TabIndex = 4;
            this.buttonCreateFolder.Values.Text = "buttonCreateFolder";
            this.buttonCreateFolder.Click += new System.EventHandler(this.buttonCreateFolder_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Location = new System.Drawing.Point(309, 113);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(131, 25);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // CreateNewFileProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CreateNewFileProtocol";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(453, 169);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFolder;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNewFile;
        public ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        public ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNewFile;
        public ComponentFactory.Krypton.Toolkit.KryptonButton buttonCreateFolder;
        public ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
    }
}
