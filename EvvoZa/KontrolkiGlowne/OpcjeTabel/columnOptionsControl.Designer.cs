namespace EvvoZa.KontrolkiGlowne.OpcjeTabel
{
    partial class columnOptionsControl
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
            this.labelHeader = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxHeader = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelHint = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxHint = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxVisible = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPrint = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxLegend = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelWidth = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericWidth = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelFormat = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxFormat = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel1.Controls.Add(this.labelHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxHeader, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelHint, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxHint, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxVisible, 0, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxVisible, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPrint, 0, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxPrint, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxLegend, 0, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxLegend, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelWidth, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.numericWidth, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelFormat, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFormat, 1, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 240);
            // 
            // labelHeader
            // 
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Values.Text = "labelHeader";
            // 
            // textBoxHeader
            // 
            this.textBoxHeader.Name = "textBoxHeader";
            this.textBoxHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHeader.TextChanged += new System.EventHandler(this.option_Changed);
            // 
            // labelHint
            // 
            this.labelHint.Name = "labelHint";
            this.labelHint.Values.Text = "labelHint";
            // 
            // textBoxHint
            // 
            this.textBoxHint.Name = "textBoxHint";
            this.textBoxHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxHint.TextChanged += new System.EventHandler(this.option_Changed);
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Values.Text = "checkBoxVisible";
            this.checkBoxVisible.CheckedChanged += new System.EventHandler(this.option_Changed);
            // 
            // checkBoxPrint
            // 
            this.checkBoxPrint.Name = "checkBoxPrint";
            this.checkBoxPrint.Values.Text = "checkBoxPrint";
            this.checkBoxPrint.CheckedChanged += new System.EventHandler(this.option_Changed);
            // 
            // checkBoxLegend
            // 
            this.checkBoxLegend.Name = "checkBoxLegend";
            this.checkBoxLegend.Values.Text = "checkBoxLegend";
            this.checkBoxLegend.CheckedChanged += new System.EventHandler(this.option_Changed);
            // 
            // labelWidth
            // 
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Values.Text = "labelWidth";
            // 
            // numericWidth
            // 
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numericWidth.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericWidth.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericWidth.ValueChanged += new System.EventHandler(this.option_Changed);
            // 
            // labelFormat
            // 
            this.labelFormat.Name = "labelFormat";
            this.labelFormat.Values.Text = "labelFormat";
            // 
            // textBoxFormat
            // 
            this.textBoxFormat.Name = "textBoxFormat";
            this.textBoxFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxFormat.TextChanged += new System.EventHandler(this.option_Changed);
            // 
            // columnOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "columnOptionsControl";
            this.Size = new System.Drawing.Size(400, 240);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelHint;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxHint;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxVisible;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxLegend;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWidth;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericWidth;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFormat;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFormat;
    }
}
