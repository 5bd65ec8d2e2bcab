// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): the nested style objects that designer code
// sets (StateCommon.Back.Color1, .Content.ShortText.Font, ...), written from the project's callers.
// One chain of classes holds every part the callers reach, so each cast they make (PaletteDouble, PaletteTriple,
// PaletteTripleRedirect, PaletteDataGridViewCells) is valid. A style notifies its owner when a value changes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Base of the style objects: remembers who to tell when a value changes, and holds its parts.</summary>
    public abstract class PaletteStyleBase
    {
        internal Action Changed;
        private Dictionary<string, PaletteStyleBase> _parts;
        protected void OnChanged() => Changed?.Invoke();

        /// <summary>The part named like the calling property, made (and told to pass changes on) when first reached.</summary>
        protected T Sub<T>([CallerMemberName] string name = null) where T : PaletteStyleBase, new()
        {
            if (_parts == null) _parts = new Dictionary<string, PaletteStyleBase>();
            if (!_parts.TryGetValue(name, out PaletteStyleBase part)) _parts[name] = part = new T { Changed = OnChanged };
            return (T)part;
        }

        /// <summary>The part of that name if it has been reached, else null.</summary>
        internal PaletteStyleBase Part(string name) => _parts != null && _parts.TryGetValue(name, out PaletteStyleBase part) ? part : null;
    }

    /// <summary>A colour fill with an image: what a background and a text share.</summary>
    public abstract class PaletteFill : PaletteStyleBase
    {
        private Color _c1 = Color.Empty;
        /// <summary>
        /// Here only Color1 (and Font in PaletteContentText) pass a change on to the owner, and
        /// they do so on every set. Color2, ColorAngle, Image and the other settings are only
        /// stored, while in Krypton setting them makes the control repaint.
        /// </summary>
        public Color Color1 { get => _c1; set { _c1 = value; OnChanged(); } }
        public Color Color2 { get; set; } = Color.Empty;
        public PaletteColorStyle ColorStyle { get; set; }
        public float ColorAngle { get; set; } = -1f;
        public Image Image { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteBack : PaletteFill
    {
        public InheritBool Draw { get; set; }
        public PaletteGraphicsHint GraphicsHint { get; set; }
    }

    public class PaletteBorder : PaletteBack
    {
        public PaletteDrawBorders DrawBorders { get; set; }
        public int Rounding { get; set; } = -1;
        public int Width { get; set; } = -1;
    }

    public class PaletteContentImage : PaletteStyleBase
    {
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
        public PaletteImageEffect Effect { get; set; }
    }

    public class PaletteContentText : PaletteFill
    {
        private Font _font;
        public Font Font { get => _font; set { _font = value; OnChanged(); } }
        public PaletteTextHint Hint { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public InheritBool MultiLine { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
    }

    /// <summary>Content of a grid cell (one text) and, below it, the full content of a control.</summary>
    public class PaletteDataGridViewContentStates : PaletteContentText
    {
        public Padding Padding { get; set; } = new Padding(-1);
    }

    public class PaletteContent : PaletteDataGridViewContentStates
    {
        public PaletteContentText ShortText => Sub<PaletteContentText>();
        public PaletteContentText LongText => Sub<PaletteContentText>();
        public new PaletteContentImage Image => Sub<PaletteContentImage>();
        public int AdjacentGap { get; set; } = -1;
        public InheritBool DrawFocus { get; set; }
        public InheritBool Draw { get; set; }
        /// <summary>
        /// The state argument is ignored in this stub. It gives ShortText.Color1, or
        /// SystemColors.ControlText when that colour is empty. In Krypton the colour is resolved
        /// for the given state through the palette's inheritance chain.
        /// </summary>
        public Color GetContentShortTextColor1(PaletteState state) => ShortText.Color1.IsEmpty ? SystemColors.ControlText : ShortText.Color1;
    }

    public class PaletteDouble : PaletteStyleBase
    {
        public PaletteBack Back => Sub<PaletteBack>();
        public PaletteBorder Border => Sub<PaletteBorder>();
    }

    public class PaletteTriple : PaletteDouble
    {
        public PaletteContent Content => Sub<PaletteContent>();
    }

    public class PaletteTripleRedirect : PaletteTriple { }

    public class PaletteDataGridViewCells : PaletteTripleRedirect
    {
        public PaletteStyle HeaderColumn => Sub<PaletteStyle>();
        public PaletteStyle HeaderRow => Sub<PaletteStyle>();
        public PaletteStyle DataCell => Sub<PaletteStyle>();
        public PaletteStyle Background => Sub<PaletteStyle>();
    }

    /// <summary>The state of a control or palette entry: every part that the callers reach.</summary>
    public class PaletteStyle : PaletteDataGridViewCells
    {
        // label / heading / input parts
        public PaletteContentText ShortText => Sub<PaletteContentText>();
        public PaletteContentText LongText => Sub<PaletteContentText>();
        public PaletteContentImage Image => Sub<PaletteContentImage>();
        public PaletteStyle Track => Sub<PaletteStyle>();
        public PaletteStyle Tick => Sub<PaletteStyle>();
        public PaletteStyle Position => Sub<PaletteStyle>();
        public PaletteStyle Separator => Sub<PaletteStyle>();
        public PaletteStyle ItemImageColumn => Sub<PaletteStyle>();
        public PaletteStyle Heading => Sub<PaletteStyle>();
        public PaletteStyle ControlOuter => Sub<PaletteStyle>();
        public PaletteStyle ControlInner => Sub<PaletteStyle>();
        public PaletteStyle ComboBox => Sub<PaletteStyle>();
        public PaletteStyle ItemHighlight => Sub<PaletteStyle>();
        public PaletteStyle ItemTextAlternate => Sub<PaletteStyle>();
        public PaletteStyle Bar => Sub<PaletteStyle>();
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
        public Color TextColor { get; set; } = Color.Empty;
        public Padding Padding { get; set; } = new Padding(-1);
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

    /// <summary>A set of states (StateCommon, StateNormal, ...) for a control or a palette entry.</summary>
    public class PaletteStates : PaletteStyle
    {
        public PaletteStyle StateCommon => Sub<PaletteStyle>();
        public PaletteStyle StateNormal => Sub<PaletteStyle>();
        public PaletteStyle StateDisabled => Sub<PaletteStyle>();
        public PaletteStyle StatePressed => Sub<PaletteStyle>();
        public PaletteStyle StateTracking => Sub<PaletteStyle>();
        public PaletteStyle StateActive => Sub<PaletteStyle>();
        public PaletteStyle StateInactive => Sub<PaletteStyle>();
        public PaletteStyle StateSelected => Sub<PaletteStyle>();
        public PaletteStyle StateHighlight => Sub<PaletteStyle>();
        public PaletteStyle StateCheckedNormal => Sub<PaletteStyle>();
        public PaletteStyle StateCheckedPressed => Sub<PaletteStyle>();
        public PaletteStyle StateCheckedTracking => Sub<PaletteStyle>();
        public PaletteStyle OverrideFocus => Sub<PaletteStyle>();
        public PaletteStyle OverrideDefault => Sub<PaletteStyle>();
        public PaletteStyle StateContextTracking => Sub<PaletteStyle>();
        public PaletteStyle StateContextCheckedNormal => Sub<PaletteStyle>();
        public PaletteStyle StateContextCheckedTracking => Sub<PaletteStyle>();
        public PaletteStyle OverrideToday => Sub<PaletteStyle>();
        public PaletteStyle OverrideBolded => Sub<PaletteStyle>();
    }
}
