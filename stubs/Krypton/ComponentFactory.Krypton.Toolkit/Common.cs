// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): shared helpers (values objects, applying
// a style to a Windows Forms control), written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Palette source a control may be given (Palette property).</summary>
    public interface IPalette
    {
        Color GetBackColor1(PaletteBackStyle style, PaletteState state);
        Color GetBorderColor1(PaletteBorderStyle style, PaletteState state);
        Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state);
        Color GetContentShortTextColor2(PaletteContentStyle style, PaletteState state);
        Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state);
    }

    /// <summary>Text/heading/image values of a Krypton control; Text, Heading and Image go to the control.</summary>
    public class KryptonValues
    {
        private readonly Control _owner;
        private string _text = string.Empty, _heading = string.Empty;
        private Image _image;
        internal Action<string> HeadingChanged;
        internal Action<Image> ImageChanged;
        public KryptonValues() { }
        public KryptonValues(Control owner) { _owner = owner; }
        public string Text
        {
            get => _owner != null ? _owner.Text : _text;
            set { if (_owner != null) _owner.Text = value; else _text = value; }
        }
        public string Heading
        {
            get => _heading;
            set { _heading = value ?? string.Empty; HeadingChanged?.Invoke(_heading); }
        }
        public Image Image
        {
            get => _image;
            set
            {
                _image = value;
                if (_owner is ButtonBase b) { b.Image = value; b.TextImageRelation = value != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay; }
                else if (_owner is Label l) { l.Image = value; l.ImageAlign = ContentAlignment.MiddleLeft; }
                ImageChanged?.Invoke(value);
            }
        }
    }

    public class KryptonImageStates
    {
        public Image ImageDisabled { get; set; }
    }

    internal static class StyleApply
    {
        /// <summary>Hooks a control's StateCommon so that the visible values (back colour, font, text colour) take effect.</summary>
        internal static PaletteStyle Hook(Control c)
        {
            var st = new PaletteStyle();
            st.Changed = () => Apply(c, st);
            return st;
        }

        internal static void Apply(Control c, PaletteStyle st)
        {
            Color back = First(st.Back.Color1, st.Color1);
            if (!back.IsEmpty && back.A == 255) c.BackColor = back;
            Font f = st.Content.ShortText.Font ?? st.ShortText.Font ?? st.Content.Font;
            if (f != null) c.Font = f;
            Color fore = First(st.Content.ShortText.Color1, st.ShortText.Color1, st.Content.Color1);
            if (!fore.IsEmpty) c.ForeColor = fore;
        }

        private static Color First(params Color[] cs)
        {
            foreach (var x in cs) if (!x.IsEmpty) return x;
            return Color.Empty;
        }
    }
}
