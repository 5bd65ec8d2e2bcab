namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    partial class controlCharacteristicFuseTable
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
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridViewCharacteristicDetail = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            dataGridViewCharacteristic = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            lblTypeValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            buttonEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            ((System.ComponentModel.ISupportInitialize)dataGridViewCharacteristicDetail).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewCharacteristic).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).BeginInit();
            kryptonGroup1.Panel.SuspendLayout();
            kryptonGroup1.SuspendLayout();
            base.SuspendLayout();
            dataGridViewCharacteristicDetail.AllowUserToAddRows = false;
            dataGridViewCharacteristicDetail.AllowUserToDeleteRows = false;
            dataGridViewCharacteristicDetail.AllowUserToResizeColumns = false;
            dataGridViewCharacteristicDetail.AllowUserToResizeRows = false;
            dataGridViewCharacteristicDetail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridViewCharacteristicDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCharacteristicDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCharacteristicDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCharacteristicDetail.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            dataGridViewCharacteristicDetail.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            dataGridViewCharacteristicDetail.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            dataGridViewCharacteristicDetail.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            dataGridViewCharacteristicDetail.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            dataGridViewCharacteristicDetail.Location = new System.Drawing.Point(167, 79);
            dataGridViewCharacteristicDetail.Name = "dataGridViewCharacteristicDetail";
            dataGridViewCharacteristicDetail.RowHeadersWidth = 4;
            dataGridViewCharacteristicDetail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCharacteristicDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridViewCharacteristicDetail.Size = new System.Drawing.Size(377, 318);
            dataGridViewCharacteristicDetail.TabIndex = 0;
            labelTyp.Location = new System.Drawing.Point(3, 3);
            labelTyp.Name = "labelTyp";
            labelTyp.Size = new System.Drawing.Size(56, 20);
            labelTyp.TabIndex = 1;
            labelTyp.Tag = "labelTyp";
            labelTyp.Values.Text = "labelTyp";
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30f));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70f));
            tableLayoutPanel1.Controls.Add(dataGridViewCharacteristicDetail, 1, 2);
            tableLayoutPanel1.Controls.Add(labelTyp, 0, 0);
            tableLayoutPanel1.Controls.Add(dataGridViewCharacteristic, 0, 2);
            tableLayoutPanel1.Controls.Add(lblTypeValue, 1, 0);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel1.Size = new System.Drawing.Size(547, 400);
            tableLayoutPanel1.TabIndex = 2;
            dataGridViewCharacteristic.AllowUserToAddRows = false;
            dataGridViewCharacteristic.AllowUserToDeleteRows = false;
            dataGridViewCharacteristic.AllowUserToResizeColumns = false;
            dataGridViewCharacteristic.AllowUserToResizeRows = false;
            dataGridViewCharacteristic.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridViewCharacteristic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCharacteristic.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCharacteristic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCharacteristic.ColumnHeadersVisible = false;
            dataGridViewCharacteristic.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dataGridViewCharacteristic.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            dataGridViewCharacteristic.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            dataGridViewCharacteristic.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            dataGridViewCharacteristic.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            dataGridViewCharacteristic.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            dataGridViewCharacteristic.Location = new System.Drawing.Point(3, 79);
            dataGridViewCharacteristic.Name = "dataGridViewCharacteristic";
            dataGridViewCharacteristic.ReadOnly = true;
            dataGridViewCharacteristic.RowHeadersWidth = 4;
            dataGridViewCharacteristic.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCharacteristic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridViewCharacteristic.ShowCellErrors = false;
            dataGridViewCharacteristic.ShowCellToolTips = false;
            dataGridViewCharacteristic.ShowEditingIcon = false;
            dataGridViewCharacteristic.ShowRowErrors = false;
            dataGridViewCharacteristic.Size = new System.Drawing.Size(158, 318);
            dataGridViewCharacteristic.TabIndex = 2;
            dataGridViewCharacteristic.SelectionChanged += new System.EventHandler(dataGridViewCharacteristic_SelectionChanged);
            lblTypeValue.Location = new System.Drawing.Point(164, 3);
            lblTypeValue.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            lblTypeValue.Name = "lblTypeValue";
            lblTypeValue.Size = new System.Drawing.Size(80, 20);
            lblTypeValue.TabIndex = 3;
            lblTypeValue.Values.Text = "lblTypeValue";
            flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(buttonAdd);
            flowLayoutPanel1.Controls.Add(buttonEdit);
            flowLayoutPanel1.Controls.Add(buttonDelete);
            flowLayoutPanel1.Location = new System.Drawing.Point(3, 29);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(158, 44);
            flowLayoutPanel1.TabIndex = 4;
            buttonAdd.AutoSize = true;
            buttonAdd.Location = new System.Drawing.Point(3, 3);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new System.Drawing.Size(38, 38);
            buttonAdd.TabIndex = 0;
            buttonAdd.Values.Image = Properties.Resources.add_32;
            buttonAdd.Values.Text = "";
            buttonAdd.Click += new System.EventHandler(kryptonButton1_Click);
            buttonEdit.AutoSize = true;
            buttonEdit.Location = new System.Drawing.Point(47, 3);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new System.Drawing.Size(38, 38);
            buttonEdit.TabIndex = 1;
            buttonEdit.Values.Image = Properties.Resources.edit_32;
            buttonEdit.Values.Text = "";
            buttonEdit.Click += new System.EventHandler(buttonEdit_Click);
            buttonDelete.AutoSize = true;
            buttonDelete.Location = new System.Drawing.Point(91, 3);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new System.Drawing.Size(38, 38);
            buttonDelete.TabIndex = 2;
            buttonDelete.Values.Image = Properties.Resources.delete_32;
            buttonDelete.Values.Text = "";
            buttonDelete.Click += new System.EventHandler(buttonDelete_Click);
            kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonGroup1.Location = new System.Drawing.Point(5, 5);
            kryptonGroup1.Name = "kryptonGroup1";
            kryptonGroup1.Panel.Controls.Add(tableLayoutPanel1);
            kryptonGroup1.Size = new System.Drawing.Size(553, 406);
            kryptonGroup1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            kryptonGroup1.StateCommon.Border.Rounding = 5;
            kryptonGroup1.TabIndex = 3;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(kryptonGroup1);
            base.Name = "controlCharacteristicFuseTable";
            base.Padding = new System.Windows.Forms.Padding(5);
            base.Size = new System.Drawing.Size(563, 416);
            base.Load += new System.EventHandler(controlCharacteristicFuseTable_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridViewCharacteristicDetail).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewCharacteristic).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).EndInit();
            kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).EndInit();
            kryptonGroup1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewCharacteristicDetail;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTyp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewCharacteristic;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTypeValue;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
    }
}
