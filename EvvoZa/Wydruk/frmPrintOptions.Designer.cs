namespace EvvoZa.Wydruk
{
    partial class frmPrintOptions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelElementy = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkedListElementy = new System.Windows.Forms.CheckedListBox();
            this.labelTabele = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkedListTabele = new System.Windows.Forms.CheckedListBox();
            this.checkBoxNegativeOnly = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxWarningUnderTable = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxNegativeRowColor = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelCopyOryginal = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxCopyOryginal = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            //
            // labelElementy
            //
            this.labelElementy.Location = new System.Drawing.Point(12, 9);
            this.labelElementy.Name = "labelElementy";
            this.labelElementy.Size = new System.Drawing.Size(260, 20);
            this.labelElementy.Text = "labelElementy";
            //
            // checkedListElementy
            //
            this.checkedListElementy.CheckOnClick = true;
            this.checkedListElementy.Location = new System.Drawing.Point(12, 32);
            this.checkedListElementy.Name = "checkedListElementy";
            this.checkedListElementy.Size = new System.Drawing.Size(260, 244);
            this.checkedListElementy.TabIndex = 0;
            //
            // labelTabele
            //
            this.labelTabele.Location = new System.Drawing.Point(284, 9);
            this.labelTabele.Name = "labelTabele";
            this.labelTabele.Size = new System.Drawing.Size(300, 20);
            this.labelTabele.Text = "labelTabele";
            //
            // checkedListTabele
            //
            this.checkedListTabele.CheckOnClick = true;
            this.checkedListTabele.Location = new System.Drawing.Point(284, 32);
            this.checkedListTabele.Name = "checkedListTabele";
            this.checkedListTabele.Size = new System.Drawing.Size(300, 244);
            this.checkedListTabele.TabIndex = 1;
            //
            // checkBoxNegativeOnly
            //
            this.checkBoxNegativeOnly.Location = new System.Drawing.Point(12, 284);
            this.checkBoxNegativeOnly.Name = "checkBoxNegativeOnly";
            this.checkBoxNegativeOnly.Size = new System.Drawing.Size(572, 20);
            this.checkBoxNegativeOnly.TabIndex = 2;
            this.checkBoxNegativeOnly.Text = "checkBoxNegativeOnly";
            //
            // checkBoxWarningUnderTable
            //
            this.checkBoxWarningUnderTable.Location = new System.Drawing.Point(12, 308);
            this.checkBoxWarningUnderTable.Name = "checkBoxWarningUnderTable";
            this.checkBoxWarningUnderTable.Size = new System.Drawing.Size(572, 20);
            this.checkBoxWarningUnderTable.TabIndex = 3;
            this.checkBoxWarningUnderTable.Text = "checkBoxWarningUnderTable";
            //
            // checkBoxNegativeRowColor
            //
            this.checkBoxNegativeRowColor.Location = new System.Drawing.Point(12, 332);
            this.checkBoxNegativeRowColor.Name = "checkBoxNegativeRowColor";
            this.checkBoxNegativeRowColor.Size = new System.Drawing.Size(572, 20);
            this.checkBoxNegativeRowColor.TabIndex = 4;
            this.checkBoxNegativeRowColor.Text = "checkBoxNegativeRowColor";
            //
            // labelCopyOryginal
            //
            this.labelCopyOryginal.Location = new System.Drawing.Point(12, 360);
            this.labelCopyOryginal.Name = "labelCopyOryginal";
            this.labelCopyOryginal.Size = new System.Drawing.Size(260, 20);
            this.labelCopyOryginal.Text = "labelCopyOryginal";
            //
            // textBoxCopyOryginal
            //
            this.textBoxCopyOryginal.Location = new System.Drawing.Point(284, 358);
            this.textBoxCopyOryginal.Name = "textBoxCopyOryginal";
            this.textBoxCopyOryginal.Size = new System.Drawing.Size(300, 22);
            this.textBoxCopyOryginal.TabIndex = 5;
            //
            // buttonOK
            //
            this.buttonOK.Location = new System.Drawing.Point(384, 392);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(96, 28);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(488, 392);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(96, 28);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "buttonCancel";
            //
            // frmPrintOptions
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(596, 432);
            this.Controls.Add(this.labelElementy);
            this.Controls.Add(this.checkedListElementy);
            this.Controls.Add(this.labelTabele);
            this.Controls.Add(this.checkedListTabele);
            this.Controls.Add(this.checkBoxNegativeOnly);
            this.Controls.Add(this.checkBoxWarningUnderTable);
            this.Controls.Add(this.checkBoxNegativeRowColor);
            this.Controls.Add(this.labelCopyOryginal);
            this.Controls.Add(this.textBoxCopyOryginal);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPrintOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelElementy;
        private System.Windows.Forms.CheckedListBox checkedListElementy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTabele;
        private System.Windows.Forms.CheckedListBox checkedListTabele;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxNegativeOnly;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxWarningUnderTable;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxNegativeRowColor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCopyOryginal;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxCopyOryginal;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
