// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): the nested style objects that designer code
// sets (StateCommon.Back.Color1, .Content.ShortText.Font, ...), written from the project's callers.
// One chain of classes holds every part the callers reach, so each cast they make (PaletteDouble, PaletteTriple,
// PaletteTripleRedirect, PaletteDataGridViewCells) is valid. A style notifies its owner when a value changes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Base of the style objects: remembers who to tell when a value changes.</summary>
    public abstract class PaletteStyleBase
    {
        internal Action Changed;
        protected void OnChanged() => Changed?.Invoke();
        protected T Sub<T>(ref T field) where T : PaletteStyleBase, new()
        {
            if (field == null) { field = new T(); field.Changed = () => OnChanged(); }
            return field;
        }
    }

    public class PaletteBack : PaletteStyleBase
    {
        private Color _c1 = Color.Empty;
        public Color Color1 { get => _c1; set { _c1 = value; OnChanged(); } }
        public Color Color2 { get; set; } = Color.Empty;
        public Color Color3 { get; set; } = Color.Empty;
        public Color Color4 { get; set; } = Color.Empty;
        public Color Color5 { get; set; } = Color.Empty;
        public PaletteColorStyle ColorStyle { get; set; }
        public float ColorAngle { get; set; } = -1f;
        public PaletteRectangleAlign ColorAlign { get; set; }
        public Image Image { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public PaletteRectangleAlign ImageAlign { get; set; }
        public InheritBool Draw { get; set; }
        public PaletteGraphicsHint GraphicsHint { get; set; }
    }

    public class PaletteBorder : PaletteBack
    {
        public PaletteDrawBorders DrawBorders { get; set; } = PaletteDrawBorders.Inherit;
        public int Rounding { get; set; } = -1;
        public int Width { get; set; } = -1;
    }

    public class PaletteContentImage : PaletteStyleBase
    {
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
        public PaletteImageEffect Effect { get; set; }
        public Color ImageColorMap { get; set; } = Color.Empty;
        public Color ImageColorTo { get; set; } = Color.Empty;
    }

    public class PaletteContentText : PaletteStyleBase
    {
        private Font _font; private Color _c1 = Color.Empty;
        public Font Font { get => _font; set { _font = value; OnChanged(); } }
        public Color Color1 { get => _c1; set { _c1 = value; OnChanged(); } }
        public Color Color2 { get; set; } = Color.Empty;
        public PaletteColorStyle ColorStyle { get; set; }
        public float ColorAngle { get; set; } = -1f;
        public PaletteRectangleAlign ColorAlign { get; set; }
        public PaletteTextHint Hint { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public InheritBool MultiLine { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public PaletteTextTrim Trim { get; set; }
        public PaletteTextHotkeyPrefix Prefix { get; set; }
        public Image Image { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public PaletteRectangleAlign ImageAlign { get; set; }
    }

    /// <summary>Content of a grid cell (one text) and, below it, the full content of a control.</summary>
    public class PaletteDataGridViewContentStates : PaletteContentText
    {
        public Padding Padding { get; set; } = new Padding(-1);
    }

    public class PaletteContent : PaletteDataGridViewContentStates
    {
        private PaletteContentText _short, _long; private PaletteContentImage _image;
        public PaletteContentText ShortText => Sub(ref _short);
        public PaletteContentText LongText => Sub(ref _long);
        public new PaletteContentImage Image => Sub(ref _image);
        public int AdjacentGap { get; set; } = -1;
        public InheritBool DrawFocus { get; set; }
        public InheritBool Draw { get; set; }
        public Color GetContentShortTextColor1(PaletteState state) => ShortText.Color1.IsEmpty ? SystemColors.ControlText : ShortText.Color1;
        public Font GetContentShortTextFont(PaletteState state) => ShortText.Font ?? SystemFonts.DefaultFont;
    }

    public class PaletteDouble : PaletteStyleBase
    {
        private PaletteBack _back; private PaletteBorder _border;
        public PaletteBack Back => Sub(ref _back);
        public PaletteBorder Border => Sub(ref _border);
        public Color GetBackColor1(PaletteState state) => Back.Color1.IsEmpty ? SystemColors.Control : Back.Color1;
        public Color GetBackColor2(PaletteState state) => Back.Color2.IsEmpty ? GetBackColor1(state) : Back.Color2;
        public Color GetBorderColor1(PaletteState state) => Border.Color1.IsEmpty ? SystemColors.ControlDark : Border.Color1;
    }

    public class PaletteTriple : PaletteDouble
    {
        private PaletteContent _content;
        public PaletteContent Content => Sub(ref _content);
    }

    public class PaletteTripleRedirect : PaletteTriple { }

    public class PaletteDataGridViewCells : PaletteTripleRedirect
    {
        private PaletteStyle _hc, _hr, _dc, _bg;
        public PaletteStyle HeaderColumn => Sub(ref _hc);
        public PaletteStyle HeaderRow => Sub(ref _hr);
        public PaletteStyle DataCell => Sub(ref _dc);
        public PaletteStyle Background => Sub(ref _bg);
    }

    /// <summary>The state of a control or palette entry: every part that the callers reach.</summary>
    public class PaletteStyle : PaletteDataGridViewCells
    {
        private PaletteContentText _short, _long; private PaletteContentImage _image;
        private PaletteStyle _track, _tick, _position, _separator, _itemImageColumn, _heading, _outer, _inner, _comboBox,
            _itemHighlight, _itemTextAlternate, _itemTextStandard, _item, _itemImage, _itemSplit, _itemShortcutText, _control,
            _panel, _tab, _page, _header, _bar;
        private Font _font;
        // label / heading / input parts
        public PaletteContentText ShortText => Sub(ref _short);
        public PaletteContentText LongText => Sub(ref _long);
        public PaletteContentImage Image => Sub(ref _image);
        public PaletteStyle Track => Sub(ref _track);
        public PaletteStyle Tick => Sub(ref _tick);
        public PaletteStyle Position => Sub(ref _position);
        public PaletteStyle Separator => Sub(ref _separator);
        public PaletteStyle ItemImageColumn => Sub(ref _itemImageColumn);
        public PaletteStyle Heading => Sub(ref _heading);
        public PaletteStyle ControlOuter => Sub(ref _outer);
        public PaletteStyle ControlInner => Sub(ref _inner);
        public PaletteStyle ComboBox => Sub(ref _comboBox);
        public PaletteStyle ItemHighlight => Sub(ref _itemHighlight);
        public PaletteStyle ItemTextAlternate => Sub(ref _itemTextAlternate);
        public PaletteStyle ItemTextStandard => Sub(ref _itemTextStandard);
        public PaletteStyle Item => Sub(ref _item);
        public PaletteStyle ItemImage => Sub(ref _itemImage);
        public PaletteStyle ItemSplit => Sub(ref _itemSplit);
        public PaletteStyle ItemShortcutText => Sub(ref _itemShortcutText);
        public PaletteStyle Control => Sub(ref _control);
        public PaletteStyle Panel => Sub(ref _panel);
        public PaletteStyle Tab => Sub(ref _tab);
        public PaletteStyle Page => Sub(ref _page);
        public PaletteStyle Header => Sub(ref _header);
        public PaletteStyle Bar => Sub(ref _bar);
        // single values
        public Color Color1 { get; set; } = Color.Empty;
        public Color Color2 { get; set; } = Color.Empty;
        public Color Color3 { get; set; } = Color.Empty;
        public Color Color4 { get; set; } = Color.Empty;
        public Color Color5 { get; set; } = Color.Empty;
        public PaletteColorStyle ColorStyle { get; set; }
        public Color BackColor1 { get; set; } = Color.Empty;
        public Color BackColor2 { get; set; } = Color.Empty;
        public Color BackColor3 { get; set; } = Color.Empty;
        public Color BackColor4 { get; set; } = Color.Empty;
        public Color BackColor5 { get; set; } = Color.Empty;
        public PaletteRibbonColorStyle BackColorStyle { get; set; }
        public Color TextColor { get; set; } = Color.Empty;
        public Padding Padding { get; set; } = new Padding(-1);
        public Font Font { get => _font; set { _font = value; OnChanged(); } }
        public PaletteImageStyle ImageStyle { get; set; }
        public PaletteRectangleAlign ImageAlign { get; set; }
        public PaletteBackStyle BackStyle { get; set; }
        // navigator bar metrics
        public int RibbonTabGap { get; set; } = -1;
        public int CheckButtonGap { get; set; } = -1;
        public Padding ButtonPadding { get; set; } = new Padding(-1);
        public int ButtonEdgeOutside { get; set; } = -1;
        public int ButtonEdgeInside { get; set; } = -1;
        public Padding BarPaddingTabs { get; set; } = new Padding(-1);
        public Padding BarPaddingOutside { get; set; } = new Padding(-1);
        public Padding BarPaddingOnly { get; set; } = new Padding(-1);
        public Padding BarPaddingInside { get; set; } = new Padding(-1);
    }

    public enum PaletteRibbonColorStyle { Inherit, Empty, Solid, Linear, LinearBorder, RibbonAppMenuInner, RibbonAppMenuOuter, RibbonGroupNormalBorder }

    /// <summary>A set of states (StateCommon, StateNormal, ...) for a control or a palette entry.</summary>
    public class PaletteStates : PaletteStyle
    {
        private PaletteStyle _common, _normal, _disabled, _pressed, _tracking, _active, _inactive, _selected, _focus,
            _highlight, _checked, _checkedNormal, _checkedPressed, _checkedTracking, _overrideFocus, _overrideDefault, _contextNormal;
        public PaletteStyle StateCommon => Sub(ref _common);
        public PaletteStyle StateNormal => Sub(ref _normal);
        public PaletteStyle StateDisabled => Sub(ref _disabled);
        public PaletteStyle StatePressed => Sub(ref _pressed);
        public PaletteStyle StateTracking => Sub(ref _tracking);
        public PaletteStyle StateActive => Sub(ref _active);
        public PaletteStyle StateInactive => Sub(ref _inactive);
        public PaletteStyle StateSelected => Sub(ref _selected);
        public PaletteStyle StateFocus => Sub(ref _focus);
        public PaletteStyle StateHighlight => Sub(ref _highlight);
        public PaletteStyle StateChecked => Sub(ref _checked);
        public PaletteStyle StateCheckedNormal => Sub(ref _checkedNormal);
        public PaletteStyle StateCheckedPressed => Sub(ref _checkedPressed);
        public PaletteStyle StateCheckedTracking => Sub(ref _checkedTracking);
        public PaletteStyle OverrideFocus => Sub(ref _overrideFocus);
        public PaletteStyle OverrideDefault => Sub(ref _overrideDefault);
        public PaletteStyle StateContextNormal => Sub(ref _contextNormal);
        private PaletteStyle _ctxTracking, _ctxCheckedNormal, _ctxCheckedTracking, _overrideToday, _overrideBolded;
        public PaletteStyle StateContextTracking => Sub(ref _ctxTracking);
        public PaletteStyle StateContextCheckedNormal => Sub(ref _ctxCheckedNormal);
        public PaletteStyle StateContextCheckedTracking => Sub(ref _ctxCheckedTracking);
        public PaletteStyle OverrideToday => Sub(ref _overrideToday);
        public PaletteStyle OverrideBolded => Sub(ref _overrideBolded);
    }
}
