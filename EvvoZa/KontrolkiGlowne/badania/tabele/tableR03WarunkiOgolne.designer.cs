using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    partial class tableR03WarunkiOgolne
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox textBoxta;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUl;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelta;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUl;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUo;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUo;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox labelDefaultValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;


        #region Kod generowany przez Projektanta składników

        private void InitializeComponent()
        {
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            labelUo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            textBoxUo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            labelDefaultValue = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            textBoxta = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            labelUl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            labelta = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            textBoxUl = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)labelDefaultValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)labelDefaultValue.Panel).BeginInit();
            labelDefaultValue.Panel.SuspendLayout();
            labelDefaultValue.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textBoxta).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.Controls.Add(labelUo, 0, 0);
            tableLayoutPanel2.Controls.Add(textBoxUo, 1, 0);
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(124, 29);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // labelUo
            // 
            labelUo.Location = new System.Drawing.Point(3, 3);
            labelUo.Name = "labelUo";
            labelUo.Size = new System.Drawing.Size(52, 20);
            labelUo.TabIndex = 0;
            labelUo.Values.Text = "labelUo";
            // 
            // textBoxUo
            // 
            textBoxUo.Location = new System.Drawing.Point(61, 3);
            textBoxUo.Name = "textBoxUo";
            textBoxUo.Size = new System.Drawing.Size(60, 23);
            textBoxUo.TabIndex = 1;
            // 
            // labelDefaultValue
            // 
            labelDefaultValue.AutoSize = true;
            labelDefaultValue.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            labelDefaultValue.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            labelDefaultValue.Location = new System.Drawing.Point(191, 3);
            labelDefaultValue.Name = "labelDefaultValue";
            // 
            // labelDefaultValue.Panel
            // 
            labelDefaultValue.Panel.Controls.Add(tableLayoutPanel2);
            tableLayoutPanel1.SetRowSpan(labelDefaultValue, 2);
            labelDefaultValue.Size = new System.Drawing.Size(134, 59);
            labelDefaultValue.TabIndex = 3;
            labelDefaultValue.Values.Heading = "labelDefaultValue";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(textBoxta, 1, 1);
            tableLayoutPanel1.Controls.Add(labelUl, 0, 0);
            tableLayoutPanel1.Controls.Add(labelta, 1, 0);
            tableLayoutPanel1.Controls.Add(textBoxUl, 0, 1);
            tableLayoutPanel1.Controls.Add(buttonOk, 3, 0);
            tableLayoutPanel1.Controls.Add(labelDefaultValue, 2, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(372, 85);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // textBoxta
            // 
            textBoxta.DropButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            textBoxta.DropDownStyle = ComboBoxStyle.DropDownList;
            textBoxta.DropDownWidth = 84;
            textBoxta.Location = new System.Drawing.Point(97, 29);
            textBoxta.Name = "textBoxta";
            textBoxta.Size = new System.Drawing.Size(88, 21);
            textBoxta.TabIndex = 5;
            textBoxta.SelectedValueChanged += textBoxta_SelectedValueChanged;
            // 
            // labelUl
            // 
            labelUl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelUl.Location = new System.Drawing.Point(3, 3);
            labelUl.Name = "labelUl";
            labelUl.Size = new System.Drawing.Size(48, 20);
            labelUl.TabIndex = 7;
            labelUl.Tag = "labelUl";
            labelUl.Values.Text = "labelUl";
            // 
            // labelta
            // 
            labelta.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelta.Location = new System.Drawing.Point(97, 3);
            labelta.Name = "labelta";
            labelta.Size = new System.Drawing.Size(47, 20);
            labelta.TabIndex = 9;
            labelta.Tag = "labelta";
            labelta.Values.Text = "labelta";
            // 
            // textBoxUl
            // 
            textBoxUl.Location = new System.Drawing.Point(3, 29);
            textBoxUl.Name = "textBoxUl";
            textBoxUl.Size = new System.Drawing.Size(88, 23);
            textBoxUl.TabIndex = 12;
            textBoxUl.KeyPress += textBoxUn_KeyPress;
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.None;
            buttonOk.AutoSize = true;
            buttonOk.Enabled = false;
            buttonOk.Location = new System.Drawing.Point(331, 13);
            buttonOk.Name = "buttonOk";
            tableLayoutPanel1.SetRowSpan(buttonOk, 2);
            buttonOk.Size = new System.Drawing.Size(38, 38);
            buttonOk.TabIndex = 14;
            buttonOk.Values.Image = EvvoZa.Properties.Resources.ok_32;
            buttonOk.Values.Text = "";
            buttonOk.Click += buttonOk_Click;
            // 
            // tableR03WarunkiOgolne
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "tableR03WarunkiOgolne";
            Size = new System.Drawing.Size(378, 120);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)labelDefaultValue.Panel).EndInit();
            labelDefaultValue.Panel.ResumeLayout(false);
            labelDefaultValue.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)labelDefaultValue).EndInit();
            labelDefaultValue.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textBoxta).EndInit();
            ResumeLayout(false);
            PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();

        }
        #endregion
    }
}
