namespace EvvoZa.KontrolkiGlowne.badania
{
    partial class frmWorning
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
            this.labelUwaga = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUwaga = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelOcena = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxOcena = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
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
            this.tableLayoutPanel1.Controls.Add(this.labelUwaga, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUwaga, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelOcena, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxOcena, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.labelUwaga, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxUwaga, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(404, 241);
            // 
            // labelUwaga
            // 
            this.labelUwaga.Name = "labelUwaga";
            this.labelUwaga.Values.Text = "labelUwaga";
            // 
            // textBoxUwaga
            // 
            this.textBoxUwaga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUwaga.Multiline = true;
            this.textBoxUwaga.Name = "textBoxUwaga";
            // 
            // labelOcena
            // 
            this.labelOcena.Name = "labelOcena";
            this.labelOcena.Values.Text = "labelOcena";
            // 
            // comboBoxOcena
            // 
            this.comboBoxOcena.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxOcena.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOcena.Name = "comboBoxOcena";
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
            // frmWorning
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(404, 241);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWorning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUwaga;
        protected ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUwaga;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOcena;
        protected ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxOcena;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
