namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class frmKableEdytor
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
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelZyly = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxZyly = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelIzolacja = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxIzolacja = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelS = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxS = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelL = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxL = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelTemp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTemp = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelK20 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxK20 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelRa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelRs = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRs = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelZyly, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxZyly, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelIzolacja, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIzolacja, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelS, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxS, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelL, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxL, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelTemp, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTemp, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelK20, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxK20, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelRa, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRa, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelRs, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRs, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(384, 331);
            // 
            // labelName
            // 
            this.labelName.Name = "labelName";
            this.labelName.Values.Text = "labelName";
            // 
            // textBoxName
            // 
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // labelZyly
            // 
            this.labelZyly.Name = "labelZyly";
            this.labelZyly.Values.Text = "labelZyly";
            // 
            // textBoxZyly
            // 
            this.textBoxZyly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxZyly.Name = "textBoxZyly";
            this.textBoxZyly.Text = "L1,L2,L3,N,PE";
            this.textBoxZyly.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // labelIzolacja
            // 
            this.labelIzolacja.Name = "labelIzolacja";
            this.labelIzolacja.Values.Text = "labelIzolacja";
            // 
            // textBoxIzolacja
            // 
            this.textBoxIzolacja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxIzolacja.Name = "textBoxIzolacja";
            // 
            // labelS
            // 
            this.labelS.Name = "labelS";
            this.labelS.Values.Text = "labelS";
            // 
            // textBoxS
            // 
            this.textBoxS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxS.Name = "textBoxS";
            // 
            // labelL
            // 
            this.labelL.Name = "labelL";
            this.labelL.Values.Text = "labelL";
            // 
            // textBoxL
            // 
            this.textBoxL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxL.Name = "textBoxL";
            // 
            // labelTemp
            // 
            this.labelTemp.Name = "labelTemp";
            this.labelTemp.Values.Text = "labelTemp";
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.Text = "20";
            // 
            // labelK20
            // 
            this.labelK20.Name = "labelK20";
            this.labelK20.Values.Text = "labelK20";
            // 
            // textBoxK20
            // 
            this.textBoxK20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxK20.Name = "textBoxK20";
            this.textBoxK20.Text = "1";
            // 
            // labelRa
            // 
            this.labelRa.Name = "labelRa";
            this.labelRa.Values.Text = "labelRa";
            // 
            // textBoxRa
            // 
            this.textBoxRa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxRa.Name = "textBoxRa";
            // 
            // labelRs
            // 
            this.labelRs.Name = "labelRs";
            this.labelRs.Values.Text = "labelRs";
            // 
            // textBoxRs
            // 
            this.textBoxRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxRs.Name = "textBoxRs";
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
            // frmKableEdytor
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 331);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKableEdytor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelZyly;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxZyly;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIzolacja;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIzolacja;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelS;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxS;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelL;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxL;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTemp;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTemp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelK20;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxK20;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRa;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRs;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRs;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
