namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class frmStateAndEvaluation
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
            this.labelOpinia = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOpinia = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelWeryfikacja = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxWeryfikacja = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelOpinia, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOpinia, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelWeryfikacja, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxWeryfikacja, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.labelOpinia, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxOpinia, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(404, 221);
            // 
            // labelOpinia
            // 
            this.labelOpinia.Name = "labelOpinia";
            this.labelOpinia.Values.Text = "labelOpinia";
            // 
            // textBoxOpinia
            // 
            this.textBoxOpinia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOpinia.Multiline = true;
            this.textBoxOpinia.Name = "textBoxOpinia";
            // 
            // labelWeryfikacja
            // 
            this.labelWeryfikacja.Name = "labelWeryfikacja";
            this.labelWeryfikacja.Values.Text = "labelWeryfikacja";
            // 
            // comboBoxWeryfikacja
            // 
            this.comboBoxWeryfikacja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxWeryfikacja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeryfikacja.Name = "comboBoxWeryfikacja";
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
            // frmStateAndEvaluation
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(404, 221);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStateAndEvaluation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOpinia;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOpinia;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWeryfikacja;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxWeryfikacja;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
