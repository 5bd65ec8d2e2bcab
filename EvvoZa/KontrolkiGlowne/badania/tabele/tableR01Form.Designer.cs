namespace EvvoZa.KontrolkiGlowne.badania.tabele {
    partial class tableR01Form {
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
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartość w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.toggleSwitchR01 = new EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.ToggleSwitchBetweenRsRaAndTest(DastawcyDanych.Protocol.TableAndElements.TableR01);
            this.tableR01WarunkiOgolne1 = new tableR01WarunkiOgolne();
            this.tableNextTextDateControl1 = new tableNextTextDateControl();
            this.labelDefaultValue = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.labelUo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultValue.Panel)).BeginInit();
            this.labelDefaultValue.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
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
            // tableR01WarunkiOgolne1
            // 
            this.tableR01WarunkiOgolne1.AutoSize = true;
            this.tableR01WarunkiOgolne1.Location = new System.Drawing.Point(3, 3);
            this.tableR01WarunkiOgolne1.Name = "tableR01WarunkiOgolne1";
            this.tableR01WarunkiOgolne1.Size = new System.Drawing.Size(558, 77);
            this.tableR01WarunkiOgolne1.TabIndex = 0;
            // 
            // toggleSwitchR01
            // 
            this.toggleSwitchR01.LoadData += new EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.ToggleSwitchBetweenRsRaAndTest.EventHandler(this.toggleSwitch_LoadData);
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.BackColor = System.Drawing.SystemColors.Control;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 86);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(450, 45);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // labelDefaultValue
            // 
            this.labelDefaultValue.AutoSize = true;
            this.labelDefaultValue.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.labelDefaultValue.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.labelDefaultValue.Location = new System.Drawing.Point(567, 3);
            this.labelDefaultValue.Name = "labelDefaultValue";
            this.labelDefaultValue.Size = new System.Drawing.Size(106, 24);
            this.labelDefaultValue.TabIndex = 2;
            this.labelDefaultValue.Values.Heading = "labelDefaultValue";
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
            this.textBoxUo.Size = new System.Drawing.Size(60, 33);
            this.textBoxUo.TabIndex = 1;
            this.textBoxUo.TextChanged += new System.EventHandler(this.textBoxUo_TextChanged);
            this.textBoxUo.Leave += new System.EventHandler(this.textBoxUo_Leave);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.tableR01WarunkiOgolne1);
            this.flowLayoutPanel1.Controls.Add(this.labelDefaultValue);
            this.flowLayoutPanel1.Controls.Add(this.tableNextTextDateControl1);
            this.flowLayoutPanel1.Controls.Add(this.toggleSwitchR01);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1086, 134);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.labelUo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxUo, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(124, 26);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableR01Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR01Form";
            this.Size = new System.Drawing.Size(723, 579);
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultValue.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultValue)).EndInit();
            this.labelDefaultValue.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private EvvoZa.KontrolkiGlowne.badania.tabele.TableManager.ToggleSwitchBetweenRsRaAndTest toggleSwitchR01;
        private tableR01WarunkiOgolne tableR01WarunkiOgolne1;
        private tableNextTextDateControl tableNextTextDateControl1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox labelDefaultValue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUo;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
