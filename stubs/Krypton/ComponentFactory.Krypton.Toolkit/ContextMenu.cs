// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): KryptonContextMenu and its items, shown
// through a ContextMenuStrip built from the items at Show time, written from the project's callers.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
        /// <summary>Adds the Windows Forms items that show this item.</summary>
        internal abstract void Build(ToolStripItemCollection target, KryptonContextMenu root);
    }

    public class KryptonContextMenuCollection : Collection<KryptonContextMenuItemBase>
    {
        public void AddRange(KryptonContextMenuItemBase[] items) { foreach (var i in items) Add(i); }
        internal void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            foreach (var i in this) if (i.Visible) i.Build(target, root);
        }
    }

    /// <summary>A context menu. Show builds a ContextMenuStrip from the items; Opening may cancel it.</summary>
    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip _strip;
        public KryptonContextMenu() { }
        public KryptonContextMenu(IContainer container) : this() { container?.Add(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public event CancelEventHandler Opening;
        public event EventHandler Opened;
        public event ToolStripDropDownClosedEventHandler Closed;
        public event EventHandler Click;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public string Text { get; set; } = string.Empty;
        public Image Image { get; set; }
        public object Caller { get; private set; }

        /// <summary>The strip last shown (null before the first Show).</summary>
        public ContextMenuStrip Strip => _strip;

        public bool Show(object caller) => Show(caller, caller is Control c ? c.PointToScreen(new Point(0, c.Height)) : Cursor.Position);
        public bool Show(object caller, Rectangle screenRect) => Show(caller, new Point(screenRect.Left, screenRect.Bottom));
        public bool Show(object caller, Point screenPt)
        {
            if (!Enabled) return false;
            Caller = caller;
            var ce = new CancelEventArgs();
            Opening?.Invoke(this, ce);
            if (ce.Cancel) return false;
            _strip?.Dispose();
            _strip = BuildStrip();
            _strip.Closed += (s, e) => Closed?.Invoke(this, e);
            _strip.Show(screenPt);
            Opened?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public void Close() => _strip?.Close();

        /// <summary>Raises Opening and, unless cancelled, fills the given items (a drop-down of a ribbon button).</summary>
        internal bool FillForShow(object caller, ToolStripItemCollection target)
        {
            target.Clear();
            if (!Enabled) return false;
            Caller = caller;
            var ce = new CancelEventArgs();
            Opening?.Invoke(this, ce);
            if (ce.Cancel) return false;
            Items.Build(target, this);
            return true;
        }

        /// <summary>Builds the ContextMenuStrip that shows the items as they are now.</summary>
        public ContextMenuStrip BuildStrip()
        {
            var strip = new ContextMenuStrip();
            Items.Build(strip.Items, this);
            return strip;
        }

        internal void ItemClicked() => Click?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A block of menu items (with an image column).</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItems() { }
        public KryptonContextMenuItems(KryptonContextMenuItemBase[] items) { Items.AddRange(items); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public bool ImageColumn { get; set; } = true;
        public bool StandardStyle { get; set; } = true;
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root) => Items.Build(target, root);
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private bool _checked;
        public KryptonContextMenuItem() { }
        public KryptonContextMenuItem(string text) { Text = text; }
        public KryptonContextMenuItem(string text, EventHandler clickHandler) { Text = text; if (clickHandler != null) Click += clickHandler; }
        public KryptonContextMenuItem(string text, Image image, EventHandler clickHandler) : this(text, clickHandler) { Image = image; }
        public event EventHandler Click;
        public event EventHandler CheckedChanged;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public string Text { get; set; } = string.Empty;
        public string ExtraText { get; set; } = string.Empty;
        public Image Image { get; set; }
        public Color ImageTransparentColor { get; set; } = Color.Empty;
        public bool Enabled { get; set; } = true;
        public bool AutoClose { get; set; } = true;
        public bool SplitSubMenu { get; set; }
        public bool CheckOnClick { get; set; }
        public bool LargeKryptonCommandImage { get; set; }
        public Keys ShortcutKeys { get; set; }
        public string ShortcutKeyDisplayString { get; set; } = string.Empty;
        public PaletteStyle StateNormal { get; } = new PaletteStyle();
        public bool Checked
        {
            get => _checked;
            set { if (_checked == value) return; _checked = value; CheckedChanged?.Invoke(this, EventArgs.Empty); }
        }
        public CheckState CheckState { get => _checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value != CheckState.Unchecked; }

        public void PerformClick()
        {
            if (CheckOnClick) Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            var mi = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, Checked = Checked, Tag = this, ToolTipText = ToolTipText };
            if (!string.IsNullOrEmpty(ExtraText)) mi.ShortcutKeyDisplayString = ExtraText;
            if (ShortcutKeys != Keys.None) { try { mi.ShortcutKeys = ShortcutKeys; } catch (InvalidEnumArgumentException) { } }
            if (!string.IsNullOrEmpty(ShortcutKeyDisplayString)) mi.ShortcutKeyDisplayString = ShortcutKeyDisplayString;
            Items.Build(mi.DropDownItems, root);
            if (mi.DropDownItems.Count == 0 || SplitSubMenu) mi.Click += (s, e) => { PerformClick(); root?.ItemClicked(); };
            target.Add(mi);
        }
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public KryptonContextMenuHeading() { }
        public KryptonContextMenuHeading(string text) { Text = text; }
        public string Text { get; set; } = string.Empty;
        public string ExtraText { get; set; } = string.Empty;
        public Image Image { get; set; }
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            var l = new ToolStripLabel(Text, Image) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold), BackColor = SystemColors.ControlLight, Tag = this };
            target.Add(l);
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        public bool Horizontal { get; set; } = true;
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            if (Horizontal) target.Add(new ToolStripSeparator { Tag = this });
        }
    }

    /// <summary>Check box item: clicking it toggles Checked (when AutoCheck) and raises CheckedChanged and Click.</summary>
    public class KryptonContextMenuCheckBox : KryptonContextMenuItemBase
    {
        private CheckState _state = CheckState.Unchecked;
        public KryptonContextMenuCheckBox() { }
        public KryptonContextMenuCheckBox(string text) { Text = text; }
        public event EventHandler Click;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        public string Text { get; set; } = string.Empty;
        public string ExtraText { get; set; } = string.Empty;
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool AutoCheck { get; set; } = true;
        public bool AutoClose { get; set; } = true;
        public bool ThreeState { get; set; }
        public LabelStyle LabelStyle { get; set; }
        public bool Checked { get => _state != CheckState.Unchecked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState
        {
            get => _state;
            set
            {
                if (_state == value) return;
                bool was = Checked; _state = value;
                if (was != Checked) CheckedChanged?.Invoke(this, EventArgs.Empty);
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void PerformClick()
        {
            if (AutoCheck) Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            var mi = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, Checked = Checked, Tag = this, ToolTipText = ToolTipText };
            if (!string.IsNullOrEmpty(ExtraText)) mi.ShortcutKeyDisplayString = ExtraText;
            mi.Click += (s, e) => { PerformClick(); mi.Checked = Checked; root?.ItemClicked(); };
            target.Add(mi);
        }
    }

    /// <summary>Check button item: like the check box item, shown as a checkable entry.</summary>
    public class KryptonContextMenuCheckButton : KryptonContextMenuItemBase
    {
        private bool _checked;
        public KryptonContextMenuCheckButton() { }
        public KryptonContextMenuCheckButton(string text) { Text = text; }
        public event EventHandler Click;
        public event EventHandler CheckedChanged;
        public string Text { get; set; } = string.Empty;
        public string ExtraText { get; set; } = string.Empty;
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool AutoCheck { get; set; }
        public bool AutoClose { get; set; } = true;
        public bool Checked
        {
            get => _checked;
            set { if (_checked == value) return; _checked = value; CheckedChanged?.Invoke(this, EventArgs.Empty); }
        }

        public void PerformClick()
        {
            if (AutoCheck) Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            var mi = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, Checked = Checked, Tag = this, ToolTipText = ToolTipText };
            mi.Click += (s, e) => { PerformClick(); mi.Checked = Checked; root?.ItemClicked(); };
            target.Add(mi);
        }
    }

    /// <summary>A month calendar inside the menu.</summary>
    public class KryptonContextMenuMonthCalendar : KryptonContextMenuItemBase
    {
        private MonthCalendar _cal;
        public event DateRangeEventHandler DateChanged;
        public event DateRangeEventHandler DateSelected;
        public DateTime SelectionStart { get; set; } = DateTime.Today;
        public DateTime SelectionEnd { get; set; } = DateTime.Today;
        public int MaxSelectionCount { get; set; } = 7;
        public bool AutoClose { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public DateTime TodayDate { get; set; } = DateTime.Today;
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            _cal = new MonthCalendar { MaxSelectionCount = MaxSelectionCount, Enabled = Enabled };
            _cal.SelectionStart = SelectionStart; _cal.SelectionEnd = SelectionEnd;
            _cal.DateChanged += (s, e) => { SelectionStart = e.Start; SelectionEnd = e.End; DateChanged?.Invoke(this, e); };
            _cal.DateSelected += (s, e) => { SelectionStart = e.Start; SelectionEnd = e.End; DateSelected?.Invoke(this, e); if (AutoClose) root?.Close(); };
            target.Add(new ToolStripControlHost(_cal) { Tag = this });
        }
    }

    /// <summary>A row of images to pick from (an ImageList).</summary>
    public class KryptonContextMenuImageSelect : KryptonContextMenuItemBase
    {
        public event EventHandler SelectedIndexChanged;
        public ImageList ImageList { get; set; }
        public int SelectedIndex { get; set; } = -1;
        public int ImageIndexStart { get; set; }
        public int ImageIndexEnd { get; set; } = -1;
        public int LineItems { get; set; } = 5;
        public bool AutoClose { get; set; } = true;
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            if (ImageList == null) return;
            int end = ImageIndexEnd < 0 ? ImageList.Images.Count - 1 : Math.Min(ImageIndexEnd, ImageList.Images.Count - 1);
            for (int i = ImageIndexStart; i <= end; i++)
            {
                int index = i;
                var mi = new ToolStripMenuItem(string.Empty, ImageList.Images[i]) { Checked = i == SelectedIndex };
                mi.Click += (s, e) => { SelectedIndex = index; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); };
                target.Add(mi);
            }
        }
    }
}
