namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR01WarunkiOgolne
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (textBoxta != null)
            {
                textBoxta.DataSource = null;
            }

            if (comboBoxTypScieci != null)
            {
                comboBoxTypScieci.DataSource = null;
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxta = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelUl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelKo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelta = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxUl = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxKo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelTypSieci = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxTypScieci = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTypScieci)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUn
            // 
            this.labelUn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUn.Location = new System.Drawing.Point(3, 3);
            this.labelUn.Name = "labelUn";
            this.labelUn.Size = new System.Drawing.Size(67, 26);
            this.labelUn.TabIndex = 1;
            this.labelUn.Tag = "labelUn";
            this.labelUn.Values.Text = "labelUn";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.labelUn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxta, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelUl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelKo, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelta, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxKo, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelTypSieci, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTypScieci, 4, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(552, 71);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // textBoxta
            // 
            this.textBoxta.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.textBoxta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBoxta.DropDownWidth = 88;
            this.textBoxta.Location = new System.Drawing.Point(285, 35);
            this.textBoxta.Name = "textBoxta";
            this.textBoxta.Size = new System.Drawing.Size(88, 31);
            this.textBoxta.TabIndex = 5;
            this.textBoxta.SelectedValueChanged += new System.EventHandler(this.textBoxta_SelectedValueChanged);
            this.textBoxta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // labelUl
            // 
            this.labelUl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUl.Location = new System.Drawing.Point(97, 3);
            this.labelUl.Name = "labelUl";
            this.labelUl.Size = new System.Drawing.Size(62, 26);
            this.labelUl.TabIndex = 7;
            this.labelUl.Tag = "labelUl";
            this.labelUl.Values.Text = "labelUl";
            // 
            // labelKo
            // 
            this.labelKo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.labelKo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelKo.Location = new System.Drawing.Point(191, 3);
            this.labelKo.Name = "labelKo";
            this.labelKo.Size = new System.Drawing.Size(66, 26);
            this.labelKo.TabIndex = 8;
            this.labelKo.Tag = "labelKo";
            this.labelKo.Values.Text = "labelKo";
            // 
            // labelta
            // 
            this.labelta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelta.Location = new System.Drawing.Point(285, 3);
            this.labelta.Name = "labelta";
            this.labelta.Size = new System.Drawing.Size(60, 26);
            this.labelta.TabIndex = 9;
            this.labelta.Tag = "labelta";
            this.labelta.Values.Text = "labelta";
            // 
            // textBoxUn
            // 
            this.textBoxUn.Location = new System.Drawing.Point(3, 35);
            this.textBoxUn.Name = "textBoxUn";
            this.textBoxUn.Size = new System.Drawing.Size(88, 33);
            this.textBoxUn.TabIndex = 10;
            this.textBoxUn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // textBoxUl
            // 
            this.textBoxUl.Location = new System.Drawing.Point(97, 35);
            this.textBoxUl.Name = "textBoxUl";
            this.textBoxUl.Size = new System.Drawing.Size(88, 33);
            this.textBoxUl.TabIndex = 12;
            this.textBoxUl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // textBoxKo
            // 
            this.textBoxKo.Location = new System.Drawing.Point(191, 35);
            this.textBoxKo.Name = "textBoxKo";
            this.textBoxKo.Size = new System.Drawing.Size(88, 33);
            this.textBoxKo.TabIndex = 13;
            this.textBoxKo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOk.AutoSize = true;
            this.buttonOk.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(491, 3);
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.Size = new System.Drawing.Size(58, 65);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTypSieci.Location = new System.Drawing.Point(379, 3);
            this.labelTypSieci.Name = "labelTypSieci";
            this.labelTypSieci.Size = new System.Drawing.Size(106, 26);
            this.labelTypSieci.TabIndex = 15;
            this.labelTypSieci.Tag = "labelTypSieci";
            this.labelTypSieci.Values.Text = "labelTypSieci";
            // 
            // comboBoxTypScieci
            // 
            this.comboBoxTypScieci.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.comboBoxTypScieci.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypScieci.DropDownWidth = 81;
            this.comboBoxTypScieci.Items.AddRange(new object[] {
            "TN-S",
            "TN-C",
            "TN-C-S"});
            this.comboBoxTypScieci.Location = new System.Drawing.Point(379, 35);
            this.comboBoxTypScieci.Name = "comboBoxTypScieci";
            this.comboBoxTypScieci.Size = new System.Drawing.Size(81, 31);
            this.comboBoxTypScieci.TabIndex = 16;
            this.comboBoxTypScieci.SelectedIndexChanged += new System.EventHandler(comboBoxTypScieci_TextChanged);
            this.comboBoxTypScieci.TextChanged += new System.EventHandler(this.comboBoxTypScieci_TextChanged);
            // 
            // tableR01WarunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableR01WarunkiOgolne";
            this.Size = new System.Drawing.Size(558, 77);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTypScieci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox textBoxta;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUl;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelta;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUn;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUl;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxKo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTypSieci;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxTypScieci;

    }
}
