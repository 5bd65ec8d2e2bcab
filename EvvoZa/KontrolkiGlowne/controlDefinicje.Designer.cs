namespace EvvoZa.KontrolkiGlowne
{
    partial class controlDefinicje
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
            this.labelNumer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNumer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelTytul = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTytul = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDataPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDataPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDataKolejnychPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDataKolejnychPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelWlasciciel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxWlasciciel = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelObiekt = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxObiekt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelContractor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxContractor = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPrzyczynaPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPrzyczynaPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPogoda = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPogoda = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelInspectorName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxInspektor = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelOpisPrac = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOpisPrac = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelInstalation = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxInstalacja1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxInstalacja2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxInstalacja3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxInstalacja4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelOrzeczenie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOrzeczenie = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUwagiDoOreczenia = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUwagiDoOrzeczenia = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelLimitationsDuringMeasurements = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxLimitations = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.NonComplianceWithCurrentStandards = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNonCompliance = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUwagiGlobalne = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUwagiGlobalne = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelInspector = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dataGridViewInspectors = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.labelMierniki = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dataGridViewMierniki = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.panelInspectors = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonDodajInspektora = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunInspektora = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelMierniki = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonDodajMiernik = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunMiernik = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInspectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMierniki)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelNumer, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNumer, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelTytul, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTytul, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelDataPomiarow, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDataPomiarow, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDataKolejnychPomiarow, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDataKolejnychPomiarow, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelWlasciciel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxWlasciciel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelObiekt, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxObiekt, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelContractor, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxContractor, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelPrzyczynaPomiarow, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPrzyczynaPomiarow, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelPogoda, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPogoda, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelInspectorName, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBoxInspektor, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelOpisPrac, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOpisPrac, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelInstalation, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxInstalacja1, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxInstalacja2, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxInstalacja3, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxInstalacja4, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.labelOrzeczenie, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOrzeczenie, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.labelUwagiDoOreczenia, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUwagiDoOrzeczenia, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.labelLimitationsDuringMeasurements, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.textBoxLimitations, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.NonComplianceWithCurrentStandards, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNonCompliance, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.labelUwagiGlobalne, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUwagiGlobalne, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.panelInspectors, 0, 20);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewInspectors, 1, 20);
            this.tableLayoutPanel1.Controls.Add(this.panelMierniki, 0, 21);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewMierniki, 1, 21);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 22;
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
            // labelNumer
            // 
            this.labelNumer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumer.Name = "labelNumer";
            this.labelNumer.TabIndex = 0;
            this.labelNumer.Values.Text = "labelNumer";
            // 
            // textBoxNumer
            // 
            this.textBoxNumer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNumer.Size = new System.Drawing.Size(400, 20);
            this.textBoxNumer.Name = "textBoxNumer";
            this.textBoxNumer.TabIndex = 1;
            this.textBoxNumer.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelTytul
            // 
            this.labelTytul.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTytul.Name = "labelTytul";
            this.labelTytul.TabIndex = 2;
            this.labelTytul.Values.Text = "labelTytul";
            // 
            // textBoxTytul
            // 
            this.textBoxTytul.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTytul.Size = new System.Drawing.Size(400, 20);
            this.textBoxTytul.Name = "textBoxTytul";
            this.textBoxTytul.TabIndex = 3;
            this.textBoxTytul.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelDataPomiarow
            // 
            this.labelDataPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDataPomiarow.Name = "labelDataPomiarow";
            this.labelDataPomiarow.TabIndex = 4;
            this.labelDataPomiarow.Values.Text = "labelDataPomiarow";
            // 
            // textBoxDataPomiarow
            // 
            this.textBoxDataPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDataPomiarow.Size = new System.Drawing.Size(400, 20);
            this.textBoxDataPomiarow.Name = "textBoxDataPomiarow";
            this.textBoxDataPomiarow.TabIndex = 5;
            this.textBoxDataPomiarow.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelDataKolejnychPomiarow
            // 
            this.labelDataKolejnychPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDataKolejnychPomiarow.Name = "labelDataKolejnychPomiarow";
            this.labelDataKolejnychPomiarow.TabIndex = 6;
            this.labelDataKolejnychPomiarow.Values.Text = "labelDataKolejnychPomiarow";
            // 
            // textBoxDataKolejnychPomiarow
            // 
            this.textBoxDataKolejnychPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDataKolejnychPomiarow.Size = new System.Drawing.Size(400, 20);
            this.textBoxDataKolejnychPomiarow.Name = "textBoxDataKolejnychPomiarow";
            this.textBoxDataKolejnychPomiarow.TabIndex = 7;
            this.textBoxDataKolejnychPomiarow.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelWlasciciel
            // 
            this.labelWlasciciel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWlasciciel.Name = "labelWlasciciel";
            this.labelWlasciciel.TabIndex = 8;
            this.labelWlasciciel.Values.Text = "labelWlasciciel";
            // 
            // textBoxWlasciciel
            // 
            this.textBoxWlasciciel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWlasciciel.Multiline = true;
            this.textBoxWlasciciel.Size = new System.Drawing.Size(400, 50);
            this.textBoxWlasciciel.Name = "textBoxWlasciciel";
            this.textBoxWlasciciel.TabIndex = 9;
            this.textBoxWlasciciel.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelObiekt
            // 
            this.labelObiekt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelObiekt.Name = "labelObiekt";
            this.labelObiekt.TabIndex = 10;
            this.labelObiekt.Values.Text = "labelObiekt";
            // 
            // textBoxObiekt
            // 
            this.textBoxObiekt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxObiekt.Multiline = true;
            this.textBoxObiekt.Size = new System.Drawing.Size(400, 50);
            this.textBoxObiekt.Name = "textBoxObiekt";
            this.textBoxObiekt.TabIndex = 11;
            this.textBoxObiekt.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelContractor
            // 
            this.labelContractor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelContractor.Name = "labelContractor";
            this.labelContractor.TabIndex = 12;
            this.labelContractor.Values.Text = "labelContractor";
            // 
            // textBoxContractor
            // 
            this.textBoxContractor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxContractor.Multiline = true;
            this.textBoxContractor.Size = new System.Drawing.Size(400, 50);
            this.textBoxContractor.Name = "textBoxContractor";
            this.textBoxContractor.TabIndex = 13;
            this.textBoxContractor.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelPrzyczynaPomiarow
            // 
            this.labelPrzyczynaPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPrzyczynaPomiarow.Name = "labelPrzyczynaPomiarow";
            this.labelPrzyczynaPomiarow.TabIndex = 14;
            this.labelPrzyczynaPomiarow.Values.Text = "labelPrzyczynaPomiarow";
            // 
            // textBoxPrzyczynaPomiarow
            // 
            this.textBoxPrzyczynaPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPrzyczynaPomiarow.Size = new System.Drawing.Size(400, 20);
            this.textBoxPrzyczynaPomiarow.Name = "textBoxPrzyczynaPomiarow";
            this.textBoxPrzyczynaPomiarow.TabIndex = 15;
            this.textBoxPrzyczynaPomiarow.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelPogoda
            // 
            this.labelPogoda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPogoda.Name = "labelPogoda";
            this.labelPogoda.TabIndex = 16;
            this.labelPogoda.Values.Text = "labelPogoda";
            // 
            // textBoxPogoda
            // 
            this.textBoxPogoda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPogoda.Size = new System.Drawing.Size(400, 20);
            this.textBoxPogoda.Name = "textBoxPogoda";
            this.textBoxPogoda.TabIndex = 17;
            this.textBoxPogoda.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelInspectorName
            // 
            this.labelInspectorName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInspectorName.Name = "labelInspectorName";
            this.labelInspectorName.TabIndex = 18;
            this.labelInspectorName.Values.Text = "labelInspectorName";
            // 
            // textBoxInspektor
            // 
            this.textBoxInspektor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInspektor.Size = new System.Drawing.Size(400, 20);
            this.textBoxInspektor.Name = "textBoxInspektor";
            this.textBoxInspektor.TabIndex = 19;
            this.textBoxInspektor.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelOpisPrac
            // 
            this.labelOpisPrac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOpisPrac.Name = "labelOpisPrac";
            this.labelOpisPrac.TabIndex = 20;
            this.labelOpisPrac.Values.Text = "labelOpisPrac";
            // 
            // textBoxOpisPrac
            // 
            this.textBoxOpisPrac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOpisPrac.Multiline = true;
            this.textBoxOpisPrac.Size = new System.Drawing.Size(400, 50);
            this.textBoxOpisPrac.Name = "textBoxOpisPrac";
            this.textBoxOpisPrac.TabIndex = 21;
            this.textBoxOpisPrac.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelInstalation
            // 
            this.labelInstalation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstalation.Name = "labelInstalation";
            this.labelInstalation.TabIndex = 22;
            this.labelInstalation.Values.Text = "labelInstalation";
            // 
            // checkBoxInstalacja1
            // 
            this.checkBoxInstalacja1.Name = "checkBoxInstalacja1";
            this.checkBoxInstalacja1.TabIndex = 23;
            this.checkBoxInstalacja1.Values.Text = "checkBoxInstalacja1";
            this.checkBoxInstalacja1.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // checkBoxInstalacja2
            // 
            this.checkBoxInstalacja2.Name = "checkBoxInstalacja2";
            this.checkBoxInstalacja2.TabIndex = 25;
            this.checkBoxInstalacja2.Values.Text = "checkBoxInstalacja2";
            this.checkBoxInstalacja2.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // checkBoxInstalacja3
            // 
            this.checkBoxInstalacja3.Name = "checkBoxInstalacja3";
            this.checkBoxInstalacja3.TabIndex = 27;
            this.checkBoxInstalacja3.Values.Text = "checkBoxInstalacja3";
            this.checkBoxInstalacja3.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // checkBoxInstalacja4
            // 
            this.checkBoxInstalacja4.Name = "checkBoxInstalacja4";
            this.checkBoxInstalacja4.TabIndex = 29;
            this.checkBoxInstalacja4.Values.Text = "checkBoxInstalacja4";
            this.checkBoxInstalacja4.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelOrzeczenie
            // 
            this.labelOrzeczenie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOrzeczenie.Name = "labelOrzeczenie";
            this.labelOrzeczenie.TabIndex = 30;
            this.labelOrzeczenie.Values.Text = "labelOrzeczenie";
            // 
            // textBoxOrzeczenie
            // 
            this.textBoxOrzeczenie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOrzeczenie.Multiline = true;
            this.textBoxOrzeczenie.Size = new System.Drawing.Size(400, 50);
            this.textBoxOrzeczenie.Name = "textBoxOrzeczenie";
            this.textBoxOrzeczenie.TabIndex = 31;
            this.textBoxOrzeczenie.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelUwagiDoOreczenia
            // 
            this.labelUwagiDoOreczenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUwagiDoOreczenia.Name = "labelUwagiDoOreczenia";
            this.labelUwagiDoOreczenia.TabIndex = 32;
            this.labelUwagiDoOreczenia.Values.Text = "labelUwagiDoOreczenia";
            // 
            // textBoxUwagiDoOrzeczenia
            // 
            this.textBoxUwagiDoOrzeczenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUwagiDoOrzeczenia.Multiline = true;
            this.textBoxUwagiDoOrzeczenia.Size = new System.Drawing.Size(400, 50);
            this.textBoxUwagiDoOrzeczenia.Name = "textBoxUwagiDoOrzeczenia";
            this.textBoxUwagiDoOrzeczenia.TabIndex = 33;
            this.textBoxUwagiDoOrzeczenia.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelLimitationsDuringMeasurements
            // 
            this.labelLimitationsDuringMeasurements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLimitationsDuringMeasurements.Name = "labelLimitationsDuringMeasurements";
            this.labelLimitationsDuringMeasurements.TabIndex = 34;
            this.labelLimitationsDuringMeasurements.Values.Text = "labelLimitationsDuringMeasurements";
            // 
            // textBoxLimitations
            // 
            this.textBoxLimitations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLimitations.Multiline = true;
            this.textBoxLimitations.Size = new System.Drawing.Size(400, 50);
            this.textBoxLimitations.Name = "textBoxLimitations";
            this.textBoxLimitations.TabIndex = 35;
            this.textBoxLimitations.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // NonComplianceWithCurrentStandards
            // 
            this.NonComplianceWithCurrentStandards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NonComplianceWithCurrentStandards.Name = "NonComplianceWithCurrentStandards";
            this.NonComplianceWithCurrentStandards.TabIndex = 36;
            this.NonComplianceWithCurrentStandards.Values.Text = "NonComplianceWithCurrentStandards";
            // 
            // textBoxNonCompliance
            // 
            this.textBoxNonCompliance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNonCompliance.Multiline = true;
            this.textBoxNonCompliance.Size = new System.Drawing.Size(400, 50);
            this.textBoxNonCompliance.Name = "textBoxNonCompliance";
            this.textBoxNonCompliance.TabIndex = 37;
            this.textBoxNonCompliance.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelUwagiGlobalne
            // 
            this.labelUwagiGlobalne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUwagiGlobalne.Name = "labelUwagiGlobalne";
            this.labelUwagiGlobalne.TabIndex = 38;
            this.labelUwagiGlobalne.Values.Text = "labelUwagiGlobalne";
            // 
            // textBoxUwagiGlobalne
            // 
            this.textBoxUwagiGlobalne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUwagiGlobalne.Multiline = true;
            this.textBoxUwagiGlobalne.Size = new System.Drawing.Size(400, 50);
            this.textBoxUwagiGlobalne.Name = "textBoxUwagiGlobalne";
            this.textBoxUwagiGlobalne.TabIndex = 39;
            this.textBoxUwagiGlobalne.TextChanged += new System.EventHandler(this.ValueChanged);
            // 
            // labelInspector
            // 
            this.labelInspector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInspector.Name = "labelInspector";
            this.labelInspector.Values.Text = "labelInspector";
            // 
            // panelInspectors
            // 
            this.panelInspectors.Controls.Add(this.labelInspector);
            this.panelInspectors.Controls.Add(this.buttonDodajInspektora);
            this.panelInspectors.Controls.Add(this.buttonUsunInspektora);
            this.panelInspectors.Size = new System.Drawing.Size(250, 126);
            this.panelInspectors.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelInspectors.Name = "panelInspectors";
            // 
            // buttonDodajInspektora
            // 
            this.buttonDodajInspektora.AutoSize = true;
            this.buttonDodajInspektora.Name = "buttonDodajInspektora";
            this.buttonDodajInspektora.Values.Text = "buttonDodajInspektora";
            this.buttonDodajInspektora.Click += new System.EventHandler(this.buttonDodajInspektora_Click);
            // 
            // buttonUsunInspektora
            // 
            this.buttonUsunInspektora.AutoSize = true;
            this.buttonUsunInspektora.Name = "buttonUsunInspektora";
            this.buttonUsunInspektora.Values.Text = "buttonUsunInspektora";
            this.buttonUsunInspektora.Click += new System.EventHandler(this.buttonUsunInspektora_Click);
            // 
            // dataGridViewInspectors
            // 
            this.dataGridViewInspectors.AllowUserToAddRows = false;
            this.dataGridViewInspectors.AllowUserToDeleteRows = false;
            this.dataGridViewInspectors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewInspectors.Name = "dataGridViewInspectors";
            this.dataGridViewInspectors.ReadOnly = true;
            this.dataGridViewInspectors.Size = new System.Drawing.Size(400, 120);
            // 
            // labelMierniki
            // 
            this.labelMierniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMierniki.Name = "labelMierniki";
            this.labelMierniki.Values.Text = "labelMierniki";
            // 
            // panelMierniki
            // 
            this.panelMierniki.Controls.Add(this.labelMierniki);
            this.panelMierniki.Controls.Add(this.buttonDodajMiernik);
            this.panelMierniki.Controls.Add(this.buttonUsunMiernik);
            this.panelMierniki.Size = new System.Drawing.Size(250, 126);
            this.panelMierniki.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMierniki.Name = "panelMierniki";
            // 
            // buttonDodajMiernik
            // 
            this.buttonDodajMiernik.AutoSize = true;
            this.buttonDodajMiernik.Name = "buttonDodajMiernik";
            this.buttonDodajMiernik.Values.Text = "buttonDodajMiernik";
            this.buttonDodajMiernik.Click += new System.EventHandler(this.buttonDodajMiernik_Click);
            // 
            // buttonUsunMiernik
            // 
            this.buttonUsunMiernik.AutoSize = true;
            this.buttonUsunMiernik.Name = "buttonUsunMiernik";
            this.buttonUsunMiernik.Values.Text = "buttonUsunMiernik";
            this.buttonUsunMiernik.Click += new System.EventHandler(this.buttonUsunMiernik_Click);
            // 
            // dataGridViewMierniki
            // 
            this.dataGridViewMierniki.AllowUserToAddRows = false;
            this.dataGridViewMierniki.AllowUserToDeleteRows = false;
            this.dataGridViewMierniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMierniki.Name = "dataGridViewMierniki";
            this.dataGridViewMierniki.ReadOnly = true;
            this.dataGridViewMierniki.Size = new System.Drawing.Size(400, 120);
            // 
            // controlDefinicje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "controlDefinicje";
            this.Size = new System.Drawing.Size(700, 600);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInspectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMierniki)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNumer;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNumer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTytul;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTytul;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDataPomiarow;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDataPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDataKolejnychPomiarow;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDataKolejnychPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWlasciciel;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWlasciciel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelObiekt;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxObiekt;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelContractor;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxContractor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPrzyczynaPomiarow;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPrzyczynaPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPogoda;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPogoda;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInspectorName;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxInspektor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOpisPrac;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOpisPrac;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInstalation;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxInstalacja1;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxInstalacja2;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxInstalacja3;
        internal ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxInstalacja4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOrzeczenie;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOrzeczenie;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUwagiDoOreczenia;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUwagiDoOrzeczenia;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLimitationsDuringMeasurements;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxLimitations;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel NonComplianceWithCurrentStandards;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNonCompliance;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUwagiGlobalne;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUwagiGlobalne;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInspector;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewInspectors;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMierniki;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewMierniki;
        private System.Windows.Forms.FlowLayoutPanel panelInspectors;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajInspektora;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunInspektora;
        private System.Windows.Forms.FlowLayoutPanel panelMierniki;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajMiernik;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunMiernik;
    }
}
