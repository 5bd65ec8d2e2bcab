namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznik4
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
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateTime2 = new System.Windows.Forms.DateTimePicker();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.page1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label1Point_a = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBox1a = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label1Point_b = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBox1b = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label1Point_c = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBox1c = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label1Point_d = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBox1d = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.page2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2Point_a = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox2a = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label2Point_b = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox2b = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label2Point_c = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox2c = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label2Point_d = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox2d = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label2Point_e = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox2e = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.page3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label3a = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox3a = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.labelTitle, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dateTime2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBox4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.page1, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.page1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1Point_a, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1a, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label1Point_b, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1b, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.label1Point_c, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1c, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label1Point_d, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1d, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.page2, 0, 10);
            this.tableLayoutPanel1.SetColumnSpan(this.page2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2Point_a, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBox2a, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.label2Point_b, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.textBox2b, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.label2Point_c, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.textBox2c, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.label2Point_d, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.textBox2d, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.label2Point_e, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.textBox2e, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.page3, 0, 16);
            this.tableLayoutPanel1.SetColumnSpan(this.page3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3a, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.textBox3a, 1, 17);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 18;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Values.Text = "labelTitle";
            this.labelTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // label1
            // 
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Values.Text = "label1";
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 2;
            this.textBox1.Tag = "textBox1";
            // 
            // label2
            // 
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Values.Text = "label2";
            // 
            // dateTime2
            // 
            this.dateTime2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTime2.Name = "dateTime2";
            this.dateTime2.TabIndex = 4;
            this.dateTime2.Tag = "dateTime2";
            this.dateTime2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Values.Text = "label3";
            // 
            // textBox3
            // 
            this.textBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox3.Name = "textBox3";
            this.textBox3.TabIndex = 6;
            this.textBox3.Tag = "textBox3";
            this.textBox3.Multiline = true;
            this.textBox3.Size = new System.Drawing.Size(300, 60);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Values.Text = "label4";
            // 
            // textBox4
            // 
            this.textBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox4.Name = "textBox4";
            this.textBox4.TabIndex = 8;
            this.textBox4.Tag = "textBox4";
            this.textBox4.Multiline = true;
            this.textBox4.Size = new System.Drawing.Size(300, 60);
            // 
            // page1
            // 
            this.page1.Name = "page1";
            this.page1.TabIndex = 9;
            this.page1.Values.Text = "page1";
            this.page1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // label1Point_a
            // 
            this.label1Point_a.Name = "label1Point_a";
            this.label1Point_a.TabIndex = 10;
            this.label1Point_a.Values.Text = "label1Point_a";
            // 
            // comboBox1a
            // 
            this.comboBox1a.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1a.Name = "comboBox1a";
            this.comboBox1a.TabIndex = 11;
            this.comboBox1a.Tag = "comboBox1a";
            // 
            // label1Point_b
            // 
            this.label1Point_b.Name = "label1Point_b";
            this.label1Point_b.TabIndex = 12;
            this.label1Point_b.Values.Text = "label1Point_b";
            // 
            // comboBox1b
            // 
            this.comboBox1b.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1b.Name = "comboBox1b";
            this.comboBox1b.TabIndex = 13;
            this.comboBox1b.Tag = "comboBox1b";
            // 
            // label1Point_c
            // 
            this.label1Point_c.Name = "label1Point_c";
            this.label1Point_c.TabIndex = 14;
            this.label1Point_c.Values.Text = "label1Point_c";
            // 
            // comboBox1c
            // 
            this.comboBox1c.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1c.Name = "comboBox1c";
            this.comboBox1c.TabIndex = 15;
            this.comboBox1c.Tag = "comboBox1c";
            // 
            // label1Point_d
            // 
            this.label1Point_d.Name = "label1Point_d";
            this.label1Point_d.TabIndex = 16;
            this.label1Point_d.Values.Text = "label1Point_d";
            // 
            // comboBox1d
            // 
            this.comboBox1d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1d.Name = "comboBox1d";
            this.comboBox1d.TabIndex = 17;
            this.comboBox1d.Tag = "comboBox1d";
            // 
            // page2
            // 
            this.page2.Name = "page2";
            this.page2.TabIndex = 18;
            this.page2.Values.Text = "page2";
            this.page2.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // label2Point_a
            // 
            this.label2Point_a.Name = "label2Point_a";
            this.label2Point_a.TabIndex = 19;
            this.label2Point_a.Values.Text = "label2Point_a";
            // 
            // textBox2a
            // 
            this.textBox2a.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2a.Name = "textBox2a";
            this.textBox2a.TabIndex = 20;
            this.textBox2a.Tag = "textBox2a";
            // 
            // label2Point_b
            // 
            this.label2Point_b.Name = "label2Point_b";
            this.label2Point_b.TabIndex = 21;
            this.label2Point_b.Values.Text = "label2Point_b";
            // 
            // textBox2b
            // 
            this.textBox2b.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2b.Name = "textBox2b";
            this.textBox2b.TabIndex = 22;
            this.textBox2b.Tag = "textBox2b";
            // 
            // label2Point_c
            // 
            this.label2Point_c.Name = "label2Point_c";
            this.label2Point_c.TabIndex = 23;
            this.label2Point_c.Values.Text = "label2Point_c";
            // 
            // textBox2c
            // 
            this.textBox2c.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2c.Name = "textBox2c";
            this.textBox2c.TabIndex = 24;
            this.textBox2c.Tag = "textBox2c";
            // 
            // label2Point_d
            // 
            this.label2Point_d.Name = "label2Point_d";
            this.label2Point_d.TabIndex = 25;
            this.label2Point_d.Values.Text = "label2Point_d";
            // 
            // textBox2d
            // 
            this.textBox2d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2d.Name = "textBox2d";
            this.textBox2d.TabIndex = 26;
            this.textBox2d.Tag = "textBox2d";
            // 
            // label2Point_e
            // 
            this.label2Point_e.Name = "label2Point_e";
            this.label2Point_e.TabIndex = 27;
            this.label2Point_e.Values.Text = "label2Point_e";
            // 
            // textBox2e
            // 
            this.textBox2e.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2e.Name = "textBox2e";
            this.textBox2e.TabIndex = 28;
            this.textBox2e.Tag = "textBox2e";
            // 
            // page3
            // 
            this.page3.Name = "page3";
            this.page3.TabIndex = 29;
            this.page3.Values.Text = "page3";
            this.page3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // label3a
            // 
            this.label3a.Name = "label3a";
            this.label3a.TabIndex = 30;
            this.label3a.Values.Text = "label3a";
            // 
            // textBox3a
            // 
            this.textBox3a.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox3a.Name = "textBox3a";
            this.textBox3a.TabIndex = 31;
            this.textBox3a.Tag = "textBox3a";
            this.textBox3a.Multiline = true;
            this.textBox3a.Size = new System.Drawing.Size(300, 60);
            // 
            // ControlZalacznik4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ControlZalacznik4";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(760, 500);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
        internal System.Windows.Forms.DateTimePicker dateTime2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label4;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel page1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1Point_a;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox1a;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1Point_b;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox1b;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1Point_c;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox1c;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1Point_d;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBox1d;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel page2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2Point_a;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2a;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2Point_b;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2b;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2Point_c;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2c;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2Point_d;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2d;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2Point_e;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2e;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel page3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3a;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox3a;
    }
}
