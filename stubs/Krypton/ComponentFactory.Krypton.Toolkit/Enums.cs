// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): the enumerations the project names,
// written from the project's callers (only the values they use, plus the plain defaults).
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    [Flags]
    public enum PaletteDrawBorders
    {
        None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8,
        All = Top | Bottom | Left | Right
    }
    public enum PaletteColorStyle { Solid, Dashed, SolidVertical, Switch25 }
    public enum PaletteBackStyle
    {
        ButtonStandalone, ButtonAlternate, ButtonLowProfile, ButtonCommand, ButtonCommandTab, ButtonToolStrip, ButtonCustom1, ButtonCustom2,
        ControlClient, ControlAlternate, ControlGroupBox, ControlToolTip, ControlRibbon, ControlToolStrip, ControlCheckButton, ControlCustom1,
        FormMain, FormDocker, FormMainClient,
        GridBackgroundSheet, GridCustom2, GridDataCellList,
        HeaderPrimary, HeaderSecondary, HeaderForm, HeaderCustom1,
        InputControlStandalone,
        PanelClient, PanelAlternate, PanelRibbonInactive, PanelCustom1, PanelHeader
    }
    public enum PaletteBorderStyle
    {
        ButtonStandalone, ButtonAlternate, ButtonLowProfile, ButtonCustom1,
        ControlClient, ControlAlternate, ControlGroupBox, ControlToolTip, ControlRibbon, ControlCustom1,
        FormMain, FormDocked, GroupCustom1, HeaderPrimary, HeaderSecondary, HeaderCustom1,
        InputControlStandalone, RibbonGalleryBook, WindowFormPrimary, GridDataCellList
    }
    public enum PaletteContentStyle { ButtonStandalone, ButtonAlternate, ButtonLowProfile, InputControlStandalone, LabelNormalControl, LabelNormalPanel, LabelBoldControl, HeaderPrimary }
    /// <summary>
    /// Krypton's PaletteState also has states such as Tracking and Pressed, but this stub has only
    /// these five.
    /// </summary>
    public enum PaletteState { Normal, Disabled, CheckedNormal, CheckedTracking, CheckedPressed }
    public enum GridStyle { List, Sheet, Custom1 }
    public enum DataGridViewStyle { List, Sheet, Custom1, Mixed }
    public enum ButtonStyle { Standalone, Alternate, LowProfile, ButtonSpec, Command, Form, FormClose, Custom1 }
    /// <summary>
    /// Krypton's InheritBool also has an Inherit value. Here it is missing, so an unset InheritBool
    /// property reads True.
    /// </summary>
    public enum InheritBool { True, False }
    public enum PaletteRelativeAlign { Near, Center, Far }
    public enum PaletteRelativeEdgeAlign { Near, Far }
    public enum PaletteTextHint { AntiAlias, AntiAliasGridFit, ClearTypeGridFit, SingleBitPerPixelGridFit }
    public enum PaletteGraphicsHint { None, AntiAlias, HighQuality }
    public enum PaletteImageStyle { TileFlipY, CenterLeft, TopLeft, TopRight, BottomMiddle }
    public enum PaletteImageEffect { Normal, Disabled, Dark, Inverted }
    public enum PaletteRectangleAlign { Local, Control, Form }
    public enum PaletteButtonStyle { Standalone, Alternate, LowProfile, ButtonSpec, ContextMenu, Form, FormClose, Command, Custom1 }
    public enum PaletteButtonSpecStyle { Generic, Close, Context, Next, ArrowRight, ArrowUp, ArrowDown, FormClose, FormMax, FormMin, FormRestore, WorkspaceMaximize, WorkspaceRestore, RibbonMinimize, RibbonExpand }
    public enum PaletteMode { Global, Office2010Black, Custom }
    public enum PaletteModeManager { Office2010Black, Custom }
    public enum PaletteTrackBarSize { Medium, Large }
    public enum InputControlStyle { Standalone, Ribbon, Custom1 }
    public enum LabelStyle { NormalControl, BoldControl, NormalPanel, TitlePanel, GroupBoxCaption, ToolTip, KeyTip, Custom1 }
    public enum HeaderStyle { Primary, Secondary, Form, Calendar, Custom1 }
    public enum TabStyle { HighProfile, StandardProfile, LowProfile, Dock, Custom1 }
    public enum TabBorderStyle { SmoothOutsize }
    public enum SeparatorStyle { LowProfile, HighProfile, Custom1 }
    public enum VisualOrientation { Top, Bottom, Left, Right }
    public enum ButtonOrientation { Auto, FixedTop }
    public enum ButtonEnabled { Container, True, False }
    public enum ButtonCheckState { NotCheckButton, Checked }
}
