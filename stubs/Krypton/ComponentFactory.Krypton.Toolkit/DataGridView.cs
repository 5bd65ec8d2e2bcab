// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): KryptonDataGridView and its column types,
// built on the Windows Forms DataGridView, written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleRow { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView() { BackgroundColor = SystemColors.Window; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
        private PaletteStyle _stateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => _stateCommon ?? (_stateCommon = StyleApply.Hook(this));
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        public ButtonStyle ButtonStyle { get; set; }
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn { }

    public class KryptonDataGridViewLinkColumn : DataGridViewLinkColumn
    {
    }

    public class KryptonDataGridViewTextBoxEditingControl : DataGridViewTextBoxEditingControl { }
}
