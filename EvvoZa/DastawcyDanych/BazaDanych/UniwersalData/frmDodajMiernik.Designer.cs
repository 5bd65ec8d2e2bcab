namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    partial class frmDodajMiernik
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
            this.labelProducent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxProducent = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelSN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxSN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPIN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPIN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelWzorcowanie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateTimePickerWzorcowanie = new System.Windows.Forms.DateTimePicker();
            this.buttonSwiadectwo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelSwiadectwo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.ribbonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labels and fields
            // 
            this.labelProducent.Location = new System.Drawing.Point(12, 12);
            this.labelProducent.Name = "labelProducent";
            this.labelProducent.Size = new System.Drawing.Size(140, 20);
            this.labelProducent.Text = "labelProducent";
            this.textBoxProducent.Location = new System.Drawing.Point(160, 12);
            this.textBoxProducent.Name = "textBoxProducent";
            this.textBoxProducent.Size = new System.Drawing.Size(240, 23);
            this.labelNazwa.Location = new System.Drawing.Point(12, 42);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(140, 20);
            this.labelNazwa.Text = "labelNazwa";
            this.textBoxNazwa.Location = new System.Drawing.Point(160, 42);
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.textBoxNazwa.Size = new System.Drawing.Size(240, 23);
            this.labelSN.Location = new System.Drawing.Point(12, 72);
            this.labelSN.Name = "labelSN";
            this.labelSN.Size = new System.Drawing.Size(140, 20);
            this.labelSN.Text = "labelSN";
            this.textBoxSN.Location = new System.Drawing.Point(160, 72);
            this.textBoxSN.Name = "textBoxSN";
            this.textBoxSN.Size = new System.Drawing.Size(240, 23);
            this.labelPIN.Location = new System.Drawing.Point(12, 102);
            this.labelPIN.Name = "labelPIN";
            this.labelPIN.Size = new System.Drawing.Size(140, 20);
            this.labelPIN.Text = "labelPIN";
            this.textBoxPIN.Location = new System.Drawing.Point(160, 102);
            this.textBoxPIN.Name = "textBoxPIN";
            this.textBoxPIN.Size = new System.Drawing.Size(240, 23);
            this.labelWzorcowanie.Location = new System.Drawing.Point(12, 132);
            this.labelWzorcowanie.Name = "labelWzorcowanie";
            this.labelWzorcowanie.Size = new System.Drawing.Size(140, 20);
            this.labelWzorcowanie.Text = "labelWzorcowanie";
            this.dateTimePickerWzorcowanie.Location = new System.Drawing.Point(160, 132);
            this.dateTimePickerWzorcowanie.Name = "dateTimePickerWzorcowanie";
            this.dateTimePickerWzorcowanie.ShowCheckBox = true;
            this.dateTimePickerWzorcowanie.Checked = false;
            this.dateTimePickerWzorcowanie.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerWzorcowanie.Size = new System.Drawing.Size(240, 23);
            this.buttonSwiadectwo.Location = new System.Drawing.Point(12, 162);
            this.buttonSwiadectwo.Name = "buttonSwiadectwo";
            this.buttonSwiadectwo.Size = new System.Drawing.Size(140, 25);
            this.buttonSwiadectwo.Values.Text = "buttonSwiadectwo";
            this.buttonSwiadectwo.Click += new System.EventHandler(this.buttonSwiadectwo_Click);
            this.labelSwiadectwo.Location = new System.Drawing.Point(160, 164);
            this.labelSwiadectwo.Name = "labelSwiadectwo";
            this.labelSwiadectwo.Size = new System.Drawing.Size(240, 20);
            this.labelSwiadectwo.Text = "";
            // 
            // ribbonButton1 (confirm)
            // 
            this.ribbonButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ribbonButton1.Location = new System.Drawing.Point(160, 200);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Size = new System.Drawing.Size(115, 32);
            this.ribbonButton1.Values.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 200);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(115, 32);
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmDodajMiernik
            // 
            this.AcceptButton = this.ribbonButton1;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(414, 244);
            this.Controls.Add(this.labelProducent);
            this.Controls.Add(this.textBoxProducent);
            this.Controls.Add(this.labelNazwa);
            this.Controls.Add(this.textBoxNazwa);
            this.Controls.Add(this.labelSN);
            this.Controls.Add(this.textBoxSN);
            this.Controls.Add(this.labelPIN);
            this.Controls.Add(this.textBoxPIN);
            this.Controls.Add(this.labelWzorcowanie);
            this.Controls.Add(this.dateTimePickerWzorcowanie);
            this.Controls.Add(this.buttonSwiadectwo);
            this.Controls.Add(this.labelSwiadectwo);
            this.Controls.Add(this.ribbonButton1);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDodajMiernik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProducent;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxProducent;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSN;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSN;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPIN;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPIN;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWzorcowanie;
        private System.Windows.Forms.DateTimePicker dateTimePickerWzorcowanie;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonSwiadectwo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSwiadectwo;
        internal ComponentFactory.Krypton.Toolkit.KryptonButton ribbonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
