namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznik9
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            BeginRows();
            this.dataGridView = AddGrid("dataGridView");
            AddButton("buttonAdd", this.buttonAdd_Click);
            AddButton("buttonDelete", this.buttonDelete_Click);
            EndRows();
        }

        #endregion

        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView;
    }
}
