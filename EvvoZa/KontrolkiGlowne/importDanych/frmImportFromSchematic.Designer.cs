namespace EvvoZa.KontrolkiGlowne.importDanych
{
    partial class frmImportFromSchematic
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
            this.buttonOtworz = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelKolumna = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxKolumna = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.buttonDodaj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonWstaw = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonNadpisz = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonKopiuj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonOtworz);
            this.kryptonPanel1.Controls.Add(this.labelKolumna);
            this.kryptonPanel1.Controls.Add(this.comboBoxKolumna);
            this.kryptonPanel1.Controls.Add(this.dataGridView);
            this.kryptonPanel1.Controls.Add(this.buttonDodaj);
            this.kryptonPanel1.Controls.Add(this.buttonWstaw);
            this.kryptonPanel1.Controls.Add(this.buttonNadpisz);
            this.kryptonPanel1.Controls.Add(this.buttonKopiuj);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(584, 381);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // buttonOtworz
            // 
            this.buttonOtworz.Location = new System.Drawing.Point(12, 10);
            this.buttonOtworz.Name = "buttonOtworz";
            this.buttonOtworz.Size = new System.Drawing.Size(120, 26);
            this.buttonOtworz.TabIndex = 0;
            this.buttonOtworz.Values.Text = "Otwórz schemat...";
            this.buttonOtworz.Click += new System.EventHandler(this.buttonOtworz_Click);
            // 
            // labelKolumna
            // 
            this.labelKolumna.Location = new System.Drawing.Point(250, 13);
            this.labelKolumna.Name = "labelKolumna";
            this.labelKolumna.Size = new System.Drawing.Size(110, 20);
            this.labelKolumna.TabIndex = 1;
            this.labelKolumna.Values.Text = "Wartość do kolumny:";
            // 
            // comboBoxKolumna
            // 
            this.comboBoxKolumna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKolumna.Location = new System.Drawing.Point(366, 12);
            this.comboBoxKolumna.Name = "comboBoxKolumna";
            this.comboBoxKolumna.Size = new System.Drawing.Size(206, 21);
            this.comboBoxKolumna.TabIndex = 2;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.Location = new System.Drawing.Point(12, 44);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.Size = new System.Drawing.Size(560, 285);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            // 
            // buttonDodaj
            // 
            this.buttonDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDodaj.Location = new System.Drawing.Point(200, 340);
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Size = new System.Drawing.Size(86, 28);
            this.buttonDodaj.TabIndex = 4;
            this.buttonDodaj.Values.Text = "Dodaj";
            this.buttonDodaj.Click += new System.EventHandler(this.buttonDodaj_Click);
            // 
            // buttonWstaw
            // 
            this.buttonWstaw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWstaw.Location = new System.Drawing.Point(296, 340);
            this.buttonWstaw.Name = "buttonWstaw";
            this.buttonWstaw.Size = new System.Drawing.Size(86, 28);
            this.buttonWstaw.TabIndex = 5;
            this.buttonWstaw.Values.Text = "Wstaw";
            this.buttonWstaw.Click += new System.EventHandler(this.buttonWstaw_Click);
            // 
            // buttonNadpisz
            // 
            this.buttonNadpisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNadpisz.Location = new System.Drawing.Point(392, 340);
            this.buttonNadpisz.Name = "buttonNadpisz";
            this.buttonNadpisz.Size = new System.Drawing.Size(86, 28);
            this.buttonNadpisz.TabIndex = 6;
            this.buttonNadpisz.Values.Text = "Nadpisz";
            this.buttonNadpisz.Click += new System.EventHandler(this.buttonNadpisz_Click);
            // 
            // buttonKopiuj
            // 
            this.buttonKopiuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonKopiuj.Location = new System.Drawing.Point(488, 340);
            this.buttonKopiuj.Name = "buttonKopiuj";
            this.buttonKopiuj.Size = new System.Drawing.Size(86, 28);
            this.buttonKopiuj.TabIndex = 7;
            this.buttonKopiuj.Values.Text = "Kopiuj komórki";
            this.buttonKopiuj.Click += new System.EventHandler(this.buttonKopiuj_Click);
            // 
            // frmImportFromSchematic
            // 
            this.ClientSize = new System.Drawing.Size(584, 381);
            this.Controls.Add(this.kryptonPanel1);
            this.MinimizeBox = false;
            this.Name = "frmImportFromSchematic";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Schematic";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOtworz;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKolumna;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxKolumna;
        private System.Windows.Forms.DataGridView dataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodaj;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonWstaw;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNadpisz;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonKopiuj;
    }
}
