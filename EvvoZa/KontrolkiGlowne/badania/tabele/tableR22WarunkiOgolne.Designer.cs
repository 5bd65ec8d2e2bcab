namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR22WarunkiOgolne
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox textBoxta;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUl;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelta;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUn;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUo;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUl;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxKo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTypSieci;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxTypScieci;


        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (textBoxta!= null)
            {
                textBoxta.DataSource = null;
            }

            if (comboBoxTypScieci != null)
            {
                comboBoxTypScieci.DataSource = null;
            }

            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartość w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxta = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelUo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelUl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelKo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelta = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxUo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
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
            this.labelUn.Size = new System.Drawing.Size(52, 20);
            this.labelUn.TabIndex = 1;
            this.labelUn.Tag = "labelUn";
            this.labelUn.Values.Text = "labelUn";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelUn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxta, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelUo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUl, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelKo, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelta, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUl, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxKo, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelTypSieci, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTypScieci, 5, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(636, 71);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // textBoxta
            // 
            this.textBoxta.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.textBoxta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBoxta.DropDownWidth = 98;
            this.textBoxta.Location = new System.Drawing.Point(379, 29);
            this.textBoxta.Name = "textBoxta";
            this.textBoxta.Size = new System.Drawing.Size(98, 21);
            this.textBoxta.TabIndex = 5;
            this.textBoxta.SelectedValueChanged += new System.EventHandler(this.textBoxta_SelectedValueChanged);
            // 
            // labelUo
            // 
            this.labelUo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUo.Location = new System.Drawing.Point(97, 3);
            this.labelUo.Name = "labelUo";
            this.labelUo.Size = new System.Drawing.Size(52, 20);
            this.labelUo.TabIndex = 6;
            this.labelUo.Tag = "labelUo";
            this.labelUo.Values.Text = "labelUo";
            // 
            // labelUl
            // 
            this.labelUl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUl.Location = new System.Drawing.Point(191, 3);
            this.labelUl.Name = "labelUl";
            this.labelUl.Size = new System.Drawing.Size(48, 20);
            this.labelUl.TabIndex = 7;
            this.labelUl.Tag = "labelUl";
            this.labelUl.Values.Text = "labelUl";
            // 
            // labelKo
            // 
            this.labelKo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.labelKo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelKo.Location = new System.Drawing.Point(285, 3);
            this.labelKo.Name = "labelKo";
            this.labelKo.Size = new System.Drawing.Size(51, 20);
            this.labelKo.TabIndex = 8;
            this.labelKo.Tag = "labelKo";
            this.labelKo.Values.Text = "labelKo";
            // 
            // labelta
            // 
            this.labelta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelta.Location = new System.Drawing.Point(379, 3);
            this.labelta.Name = "labelta";
            this.labelta.Size = new System.Drawing.Size(47, 20);
            this.labelta.TabIndex = 9;
            this.labelta.Tag = "labelta";
            this.labelta.Values.Text = "labelta";
            // 
            // textBoxUn
            // 
            this.textBoxUn.Location = new System.Drawing.Point(3, 29);
            this.textBoxUn.Name = "textBoxUn";
            this.textBoxUn.Size = new System.Drawing.Size(88, 23);
            this.textBoxUn.TabIndex = 10;
            this.textBoxUn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // textBoxUo
            // 
            this.textBoxUo.Location = new System.Drawing.Point(97, 29);
            this.textBoxUo.Name = "textBoxUo";
            this.textBoxUo.Size = new System.Drawing.Size(88, 23);
            this.textBoxUo.TabIndex = 11;
            this.textBoxUo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // textBoxUl
            // 
            this.textBoxUl.Location = new System.Drawing.Point(191, 29);
            this.textBoxUl.Name = "textBoxUl";
            this.textBoxUl.Size = new System.Drawing.Size(88, 23);
            this.textBoxUl.TabIndex = 12;
            this.textBoxUl.TextChanged += new System.EventHandler(this.textBoxUl_TextChanged);
            this.textBoxUl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // textBoxKo
            // 
            this.textBoxKo.Location = new System.Drawing.Point(285, 29);
            this.textBoxKo.Name = "textBoxKo";
            this.textBoxKo.Size = new System.Drawing.Size(88, 23);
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
            this.buttonOk.Location = new System.Drawing.Point(595, 3);
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.Size = new System.Drawing.Size(38, 65);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelTypSieci
            // 
            this.labelTypSieci.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTypSieci.Location = new System.Drawing.Point(483, 3);
            this.labelTypSieci.Name = "labelTypSieci";
            this.labelTypSieci.Size = new System.Drawing.Size(81, 20);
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
            "TN-C-S",
            "IT",
            "TT"});
            this.comboBoxTypScieci.Location = new System.Drawing.Point(483, 29);
            this.comboBoxTypScieci.Name = "comboBoxTypScieci";
            this.comboBoxTypScieci.Size = new System.Drawing.Size(106, 21);
            this.comboBoxTypScieci.TabIndex = 16;
            this.comboBoxTypScieci.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypScieci_TextChanged);
            this.comboBoxTypScieci.TextChanged += new System.EventHandler(this.comboBoxTypScieci_TextChanged);
            // 
            // tableR22WarunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableR22WarunkiOgolne";
            this.Size = new System.Drawing.Size(642, 77);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTypScieci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
