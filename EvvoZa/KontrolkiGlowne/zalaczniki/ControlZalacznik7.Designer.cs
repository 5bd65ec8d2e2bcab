using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznik7
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            BeginRows();
            this.dataGridViewA = AddGrid("dataGridViewA");
            this.comboBoxEvaluate = AddRow("labelMainEvaluate", new KryptonComboBox { Name = "comboBoxEvaluate", Tag = "MainEvaluate.Value", DropDownStyle = ComboBoxStyle.DropDownList });
            this.textBoxDescription = AddRow("labelDescriptions", new KryptonTextBox { Name = "textBoxDescription", Tag = "Descritpion.Value", Multiline = true, Size = new Size(300, 60) });
            EndRows();
        }

        #endregion

        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewA;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxEvaluate;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
    }
}
