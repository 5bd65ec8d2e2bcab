// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): the simple controls, each built on the
// Windows Forms control that does the same work, written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonButton : Button, ISupportInitialize
    {
        public KryptonButton() { Values = new KryptonValues(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public VisualOrientation Orientation { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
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
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonLabel : Label, ISupportInitialize
    {
        public KryptonLabel() { Values = new KryptonValues(this); AutoSize = true; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public VisualOrientation Orientation { get; set; }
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
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonWrapLabel : Label, ISupportInitialize
    {
        public KryptonWrapLabel() { AutoSize = true; }
        public LabelStyle LabelStyle { get; set; }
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
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonTextBox : TextBox, ISupportInitialize
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public ButtonSpecCollection ButtonSpecs { get; } = new ButtonSpecCollection();
        public InputControlStyle InputControlStyle { get; set; }
        public bool AlwaysActive { get; set; }
        public bool AllowButtonSpecToolTips { get; set; }
        public TextBox TextBox => this;
        public KryptonTextBox() { ButtonSpecs.Changed = ShowButtonSpecs; }

        /// <summary>The button specs sit at the right edge inside the box.</summary>
        private void ShowButtonSpecs()
        {
            foreach (Control c in new System.Collections.ArrayList(Controls)) if (c is Button) { Controls.Remove(c); c.Dispose(); }
            foreach (ButtonSpec spec in ButtonSpecs)
            {
                Button b = spec.CreateButton();
                b.AutoSize = false; b.Width = 20; b.Dock = DockStyle.Right; b.Cursor = Cursors.Default;
                Controls.Add(b);
            }
        }
        public string CueHintText { get; set; }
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
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonCheckBox : CheckBox, ISupportInitialize
    {
        public KryptonCheckBox() { Values = new KryptonValues(this); AutoSize = true; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public VisualOrientation Orientation { get; set; }
        public VisualOrientation CheckPosition { get; set; }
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
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonCheckButton : CheckBox, ISupportInitialize
    {
        public KryptonCheckButton() { Values = new KryptonValues(this); Appearance = Appearance.Button; TextAlign = ContentAlignment.MiddleCenter; }
        public AutoSizeMode AutoSizeMode { get => GetAutoSizeMode(); set => SetAutoSizeMode(value); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public VisualOrientation Orientation { get; set; }
        public DialogResult DialogResult { get; set; }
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
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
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
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public ButtonSpecCollection ButtonSpecs { get; } = new ButtonSpecCollection();
        public InputControlStyle InputControlStyle { get; set; }
        public ButtonStyle DropButtonStyle { get; set; }
        public PaletteBackStyle DropBackStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }
        public bool AlwaysActive { get; set; }
        public ComboBox ComboBox => this;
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
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonNumericUpDown : NumericUpDown, ISupportInitialize
    {
        public InputControlStyle InputControlStyle { get; set; }
        public bool AlwaysActive { get; set; }
        public bool AllowButtonSpecToolTips { get; set; }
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
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonTrackBar : TrackBar, ISupportInitialize
    {
        public PaletteTrackBarSize TrackBarSize { get; set; }
        public bool DrawBackground { get; set; }
        public PaletteBackStyle BackStyle { get; set; }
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
        public void BeginInit() { }
        public void EndInit() { }
    }

}
