namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class frmAutoWypelnienie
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
            this.labelCells = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxCells = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelColumns = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxColumns = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.checkBoxUseText = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxText = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelText2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxText2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxTextNumber = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericTextStart = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelNumerMetod = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxNumerMetod = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.checkBoxUsePunkt = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxPunkt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxPunktNumber = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericPunktStart = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxUseValue = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxValue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxDelta = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxDelta = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUnit = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxUnit = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.checkBoxUseList = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tableLayoutPanelListy = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxUseFuse = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelFuse = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonFuse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.labelCells, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxCells, 1, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxCells, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelColumns, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxColumns, 1, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.comboBoxColumns, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxUseText, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxText, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelText2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxText2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxTextNumber, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericTextStart, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelNumerMetod, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxNumerMetod, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxUsePunkt, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxPunkt, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPunktNumber, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericPunktStart, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxUseValue, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxValue, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxDelta, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDelta, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelUnit, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxUnit, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxUseList, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelListy, 1, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanelListy, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxUseFuse, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelFuse, 1, 8);
            this.tableLayoutPanel1.SetColumnSpan(this.labelFuse, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonFuse, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 3, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 361);
            // 
            // labelCells
            // 
            this.labelCells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCells.Name = "labelCells";
            this.labelCells.Values.Text = "labelCells";
            // 
            // comboBoxCells
            // 
            this.comboBoxCells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxCells.Name = "comboBoxCells";
            this.comboBoxCells.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelColumns
            // 
            this.labelColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelColumns.Name = "labelColumns";
            this.labelColumns.Values.Text = "labelColumns";
            // 
            // comboBoxColumns
            // 
            this.comboBoxColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxColumns.Name = "comboBoxColumns";
            this.comboBoxColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // checkBoxUseText
            // 
            this.checkBoxUseText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUseText.Name = "checkBoxUseText";
            this.checkBoxUseText.Values.Text = "checkBoxUseText";
            // 
            // textBoxText
            // 
            this.textBoxText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxText.Name = "textBoxText";
            // 
            // labelText2
            // 
            this.labelText2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelText2.Name = "labelText2";
            this.labelText2.Values.Text = "labelText2";
            // 
            // textBoxText2
            // 
            this.textBoxText2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxText2.Name = "textBoxText2";
            // 
            // checkBoxTextNumber
            // 
            this.checkBoxTextNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxTextNumber.Name = "checkBoxTextNumber";
            this.checkBoxTextNumber.Values.Text = "checkBoxTextNumber";
            // 
            // numericTextStart
            // 
            this.numericTextStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericTextStart.Name = "numericTextStart";
            this.numericTextStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericTextStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelNumerMetod
            // 
            this.labelNumerMetod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumerMetod.Name = "labelNumerMetod";
            this.labelNumerMetod.Values.Text = "labelNumerMetod";
            // 
            // comboBoxNumerMetod
            // 
            this.comboBoxNumerMetod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxNumerMetod.Name = "comboBoxNumerMetod";
            this.comboBoxNumerMetod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // checkBoxUsePunkt
            // 
            this.checkBoxUsePunkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUsePunkt.Name = "checkBoxUsePunkt";
            this.checkBoxUsePunkt.Values.Text = "checkBoxUsePunkt";
            // 
            // textBoxPunkt
            // 
            this.textBoxPunkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPunkt.Name = "textBoxPunkt";
            // 
            // checkBoxPunktNumber
            // 
            this.checkBoxPunktNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxPunktNumber.Name = "checkBoxPunktNumber";
            this.checkBoxPunktNumber.Values.Text = "checkBoxPunktNumber";
            // 
            // numericPunktStart
            // 
            this.numericPunktStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericPunktStart.Name = "numericPunktStart";
            this.numericPunktStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericPunktStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkBoxUseValue
            // 
            this.checkBoxUseValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUseValue.Name = "checkBoxUseValue";
            this.checkBoxUseValue.Values.Text = "checkBoxUseValue";
            this.checkBoxUseValue.CheckedChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // textBoxValue
            // 
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // checkBoxDelta
            // 
            this.checkBoxDelta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxDelta.Name = "checkBoxDelta";
            this.checkBoxDelta.Values.Text = "checkBoxDelta";
            this.checkBoxDelta.CheckedChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // textBoxDelta
            // 
            this.textBoxDelta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDelta.Name = "textBoxDelta";
            this.textBoxDelta.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // labelUnit
            // 
            this.labelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Values.Text = "labelUnit";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // checkBoxUseList
            // 
            this.checkBoxUseList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUseList.Name = "checkBoxUseList";
            this.checkBoxUseList.Values.Text = "checkBoxUseList";
            // 
            // tableLayoutPanelListy
            // 
            this.tableLayoutPanelListy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelListy.Name = "tableLayoutPanelListy";
            this.tableLayoutPanelListy.AutoSize = true;
            this.tableLayoutPanelListy.ColumnCount = 2;
            this.tableLayoutPanelListy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelListy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelListy.RowCount = 0;
            // 
            // checkBoxUseFuse
            // 
            this.checkBoxUseFuse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUseFuse.Name = "checkBoxUseFuse";
            this.checkBoxUseFuse.Values.Text = "checkBoxUseFuse";
            // 
            // labelFuse
            // 
            this.labelFuse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFuse.Name = "labelFuse";
            this.labelFuse.Values.Text = "labelFuse";
            // 
            // buttonFuse
            // 
            this.buttonFuse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFuse.Name = "buttonFuse";
            this.buttonFuse.Values.Text = "buttonFuse";
            this.buttonFuse.Click += new System.EventHandler(this.buttonFuse_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Values.Text = "OK";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmAutoWypelnienie
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoWypelnienie";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCells;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxCells;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelColumns;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxColumns;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxUseText;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelText2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxText2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxTextNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericTextStart;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNumerMetod;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxNumerMetod;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxUsePunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPunktNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericPunktStart;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxUseValue;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxValue;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUnit;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxUnit;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxUseList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelListy;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxUseFuse;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFuse;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonFuse;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
