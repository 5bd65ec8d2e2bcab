// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): the state properties (StateCommon, ...)
// of the composite controls, written from the project's callers.
using System.ComponentModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public partial class KryptonForm
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }

    public partial class KryptonGroup
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }

    public partial class KryptonGroupBox
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }

    public partial class KryptonHeaderGroup
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }

    public partial class KryptonSplitContainer
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }

    public partial class KryptonColorButton
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }

    public partial class KryptonDropButton
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }

    public partial class KryptonBorderEdge
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }

    public partial class KryptonBreadCrumb
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }

    public partial class KryptonDataGridView
    {
        private PaletteStates _states;
        private PaletteStates States => _states ?? (_states = StyleApply.Hook(this));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => States.StateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateNormal => States.StateNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateDisabled => States.StateDisabled;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StatePressed => States.StatePressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateTracking => States.StateTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateActive => States.StateActive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateInactive => States.StateInactive;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateFocus => States.StateFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedNormal => States.StateCheckedNormal;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedPressed => States.StateCheckedPressed;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCheckedTracking => States.StateCheckedTracking;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideFocus => States.OverrideFocus;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle OverrideDefault => States.OverrideDefault;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateSelected => States.StateSelected;
        public PaletteMode PaletteMode { get; set; }
        public IPalette Palette { get; set; }
    }


}
