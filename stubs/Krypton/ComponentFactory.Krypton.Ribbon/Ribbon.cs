// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Ribbon), written from the project's callers.
// KryptonRibbon is a Control docked Top: a strip with the application button, one button per visible tab and the
// button specs; below it the groups of the selected tab, each a column of its containers (triples, lines, ...)
// with the group title underneath. Items are shown by plain Windows Forms buttons that raise the items' events.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupButtonType { Push, Check, Split }
    public enum GroupItemSize { Small, Medium, Large }
    public enum QATLocation { Below, Hidden }

    /// <summary>A collection that tells its ribbon when it changes and knows the owner of its entries.</summary>
    public class RibbonCollection<T> : Collection<T> where T : class
    {
        private readonly object _owner;
        public RibbonCollection(object owner) { _owner = owner; }
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); if (item is IRibbonElement e) e.Parent = _owner; Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); if (item is IRibbonElement e) e.Parent = _owner; Changed(); }
        private void Changed() => RibbonHelp.FindRibbon(_owner)?.RequestRebuild();
    }

    public interface IRibbonElement { object Parent { get; set; } }

    internal static class RibbonHelp
    {
        internal static KryptonRibbon FindRibbon(object o)
        {
            for (int guard = 0; o != null && guard < 20; guard++)
            {
                if (o is KryptonRibbon r) return r;
                o = (o as IRibbonElement)?.Parent;
            }
            return null;
        }

        internal static string Join(string a, string b) => string.IsNullOrEmpty(b) ? (a ?? string.Empty) : (a + " " + b).Trim();
    }

    public class RibbonAppButton
    {
        private readonly KryptonRibbon _ribbon;
        internal RibbonAppButton(KryptonRibbon ribbon)
        {
            _ribbon = ribbon;
            AppButtonMenuItems = new KryptonContextMenuCollection();
            AppButtonRecentDocs = new KryptonRibbonRecentDocCollection();
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonContextMenuCollection AppButtonMenuItems { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonRibbonRecentDocCollection AppButtonRecentDocs { get; }
        private bool _visible = true; private string _text = "File"; private Image _image;
        public bool AppButtonVisible { get => _visible; set { _visible = value; _ribbon.RequestRebuild(); } }
        public string AppButtonText { get => _text; set { _text = value; _ribbon.RequestRebuild(); } }
        public Image AppButtonImage { get => _image; set { _image = value; _ribbon.RequestRebuild(); } }
        public Image AppButtonToolTipImage { get; set; }
        public bool AppButtonShowRecentDocs { get; set; } = true;
        public Color AppButtonBaseColorDark { get; set; }
        public Color AppButtonBaseColorLight { get; set; }
    }

    public class RibbonShortcuts
    {
        /// <summary>
        /// Stored only: this stub handles no keys, whereas Krypton uses these shortcuts to toggle
        /// minimized mode and keyboard access.
        /// </summary>
        public Keys ToggleMinimizeMode { get; set; }
        public Keys ToggleKeyboardAccess1 { get; set; }
        public Keys ToggleKeyboardAccess2 { get; set; }
    }

    public class KryptonRibbonRecentDoc : Component
    {
        public event EventHandler Click;
        public string Text { get; set; } = string.Empty;
        public object Tag { get; set; }
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class KryptonRibbonRecentDocCollection : Collection<KryptonRibbonRecentDoc>
    {
    }

    public class KryptonRibbon : Control, ISupportInitialize
    {
        private readonly ToolStrip _tabStrip;
        private readonly FlowLayoutPanel _groupArea;
        private KryptonRibbonTab _selectedTab;
        private int _initCount;
        private bool _dirty = true, _building;
        private ContextMenuStrip _appMenu;
        internal readonly List<Control> Hosted = new List<Control>();

        public KryptonRibbon()
        {
            RibbonTabs = new RibbonCollection<KryptonRibbonTab>(this);
            RibbonAppButton = new RibbonAppButton(this);
            ButtonSpecs = new ButtonSpecCollection { Changed = RequestRebuild };
            _tabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, Padding = new Padding(2, 1, 2, 1), CanOverflow = true };
            _groupArea = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Padding = new Padding(2), BackColor = SystemColors.ControlLightLight };
            Controls.Add(_groupArea);
            Controls.Add(_tabStrip);
            Dock = DockStyle.Top;
            Height = 140;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public RibbonCollection<KryptonRibbonTab> RibbonTabs { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public RibbonAppButton RibbonAppButton { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public RibbonShortcuts RibbonShortcuts { get; } = new RibbonShortcuts();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public ButtonSpecCollection ButtonSpecs { get; }
        public event EventHandler SelectedTabChanged;
        public event CancelEventHandler AppButtonMenuOpening;
        /// <summary>
        /// Stored only: the ribbon stays a separate control docked at the top, whereas Krypton
        /// merges it into a KryptonForm's caption when this is true.
        /// </summary>
        public bool AllowFormIntegrate { get; set; }
        public bool AllowMinimizedChange { get; set; } = true;
        public bool ShowMinimizeButton { get; set; } = true;
        public bool QATUserChange { get; set; } = true;
        /// <summary>
        /// Stored only: this stub draws no quick access toolbar, whereas Krypton shows one unless
        /// the location is Hidden.
        /// </summary>
        public QATLocation QATLocation { get; set; }
        /// <summary>
        /// Stored only: nothing in this stub reads it.
        /// </summary>
        public bool InDesignHelperMode { get; set; }
        private bool _minimized; private int _expandedHeight = 140;
        /// <summary>Minimized shows the tab strip alone.</summary>
        public bool MinimizedMode
        {
            get => _minimized;
            // Krypton pops the groups up over the form when a tab is clicked while minimized; here
            // a click only selects the tab, and the groups stay hidden until MinimizedMode is set
            // back to false.
            set
            {
                if (_minimized == value) return;
                if (value) _expandedHeight = Height;
                _minimized = value;
                _groupArea.Visible = !value;
                Height = value ? _tabStrip.Height + 2 : _expandedHeight;
            }
        }

        /// <summary>
        /// Stored only: TabShown looks at Visible alone, so no tab depends on a context here,
        /// whereas Krypton shows a contextual tab only while its context is selected.
        /// </summary>
        public string SelectedContext { get; set; } = string.Empty;

        public KryptonRibbonTab SelectedTab
        {
            get => _selectedTab;
            set
            {
                if (_selectedTab == value) return;
                _selectedTab = value;
                RequestRebuild();
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The tabs shown now: the visible ones.</summary>
        internal bool TabShown(KryptonRibbonTab t) => t.Visible;

        public void BeginInit() { _initCount++; }
        public void EndInit() { if (_initCount > 0) _initCount--; if (_initCount == 0) RequestRebuild(); }

        internal void RequestRebuild()
        {
            _dirty = true;
            if (_initCount > 0 || _building) return;
            Rebuild();
        }

        /// <summary>Rebuilds the tab strip and the groups of the selected tab.</summary>
        internal void Rebuild()
        {
            if (!_dirty) return;
            _dirty = false; _building = true;
            KryptonRibbonTab before = _selectedTab;
            try
            {
                if (_selectedTab != null && !TabShown(_selectedTab)) _selectedTab = null;
                if (_selectedTab == null) foreach (var t in RibbonTabs) if (TabShown(t)) { _selectedTab = t; break; }
                BuildTabStrip();
                BuildGroups();
            }
            finally { _building = false; }
            if (before != _selectedTab) SelectedTabChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Disposes replaced views after the current event (a clicked view may be among them).</summary>
        private void DisposeLater(List<IDisposable> old)
        {
            if (old.Count == 0) return;
            if (IsHandleCreated && !IsDisposed) BeginInvoke((Action)(() => { foreach (var d in old) d.Dispose(); }));
            else foreach (var d in old) d.Dispose();
        }

        private void BuildTabStrip()
        {
            _tabStrip.SuspendLayout();
            var oldItems = new List<IDisposable>(_tabStrip.Items.Cast());
            _tabStrip.Items.Clear();
            DisposeLater(oldItems);
            if (RibbonAppButton.AppButtonVisible)
            {
                var app = new ToolStripButton(RibbonAppButton.AppButtonText, RibbonAppButton.AppButtonImage) { Name = "AppButton", DisplayStyle = ToolStripItemDisplayStyle.ImageAndText, Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) };
                app.Click += (s, e) => ShowAppButtonMenu();
                _tabStrip.Items.Add(app);
                _tabStrip.Items.Add(new ToolStripSeparator());
            }
            foreach (var tab in RibbonTabs)
            {
                if (!TabShown(tab)) continue;
                var tb = new ToolStripButton(tab.Text) { Checked = tab == _selectedTab, Tag = tab, Name = "Tab_" + tab.Text };
                tb.Click += (s, e) => SelectedTab = (KryptonRibbonTab)((ToolStripItem)s).Tag;
                tab.View = tb;
                _tabStrip.Items.Add(tb);
            }
            // the ribbon's button specs, then those of its form (shown in the caption by Krypton)
            var specs = new List<ButtonSpec>(ButtonSpecs);
            if (FindForm() is KryptonForm form) specs.AddRange(form.ButtonSpecs);
            foreach (ButtonSpec spec in specs)
                if (spec.Visible) _tabStrip.Items.Add(spec.CreateToolStripButton(ToolStripItemAlignment.Right));
            _tabStrip.ResumeLayout();
        }

        private void BuildGroups()
        {
            _groupArea.SuspendLayout();
            var old = new List<IDisposable>();
            foreach (Control c in _groupArea.Controls) old.Add(c);
            var views = new List<Control>();
            if (_selectedTab != null)
                foreach (var g in _selectedTab.Groups)
                    if (g.Visible) views.Add(g.BuildView());
            _groupArea.Controls.Clear();
            foreach (var v in views) _groupArea.Controls.Add(v);
            _groupArea.ResumeLayout();
            // hosted custom controls not shown now leave the old views before those are disposed
            foreach (var hosted in Hosted)
            {
                bool shown = false;
                for (Control p = hosted.Parent; p != null; p = p.Parent) if (p == _groupArea) { shown = true; break; }
                if (!shown) hosted.Parent?.Controls.Remove(hosted);
            }
            DisposeLater(old);
        }

        /// <summary>Opens the application menu: its items, then the recent documents.</summary>
        public void ShowAppButtonMenu()
        {
            var ce = new CancelEventArgs();
            AppButtonMenuOpening?.Invoke(this, ce);
            if (ce.Cancel) return;
            _appMenu?.Dispose();
            var holder = new KryptonContextMenu();
            foreach (var i in RibbonAppButton.AppButtonMenuItems) holder.Items.Add(i);
            _appMenu = holder.BuildStrip();
            holder.Items.Clear();
            if (RibbonAppButton.AppButtonShowRecentDocs && RibbonAppButton.AppButtonRecentDocs.Count > 0)
            {
                _appMenu.Items.Add(new ToolStripSeparator());
                foreach (var doc in RibbonAppButton.AppButtonRecentDocs)
                {
                    var mi = new ToolStripMenuItem(doc.Text) { Tag = doc };
                    mi.Click += (s, e) => ((KryptonRibbonRecentDoc)((ToolStripItem)s).Tag).PerformClick();
                    _appMenu.Items.Add(mi);
                }
            }
            ToolStripItem app = _tabStrip.Items.Count > 0 ? _tabStrip.Items[0] : null;
            Point at = app != null ? _tabStrip.PointToScreen(new Point(app.Bounds.Left, app.Bounds.Bottom)) : PointToScreen(Point.Empty);
            _appMenu.Show(at);
        }


        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            RequestRebuild();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_dirty && _initCount == 0) Rebuild();
        }
    }

    internal static class ToolStripExt
    {
        internal static IEnumerable<ToolStripItem> Cast(this ToolStripItemCollection items)
        {
            var l = new List<ToolStripItem>();
            foreach (ToolStripItem i in items) l.Add(i);
            return l;
        }
    }

    public class KryptonRibbonTab : Component, IRibbonElement
    {
        private string _text = string.Empty; private bool _visible = true;
        public KryptonRibbonTab() { Groups = new RibbonCollection<KryptonRibbonGroup>(this); }
        object IRibbonElement.Parent { get; set; }
        internal ToolStripButton View;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public RibbonCollection<KryptonRibbonGroup> Groups { get; }
        public string Text { get => _text; set { _text = value ?? string.Empty; if (View != null) View.Text = _text; } }
        public bool Visible { get => _visible; set { if (_visible == value) return; _visible = value; RibbonHelp.FindRibbon(this)?.RequestRebuild(); } }
        /// <summary>
        /// Stored only: this stub shows no key tips, whereas Krypton shows them when keyboard
        /// access is turned on.
        /// </summary>
        public string KeyTip { get; set; } = string.Empty;
        public object Tag { get; set; }
    }

    public class KryptonRibbonGroup : Component, IRibbonElement
    {
        private string _line1 = string.Empty; private bool _visible = true;
        private Label _title;
        public KryptonRibbonGroup() { Items = new RibbonCollection<KryptonRibbonGroupContainer>(this); }
        object IRibbonElement.Parent { get; set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public RibbonCollection<KryptonRibbonGroupContainer> Items { get; }
        public event EventHandler DialogBoxLauncherClick;
        public string TextLine1 { get => _line1; set { _line1 = value ?? string.Empty; UpdateTitle(); } }
        public Image Image { get; set; }
        public bool Visible { get => _visible; set { if (_visible == value) return; _visible = value; RibbonHelp.FindRibbon(this)?.RequestRebuild(); } }
        public bool DialogBoxLauncher { get; set; } = true;
        /// <summary>
        /// AllowCollapsed and Image are only stored: groups here never collapse, whereas Krypton
        /// collapses a group that lacks room into a single button.
        /// </summary>
        public bool AllowCollapsed { get; set; } = true;
        public object Tag { get; set; }
        public void PerformDialogBoxLauncherClick() => DialogBoxLauncherClick?.Invoke(this, EventArgs.Empty);

        private void UpdateTitle() { if (_title != null) _title.Text = _line1; }

        internal Control BuildView()
        {
            // a top-down flow: under Mono an AutoSize TableLayoutPanel takes all the width the ribbon offers it
            var table = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlowDirection = FlowDirection.TopDown, WrapContents = false, Margin = new Padding(1, 0, 1, 0), Padding = new Padding(1), Tag = this };
            table.Paint += (s, e) => { var c = (Control)s; e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, c.Width - 1, c.Height - 1); };
            var body = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, MinimumSize = new Size(0, 76) };
            foreach (var c in Items)
                if (c.Visible) { var v = c.BuildView(); if (v != null) body.Controls.Add(v); }
            var titleRow = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Dock = DockStyle.Fill, Margin = Padding.Empty };
            _title = new Label { AutoSize = true, Text = _line1, ForeColor = SystemColors.GrayText, Margin = new Padding(2, 0, 2, 0), TextAlign = ContentAlignment.MiddleCenter };
            titleRow.Controls.Add(_title);
            if (DialogBoxLauncher)
            {
                var launcher = new Button { Text = "\u2198", Size = new Size(18, 16), FlatStyle = FlatStyle.Flat, Margin = Padding.Empty, Padding = Padding.Empty, Font = new Font(SystemFonts.DefaultFont.FontFamily, 6f) };
                launcher.FlatAppearance.BorderSize = 0;
                launcher.Click += (s, e) => PerformDialogBoxLauncherClick();
                titleRow.Controls.Add(launcher);
            }
            table.Controls.Add(body);
            table.Controls.Add(titleRow);
            return table;
        }
    }

    /// <summary>Base of everything placed in a group or container.</summary>
    public abstract class KryptonRibbonGroupItem : Component, IRibbonElement
    {
        private bool _visible = true;
        object IRibbonElement.Parent { get; set; }
        public KryptonRibbon Ribbon => RibbonHelp.FindRibbon(this);
        public bool Visible { get => _visible; set { if (_visible == value) return; _visible = value; RibbonHelp.FindRibbon(this)?.RequestRebuild(); } }
        public object Tag { get; set; }
        /// <summary>
        /// Stored only, like the tab's KeyTip: no key tips are shown in this stub.
        /// </summary>
        public string KeyTip { get; set; } = string.Empty;
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        /// <summary>The control that shows this item at the given size.</summary>
        internal abstract Control BuildView(GroupItemSize size);
    }

    /// <summary>Base of the containers a group holds (triple, lines, separator, gallery, cluster).</summary>
    public abstract class KryptonRibbonGroupContainer : KryptonRibbonGroupItem
    {
        /// <summary>
        /// Always the large size: Krypton shrinks items to medium or small as the ribbon gets
        /// narrower, and this stub never does.
        /// </summary>
        internal Control BuildView() => BuildView(GroupItemSize.Large);
    }
}
