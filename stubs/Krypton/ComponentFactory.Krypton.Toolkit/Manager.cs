// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): KryptonManager, KryptonPalette (colour
// look-ups), KryptonMessageBox and KryptonTaskDialog, written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class PaletteLayoutEventArgs : EventArgs { }

    /// <summary>Captions of the standard buttons.</summary>
    public class KryptonGlobalStrings
    {
        public string OK { get; set; } = "OK";
        public string Cancel { get; set; } = "Cancel";
    }

    /// <summary>Holds the program-wide palette.</summary>
    public class KryptonManager : Component
    {
        private static IPalette _current;
        private IPalette _global;
        public KryptonManager() { }
        public KryptonManager(IContainer container) : this() { container?.Add(this); }
        public IPalette GlobalPalette
        {
            get => _global ?? CurrentGlobalPalette;
            set { _global = value; if (value != null) _current = value; }
        }
        public PaletteModeManager GlobalPaletteMode { get; set; }
        public KryptonGlobalStrings GlobalStrings { get; } = new KryptonGlobalStrings();
        public static IPalette CurrentGlobalPalette => _current ?? (_current = new KryptonPalette());
    }

    /// <summary>A palette: the entries the designer sets, and colour/font look-ups that read them (with plain defaults).</summary>
    public class KryptonPalette : Component, IPalette
    {
        private readonly KryptonPaletteStyles _styles = new KryptonPaletteStyles();

        public KryptonPalette() { }
        public KryptonPalette(IContainer container) : this() { container?.Add(this); }
        public event EventHandler<PaletteLayoutEventArgs> PalettePaint;
        public InheritBool AllowFormChrome { get; set; }
        public PaletteMode BasePaletteMode { get; set; }
        public KryptonPaletteButtonSpecs ButtonSpecs { get; } = new KryptonPaletteButtonSpecs();
        /// <summary>
        /// All of these groups return one shared set here, whereas Krypton keeps a separate
        /// collection for each group.
        /// </summary>
        public KryptonPaletteStyles ButtonStyles => _styles;
        public KryptonPaletteStyles HeaderStyles => _styles;
        public KryptonPaletteStyles GridStyles => _styles;
        public KryptonPaletteStyles ControlStyles => _styles;
        public KryptonPaletteStyles LabelStyles => _styles;
        public KryptonPaletteStyles PanelStyles => _styles;
        public KryptonPaletteStyles InputControlStyles => _styles;
        public KryptonPaletteStyles FormStyles => _styles;
        public KryptonPaletteStyles SeparatorStyles => _styles;
        public KryptonPaletteStyles Ribbon => _styles;
        public PaletteStates ContextMenu { get; } = new PaletteStates();
        public PaletteStates Common { get; } = new PaletteStates();
        public PaletteStates TrackBar { get; } = new PaletteStates();
        public PaletteStates Navigator { get; } = new PaletteStates();
        public PaletteStates CalendarDay { get; } = new PaletteStates();
        public KryptonPaletteImages Images { get; } = new KryptonPaletteImages();
        public KryptonPaletteTMS ToolMenuStatus { get; } = new KryptonPaletteTMS();

        /// <summary>Finds the entry named like the style (PanelClient -> PanelStyles.PanelClient ...).</summary>
        private PaletteStates Entry(string name) => _styles.Find(name);

        /// <summary>
        /// Only Disabled picks its own state in this stub, and every other state, checked ones
        /// included, reads StateNormal. Krypton resolves each state separately.
        /// </summary>
        private static PaletteStyle StateOf(PaletteStates e, PaletteState state) =>
            state == PaletteState.Disabled ? e.StateDisabled : e.StateNormal;

        private static Color Pick(params Color[] cs) { foreach (var c in cs) if (!c.IsEmpty) return c; return Color.Empty; }

        /// <summary>
        /// Where the palette sets no colour, this stub falls back to system colours chosen by style
        /// name and never reads BasePaletteMode. Krypton instead inherits from the base palette.
        /// </summary>
        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            PaletteStates e = Entry(style.ToString());
            Color c = e == null ? Color.Empty : Pick(StateOf(e, state).Back.Color1, StateOf(e, state).Color1, e.StateCommon.Back.Color1, e.StateCommon.Color1);
            if (!c.IsEmpty) return c;
            string n = style.ToString();
            if (n.StartsWith("Input") || n.StartsWith("GridData")) return state == PaletteState.Disabled ? SystemColors.Control : SystemColors.Window;
            if (n.StartsWith("Header")) return SystemColors.ActiveCaption;
            if (n.Contains("Alternate")) return SystemColors.ControlLight;
            return SystemColors.Control;
        }

        public Color GetBorderColor1(PaletteBorderStyle style, PaletteState state)
        {
            PaletteStates e = Entry(style.ToString());
            Color c = e == null ? Color.Empty : Pick(StateOf(e, state).Border.Color1, e.StateCommon.Border.Color1);
            return c.IsEmpty ? SystemColors.ControlDark : c;
        }

        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state)
        {
            PaletteStates e = Entry(style.ToString());
            Color c = e == null ? Color.Empty : Pick(StateOf(e, state).Content.ShortText.Color1, e.StateCommon.Content.ShortText.Color1);
            if (!c.IsEmpty) return c;
            return state == PaletteState.Disabled ? SystemColors.GrayText : SystemColors.ControlText;
        }

        public Color GetContentShortTextColor2(PaletteContentStyle style, PaletteState state)
        {
            PaletteStates e = Entry(style.ToString());
            Color c = e == null ? Color.Empty : Pick(StateOf(e, state).Content.ShortText.Color2, e.StateCommon.Content.ShortText.Color2);
            return c.IsEmpty ? GetContentShortTextColor1(style, state) : c;
        }

        public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state)
        {
            PaletteStates e = Entry(style.ToString());
            return (e == null ? null : StateOf(e, state).Content.ShortText.Font ?? e.StateCommon.Content.ShortText.Font) ?? SystemFonts.DefaultFont;
        }
    }

    /// <summary>Message box: hands on to the Windows Forms MessageBox.</summary>
    public static class KryptonMessageBox
    {
        /// <summary>
        /// This shows the plain Windows Forms box, not Krypton's palette-drawn window.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>Task dialog (the program only disposes one).</summary>
    public class KryptonTaskDialog : Component { }

    /// <summary>The view of a button spec or button (its drawn size).</summary>
    public class ViewBase
    {
        private readonly Control _control;
        public ViewBase(Control control) { _control = control; }
        public int ClientWidth => _control?.Width ?? 0;
    }
}
