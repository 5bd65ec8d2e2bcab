namespace EvvoZa.KontrolkiGlowne
{
    partial class frmIlosc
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
            this.labelIlosc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericUpDownIlosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxAsNewRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOnlyEmptyCell = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelIlosc, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownIlosc, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAsNewRow, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxOnlyEmptyCell, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxAsNewRow, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxOnlyEmptyCell, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(284, 130);
            // 
            // labelIlosc
            // 
            this.labelIlosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelIlosc.Name = "labelIlosc";
            this.labelIlosc.Values.Text = "labelIlosc";
            // 
            // numericUpDownIlosc
            // 
            this.numericUpDownIlosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDownIlosc.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownIlosc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownIlosc.Name = "numericUpDownIlosc";
            this.numericUpDownIlosc.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBoxAsNewRow
            // 
            this.checkBoxAsNewRow.Name = "checkBoxAsNewRow";
            this.checkBoxAsNewRow.Values.Text = "checkBoxAsNewRow";
            this.checkBoxAsNewRow.CheckedChanged += new System.EventHandler(this.checkBoxAsNewRow_CheckedChanged);
            // 
            // checkBoxOnlyEmptyCell
            // 
            this.checkBoxOnlyEmptyCell.Name = "checkBoxOnlyEmptyCell";
            this.checkBoxOnlyEmptyCell.Values.Text = "checkBoxOnlyEmptyCell";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmIlosc
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 130);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIlosc";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIlosc;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownIlosc;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAsNewRow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOnlyEmptyCell;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
