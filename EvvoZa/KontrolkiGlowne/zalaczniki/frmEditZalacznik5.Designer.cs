namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class frmEditZalacznik5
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
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelOcena = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxOcena = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelUwagi = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUwagi = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOcena)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.labelNazwa);
            this.kryptonPanel1.Controls.Add(this.textBoxNazwa);
            this.kryptonPanel1.Controls.Add(this.labelOcena);
            this.kryptonPanel1.Controls.Add(this.comboBoxOcena);
            this.kryptonPanel1.Controls.Add(this.labelUwagi);
            this.kryptonPanel1.Controls.Add(this.textBoxUwagi);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(484, 311);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // labelNazwa
            // 
            this.labelNazwa.Location = new System.Drawing.Point(12, 12);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(460, 20);
            this.labelNazwa.TabIndex = 0;
            this.labelNazwa.Tag = "labelNazwa";
            this.labelNazwa.Values.Text = "labelNazwa";
            // 
            // textBoxNazwa
            // 
            this.textBoxNazwa.Location = new System.Drawing.Point(12, 36);
            this.textBoxNazwa.Multiline = true;
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.textBoxNazwa.Size = new System.Drawing.Size(460, 70);
            this.textBoxNazwa.TabIndex = 1;
            // 
            // labelOcena
            // 
            this.labelOcena.Location = new System.Drawing.Point(12, 114);
            this.labelOcena.Name = "labelOcena";
            this.labelOcena.Size = new System.Drawing.Size(460, 20);
            this.labelOcena.TabIndex = 2;
            this.labelOcena.Tag = "labelOcena";
            this.labelOcena.Values.Text = "labelOcena";
            // 
            // comboBoxOcena
            // 
            this.comboBoxOcena.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOcena.Location = new System.Drawing.Point(12, 138);
            this.comboBoxOcena.Name = "comboBoxOcena";
            this.comboBoxOcena.Size = new System.Drawing.Size(460, 21);
            this.comboBoxOcena.TabIndex = 3;
            // 
            // labelUwagi
            // 
            this.labelUwagi.Location = new System.Drawing.Point(12, 168);
            this.labelUwagi.Name = "labelUwagi";
            this.labelUwagi.Size = new System.Drawing.Size(460, 20);
            this.labelUwagi.TabIndex = 4;
            this.labelUwagi.Tag = "labelUwagi";
            this.labelUwagi.Values.Text = "labelUwagi";
            // 
            // textBoxUwagi
            // 
            this.textBoxUwagi.Location = new System.Drawing.Point(12, 192);
            this.textBoxUwagi.Multiline = true;
            this.textBoxUwagi.Name = "textBoxUwagi";
            this.textBoxUwagi.Size = new System.Drawing.Size(460, 70);
            this.textBoxUwagi.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(256, 272);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(105, 27);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(367, 272);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 27);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmEditZalacznik5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 311);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditZalacznik5";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditZalacznik5";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOcena)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOcena;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxOcena;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUwagi;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUwagi;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
