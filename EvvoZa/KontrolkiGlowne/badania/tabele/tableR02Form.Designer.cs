namespace EvvoZa.KontrolkiGlowne.badania.tabele {
    partial class tableR02Form {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableR02WarunkiOgolne = new tableR02WarunkiOgolne();
            this.tableNextTextDateControl1 = new tableNextTextDateControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelDefaultValue = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelUo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultValue.Panel)).BeginInit();
            this.labelDefaultValue.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSaveChangePanelGorny
            // 
            this.buttonSaveChangePanelGorny.Image = global::EvvoZa.Properties.Resources.save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            this.buttonCancelChangePanelGorny.Image = global::EvvoZa.Properties.Resources.cancel_16;
            // 
            // tableR02WarunkiOgolne
            // 
            this.tableR02WarunkiOgolne.AutoSize = true;
            this.tableR02WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableR02WarunkiOgolne.Name = "tableR02WarunkiOgolne";
            this.tableR02WarunkiOgolne.Size = new System.Drawing.Size(442, 77);
            this.tableR02WarunkiOgolne.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 86);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(450, 45);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.tableR02WarunkiOgolne);
            this.flowLayoutPanel1.Controls.Add(this.labelDefaultValue);
            this.flowLayoutPanel1.Controls.Add(this.tableNextTextDateControl1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(627, 767);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.Visible = false;
            // 
            // labelDefaultValue
            // 
            this.labelDefaultValue.AutoSize = true;
            this.labelDefaultValue.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.labelDefaultValue.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.labelDefaultValue.Location = new System.Drawing.Point(451, 3);
            this.labelDefaultValue.Name = "labelDefaultValue";
            this.labelDefaultValue.Size = new System.Drawing.Size(140, 28);
            this.labelDefaultValue.TabIndex = 3;
            this.labelDefaultValue.Values.Heading = "labelDefaultValue";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.labelUo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxUo, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(124, 29);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // labelUo
            // 
            this.labelUo.Location = new System.Drawing.Point(3, 3);
            this.labelUo.Name = "labelUo";
            this.labelUo.Size = new System.Drawing.Size(67, 26);
            this.labelUo.TabIndex = 0;
            this.labelUo.Values.Text = "labelUo";
            // 
            // textBoxUo
            // 
            this.textBoxUo.Location = new System.Drawing.Point(76, 3);
            this.textBoxUo.Name = "textBoxUo";
            this.textBoxUo.Size = new System.Drawing.Size(60, 24);
            this.textBoxUo.TabIndex = 1;
            this.textBoxUo.TextChanged += new System.EventHandler(this.textBoxUo_TextChanged);
            this.textBoxUo.Leave += new System.EventHandler(this.textBoxUo_Leave);
            // 
            // tableR02Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR02Form";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultValue.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultValue)).EndInit();
            this.labelDefaultValue.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private tableR02WarunkiOgolne tableR02WarunkiOgolne;
        private tableNextTextDateControl tableNextTextDateControl1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox labelDefaultValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUo;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUo;
    }
}
