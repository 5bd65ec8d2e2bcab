namespace EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    partial class frmPunktyPomiarowe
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
            this.navigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pagePunkty = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageGrupy = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.gridPunkty = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.gridGrupy = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.gridElementy = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.splitGrupy = new System.Windows.Forms.SplitContainer();
            this.textBoxFiltr = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.panelEdycja = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonDodaj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEdytuj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsun = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDodajElement = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunElement = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelWybor = new System.Windows.Forms.FlowLayoutPanel();
            this.labelCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericCount = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxNumeric = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericStart = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxNewRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOnlyEmpty = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxStandardRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.panelDol = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.AutoSize = true;
            this.buttonDodaj.Values.Text = "buttonDodaj";
            this.buttonEdytuj.Name = "buttonEdytuj";
            this.buttonEdytuj.AutoSize = true;
            this.buttonEdytuj.Values.Text = "buttonEdytuj";
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.AutoSize = true;
            this.buttonUsun.Values.Text = "buttonUsun";
            this.buttonDodajElement.Name = "buttonDodajElement";
            this.buttonDodajElement.AutoSize = true;
            this.buttonDodajElement.Values.Text = "buttonDodajElement";
            this.buttonUsunElement.Name = "buttonUsunElement";
            this.buttonUsunElement.AutoSize = true;
            this.buttonUsunElement.Values.Text = "buttonUsunElement";
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.AutoSize = true;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.labelCount.Name = "labelCount";
            this.labelCount.AutoSize = true;
            this.labelCount.Text = "labelCount";
            this.checkBoxNumeric.Name = "checkBoxNumeric";
            this.checkBoxNumeric.AutoSize = true;
            this.checkBoxNumeric.Text = "checkBoxNumeric";
            this.checkBoxNewRow.Name = "checkBoxNewRow";
            this.checkBoxNewRow.AutoSize = true;
            this.checkBoxNewRow.Text = "checkBoxNewRow";
            this.checkBoxOnlyEmpty.Name = "checkBoxOnlyEmpty";
            this.checkBoxOnlyEmpty.AutoSize = true;
            this.checkBoxOnlyEmpty.Text = "checkBoxOnlyEmpty";
            this.checkBoxStandardRow.Name = "checkBoxStandardRow";
            this.checkBoxStandardRow.AutoSize = true;
            this.checkBoxStandardRow.Text = "checkBoxStandardRow";
            // 
            // grids
            // 
            this.gridPunkty.Name = "gridPunkty";
            this.gridPunkty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPunkty.ReadOnly = true;
            this.gridPunkty.AllowUserToAddRows = false;
            this.gridPunkty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPunkty.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler((s, e) => this.buttonOK_Click(s, e));
            this.textBoxFiltr.Name = "textBoxFiltr";
            this.textBoxFiltr.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxFiltr.TextChanged += new System.EventHandler(this.textBoxFiltr_TextChanged);
            this.pagePunkty.Name = "pagePunkty";
            this.pagePunkty.Text = "pagePunkty";
            this.pagePunkty.Controls.Add(this.gridPunkty);
            this.pagePunkty.Controls.Add(this.textBoxFiltr);
            this.gridGrupy.Name = "gridGrupy";
            this.gridGrupy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGrupy.ReadOnly = true;
            this.gridGrupy.AllowUserToAddRows = false;
            this.gridGrupy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridGrupy.SelectionChanged += new System.EventHandler(this.gridGrupy_SelectionChanged);
            this.gridElementy.Name = "gridElementy";
            this.gridElementy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridElementy.ReadOnly = true;
            this.gridElementy.AllowUserToAddRows = false;
            this.gridElementy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.splitGrupy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitGrupy.Panel1.Controls.Add(this.gridGrupy);
            this.splitGrupy.Panel2.Controls.Add(this.gridElementy);
            this.pageGrupy.Name = "pageGrupy";
            this.pageGrupy.Text = "pageGrupy";
            this.pageGrupy.Controls.Add(this.splitGrupy);
            this.navigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigator.Name = "navigator";
            this.navigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] { this.pagePunkty, this.pageGrupy });
            // 
            // panelEdycja
            // 
            this.buttonDodaj.Click += new System.EventHandler(this.buttonDodaj_Click);
            this.buttonEdytuj.Click += new System.EventHandler(this.buttonEdytuj_Click);
            this.buttonUsun.Click += new System.EventHandler(this.buttonUsun_Click);
            this.buttonDodajElement.Click += new System.EventHandler(this.buttonDodaj_Click);
            this.buttonUsunElement.Click += new System.EventHandler(this.buttonUsun_Click);
            this.panelEdycja.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEdycja.Height = 36;
            this.panelEdycja.Controls.AddRange(new System.Windows.Forms.Control[] { this.buttonDodaj, this.buttonEdytuj, this.buttonUsun, this.buttonDodajElement, this.buttonUsunElement });
            // 
            // panelWybor
            // 
            this.numericCount.Minimum = 1;
            this.numericCount.Maximum = 999;
            this.numericCount.Value = 1;
            this.numericCount.ValueChanged += new System.EventHandler(this.wybor_Changed);
            this.numericStart.Minimum = 0;
            this.numericStart.Maximum = 9999;
            this.numericStart.Value = 1;
            this.checkBoxOnlyEmpty.CheckedChanged += new System.EventHandler(this.wybor_Changed);
            this.panelWybor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelWybor.Height = 34;
            this.panelWybor.Controls.AddRange(new System.Windows.Forms.Control[] { this.labelCount, this.numericCount, this.checkBoxNumeric, this.numericStart, this.checkBoxNewRow, this.checkBoxOnlyEmpty, this.checkBoxStandardRow });
            // 
            // panelDol
            // 
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.panelDol.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDol.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelDol.Height = 40;
            this.panelDol.Controls.AddRange(new System.Windows.Forms.Control[] { this.buttonCancel, this.buttonOK });
            // 
            // frmPunktyPomiarowe
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(640, 520);
            this.Controls.Add(this.navigator);
            this.Controls.Add(this.panelEdycja);
            this.Controls.Add(this.panelWybor);
            this.Controls.Add(this.panelDol);
            this.Name = "frmPunktyPomiarowe";
            this.Text = "frmPunktyPomiarowe";
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Navigator.KryptonNavigator navigator;
        private ComponentFactory.Krypton.Navigator.KryptonPage pagePunkty;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageGrupy;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridPunkty;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridGrupy;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridElementy;
        private System.Windows.Forms.SplitContainer splitGrupy;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFiltr;
        private System.Windows.Forms.FlowLayoutPanel panelEdycja;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodaj;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdytuj;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsun;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajElement;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunElement;
        private System.Windows.Forms.FlowLayoutPanel panelWybor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCount;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericCount;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxNumeric;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericStart;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxNewRow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOnlyEmpty;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxStandardRow;
        private System.Windows.Forms.FlowLayoutPanel panelDol;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
