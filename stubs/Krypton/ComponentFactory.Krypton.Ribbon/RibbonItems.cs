// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Ribbon): the containers and items of a ribbon group,
// written from the project's callers. Each builds a plain Windows Forms control that shows it and raises its events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    /// <summary>Up to three items: side by side at large size, else one above the other.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupTriple() { Items = new RibbonCollection<KryptonRibbonGroupItem>(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public RibbonCollection<KryptonRibbonGroupItem> Items { get; }
        public GroupItemSize MinimumSize { get; set; } = GroupItemSize.Small;
        public GroupItemSize MaximumSize { get; set; } = GroupItemSize.Large;

        /// <summary>
        /// The size argument and MinimumSize are ignored: the layout follows MaximumSize alone, so
        /// the triple never narrows, whereas Krypton steps it down from MaximumSize toward
        /// MinimumSize as the ribbon runs out of room.
        /// </summary>
        internal override Control BuildView(GroupItemSize size)
        {
            bool large = MaximumSize == GroupItemSize.Large;
            var p = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, FlowDirection = large ? FlowDirection.LeftToRight : FlowDirection.TopDown, Margin = new Padding(1) };
            foreach (var i in Items) if (i.Visible) { var v = i.BuildView(large ? GroupItemSize.Large : GroupItemSize.Medium); if (v != null) p.Controls.Add(v); }
            return p;
        }
    }

    /// <summary>Items in lines (two or three a column).</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupLines() { Items = new RibbonCollection<KryptonRibbonGroupItem>(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public RibbonCollection<KryptonRibbonGroupItem> Items { get; }
        public GroupItemSize MinimumSize { get; set; } = GroupItemSize.Small;

        /// <summary>
        /// All visible items go into one top-down column that never wraps, so a fourth item
        /// lengthens the column instead of starting a new one, and every item is built at Medium
        /// whatever size is asked.
        /// </summary>
        internal override Control BuildView(GroupItemSize size)
        {
            var p = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, FlowDirection = FlowDirection.TopDown, Margin = new Padding(1) };
            foreach (var i in Items) if (i.Visible) { var v = i.BuildView(GroupItemSize.Medium); if (v != null) p.Controls.Add(v); }
            return p;
        }
    }

    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
    {
        internal override Control BuildView(GroupItemSize size) =>
            new Label { AutoSize = false, Width = 2, Height = 70, BorderStyle = BorderStyle.Fixed3D, Margin = new Padding(3, 2, 3, 2) };
    }

    /// <summary>A row of small buttons.</summary>
    public class KryptonRibbonGroupCluster : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupCluster() { Items = new RibbonCollection<KryptonRibbonGroupItem>(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public RibbonCollection<KryptonRibbonGroupItem> Items { get; }
        internal override Control BuildView(GroupItemSize size)
        {
            var p = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = new Padding(1) };
            foreach (var i in Items) if (i.Visible) { var v = i.BuildView(GroupItemSize.Small); if (v != null) p.Controls.Add(v); }
            return p;
        }
    }

    /// <summary>A gallery of the images of an ImageList; picking one sets SelectedIndex.</summary>
    public class KryptonRibbonGroupGallery : KryptonRibbonGroupContainer
    {
        private ImageList _images; private int _selected = -1; private bool _enabled = true;
        private FlowLayoutPanel _view;
        public ImageList ImageList { get => _images; set { _images = value; Ribbon?.RequestRebuild(); } }
        public int SelectedIndex
        {
            get => _selected;
            set { if (_selected == value) return; _selected = value; Mark(); }
        }
        public bool Enabled { get => _enabled; set { _enabled = value; if (_view != null) _view.Enabled = value; } }
        public int LargeItemCount { get; set; } = 9;
        public int MediumItemCount { get; set; } = 3;

        /// <summary>
        /// At most LargeItemCount times four images are shown (9 gives 36), in one unwrapped row
        /// with no scrolling or drop-down for the rest, and MediumItemCount is ignored, whereas
        /// Krypton's gallery scrolls through all images.
        /// </summary>
        internal override Control BuildView(GroupItemSize size)
        {
            _view = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = new Padding(1), Enabled = _enabled };
            if (_images != null)
                for (int i = 0; i < _images.Images.Count && i < Math.Max(LargeItemCount, 1) * 4; i++)
                {
                    int index = i;
                    var b = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, Image = _images.Images[i], Size = new Size(_images.ImageSize.Width + 8, _images.ImageSize.Height + 8), Checked = i == _selected, Margin = new Padding(1), FlatStyle = FlatStyle.Flat };
                    b.Click += (s, e) => SelectedIndex = index;
                    _view.Controls.Add(b);
                }
            return _view;
        }

        private void Mark()
        {
            if (_view == null) return;
            for (int i = 0; i < _view.Controls.Count; i++) ((CheckBox)_view.Controls[i]).Checked = i == _selected;
        }
    }

    /// <summary>A ribbon button: push, check or split (click, plus an arrow for the menu).</summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        private string _line1 = string.Empty, _line2 = string.Empty;
        private Image _small, _large; private bool _enabled = true, _checked;
        private GroupButtonType _type = GroupButtonType.Push;
        internal ButtonBase View; private Button _arrow; private GroupItemSize _viewSize;

        public event EventHandler Click;
        public string TextLine1 { get => _line1; set { _line1 = value ?? string.Empty; UpdateView(); OnPropertyChanged(nameof(TextLine1)); } }
        public string TextLine2 { get => _line2; set { _line2 = value ?? string.Empty; UpdateView(); OnPropertyChanged(nameof(TextLine2)); } }
        public Image ImageSmall { get => _small; set { _small = value; UpdateView(); OnPropertyChanged(nameof(ImageSmall)); } }
        public Image ImageLarge { get => _large; set { _large = value; UpdateView(); OnPropertyChanged(nameof(ImageLarge)); } }
        public bool Enabled { get => _enabled; set { if (_enabled == value) return; _enabled = value; UpdateView(); OnPropertyChanged(nameof(Enabled)); } }
        public bool Checked
        {
            get => _checked;
            set { if (_checked == value) return; _checked = value; UpdateView(); OnPropertyChanged(nameof(Checked)); }
        }
        public GroupButtonType ButtonType { get => _type; set { _type = value; Ribbon?.RequestRebuild(); } }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        /// <summary>
        /// Only stored: nothing here reacts to the key press, whereas Krypton's ribbon invokes the
        /// button when its shortcut is pressed.
        /// </summary>
        public Keys ShortcutKeys { get; set; }

        /// <summary>What a click does: toggle a check button, raise Click.</summary>
        public void PerformClick()
        {
            if (!_enabled) return;
            if (_type == GroupButtonType.Check) Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Opens the drop-down menu (the arrow of a split button).</summary>
        public void PerformDropDown()
        {
            if (!_enabled) return;
            Control at = (Control)_arrow ?? View;
            Point pt = at != null && at.IsHandleCreated ? View.PointToScreen(new Point(0, View.Height)) : Cursor.Position;
            if (KryptonContextMenu != null) KryptonContextMenu.Show(this, pt);
            else ContextMenuStrip?.Show(pt);
        }

        internal override Control BuildView(GroupItemSize size)
        {
            _viewSize = size;
            ButtonBase b = _type == GroupButtonType.Check ? new CheckBox { Appearance = Appearance.Button, AutoCheck = false } : new Button();
            b.AutoSize = true; b.FlatStyle = FlatStyle.Flat; b.Margin = new Padding(1); b.Tag = this;
            b.FlatAppearance.BorderSize = 0;
            b.FlatAppearance.CheckedBackColor = SystemColors.GradientActiveCaption;
            b.Click += (s, e) => PerformClick();
            View = b;
            UpdateView();
            // Every type but Split ends here as a bare button whose click only raises Click (after
            // a toggle for Check), so a DropDown button opens no menu as it would in Krypton.
            if (_type != GroupButtonType.Split) return b;
            var p = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty, FlowDirection = size == GroupItemSize.Large ? FlowDirection.TopDown : FlowDirection.LeftToRight };
            _arrow = new Button { Text = "\u25BE", AutoSize = false, Size = size == GroupItemSize.Large ? new Size(b.PreferredSize.Width, 14) : new Size(16, b.PreferredSize.Height), FlatStyle = FlatStyle.Flat, Margin = Padding.Empty, Padding = Padding.Empty, Enabled = _enabled };
            _arrow.FlatAppearance.BorderSize = 0;
            _arrow.Click += (s, e) => PerformDropDown();
            p.Controls.Add(b); p.Controls.Add(_arrow);
            return p;
        }

        private void UpdateView()
        {
            if (View == null || View.IsDisposed) return;
            bool large = _viewSize == GroupItemSize.Large;
            string text = large ? (_line2.Length > 0 ? _line1 + "\n" + _line2 : _line1) : RibbonHelp.Join(_line1, _line2);
            View.Text = _viewSize == GroupItemSize.Small && (_small != null) ? string.Empty : text;
            View.Image = large ? (_large ?? _small) : (_small ?? _large);
            View.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            View.TextAlign = large ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft;
            View.ImageAlign = large ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft;
            if (large) View.MinimumSize = new Size(44, 66);
            View.Enabled = _enabled;
            if (_arrow != null && !_arrow.IsDisposed) _arrow.Enabled = _enabled;
            if (View is CheckBox cb) cb.Checked = _checked;
        }
    }

    public class KryptonRibbonGroupClusterButton : KryptonRibbonGroupButton { }

    /// <summary>Colour button the designer creates but puts in no group: nothing to show.</summary>
    public class KryptonRibbonGroupClusterColorButton : KryptonRibbonGroupItem
    {
        public Color[] RecentColors { get; set; } = new Color[0];
        internal override Control BuildView(GroupItemSize size) => null;
    }

    public class KryptonRibbonGroupLabel : KryptonRibbonGroupItem
    {
        private Label _view; private string _line1 = string.Empty;
        public string TextLine1 { get => _line1; set { _line1 = value ?? string.Empty; if (_view != null) _view.Text = _line1; } }
        /// <summary>
        /// Unlike TextLine1, an image set after BuildView is not pushed to the built label, whereas
        /// Krypton redraws at once.
        /// </summary>
        public Image ImageSmall { get; set; }
        internal override Control BuildView(GroupItemSize size)
        {
            _view = new Label { AutoSize = true, Text = _line1, Image = ImageSmall, ImageAlign = ContentAlignment.MiddleLeft, Padding = new Padding(ImageSmall != null ? ImageSmall.Width + 2 : 0, 2, 0, 2), Margin = new Padding(1) };
            return _view;
        }
    }

    public class KryptonRibbonGroupTextBox : KryptonRibbonGroupItem
    {
        private TextBox _view; private string _text = string.Empty;
        public event EventHandler TextChanged;
        /// <summary>
        /// Specs added here are never shown in the built TextBox; Krypton draws them as buttons
        /// inside the box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public ButtonSpecCollection ButtonSpecs { get; } = new ButtonSpecCollection();
        public string Text
        {
            get => _text;
            set { value = value ?? string.Empty; if (_text == value) return; _text = value; if (_view != null && _view.Text != value) _view.Text = value; TextChanged?.Invoke(this, EventArgs.Empty); }
        }
        public Size MinimumSize { get; set; } = new Size(121, 0);
        public Size MaximumSize { get; set; } = new Size(121, 0);
        internal override Control BuildView(GroupItemSize size)
        {
            // The width is MinimumSize.Width but at least 60 (the default 121 gives 121, and 40
            // gives 60), and MaximumSize is ignored.
            _view = new TextBox { Text = _text, Width = Math.Max(MinimumSize.Width, 60), Margin = new Padding(1) };
            _view.TextChanged += (s, e) => Text = _view.Text;
            return _view;
        }
    }

    public class KryptonRibbonGroupComboBox : KryptonRibbonGroupItem
    {
        private ComboBox _view; private int _selected = -1;
        public event EventHandler SelectedIndexChanged;
        public ComboBox.ObjectCollection Items => (_holder ?? (_holder = new ComboBox())).Items;
        private ComboBox _holder;
        public string Text { get; set; } = string.Empty;
        public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDown;
        public int ItemHeight { get; set; } = 15;
        public int DropDownWidth { get; set; } = 121;
        public bool FormattingEnabled { get; set; }
        public int SelectedIndex
        {
            get => _selected;
            set { if (_selected == value) return; _selected = value; if (_view != null) _view.SelectedIndex = value; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }
        public object SelectedItem => _selected >= 0 && _selected < Items.Count ? Items[_selected] : null;
        internal override Control BuildView(GroupItemSize size)
        {
            // Items are copied into the view only here, so items added later and later Text
            // assignments do not reach the shown box; the width is fixed at 121, so DropDownWidth
            // and ItemHeight change nothing.
            _view = new ComboBox { DropDownStyle = DropDownStyle, Width = 121, Margin = new Padding(1) };
            foreach (var o in Items) _view.Items.Add(o);
            if (_selected < _view.Items.Count) _view.SelectedIndex = _selected;
            _view.Text = Text;
            _view.SelectedIndexChanged += (s, e) => SelectedIndex = _view.SelectedIndex;
            _view.TextChanged += (s, e) => Text = _view.Text;
            return _view;
        }
    }

    /// <summary>Hosts any control in the group.</summary>
    public class KryptonRibbonGroupCustomControl : KryptonRibbonGroupItem
    {
        public Control CustomControl { get; set; }
        internal override Control BuildView(GroupItemSize size)
        {
            if (CustomControl == null) return null;
            CustomControl.Parent?.Controls.Remove(CustomControl);
            var ribbon = Ribbon;
            if (ribbon != null && !ribbon.Hosted.Contains(CustomControl)) ribbon.Hosted.Add(CustomControl);
            return CustomControl;
        }
    }
}
