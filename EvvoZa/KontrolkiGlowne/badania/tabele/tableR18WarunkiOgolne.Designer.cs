namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR18WarunkiOgolne
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRa;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRa;

        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUiso;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUiso;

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
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.textBoxRa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUiso = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUiso = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRa
            // 
            this.labelRa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRa.Location = new System.Drawing.Point(3, 3);
            this.labelRa.Name = "labelRa";
            this.labelRa.Size = new System.Drawing.Size(50, 20);
            this.labelRa.TabIndex = 1;
            this.labelRa.Tag = "labelRa";
            this.labelRa.Values.Text = "labelRa";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelRa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelUiso, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUiso, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(232, 55);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOk.AutoSize = true;
            this.buttonOk.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(191, 3);
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.Size = new System.Drawing.Size(38, 49);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = global::EvvoZa.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // textBoxRa
            // 
            this.textBoxRa.Location = new System.Drawing.Point(3, 29);
            this.textBoxRa.Name = "textBoxRa";
            this.textBoxRa.Size = new System.Drawing.Size(88, 23);
            this.textBoxRa.TabIndex = 10;
            this.textBoxRa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // labelUiso
            // 
            this.labelUiso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUiso.Location = new System.Drawing.Point(97, 3);
            this.labelUiso.Name = "labelUiso";
            this.labelUiso.Size = new System.Drawing.Size(60, 20);
            this.labelUiso.TabIndex = 15;
            this.labelUiso.Tag = "labelUiso";
            this.labelUiso.Values.Text = "labelUiso";
            // 
            // textBoxUiso
            // 
            this.textBoxUiso.Location = new System.Drawing.Point(97, 29);
            this.textBoxUiso.Name = "textBoxUiso";
            this.textBoxUiso.Size = new System.Drawing.Size(88, 23);
            this.textBoxUiso.TabIndex = 16;
            this.textBoxUiso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // tableR18WarunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableR18WarunkiOgolne";
            this.Size = new System.Drawing.Size(238, 61);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
