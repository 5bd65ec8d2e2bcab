namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznik7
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
            this.dataGridViewA = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.labelMainEvaluate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxEvaluate = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelDescriptions = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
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
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewA, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewA, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelMainEvaluate, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEvaluate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDescriptions, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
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
            // dataGridViewA
            // 
            this.dataGridViewA.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewA.Name = "dataGridViewA";
            this.dataGridViewA.Size = new System.Drawing.Size(600, 200);
            this.dataGridViewA.TabIndex = 1;
            // 
            // labelMainEvaluate
            // 
            this.labelMainEvaluate.Name = "labelMainEvaluate";
            this.labelMainEvaluate.TabIndex = 2;
            this.labelMainEvaluate.Values.Text = "labelMainEvaluate";
            // 
            // comboBoxEvaluate
            // 
            this.comboBoxEvaluate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxEvaluate.Name = "comboBoxEvaluate";
            this.comboBoxEvaluate.TabIndex = 3;
            this.comboBoxEvaluate.Tag = "MainEvaluate.Value";
            this.comboBoxEvaluate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelDescriptions
            // 
            this.labelDescriptions.Name = "labelDescriptions";
            this.labelDescriptions.TabIndex = 4;
            this.labelDescriptions.Values.Text = "labelDescriptions";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.TabIndex = 5;
            this.textBoxDescription.Tag = "Descritpion.Value";
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Size = new System.Drawing.Size(300, 60);
            // 
            // ControlZalacznik7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ControlZalacznik7";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(760, 500);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewA;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMainEvaluate;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxEvaluate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescriptions;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
    }
}
