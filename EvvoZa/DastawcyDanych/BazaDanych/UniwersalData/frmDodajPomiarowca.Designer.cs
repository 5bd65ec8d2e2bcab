namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    partial class frmDodajPomiarowca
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
            this.labelImie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxImie = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNazwisko = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwisko = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelAdres = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxAdres = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNrUprawnien = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNrUprawnien = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelStanowisko = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxStanowisko = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUprawnienia = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateTimePickerUprawnienia = new System.Windows.Forms.DateTimePicker();
            this.buttonPodpis = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pictureBoxPodpis = new System.Windows.Forms.PictureBox();
            this.buttonUprawnienia = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelUprawnieniaPlik = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            this.labelImie.Location = new System.Drawing.Point(12, 12);
            this.labelImie.Name = "labelImie";
            this.labelImie.Size = new System.Drawing.Size(140, 20);
            this.labelImie.Text = "labelImie";
            this.textBoxImie.Location = new System.Drawing.Point(160, 12);
            this.textBoxImie.Name = "textBoxImie";
            this.textBoxImie.Size = new System.Drawing.Size(240, 23);
            this.labelNazwisko.Location = new System.Drawing.Point(12, 42);
            this.labelNazwisko.Name = "labelNazwisko";
            this.labelNazwisko.Size = new System.Drawing.Size(140, 20);
            this.labelNazwisko.Text = "labelNazwisko";
            this.textBoxNazwisko.Location = new System.Drawing.Point(160, 42);
            this.textBoxNazwisko.Name = "textBoxNazwisko";
            this.textBoxNazwisko.Size = new System.Drawing.Size(240, 23);
            this.labelAdres.Location = new System.Drawing.Point(12, 72);
            this.labelAdres.Name = "labelAdres";
            this.labelAdres.Size = new System.Drawing.Size(140, 20);
            this.labelAdres.Text = "labelAdres";
            this.textBoxAdres.Location = new System.Drawing.Point(160, 72);
            this.textBoxAdres.Name = "textBoxAdres";
            this.textBoxAdres.Size = new System.Drawing.Size(240, 23);
            this.labelNrUprawnien.Location = new System.Drawing.Point(12, 102);
            this.labelNrUprawnien.Name = "labelNrUprawnien";
            this.labelNrUprawnien.Size = new System.Drawing.Size(140, 20);
            this.labelNrUprawnien.Text = "labelNrUprawnien";
            this.textBoxNrUprawnien.Location = new System.Drawing.Point(160, 102);
            this.textBoxNrUprawnien.Name = "textBoxNrUprawnien";
            this.textBoxNrUprawnien.Size = new System.Drawing.Size(240, 23);
            this.labelStanowisko.Location = new System.Drawing.Point(12, 132);
            this.labelStanowisko.Name = "labelStanowisko";
            this.labelStanowisko.Size = new System.Drawing.Size(140, 20);
            this.labelStanowisko.Text = "labelStanowisko";
            this.textBoxStanowisko.Location = new System.Drawing.Point(160, 132);
            this.textBoxStanowisko.Name = "textBoxStanowisko";
            this.textBoxStanowisko.Size = new System.Drawing.Size(240, 23);
            this.labelUprawnienia.Location = new System.Drawing.Point(12, 162);
            this.labelUprawnienia.Name = "labelUprawnienia";
            this.labelUprawnienia.Size = new System.Drawing.Size(140, 20);
            this.labelUprawnienia.Text = "labelUprawnienia";
            this.dateTimePickerUprawnienia.Location = new System.Drawing.Point(160, 162);
            this.dateTimePickerUprawnienia.Name = "dateTimePickerUprawnienia";
            this.dateTimePickerUprawnienia.ShowCheckBox = true;
            this.dateTimePickerUprawnienia.Checked = false;
            this.dateTimePickerUprawnienia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerUprawnienia.Size = new System.Drawing.Size(240, 23);
            this.buttonPodpis.Location = new System.Drawing.Point(12, 192);
            this.buttonPodpis.Name = "buttonPodpis";
            this.buttonPodpis.Size = new System.Drawing.Size(140, 25);
            this.buttonPodpis.Values.Text = "buttonPodpis";
            this.buttonPodpis.Click += new System.EventHandler(this.buttonPodpis_Click);
            this.pictureBoxPodpis.Location = new System.Drawing.Point(160, 192);
            this.pictureBoxPodpis.Name = "pictureBoxPodpis";
            this.pictureBoxPodpis.Size = new System.Drawing.Size(240, 60);
            this.pictureBoxPodpis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.buttonUprawnienia.Location = new System.Drawing.Point(12, 262);
            this.buttonUprawnienia.Name = "buttonUprawnienia";
            this.buttonUprawnienia.Size = new System.Drawing.Size(140, 25);
            this.buttonUprawnienia.Values.Text = "buttonUprawnienia";
            this.buttonUprawnienia.Click += new System.EventHandler(this.buttonUprawnienia_Click);
            this.labelUprawnieniaPlik.Location = new System.Drawing.Point(160, 264);
            this.labelUprawnieniaPlik.Name = "labelUprawnieniaPlik";
            this.labelUprawnieniaPlik.Size = new System.Drawing.Size(240, 20);
            this.labelUprawnieniaPlik.Text = "";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(160, 300);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(115, 32);
            this.buttonOK.Values.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 300);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(115, 32);
            this.buttonCancel.Values.Text = "buttonCancel";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(414, 344);
            this.Controls.Add(this.labelImie);
            this.Controls.Add(this.textBoxImie);
            this.Controls.Add(this.labelNazwisko);
            this.Controls.Add(this.textBoxNazwisko);
            this.Controls.Add(this.labelAdres);
            this.Controls.Add(this.textBoxAdres);
            this.Controls.Add(this.labelNrUprawnien);
            this.Controls.Add(this.textBoxNrUprawnien);
            this.Controls.Add(this.labelStanowisko);
            this.Controls.Add(this.textBoxStanowisko);
            this.Controls.Add(this.labelUprawnienia);
            this.Controls.Add(this.dateTimePickerUprawnienia);
            this.Controls.Add(this.buttonPodpis);
            this.Controls.Add(this.pictureBoxPodpis);
            this.Controls.Add(this.buttonUprawnienia);
            this.Controls.Add(this.labelUprawnieniaPlik);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDodajPomiarowca";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelImie;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxImie;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwisko;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwisko;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelAdres;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxAdres;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNrUprawnien;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNrUprawnien;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelStanowisko;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxStanowisko;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUprawnienia;
        private System.Windows.Forms.DateTimePicker dateTimePickerUprawnienia;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPodpis;
        private System.Windows.Forms.PictureBox pictureBoxPodpis;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUprawnienia;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUprawnieniaPlik;
        internal ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
