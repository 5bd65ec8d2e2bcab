namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR17WarunkiOgolne
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelTemp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            labelWilg = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            labelRaMIN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            labelRaMAX = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            textBoxTemp = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            textBoxWilg = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            textBoxRaMIN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            textBoxRaMAX = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelTemp
            // 
            labelTemp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelTemp.Location = new System.Drawing.Point(3, 3);
            labelTemp.Name = "labelTemp";
            labelTemp.Size = new System.Drawing.Size(67, 20);
            labelTemp.TabIndex = 1;
            labelTemp.Tag = "labelTemp";
            labelTemp.Values.Text = "labelTemp";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(labelTemp, 0, 0);
            tableLayoutPanel1.Controls.Add(labelWilg, 1, 0);
            tableLayoutPanel1.Controls.Add(labelRaMIN, 2, 0);
            tableLayoutPanel1.Controls.Add(labelRaMAX, 3, 0);
            tableLayoutPanel1.Controls.Add(textBoxTemp, 0, 1);
            tableLayoutPanel1.Controls.Add(textBoxWilg, 1, 1);
            tableLayoutPanel1.Controls.Add(textBoxRaMIN, 2, 1);
            tableLayoutPanel1.Controls.Add(textBoxRaMAX, 3, 1);
            tableLayoutPanel1.Controls.Add(buttonOk, 4, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(420, 69);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // labelWilg
            // 
            labelWilg.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelWilg.Location = new System.Drawing.Point(97, 3);
            labelWilg.Name = "labelWilg";
            labelWilg.Size = new System.Drawing.Size(61, 20);
            labelWilg.TabIndex = 6;
            labelWilg.Tag = "labelWilg";
            labelWilg.Values.Text = "labelWilg";
            // 
            // labelRaMIN
            // 
            labelRaMIN.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelRaMIN.Location = new System.Drawing.Point(191, 3);
            labelRaMIN.Name = "labelRaMIN";
            labelRaMIN.Size = new System.Drawing.Size(74, 20);
            labelRaMIN.TabIndex = 7;
            labelRaMIN.Tag = "labelRaMIN";
            labelRaMIN.Values.Text = "labelRaMIN";
            // 
            // labelRaMAX
            // 
            labelRaMAX.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            labelRaMAX.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            labelRaMAX.Location = new System.Drawing.Point(285, 3);
            labelRaMAX.Name = "labelRaMAX";
            labelRaMAX.Size = new System.Drawing.Size(77, 20);
            labelRaMAX.TabIndex = 8;
            labelRaMAX.Tag = "labelRaMAX";
            labelRaMAX.Values.Text = "labelRaMAX";
            // 
            // textBoxTemp
            // 
            textBoxTemp.Location = new System.Drawing.Point(3, 29);
            textBoxTemp.Name = "textBoxTemp";
            textBoxTemp.Size = new System.Drawing.Size(88, 23);
            textBoxTemp.TabIndex = 10;
            textBoxTemp.KeyPress += textBoxUn_KeyPress;
            // 
            // textBoxWilg
            // 
            textBoxWilg.Location = new System.Drawing.Point(97, 29);
            textBoxWilg.Name = "textBoxWilg";
            textBoxWilg.Size = new System.Drawing.Size(88, 23);
            textBoxWilg.TabIndex = 11;
            textBoxWilg.KeyPress += textBoxUn_KeyPress;
            // 
            // textBoxRaMIN
            // 
            textBoxRaMIN.Location = new System.Drawing.Point(191, 29);
            textBoxRaMIN.Name = "textBoxRaMIN";
            textBoxRaMIN.Size = new System.Drawing.Size(88, 23);
            textBoxRaMIN.TabIndex = 12;
            textBoxRaMIN.KeyPress += textBoxUn_KeyPress;
            // 
            // textBoxRaMAX
            // 
            textBoxRaMAX.Location = new System.Drawing.Point(285, 29);
            textBoxRaMAX.Name = "textBoxRaMAX";
            textBoxRaMAX.Size = new System.Drawing.Size(88, 23);
            textBoxRaMAX.TabIndex = 13;
            textBoxRaMAX.KeyPress += textBoxUn_KeyPress;
            // 
            // buttonOk
            // 
            buttonOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            buttonOk.AutoSize = true;
            buttonOk.Enabled = false;
            buttonOk.Location = new System.Drawing.Point(379, 15);
            buttonOk.Name = "buttonOk";
            tableLayoutPanel1.SetRowSpan(buttonOk, 2);
            buttonOk.Size = new System.Drawing.Size(38, 38);
            buttonOk.TabIndex = 14;
            buttonOk.Values.Image = Properties.Resources.ok_32;
            buttonOk.Values.Text = "";
            buttonOk.Click += buttonOk_Click;
            // 
            // tableR17WarunkiOgolne
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "tableR17WarunkiOgolne";
            Size = new System.Drawing.Size(426, 75);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTemp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWilg;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRaMIN;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRaMAX;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTemp;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWilg;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRaMIN;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRaMAX;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
    }
}
