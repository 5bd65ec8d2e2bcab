using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class frmKgEdit
    {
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
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            labelKg = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            textBoxKg = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            labelText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            textBoxText = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).BeginInit();
            kryptonGroup1.Panel.SuspendLayout();
            kryptonGroup1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonGroup1
            // 
            kryptonGroup1.AutoSize = true;
            kryptonGroup1.Dock = DockStyle.Fill;
            kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.GroupCustom1;
            kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            kryptonGroup1.Panel.Controls.Add(tableLayoutPanel1);
            kryptonGroup1.Size = new System.Drawing.Size(383, 135);
            kryptonGroup1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelKg, 0, 1);
            tableLayoutPanel1.Controls.Add(textBoxKg, 1, 1);
            tableLayoutPanel1.Controls.Add(labelText, 0, 2);
            tableLayoutPanel1.Controls.Add(textBoxText, 1, 2);
            tableLayoutPanel1.Controls.Add(buttonOK, 2, 1);
            tableLayoutPanel1.Controls.Add(buttonClose, 3, 1);
            tableLayoutPanel1.Controls.Add(labelTitle, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(381, 133);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // labelKg
            // 
            labelKg.Location = new System.Drawing.Point(3, 38);
            labelKg.Name = "labelKg";
            labelKg.Size = new System.Drawing.Size(66, 26);
            labelKg.TabIndex = 0;
            labelKg.Tag = "labelKg";
            labelKg.Values.Text = "labelKg";
            // 
            // textBoxKg
            // 
            textBoxKg.Location = new System.Drawing.Point(86, 38);
            textBoxKg.Name = "textBoxKg";
            textBoxKg.Size = new System.Drawing.Size(55, 33);
            textBoxKg.TabIndex = 1;
            textBoxKg.TextChanged += new System.EventHandler(textBoxKg_TextChanged);
            // 
            // labelText
            // 
            labelText.Location = new System.Drawing.Point(3, 77);
            labelText.Name = "labelText";
            labelText.Size = new System.Drawing.Size(77, 26);
            labelText.TabIndex = 2;
            labelText.Tag = "labelText";
            labelText.Values.Text = "labelText";
            // 
            // textBoxText
            // 
            textBoxText.Location = new System.Drawing.Point(86, 77);
            textBoxText.Name = "textBoxText";
            textBoxText.Size = new System.Drawing.Size(164, 33);
            textBoxText.TabIndex = 3;
            textBoxText.TextChanged += new System.EventHandler(textBoxText_TextChanged);
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Left;
            buttonOK.AutoSize = true;
            buttonOK.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            buttonOK.Location = new System.Drawing.Point(256, 45);
            buttonOK.Name = "buttonOK";
            tableLayoutPanel1.SetRowSpan(buttonOK, 2);
            buttonOK.Size = new System.Drawing.Size(58, 58);
            buttonOK.TabIndex = 4;
            buttonOK.Tag = "buttonOK";
            buttonOK.Values.Image = Properties.Resources.ok_32;
            buttonOK.Values.Text = "";
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Left;
            buttonClose.AutoSize = true;
            buttonClose.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            buttonClose.Location = new System.Drawing.Point(320, 45);
            buttonClose.Name = "buttonClose";
            tableLayoutPanel1.SetRowSpan(buttonClose, 2);
            buttonClose.Size = new System.Drawing.Size(58, 58);
            buttonClose.TabIndex = 5;
            buttonClose.Values.Image = Properties.Resources.close_32;
            buttonClose.Values.Text = "";
            // 
            // labelTitle
            // 
            tableLayoutPanel1.SetColumnSpan(labelTitle, 4);
            labelTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            labelTitle.Location = new System.Drawing.Point(3, 3);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(93, 29);
            labelTitle.TabIndex = 6;
            labelTitle.Tag = "labelTitle";
            labelTitle.Values.Text = "labelTitle";
            // 
            // frmKgEdit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(kryptonGroup1);
            Name = "frmKgEdit";
            Size = new System.Drawing.Size(383, 135);
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).EndInit();
            kryptonGroup1.Panel.ResumeLayout(false);
            kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).EndInit();
            kryptonGroup1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKg;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxKg;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelText;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxText;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        internal ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
    }
}
