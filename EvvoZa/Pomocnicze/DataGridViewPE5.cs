using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa
{
    /// <summary>
    /// The grid of the protocol tables. After the program filled a cell for the user
    /// (endEditOnPressEnter), the next Enter only ends the edit instead of moving to the next row.
    /// </summary>
    internal class DataGridViewPE5 : KryptonDataGridView
    {
        internal bool endEditOnPressEnter;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && endEditOnPressEnter)
            {
                endEditOnPressEnter = false;
                EndEdit();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
