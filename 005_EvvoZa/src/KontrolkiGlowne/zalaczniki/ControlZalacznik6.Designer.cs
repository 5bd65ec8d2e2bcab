namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznik6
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
            this.textBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox4 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox5 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox6 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label7_1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBox7_1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label7_1_a = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label7_1_b = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label7_2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label7_3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox8 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox9 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox10 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox11 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label12a = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox12a = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label12b = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox12b = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox13 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox14 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label15 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox15 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label15_1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox15_1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label17 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox17 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label18 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox18 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label19 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox19 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.dataGridViewTable1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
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
            this.tableLayoutPanel1.Controls.Add(this.textBox2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBox4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBox5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBox6, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.label7, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7_1, 0, 8);
            this.tableLayoutPanel1.SetColumnSpan(this.label7_1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox7_1, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.label7_1_a, 0, 10);
            this.tableLayoutPanel1.SetColumnSpan(this.label7_1_a, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7_1_b, 0, 11);
            this.tableLayoutPanel1.SetColumnSpan(this.label7_1_b, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7_2, 0, 12);
            this.tableLayoutPanel1.SetColumnSpan(this.label7_2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7_3, 0, 13);
            this.tableLayoutPanel1.SetColumnSpan(this.label7_3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.textBox8, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.textBox9, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.textBox10, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.textBox11, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.label12a, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.textBox12a, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.label12b, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.textBox12b, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 20);
            this.tableLayoutPanel1.Controls.Add(this.textBox13, 1, 20);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 21);
            this.tableLayoutPanel1.Controls.Add(this.textBox14, 1, 21);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 22);
            this.tableLayoutPanel1.Controls.Add(this.textBox15, 1, 22);
            this.tableLayoutPanel1.Controls.Add(this.label15_1, 0, 23);
            this.tableLayoutPanel1.Controls.Add(this.textBox15_1, 1, 23);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 24);
            this.tableLayoutPanel1.Controls.Add(this.textBox17, 1, 24);
            this.tableLayoutPanel1.Controls.Add(this.label18, 0, 25);
            this.tableLayoutPanel1.Controls.Add(this.textBox18, 1, 25);
            this.tableLayoutPanel1.Controls.Add(this.label19, 0, 26);
            this.tableLayoutPanel1.Controls.Add(this.textBox19, 1, 26);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewTable1, 0, 27);
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewTable1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 28;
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
            // textBox2
            // 
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox2.Name = "textBox2";
            this.textBox2.TabIndex = 4;
            this.textBox2.Tag = "textBox2";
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
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Values.Text = "label5";
            // 
            // textBox5
            // 
            this.textBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox5.Name = "textBox5";
            this.textBox5.TabIndex = 10;
            this.textBox5.Tag = "textBox5";
            // 
            // label6
            // 
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Values.Text = "label6";
            // 
            // textBox6
            // 
            this.textBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox6.Name = "textBox6";
            this.textBox6.TabIndex = 12;
            this.textBox6.Tag = "textBox6";
            // 
            // label7
            // 
            this.label7.Name = "label7";
            this.label7.TabIndex = 13;
            this.label7.Values.Text = "label7";
            this.label7.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            // 
            // label7_1
            // 
            this.label7_1.Name = "label7_1";
            this.label7_1.TabIndex = 14;
            this.label7_1.Tag = "label7_1";
            this.label7_1.Values.Text = "label7_1";
            // 
            // textBox7_1
            // 
            this.textBox7_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox7_1.Name = "textBox7_1";
            this.textBox7_1.TabIndex = 15;
            this.textBox7_1.Tag = "textBox7_1";
            // 
            // label7_1_a
            // 
            this.label7_1_a.Name = "label7_1_a";
            this.label7_1_a.TabIndex = 16;
            this.label7_1_a.Tag = "label7_1_a";
            this.label7_1_a.Values.Text = "label7_1_a";
            // 
            // label7_1_b
            // 
            this.label7_1_b.Name = "label7_1_b";
            this.label7_1_b.TabIndex = 17;
            this.label7_1_b.Tag = "label7_1_b";
            this.label7_1_b.Values.Text = "label7_1_b";
            // 
            // label7_2
            // 
            this.label7_2.Name = "label7_2";
            this.label7_2.TabIndex = 18;
            this.label7_2.Tag = "label7_2";
            this.label7_2.Values.Text = "label7_2";
            // 
            // label7_3
            // 
            this.label7_3.Name = "label7_3";
            this.label7_3.TabIndex = 19;
            this.label7_3.Tag = "label7_3";
            this.label7_3.Values.Text = "label7_3";
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.TabIndex = 20;
            this.label8.Values.Text = "label8";
            // 
            // textBox8
            // 
            this.textBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox8.Name = "textBox8";
            this.textBox8.TabIndex = 21;
            this.textBox8.Tag = "textBox8";
            // 
            // label9
            // 
            this.label9.Name = "label9";
            this.label9.TabIndex = 22;
            this.label9.Values.Text = "label9";
            // 
            // textBox9
            // 
            this.textBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox9.Name = "textBox9";
            this.textBox9.TabIndex = 23;
            this.textBox9.Tag = "textBox9";
            // 
            // label10
            // 
            this.label10.Name = "label10";
            this.label10.TabIndex = 24;
            this.label10.Values.Text = "label10";
            // 
            // textBox10
            // 
            this.textBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox10.Name = "textBox10";
            this.textBox10.TabIndex = 25;
            this.textBox10.Tag = "textBox10";
            // 
            // label11
            // 
            this.label11.Name = "label11";
            this.label11.TabIndex = 26;
            this.label11.Values.Text = "label11";
            // 
            // textBox11
            // 
            this.textBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox11.Name = "textBox11";
            this.textBox11.TabIndex = 27;
            this.textBox11.Tag = "textBox11";
            // 
            // label12a
            // 
            this.label12a.Name = "label12a";
            this.label12a.TabIndex = 28;
            this.label12a.Values.Text = "label12a";
            // 
            // textBox12a
            // 
            this.textBox12a.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox12a.Name = "textBox12a";
            this.textBox12a.TabIndex = 29;
            this.textBox12a.Tag = "textBox12a";
            // 
            // label12b
            // 
            this.label12b.Name = "label12b";
            this.label12b.TabIndex = 30;
            this.label12b.Values.Text = "label12b";
            // 
            // textBox12b
            // 
            this.textBox12b.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox12b.Name = "textBox12b";
            this.textBox12b.TabIndex = 31;
            this.textBox12b.Tag = "textBox12b";
            // 
            // label13
            // 
            this.label13.Name = "label13";
            this.label13.TabIndex = 32;
            this.label13.Values.Text = "label13";
            // 
            // textBox13
            // 
            this.textBox13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox13.Name = "textBox13";
            this.textBox13.TabIndex = 33;
            this.textBox13.Tag = "textBox13";
            // 
            // label14
            // 
            this.label14.Name = "label14";
            this.label14.TabIndex = 34;
            this.label14.Values.Text = "label14";
            // 
            // textBox14
            // 
            this.textBox14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox14.Name = "textBox14";
            this.textBox14.TabIndex = 35;
            this.textBox14.Tag = "textBox14";
            // 
            // label15
            // 
            this.label15.Name = "label15";
            this.label15.TabIndex = 36;
            this.label15.Values.Text = "label15";
            // 
            // textBox15
            // 
            this.textBox15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox15.Name = "textBox15";
            this.textBox15.TabIndex = 37;
            this.textBox15.Tag = "textBox15";
            // 
            // label15_1
            // 
            this.label15_1.Name = "label15_1";
            this.label15_1.TabIndex = 38;
            this.label15_1.Values.Text = "label15_1";
            // 
            // textBox15_1
            // 
            this.textBox15_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox15_1.Name = "textBox15_1";
            this.textBox15_1.TabIndex = 39;
            this.textBox15_1.Tag = "textBox15_1";
            // 
            // label17
            // 
            this.label17.Name = "label17";
            this.label17.TabIndex = 40;
            this.label17.Values.Text = "label17";
            // 
            // textBox17
            // 
            this.textBox17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox17.Name = "textBox17";
            this.textBox17.TabIndex = 41;
            this.textBox17.Tag = "textBox17";
            // 
            // label18
            // 
            this.label18.Name = "label18";
            this.label18.TabIndex = 42;
            this.label18.Values.Text = "label18";
            // 
            // textBox18
            // 
            this.textBox18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox18.Name = "textBox18";
            this.textBox18.TabIndex = 43;
            this.textBox18.Tag = "textBox18";
            // 
            // label19
            // 
            this.label19.Name = "label19";
            this.label19.TabIndex = 44;
            this.label19.Values.Text = "label19";
            // 
            // textBox19
            // 
            this.textBox19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox19.Name = "textBox19";
            this.textBox19.TabIndex = 45;
            this.textBox19.Tag = "textBox19";
            // 
            // dataGridViewTable1
            // 
            this.dataGridViewTable1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewTable1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTable1.Name = "dataGridViewTable1";
            this.dataGridViewTable1.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewTable1.TabIndex = 46;
            // 
            // ControlZalacznik6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ControlZalacznik6";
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
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label4;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label5;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label6;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label7;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_1;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox7_1;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_1_a;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_1_b;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_2;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox label7_3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label8;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label9;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label10;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox10;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label11;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox11;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label12a;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox12a;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label12b;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox12b;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label13;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox13;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label14;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox14;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label15;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox15;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label15_1;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox15_1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label17;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox17;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label18;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox18;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label19;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox19;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewTable1;
    }
}
