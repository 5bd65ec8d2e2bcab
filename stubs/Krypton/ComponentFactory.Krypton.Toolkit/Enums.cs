// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): the enumerations the project names,
// written from the project's callers (only the values they use, plus the plain defaults).
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    [Flags]
    public enum PaletteDrawBorders
    {
        Inherit = 0x100, None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8,
        TopBottom = Top | Bottom, LeftRight = Left | Right, All = Top | Bottom | Left | Right
    }
    public enum PaletteColorStyle { Inherit, Solid, Dashed, SolidVertical, Switch25, Switch33, Switch50, Linear, Sigma }
    public enum PaletteBackStyle
    {
        ButtonStandalone, ButtonAlternate, ButtonLowProfile, ButtonCommand, ButtonCommandTab, ButtonToolStrip, ButtonCustom1, ButtonCustom2, ButtonCustom3,
        ControlClient, ControlAlternate, ControlGroupBox, ControlToolTip, ControlRibbon, ControlToolStrip, ControlCheckButton, ControlCustom1,
        FormMain, FormDocker, FormMainClient, FormCustom1,
        GridBackgroundList, GridBackgroundSheet, GridBackgroundCustom1, GridCustom2, GridDataCellList, GridDataCellSheet,
        HeaderPrimary, HeaderSecondary, HeaderForm, HeaderCustom1,
        InputControlStandalone, InputControlRibbon, InputControlCustom1,
        PanelClient, PanelAlternate, PanelRibbonInactive, PanelCustom1, PanelHeader
    }
    public enum PaletteBorderStyle
    {
        ButtonStandalone, ButtonAlternate, ButtonLowProfile, ButtonCustom1,
        ControlClient, ControlAlternate, ControlGroupBox, ControlToolTip, ControlRibbon, ControlCustom1,
        FormMain, FormDocked, FormCustom1, GroupCustom1, HeaderPrimary, HeaderSecondary, HeaderCustom1,
        InputControlStandalone, InputControlRibbon, RibbonGalleryBook, WindowFormPrimary, GridHeaderColumnList, GridDataCellList
    }
    public enum PaletteContentStyle { ButtonStandalone, ButtonAlternate, ButtonLowProfile, InputControlStandalone, InputControlRibbon, LabelNormalControl, LabelNormalPanel, LabelBoldControl, LabelTitlePanel, HeaderPrimary }
    public enum PaletteState { Normal, Disabled, Tracking, Pressed, CheckedNormal, CheckedTracking, CheckedPressed, FocusOverride, NormalDefaultOverride, Inherit }
    public enum GridStyle { List, Sheet, Custom1 }
    public enum DataGridViewStyle { List, Sheet, Custom1, Mixed }
    public enum ButtonStyle { Standalone, Alternate, LowProfile, BreadCrumb, ListItem, Cluster, Gallery, NavigatorStack, NavigatorOverflow, NavigatorMini, InputControl, ButtonSpec, Command, Form, FormClose, Custom1, Custom2, Custom3 }
    public enum InheritBool { Inherit, True, False }
    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }
    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }
    public enum PaletteTextHint { Inherit, AntiAlias, AntiAliasGridFit, ClearTypeGridFit, SingleBitPerPixel, SingleBitPerPixelGridFit, SystemDefault }
    public enum PaletteGraphicsHint { Inherit, None, AntiAlias, HighQuality }
    public enum PaletteImageStyle { Inherit, Stretch, Tile, TileFlipX, TileFlipY, TileFlipXY, CenterLeft, CenterMiddle, CenterRight, TopLeft, TopMiddle, TopRight, BottomLeft, BottomMiddle, BottomRight }
    public enum PaletteImageEffect { Inherit, Normal, Disabled, Light, LightLight, Dark, DarkDark, Inverted, GrayScale }
    public enum PaletteRectangleAlign { Inherit, Local, Control, Form }
    public enum PaletteButtonStyle { Inherit, Standalone, Alternate, LowProfile, BreadCrumb, ListItem, ButtonSpec, Cluster, Gallery, InputControl, ContextMenu, Form, FormClose, Command, Custom1, Custom2, Custom3 }
    public enum PaletteButtonSpecStyle { Generic, Close, Context, Next, Previous, ArrowLeft, ArrowRight, ArrowUp, ArrowDown, DropDown, PinVertical, PinHorizontal, FormClose, FormMax, FormMin, FormRestore, PendantClose, PendantMin, PendantRestore, WorkspaceMaximize, WorkspaceRestore, RibbonMinimize, RibbonExpand }
    public enum PaletteMode { Global, ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Office2010Silver, Office2010Black, Office2013, Office2013White, SparkleBlue, SparkleOrange, SparklePurple, Custom }
    public enum PaletteModeManager { ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Office2010Silver, Office2010Black, Office2013, Office2013White, SparkleBlue, SparkleOrange, SparklePurple, Custom }
    public enum PaletteTrackBarSize { Small, Medium, Large }
    public enum InputControlStyle { Standalone, Ribbon, Custom1 }
    public enum LabelStyle { NormalControl, BoldControl, ItalicControl, TitleControl, NormalPanel, BoldPanel, ItalicPanel, TitlePanel, GroupBoxCaption, ToolTip, SuperTip, KeyTip, Custom1, Custom2, Custom3 }
    public enum HeaderStyle { Primary, Secondary, DockInactive, DockActive, Form, Calendar, Custom1, Custom2 }
    public enum TabStyle { HighProfile, StandardProfile, LowProfile, OneNote, Dock, DockAutoHidden, Custom1, Custom2, Custom3 }
    public enum TabBorderStyle { SquareEqualSmall, SquareEqualMedium, SquareEqualLarge, SquareOutsizeSmall, SquareOutsizeMedium, SquareOutsizeLarge, RoundedEqualSmall, RoundedEqualMedium, RoundedEqualLarge, RoundedOutsizeSmall, RoundedOutsizeMedium, RoundedOutsizeLarge, SlantEqualNear, SlantEqualFar, SlantEqualBoth, SlantOutsizeNear, SlantOutsizeFar, SlantOutsizeBoth, OneNote, SmoothEqual, SmoothOutsize, DockEqual, DockOutsize }
    public enum SeparatorStyle { LowProfile, HighProfile, HighInternalProfile, Custom1 }
    public enum VisualOrientation { Top, Bottom, Left, Right }
    public enum ButtonOrientation { Auto, FixedTop, FixedBottom, FixedLeft, FixedRight }
    public enum ButtonEnabled { Container, True, False }
    public enum ButtonCheckState { NotCheckButton, Unchecked, Checked }
}
