// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): button specs (small buttons on headers,
// forms and text boxes), written from the project's callers.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class ButtonSpec : Component
    {
        private string _text = string.Empty; private Image _image; private bool _visible = true;
        private ButtonEnabled _enabled = ButtonEnabled.Container; private ButtonCheckState _checked = ButtonCheckState.NotCheckButton;
        private Button _button; private ToolStripButton _toolButton;
        public event EventHandler Click;
        public string Text { get => _text; set { _text = value ?? string.Empty; Update(); } }
        public Image Image { get => _image; set { _image = value; Update(); } }
        public KryptonImageStates ImageStates { get; } = new KryptonImageStates();
        public PaletteButtonStyle Style { get; set; }
        public PaletteButtonSpecStyle Type { get; set; }
        /// <summary>
        /// Edge and Style are stored but never affect placement or look, whereas Krypton uses them
        /// to choose the side and the palette of the button.
        /// </summary>
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public string UniqueName { get; set; } = string.Empty;
        public object Tag { get; set; }
        public bool Visible { get => _visible; set { _visible = value; Update(); } }
        public ButtonEnabled Enabled { get => _enabled; set { _enabled = value; Update(); } }
        public ButtonCheckState Checked { get => _checked; set { _checked = value; Update(); } }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }

        /// <summary>Raises Click (and opens the menu the spec carries).</summary>
        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            Point at = _button != null && !_button.IsDisposed ? _button.PointToScreen(new Point(0, _button.Height))
                : _toolButton?.Owner != null ? _toolButton.Owner.PointToScreen(new Point(_toolButton.Bounds.Left, _toolButton.Bounds.Bottom)) : Cursor.Position;
            if (KryptonContextMenu != null) KryptonContextMenu.Show(this, at);
            else ContextMenuStrip?.Show(at);
        }

        public ViewBase GetView() => new ViewBase(_button);

        /// <summary>A Windows Forms button showing this spec.</summary>
        internal Button CreateButton()
        {
            _button = new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FlatStyle = FlatStyle.Flat, Margin = new Padding(1) };
            _button.FlatAppearance.BorderSize = 0;
            _button.Click += (s, e) => PerformClick();
            Update();
            return _button;
        }

        /// <summary>A tool strip button showing this spec (ribbon, navigator bar).</summary>
        internal ToolStripButton CreateToolStripButton(ToolStripItemAlignment alignment)
        {
            var b = new ToolStripButton(Caption, _image) { Alignment = alignment, Enabled = _enabled != ButtonEnabled.False, Checked = _checked == ButtonCheckState.Checked, Tag = this };
            b.Click += (s, e) => PerformClick();
            _toolButton = b;
            return b;
        }

        /// <summary>The text shown: the spec's text, else a sign for its type.</summary>
        private string Caption
        {
            get
            {
                if (_text.Length > 0 || _image != null) return _text;
                // With no text and no image, the caption is a text sign picked by Type, where
                // Krypton draws the palette's image for that type.
                switch (Type)
                {
                    case PaletteButtonSpecStyle.Close: case PaletteButtonSpecStyle.FormClose: return "\u2715";
                    case PaletteButtonSpecStyle.ArrowDown: return "\u25BC";
                    case PaletteButtonSpecStyle.ArrowUp: return "\u25B2";
                    case PaletteButtonSpecStyle.ArrowRight: case PaletteButtonSpecStyle.Next: return "\u25BA";
                    case PaletteButtonSpecStyle.FormMax: return "\u25A1";
                    case PaletteButtonSpecStyle.FormMin: return "_";
                    case PaletteButtonSpecStyle.Context: return "\u2026";
                    default: return "\u2022";
                }
            }
        }

        private void Update()
        {
            if (_toolButton != null && !_toolButton.IsDisposed)
            {
                _toolButton.Text = Caption; _toolButton.Image = _image; _toolButton.Visible = _visible;
                _toolButton.Enabled = _enabled != ButtonEnabled.False; _toolButton.Checked = _checked == ButtonCheckState.Checked;
            }
            if (_button == null) return;
            _button.Text = Caption;
            _button.Image = _image;
            _button.TextImageRelation = TextImageRelation.ImageBeforeText;
            _button.Visible = _visible;
            // Only False disables; Container counts as enabled here, whereas Krypton then follows
            // the enabled state of the owning control.
            _button.Enabled = _enabled != ButtonEnabled.False;
            _button.BackColor = _checked == ButtonCheckState.Checked ? SystemColors.Highlight : Color.Transparent;
        }
    }

    public class ButtonSpecAny : ButtonSpec { }

    public class ButtonSpecHeaderGroup : ButtonSpecAny { }

    public class ButtonSpecCollection : Collection<ButtonSpec>
    {
        internal Action Changed;
        public void AddRange(ButtonSpec[] specs) { foreach (var s in specs) Add(s); }
        protected override void InsertItem(int index, ButtonSpec item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}
