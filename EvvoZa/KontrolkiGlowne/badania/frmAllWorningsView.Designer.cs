namespace EvvoZa.KontrolkiGlowne.badania
{
    partial class frmAllWorningsView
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

        private void InitializeComponent()
        {
            this.dataGridViewUwagi = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.TAB_TreID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UWA_TableTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UWA_RowTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UWA_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UWA_Symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UWA_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UWA_Comments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UWA_TAB_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUwagi)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewUwagi
            // 
            this.dataGridViewUwagi.AllowUserToAddRows = false;
            this.dataGridViewUwagi.AllowUserToDeleteRows = false;
            this.dataGridViewUwagi.AutoGenerateColumns = false;
            this.dataGridViewUwagi.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewUwagi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TAB_TreID,
            this.UWA_TableTyp,
            this.UWA_RowTyp,
            this.UWA_No,
            this.UWA_Symbol,
            this.UWA_Name,
            this.UWA_Comments,
            this.UWA_TAB_ID});
            this.dataGridViewUwagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewUwagi.Name = "dataGridViewUwagi";
            this.dataGridViewUwagi.RowHeadersVisible = false;
            this.dataGridViewUwagi.Size = new System.Drawing.Size(884, 461);
            this.dataGridViewUwagi.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewUwagi_CellBeginEdit);
            this.dataGridViewUwagi.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUwagi_CellEndEdit);
            this.dataGridViewUwagi.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewUwagi_CellFormatting);
            // 
            // TAB_TreID
            // 
            this.TAB_TreID.DataPropertyName = "TAB_TreID";
            this.TAB_TreID.HeaderText = "TAB_TreID";
            this.TAB_TreID.Name = "TAB_TreID";
            this.TAB_TreID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TAB_TreID.Visible = false;
            // 
            // UWA_TableTyp
            // 
            this.UWA_TableTyp.DataPropertyName = "UWA_TableTyp";
            this.UWA_TableTyp.HeaderText = "UWA_TableTyp";
            this.UWA_TableTyp.Name = "UWA_TableTyp";
            this.UWA_TableTyp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UWA_TableTyp.Visible = false;
            // 
            // UWA_RowTyp
            // 
            this.UWA_RowTyp.DataPropertyName = "UWA_RowTyp";
            this.UWA_RowTyp.HeaderText = "UWA_RowTyp";
            this.UWA_RowTyp.Name = "UWA_RowTyp";
            this.UWA_RowTyp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UWA_RowTyp.Visible = false;
            // 
            // UWA_No
            // 
            this.UWA_No.DataPropertyName = "UWA_No";
            this.UWA_No.HeaderText = "UWA_No";
            this.UWA_No.Name = "UWA_No";
            this.UWA_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UWA_No.Width = 50;
            // 
            // UWA_Symbol
            // 
            this.UWA_Symbol.DataPropertyName = "UWA_Symbol";
            this.UWA_Symbol.HeaderText = "UWA_Symbol";
            this.UWA_Symbol.Name = "UWA_Symbol";
            this.UWA_Symbol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UWA_Symbol.Width = 80;
            // 
            // UWA_Name
            // 
            this.UWA_Name.DataPropertyName = "UWA_Name";
            this.UWA_Name.HeaderText = "UWA_Name";
            this.UWA_Name.Name = "UWA_Name";
            this.UWA_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UWA_Name.Width = 250;
            // 
            // UWA_Comments
            // 
            this.UWA_Comments.DataPropertyName = "UWA_Comments";
            this.UWA_Comments.HeaderText = "UWA_Comments";
            this.UWA_Comments.Name = "UWA_Comments";
            this.UWA_Comments.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UWA_Comments.Width = 400;
            this.UWA_Comments.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.UWA_Comments.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // UWA_TAB_ID
            // 
            this.UWA_TAB_ID.DataPropertyName = "UWA_TAB_ID";
            this.UWA_TAB_ID.HeaderText = "UWA_TAB_ID";
            this.UWA_TAB_ID.Name = "UWA_TAB_ID";
            this.UWA_TAB_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UWA_TAB_ID.Visible = false;
            // 
            // frmAllWorningsView
            // 
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.dataGridViewUwagi);
            this.MinimizeBox = false;
            this.Name = "frmAllWorningsView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUwagi)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewUwagi;
        private System.Windows.Forms.DataGridViewTextBoxColumn TAB_TreID;
        private System.Windows.Forms.DataGridViewTextBoxColumn UWA_TableTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn UWA_RowTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn UWA_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn UWA_Symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn UWA_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn UWA_Comments;
        private System.Windows.Forms.DataGridViewTextBoxColumn UWA_TAB_ID;
    }
}
