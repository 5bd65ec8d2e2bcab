// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): form, group, header group, split container,
// colour/drop buttons, border edge, bread crumb and check set, written from the project's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonSpecCollection ButtonSpecs { get; } = new ButtonSpecCollection();
        public bool AllowStatusStripMerge { get; set; }
        public string TextExtra { get; set; } = string.Empty;
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        /// <summary>Control.DeviceDpi, which Mono lacks: the DPI of the form's graphics.</summary>
        public new int DeviceDpi { get { using (Graphics g = CreateGraphics()) return (int)g.DpiX; } }
        /// <summary>Windows keeps a form no smaller than its MinimumSize when its size is set; Mono leaves that to a window manager.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) =>
            base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
        /// <summary>Windows validates the active control before a form closes, and a grid commits the edit typed in it then; Mono
        /// validates nothing (a name typed in the gallery was lost when its window was closed by the X).</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Control active = ActiveControl;
            while (active is ContainerControl inner && inner.ActiveControl != null) active = inner.ActiveControl;
            while (active != null && !(active is DataGridView)) active = active.Parent;
            if (active is DataGridView grid && !grid.EndEdit()) e.Cancel = true;
            base.OnFormClosing(e);
        }
        /// <summary>Mono docks no child of an AutoSize form; Windows fills the client area with its Fill child.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (AutoSize) foreach (Control c in Controls) if (c.Dock == DockStyle.Fill) c.Bounds = DisplayRectangle;
        }
    }

    /// <summary>The client panel of groups, header groups and split containers.</summary>
    public class KryptonGroupPanel : KryptonPanel
    {
        public KryptonGroupPanel() { Dock = DockStyle.Fill; }
    }

    public class KryptonGroup : Control, ISupportInitialize
    {
        public KryptonGroup() { Panel = new KryptonGroupPanel(); Controls.Add(Panel); Size = new Size(150, 150); }
        public KryptonGroupPanel Panel { get; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        private PaletteStyle _stateCommon;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public PaletteStyle StateCommon => _stateCommon ?? (_stateCommon = StyleApply.Hook(this));
        // Mono does not dock the panel of an AutoSize group: the panel follows the client area, and the group asks for the panel's size.
        protected override void OnSizeChanged(EventArgs e) { Panel.Bounds = DisplayRectangle; base.OnSizeChanged(e); }
        public override Size GetPreferredSize(Size proposedSize) => Panel.GetPreferredSize(proposedSize);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Panel = new KryptonGroupPanel { Name = "Panel" }; Controls.Add(Panel);
            Values = new KryptonValues { HeadingChanged = h => Text = h };
        }
        public KryptonGroupPanel Panel { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues Values { get; }
        public LabelStyle CaptionStyle { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        /// <summary>AutoSize: the panel's size and the caption and border around it.</summary>
        public override Size GetPreferredSize(Size proposedSize) => Panel.GetPreferredSize(proposedSize) + (Size - DisplayRectangle.Size);
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Header group: a heading strip above (primary) and below (secondary) a client panel.</summary>
    public class KryptonHeaderGroup : Control, ISupportInitialize
    {
        private readonly Label _primary = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label _secondary = new Label { Dock = DockStyle.Bottom, Height = 20, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, WrapContents = false };

        public KryptonHeaderGroup()
        {
            Panel = new KryptonGroupPanel();
            Controls.Add(Panel); Controls.Add(_secondary); Controls.Add(_primary);
            _primary.Controls.Add(_buttons);
            // As in Windows Forms, a child docked to fill the panel asks for the size it was given, not the one docking gives it.
            Panel.ControlAdded += (s, e) => _specified[e.Control] = e.Control.Size;
            Panel.ControlRemoved += (s, e) => _specified.Remove(e.Control);
            ValuesPrimary = new KryptonValues { HeadingChanged = h => _primary.Text = h, ImageChanged = i => { _primary.Image = i; _primary.Padding = new Padding(i != null ? i.Width + 2 : 0, 0, 0, 0); } };
            ValuesSecondary = new KryptonValues { HeadingChanged = h => { _secondary.Text = h; _secondary.Visible = HeaderVisibleSecondary && h.Length > 0; } };
            ButtonSpecs = new ButtonSpecCollection { Changed = RebuildButtons };
            Size = new Size(200, 150);
        }
        public KryptonGroupPanel Panel { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues ValuesPrimary { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonValues ValuesSecondary { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public ButtonSpecCollection ButtonSpecs { get; }
        public bool HeaderVisiblePrimary { get => _primary.Visible; set => _primary.Visible = value; }
        private bool _secVisible = true;
        public bool HeaderVisibleSecondary { get => _secVisible; set { _secVisible = value; _secondary.Visible = value && _secondary.Text.Length > 0; } }
        public HeaderStyle HeaderStylePrimary { get; set; }
        public HeaderStyle HeaderStyleSecondary { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        private bool _collapsed;
        public event EventHandler CollapsedChanged;
        /// <summary>Collapsed shows the primary header alone.</summary>
        public bool Collapsed
        {
            get => _collapsed;
            set
            {
                if (_collapsed == value) return;
                _collapsed = value;
                Panel.Visible = !value;
                if (value) { _expandedHeight = Height; Height = _primary.Height + 2; } else if (_expandedHeight > 0) Height = _expandedHeight;
                CollapsedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        private int _expandedHeight;
        private readonly Dictionary<Control, Size> _specified = new Dictionary<Control, Size>();
        /// <summary>AutoSize: grows (never shrinks) to the width the panel asks for; the visible headers and the height the panel asks for at that width.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int width = Panel.Visible ? Math.Max(Width, Panel.GetPreferredSize(Size.Empty).Width) : Width;
            int height = Panel.GetPreferredSize(new Size(width, 0)).Height;
            foreach (Control c in Panel.Controls)
                if (c.Dock == DockStyle.Fill && _specified.TryGetValue(c, out Size size)) height = Math.Max(height, size.Height);
            return new Size(width, (_primary.Visible ? _primary.Height : 0) + (_secondary.Visible ? _secondary.Height : 0) + (Panel.Visible ? height : 0));
        }
        /// <summary>Mono's table layout sizes no row for a control spanning a table's last rows and cuts the control to the rows
        /// the others need; Windows grows the rows to hold it. An auto-sized header group so placed keeps its table that tall.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (AutoSize && Parent is TableLayoutPanel table && table.GetRowSpan(this) > 1)
                table.MinimumSize = new Size(table.MinimumSize.Width, Top + GetPreferredSize(Size.Empty).Height + Margin.Bottom + table.Padding.Bottom);
        }
        public void BeginInit() { }
        public void EndInit() { }

        private void RebuildButtons()
        {
            _buttons.Controls.Clear();
            foreach (ButtonSpec spec in ButtonSpecs) _buttons.Controls.Add(spec.CreateButton());
        }
    }

    public class KryptonSplitterPanel : KryptonPanel
    {
        public KryptonSplitterPanel() { Dock = DockStyle.Fill; }
    }

    /// <summary>A SplitContainer whose two sides are Krypton panels (filling the real splitter panels).</summary>
    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonSplitterPanel(); Panel2 = new KryptonSplitterPanel();
            base.Panel1.Controls.Add(Panel1); base.Panel2.Controls.Add(Panel2);
        }
        public new KryptonSplitterPanel Panel1 { get; }
        public new KryptonSplitterPanel Panel2 { get; }
        public SeparatorStyle SeparatorStyle { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ColorEventArgs : EventArgs { }

    /// <summary>Button that picks a colour (ColorDialog) and shows it.</summary>
    public class KryptonColorButton : KryptonButtonBase
    {
        private Color _selected = Color.Red;
        public event EventHandler<ColorEventArgs> SelectedColorChanged;
        public Color SelectedColor
        {
            get => _selected;
            set { if (_selected == value) return; _selected = value; Invalidate(); SelectedColorChanged?.Invoke(this, new ColorEventArgs()); }
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var d = new ColorDialog { Color = SelectedColor, FullOpen = true })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) SelectedColor = d.Color;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var b = new SolidBrush(SelectedColor)) e.Graphics.FillRectangle(b, 4, Height - 8, Width - 8, 4);
        }
    }

    /// <summary>Button that opens its KryptonContextMenu below itself.</summary>
    public class KryptonDropButton : KryptonButtonBase
    {
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public bool Splitter { get; set; }
        public VisualOrientation DropDownOrientation { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            KryptonContextMenu?.Show(this, PointToScreen(new Point(0, Height)));
        }
    }

    /// <summary>A thin line (horizontal or vertical).</summary>
    public class KryptonBorderEdge : Control, ISupportInitialize
    {
        private Orientation _orientation = Orientation.Horizontal;
        public KryptonBorderEdge() { Size = new Size(50, 1); BackColor = SystemColors.ControlDark; }
        public Orientation Orientation { get => _orientation; set { _orientation = value; } }
        public PaletteBorderStyle BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonBreadCrumbItem : Component
    {
        public KryptonBreadCrumbItem() { Items = new KryptonBreadCrumbItems(this); }
        public string ShortText { get; set; } = string.Empty;
        public Image Image { get; set; }
        public object Tag { get; set; }
        public KryptonBreadCrumbItem Parent { get; internal set; }
        public KryptonBreadCrumbItems Items { get; }
        public override string ToString() => ShortText;
    }

    public class KryptonBreadCrumbItems : Collection<KryptonBreadCrumbItem>
    {
        private readonly KryptonBreadCrumbItem _owner;
        public KryptonBreadCrumbItems(KryptonBreadCrumbItem owner) { _owner = owner; }
        protected override void InsertItem(int index, KryptonBreadCrumbItem item) { item.Parent = _owner; base.InsertItem(index, item); }
    }

    /// <summary>Address bar: shows the path from the root to the selected item, each part clickable.</summary>
    public class KryptonBreadCrumb : FlowLayoutPanel, ISupportInitialize
    {
        private KryptonBreadCrumbItem _selected;
        public KryptonBreadCrumb() { RootItem = new KryptonBreadCrumbItem(); _selected = RootItem; WrapContents = false; Height = 26; }
        public KryptonBreadCrumbItem RootItem { get; }
        public event EventHandler SelectedItemChanged;
        public KryptonBreadCrumbItem SelectedItem
        {
            get => _selected;
            set { if (_selected == value) return; _selected = value; Rebuild(); SelectedItemChanged?.Invoke(this, EventArgs.Empty); }
        }
        public PaletteBackStyle ControlBackStyle { get; set; }
        public ButtonStyle CrumbButtonStyle { get; set; }
        public bool DropDownNavigation { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        private void Rebuild()
        {
            Controls.Clear();
            var path = new List<KryptonBreadCrumbItem>();
            for (var i = _selected; i != null; i = i.Parent) path.Insert(0, i);
            foreach (var item in path)
            {
                var b = new Button { Text = item.ShortText, AutoSize = true, FlatStyle = FlatStyle.Flat, Tag = item };
                b.Click += (s, e) => SelectedItem = (KryptonBreadCrumbItem)((Button)s).Tag;
                Controls.Add(b);
            }
        }
    }

    /// <summary>Keeps one of its check buttons checked at a time.</summary>
    public class KryptonCheckSet : Component, ISupportInitialize
    {
        private KryptonCheckButton _checked;
        public KryptonCheckSet() { CheckButtons = new KryptonCheckButtonCollection(this); }
        public KryptonCheckButtonCollection CheckButtons { get; }
        public KryptonCheckButton CheckedButton
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                foreach (var b in CheckButtons) b.Checked = b == value;
            }
        }
        internal void ButtonChanged(KryptonCheckButton b)
        {
            if (b.Checked) CheckedButton = b;
            else if (b == _checked) b.Checked = true;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonCheckButtonCollection : Collection<KryptonCheckButton>
    {
        private readonly KryptonCheckSet _set;
        public KryptonCheckButtonCollection(KryptonCheckSet set) { _set = set; }
        protected override void InsertItem(int index, KryptonCheckButton item)
        {
            base.InsertItem(index, item);
            item.CheckedChanged += (s, e) => _set.ButtonChanged((KryptonCheckButton)s);
            if (item.Checked) _set.CheckedButton = item;
        }
    }
}
