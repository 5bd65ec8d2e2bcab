// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Navigator), written from the project's callers.
// KryptonNavigator is a Control with a bar of one check button per visible page and a client area showing the
// selected page (a KryptonPage, which is a panel).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum NavigatorMode { BarTabGroup, BarCheckButtonGroupInside, Panel, Group, HeaderGroup }
    public enum ButtonDisplay { Hide, ShowEnabled }
    public enum ButtonDisplayLogic { None, Context }
    public enum CloseButtonAction { None }
    public enum DirectionButtonAction { None, MoveBar }
    public enum ContextButtonAction { None }
    public enum MapKryptonPageText { None, Text, Title, Description, ToolTipTitle }
    public enum MapKryptonPageImage { None, Medium, Large, ToolTip }
    public enum BarItemSizing { Individual, SameWidthAndHeight }
    public enum PaletteNavButtonSpecStyle { Generic, Close, Context, NavigatorForwardMini }

    public class ButtonSpecNavigator : ButtonSpec
    {
        public PaletteNavButtonSpecStyle TypeRestricted { get; set; }
    }

    /// <summary>A page: a panel with the texts and images a navigator shows for it.</summary>
    public class KryptonPage : KryptonPanel
    {
        public KryptonPage() { }
        public string UniqueName { get; set; } = Guid.NewGuid().ToString();
        public string ToolTipTitle { get; set; } = string.Empty;
        public int Flags { get; set; }
        public Size AutoHiddenSlideSize { get; set; }
        /// <summary>The visibility last asked for (a page not selected is hidden from the client area).</summary>
        public bool LastVisibleSet { get; set; } = true;
        internal KryptonNavigator Navigator;

        protected override void SetVisibleCore(bool value)
        {
            bool changed = LastVisibleSet != value;
            LastVisibleSet = value;
            base.SetVisibleCore(value);
            if (changed) Navigator?.PagesChanged();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Navigator?.PagesChanged(); }
    }

    public class KryptonPageCollection : Collection<KryptonPage>
    {
        private readonly KryptonNavigator _owner;
        internal KryptonPageCollection(KryptonNavigator owner) { _owner = owner; }
        public event EventHandler Reordered;
        public void AddRange(KryptonPage[] pages) { foreach (var p in pages) Add(p); }
        /// <summary>The page with this unique name (or control name), else null.</summary>
        public KryptonPage this[string uniqueName]
        {
            get
            {
                foreach (var p in this) if (p.UniqueName == uniqueName) return p;
                foreach (var p in this) if (p.Name == uniqueName) return p;
                return null;
            }
        }
        protected override void InsertItem(int index, KryptonPage item)
        {
            base.InsertItem(index, item);
            item.Navigator = _owner;
            _owner.PagesChanged();
        }
        protected override void RemoveItem(int index)
        {
            this[index].Navigator = null;
            base.RemoveItem(index);
            _owner.PagesChanged();
        }
        /// <summary>Moves a page to the index (a tab dragged onto another tab) and raises Reordered.</summary>
        internal void Move(KryptonPage page, int index)
        {
            Items.Remove(page);
            Items.Insert(index, page);
            _owner.PagesChanged();
            Reordered?.Invoke(this, EventArgs.Empty);
        }
        protected override void ClearItems()
        {
            foreach (var p in this) p.Navigator = null;
            base.ClearItems();
            _owner.PagesChanged();
        }
    }

    public class NavigatorBar
    {
        public TabStyle TabStyle { get; set; }
        public TabBorderStyle TabBorderStyle { get; set; }
        public BarItemSizing ItemSizing { get; set; }
        public ButtonOrientation ItemOrientation { get; set; }
        public VisualOrientation BarOrientation { get; set; }
        /// <summary>
        /// Only stored in this stub: the bar buttons always show the page's Text, whereas Krypton
        /// shows the text that BarMapText names.
        /// </summary>
        public MapKryptonPageText BarMapText { get; set; } = MapKryptonPageText.Text;
    }

    public class NavigatorButton
    {
        /// <summary>
        /// The close, previous, next and context button settings are only stored here, and the stub
        /// draws none of these buttons, whereas Krypton shows or hides them on its bar as these
        /// settings say.
        /// </summary>
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public CloseButtonAction CloseButtonAction { get; set; }
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ButtonDisplay PreviousButtonDisplay { get; set; }
        public DirectionButtonAction PreviousButtonAction { get; set; }
        public ButtonDisplay NextButtonDisplay { get; set; }
        public DirectionButtonAction NextButtonAction { get; set; }
        public ButtonDisplay ContextButtonDisplay { get; set; }
        public ContextButtonAction ContextButtonAction { get; set; }
        public Keys ContextButtonShortcut { get; set; }
        public ButtonSpecNavigator PreviousButton { get; } = new ButtonSpecNavigator();
        public ButtonSpecNavigator NextButton { get; } = new ButtonSpecNavigator();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public ButtonSpecCollection ButtonSpecs { get; } = new ButtonSpecCollection();
    }

    public class NavigatorToolTips
    {
        /// <summary>
        /// These settings are only stored: every bar button gets the page's ToolTipTitle as its
        /// tooltip, whereas Krypton shows page tooltips only when AllowPageToolTips is true.
        /// </summary>
        public bool AllowPageToolTips { get; set; }
        public bool AllowButtonSpecToolTips { get; set; }
        public MapKryptonPageText MapText { get; set; }
        public MapKryptonPageText MapExtraText { get; set; }
        public MapKryptonPageImage MapImage { get; set; }
    }

    public class NavigatorGroup
    {
        /// <summary>
        /// Stored only: the stub's bar and client area keep plain Windows Forms looks, whereas
        /// Krypton draws them with these palette styles.
        /// </summary>
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
    }

    public class NavigatorPanel
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
    }

    public class KryptonNavigator : Control, ISupportInitialize
    {
        private readonly ToolStrip _bar;
        private readonly Panel _client;
        private KryptonPage _selected;
        private KryptonPage _dragged;
        private int _init;

        public KryptonNavigator()
        {
            Pages = new KryptonPageCollection(this);
            Button.ButtonSpecs.Changed = PagesChanged;
            _bar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, RenderMode = ToolStripRenderMode.System, CanOverflow = true };
            _client = new Panel { Dock = DockStyle.Fill };
            Controls.Add(_client); Controls.Add(_bar);
            // A tab pressed and let go over another tab moves its page there; the moved page stays selected.
            _bar.MouseDown += (s, e) => _dragged = _bar.GetItemAt(e.Location)?.Tag as KryptonPage;
            _bar.MouseUp += (s, e) =>
            {
                var to = _bar.GetItemAt(e.Location)?.Tag as KryptonPage;
                if (AllowPageReorder && _dragged != null && to != null && to != _dragged) { Pages.Move(_dragged, Pages.IndexOf(to)); SelectedPage = _dragged; }
                _dragged = null;
            };
            Size = new Size(250, 150);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public KryptonPageCollection Pages { get; }
        public NavigatorBar Bar { get; } = new NavigatorBar();
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorToolTips ToolTips { get; } = new NavigatorToolTips();
        public NavigatorGroup Group { get; } = new NavigatorGroup();
        public NavigatorPanel Panel { get; } = new NavigatorPanel();
        public PaletteBackStyle PageBackStyle { get; set; }
        public bool AllowPageReorder { get; set; } = true;
        /// <summary>
        /// Stored only: this stub never starts a page drag, so only reordering within the bar
        /// works.
        /// </summary>
        public bool AllowPageDrag { get; set; }
        private NavigatorMode _mode = NavigatorMode.BarTabGroup;
        public NavigatorMode NavigatorMode { get => _mode; set { _mode = value; PagesChanged(); } }
        public event EventHandler SelectedPageChanged;

        public KryptonPage SelectedPage
        {
            get => _selected;
            set
            {
                if (_selected == value) return;
                _selected = value;
                ShowSelected();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get => _selected == null ? -1 : Pages.IndexOf(_selected);
            set => SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null;
        }

        public void BeginInit() { _init++; }
        public void EndInit() { if (_init > 0) _init--; if (_init == 0) PagesChanged(); }
        public void PerformNeedPaint(bool needLayout) { if (needLayout) PerformLayout(); Invalidate(); }
        public void PerformNeedPagePaint(bool needLayout) => PerformNeedPaint(needLayout);
        public void CheckPerformLayout() => PerformLayout();

        /// <summary>Rebuilds the bar; keeps a shown page selected.</summary>
        internal void PagesChanged()
        {
            if (_init > 0) return;
            if (_selected != null && (!Pages.Contains(_selected) || !_selected.LastVisibleSet)) _selected = null;
            if (_selected == null) foreach (var p in Pages) if (p.LastVisibleSet) { _selected = p; break; }
            _bar.Items.Clear();
            // Only the bar's visibility follows the mode here, whereas Krypton lays out and draws
            // each mode in its own way.
            _bar.Visible = _mode != NavigatorMode.Panel && _mode != NavigatorMode.Group && _mode != NavigatorMode.HeaderGroup;
            foreach (var p in Pages)
            {
                if (!p.LastVisibleSet) continue;
                var b = new ToolStripButton(p.Text) { Checked = p == _selected, Tag = p, ToolTipText = p.ToolTipTitle };
                b.Click += (s, e) => SelectedPage = (KryptonPage)((ToolStripItem)s).Tag;
                _bar.Items.Add(b);
            }
            foreach (ButtonSpec spec in Button.ButtonSpecs)
                if (spec.Visible) _bar.Items.Add(spec.CreateToolStripButton(ToolStripItemAlignment.Right));
            ShowSelected();
        }

        private void ShowSelected()
        {
            foreach (ToolStripItem i in _bar.Items) if (i is ToolStripButton b) b.Checked = b.Tag == _selected;
            _client.SuspendLayout();
            var old = new List<Control>();
            foreach (Control c in _client.Controls) old.Add(c);
            foreach (var c in old) if (c != _selected) _client.Controls.Remove(c);
            if (_selected != null && _selected.Parent != _client)
            {
                _selected.Dock = DockStyle.Fill;
                _client.Controls.Add(_selected);
            }
            _client.ResumeLayout();
        }
    }
}
