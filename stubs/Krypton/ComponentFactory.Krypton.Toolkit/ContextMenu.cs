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
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        /// <summary>
        /// Only Opening is raised; Krypton also raises Opened, Closing and Closed, which this stub
        /// lacks.
        /// </summary>
        public event CancelEventHandler Opening;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public object Caller { get; private set; }


        public bool Show(object caller) => Show(caller, caller is Control c ? c.PointToScreen(new Point(0, c.Height)) : Cursor.Position);
        public bool Show(object caller, Point screenPt)
        {
            if (!Enabled) return false;
            Caller = caller;
            var ce = new CancelEventArgs();
            Opening?.Invoke(this, ce);
            if (ce.Cancel) return false;
            _strip?.Dispose();
            _strip = BuildStrip();
            _strip.Show(screenPt);
            return true;
        }

        public void Close() => _strip?.Close();

        /// <summary>Builds the ContextMenuStrip that shows the items as they are now.</summary>
        public ContextMenuStrip BuildStrip()
        {
            var strip = new ContextMenuStrip();
            Items.Build(strip.Items, this);
            return strip;
        }
    }

    /// <summary>A block of menu items (with an image column).</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItems() { }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        /// <summary>
        /// ImageColumn and StandardStyle change nothing: the child items are added straight into
        /// the parent list as plain menu entries.
        /// </summary>
        public bool ImageColumn { get; set; } = true;
        public bool StandardStyle { get; set; } = true;
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root) => Items.Build(target, root);
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private bool _checked;
        public KryptonContextMenuItem() { }
        public event EventHandler Click;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public string Text { get; set; } = string.Empty;
        public string ExtraText { get; set; } = string.Empty;
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// AutoClose is ignored: the ContextMenuStrip closes after any item click, whereas Krypton
        /// keeps the menu open when AutoClose is false.
        /// </summary>
        public bool AutoClose { get; set; } = true;
        public bool SplitSubMenu { get; set; }
        public bool LargeKryptonCommandImage { get; set; }
        public Keys ShortcutKeys { get; set; }
        public string ShortcutKeyDisplayString { get; set; } = string.Empty;
        public PaletteStyle StateNormal { get; } = new PaletteStyle();
        /// <summary>
        /// A click never toggles Checked here; Krypton's item offers CheckOnClick for that.
        /// </summary>
        public bool Checked
        {
            get => _checked;
            set => _checked = value;
        }
        public CheckState CheckState { get => _checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value != CheckState.Unchecked; }

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            var mi = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, Checked = Checked, Tag = this };
            if (!string.IsNullOrEmpty(ExtraText)) mi.ShortcutKeyDisplayString = ExtraText;
            // Windows Forms throws InvalidEnumArgumentException for a combination it rejects as a
            // shortcut; here that is caught and dropped, so the item shows no shortcut.
            if (ShortcutKeys != Keys.None) { try { mi.ShortcutKeys = ShortcutKeys; } catch (InvalidEnumArgumentException) { } }
            if (!string.IsNullOrEmpty(ShortcutKeyDisplayString)) mi.ShortcutKeyDisplayString = ShortcutKeyDisplayString;
            Items.Build(mi.DropDownItems, root);
            if (mi.DropDownItems.Count == 0 || SplitSubMenu) mi.Click += (s, e) => PerformClick();
            target.Add(mi);
        }
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public KryptonContextMenuHeading() { }
        public string Text { get; set; } = string.Empty;
        public string ExtraText { get; set; } = string.Empty;
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            var l = new ToolStripLabel(Text) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold), BackColor = SystemColors.ControlLight, Tag = this };
            target.Add(l);
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        public bool Horizontal { get; set; } = true;
        /// <summary>
        /// A vertical separator adds nothing here, whereas Krypton draws it as a vertical break.
        /// </summary>
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            if (Horizontal) target.Add(new ToolStripSeparator { Tag = this });
        }
    }

    /// <summary>Check box item: clicking it toggles Checked and raises CheckedChanged and Click.</summary>
    public class KryptonContextMenuCheckBox : KryptonContextMenuItemBase
    {
        private bool _checked;
        public KryptonContextMenuCheckBox() { }
        public event EventHandler Click;
        public event EventHandler CheckedChanged;
        public string Text { get; set; } = string.Empty;
        public string ExtraText { get; set; } = string.Empty;
        public bool Enabled { get; set; } = true;
        public bool Checked
        {
            get => _checked;
            set { if (_checked == value) return; _checked = value; CheckedChanged?.Invoke(this, EventArgs.Empty); }
        }

        public void PerformClick()
        {
            Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            var mi = new ToolStripMenuItem(Text) { Enabled = Enabled, Checked = Checked, Tag = this };
            if (!string.IsNullOrEmpty(ExtraText)) mi.ShortcutKeyDisplayString = ExtraText;
            mi.Click += (s, e) => { PerformClick(); mi.Checked = Checked; };
            target.Add(mi);
        }
    }

    /// <summary>Check button item: like the check box item, shown as a checkable entry.</summary>
    public class KryptonContextMenuCheckButton : KryptonContextMenuItemBase
    {
        private bool _checked;
        public KryptonContextMenuCheckButton() { }
        public event EventHandler Click;
        public string Text { get; set; } = string.Empty;
        public Image Image { get; set; }
        public bool AutoCheck { get; set; }
        /// <summary>
        /// AutoClose is ignored here as well; the strip closes after every click.
        /// </summary>
        public bool AutoClose { get; set; } = true;
        public bool Checked
        {
            get => _checked;
            set => _checked = value;
        }

        public void PerformClick()
        {
            if (AutoCheck) Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            var mi = new ToolStripMenuItem(Text, Image) { Checked = Checked, Tag = this };
            mi.Click += (s, e) => { PerformClick(); mi.Checked = Checked; };
            target.Add(mi);
        }
    }

    /// <summary>A month calendar inside the menu.</summary>
    public class KryptonContextMenuMonthCalendar : KryptonContextMenuItemBase
    {
        private MonthCalendar _cal;
        public DateTime SelectionStart { get; set; } = DateTime.Today;
        public DateTime SelectionEnd { get; set; } = DateTime.Today;
        public int MaxSelectionCount { get; set; } = 7;
        public bool AutoClose { get; set; } = true;
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root)
        {
            _cal = new MonthCalendar { MaxSelectionCount = MaxSelectionCount };
            _cal.SelectionStart = SelectionStart; _cal.SelectionEnd = SelectionEnd;
            _cal.DateChanged += (s, e) => { SelectionStart = e.Start; SelectionEnd = e.End; };
            _cal.DateSelected += (s, e) => { SelectionStart = e.Start; SelectionEnd = e.End; if (AutoClose) root?.Close(); };
            target.Add(new ToolStripControlHost(_cal) { Tag = this });
        }
    }

    /// <summary>Image picker the designer creates but puts in no menu: nothing to show.</summary>
    public class KryptonContextMenuImageSelect : KryptonContextMenuItemBase
    {
        internal override void Build(ToolStripItemCollection target, KryptonContextMenu root) { }
    }
}
