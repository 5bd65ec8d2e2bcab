// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): the simple controls, each built on the
// Windows Forms control that does the same work, written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>What the Krypton buttons (plain, colour, drop) share: their values, style and orientation.</summary>
    public abstract class KryptonButtonBase : Button, ISupportInitialize
    {
        protected KryptonButtonBase() { Values = new KryptonValues(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public VisualOrientation Orientation { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonButton : KryptonButtonBase
    {
        private PaletteStyle _stateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => _stateCommon ?? (_stateCommon = StyleApply.Hook(this));
    }

    public class KryptonLabel : Label, ISupportInitialize
    {
        public KryptonLabel() { Values = new KryptonValues(this); AutoSize = true; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        private PaletteStyle _stateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => _stateCommon ?? (_stateCommon = StyleApply.Hook(this));
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonWrapLabel : Label, ISupportInitialize
    {
        public KryptonWrapLabel() { AutoSize = true; }
        public LabelStyle LabelStyle { get; set; }
        /// <summary>A docked label takes the bounds of its dock and wraps its text in them, as on Windows; Mono sizes an
        /// AutoSize label to one line of its text even there.</summary>
        public override bool AutoSize { get => base.AutoSize && Dock == DockStyle.None; set => base.AutoSize = value; }
        /// <summary>Elsewhere the text wraps to the width up to the parent's right edge, the label growing in height.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (Parent != null) proposedSize.Width = Parent.DisplayRectangle.Right - Left - Margin.Right;
            return base.GetPreferredSize(proposedSize);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonTextBox : TextBox, ISupportInitialize
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public ButtonSpecCollection ButtonSpecs { get; } = new ButtonSpecCollection();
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
        private PaletteStyle _stateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => _stateCommon ?? (_stateCommon = StyleApply.Hook(this));
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonCheckBox : CheckBox, ISupportInitialize
    {
        public KryptonCheckBox() { Values = new KryptonValues(this); AutoSize = true; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues Values { get; }
        public VisualOrientation CheckPosition { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonCheckButton : CheckBox, ISupportInitialize
    {
        public KryptonCheckButton() { Values = new KryptonValues(this); Appearance = Appearance.Button; TextAlign = ContentAlignment.MiddleCenter; }
        public AutoSizeMode AutoSizeMode { get => GetAutoSizeMode(); set => SetAutoSizeMode(value); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues Values { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
        private PaletteStyle _stateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => _stateCommon ?? (_stateCommon = StyleApply.Hook(this));
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public InputControlStyle InputControlStyle { get; set; }
        public ButtonStyle DropButtonStyle { get; set; }
        public PaletteBackStyle DropBackStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; }
        private PaletteStyle _stateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => _stateCommon ?? (_stateCommon = StyleApply.Hook(this));
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonNumericUpDown : NumericUpDown, ISupportInitialize
    {
        // Mono docks the inner text box first and fills the whole box with it, the buttons over its right end, where a
        // right-aligned number is then hidden; the buttons come last in the controls, so they are docked first.
        public KryptonNumericUpDown() { Controls[0].SendToBack(); }
        public InputControlStyle InputControlStyle { get; set; }
        // Windows clears ChangingText once the box has set its text (the text box raises no TextChanged when the text
        // stays the same); Mono leaves it set, so the next text the user types is not taken as an edit and Value keeps the old number.
        public override string Text { get => base.Text; set { base.Text = value; ChangingText = false; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonTrackBar : TrackBar, ISupportInitialize
    {
        public PaletteTrackBarSize TrackBarSize { get; set; }
        public bool DrawBackground { get; set; }
        public PaletteBackStyle BackStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
