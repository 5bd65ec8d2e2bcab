namespace EvvoZa.KontrolkiGlowne.Harmonogram
{
    partial class frmEditTask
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
            this.labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxTyp = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUser = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUser = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelAdres = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxAdres = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelComments = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxComments = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPath = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelTyp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTyp, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDescription, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelUser, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUser, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelAdres, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAdres, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelComments, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelPath, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPath, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 7);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(484, 311);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTyp
            // 
            this.labelTyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.TabIndex = 0;
            this.labelTyp.Values.Text = "labelTyp";
            // 
            // comboBoxTyp
            // 
            this.comboBoxTyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.TabIndex = 1;
            // 
            // labelDate
            // 
            this.labelDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDate.Name = "labelDate";
            this.labelDate.TabIndex = 2;
            this.labelDate.Values.Text = "labelDate";
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.TabIndex = 3;
            // 
            // labelDescription
            // 
            this.labelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.TabIndex = 4;
            this.labelDescription.Values.Text = "labelDescription";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.TabIndex = 5;
            // 
            // labelUser
            // 
            this.labelUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUser.Name = "labelUser";
            this.labelUser.TabIndex = 6;
            this.labelUser.Values.Text = "labelUser";
            // 
            // textBoxUser
            // 
            this.textBoxUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.TabIndex = 7;
            // 
            // labelAdres
            // 
            this.labelAdres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAdres.Name = "labelAdres";
            this.labelAdres.TabIndex = 8;
            this.labelAdres.Values.Text = "labelAdres";
            // 
            // textBoxAdres
            // 
            this.textBoxAdres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAdres.Name = "textBoxAdres";
            this.textBoxAdres.TabIndex = 9;
            // 
            // labelComments
            // 
            this.labelComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelComments.Name = "labelComments";
            this.labelComments.TabIndex = 10;
            this.labelComments.Values.Text = "labelComments";
            // 
            // textBoxComments
            // 
            this.textBoxComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxComments.Multiline = true;
            this.textBoxComments.Size = new System.Drawing.Size(300, 60);
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.TabIndex = 11;
            // 
            // labelPath
            // 
            this.labelPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPath.Name = "labelPath";
            this.labelPath.TabIndex = 12;
            this.labelPath.Values.Text = "labelPath";
            // 
            // textBoxPath
            // 
            this.textBoxPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.TabIndex = 13;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel1.Controls.Add(this.buttonOK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 27);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(105, 27);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // frmEditTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 311);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditTask";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditTask";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUser;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUser;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelAdres;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxAdres;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelComments;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxComments;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPath;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPath;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
    }
}
