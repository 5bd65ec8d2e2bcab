// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): the entries of KryptonPalette that the
// designer code sets, written from the project's callers (generated from the names they use).
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonPaletteButtonStyles : PaletteStyleBase
    {
        private PaletteStates _ButtonAlternate;
        public PaletteStates ButtonAlternate => Sub(ref _ButtonAlternate);
        private PaletteStates _ButtonCommon;
        public PaletteStates ButtonCommon => Sub(ref _ButtonCommon);
        private PaletteStates _ButtonCustom1;
        public PaletteStates ButtonCustom1 => Sub(ref _ButtonCustom1);
        private PaletteStates _ButtonCustom2;
        public PaletteStates ButtonCustom2 => Sub(ref _ButtonCustom2);
        private PaletteStates _ButtonGallery;
        public PaletteStates ButtonGallery => Sub(ref _ButtonGallery);
        private PaletteStates _ButtonInputControl;
        public PaletteStates ButtonInputControl => Sub(ref _ButtonInputControl);
        private PaletteStates _ButtonListItem;
        public PaletteStates ButtonListItem => Sub(ref _ButtonListItem);
        private PaletteStates _ButtonLowProfile;
        public PaletteStates ButtonLowProfile => Sub(ref _ButtonLowProfile);
        private PaletteStates _ButtonNavigatorOverflow;
        public PaletteStates ButtonNavigatorOverflow => Sub(ref _ButtonNavigatorOverflow);
        private PaletteStates _ButtonNavigatorStack;
        public PaletteStates ButtonNavigatorStack => Sub(ref _ButtonNavigatorStack);
        private PaletteStates _ButtonStandalone;
        public PaletteStates ButtonStandalone => Sub(ref _ButtonStandalone);
    }

    public class KryptonPaletteHeaderStyles : PaletteStyleBase
    {
        private PaletteStates _HeaderCalendar;
        public PaletteStates HeaderCalendar => Sub(ref _HeaderCalendar);
        private PaletteStates _HeaderCommon;
        public PaletteStates HeaderCommon => Sub(ref _HeaderCommon);
        private PaletteStates _HeaderCustom1;
        public PaletteStates HeaderCustom1 => Sub(ref _HeaderCustom1);
        private PaletteStates _HeaderCustom2;
        public PaletteStates HeaderCustom2 => Sub(ref _HeaderCustom2);
        private PaletteStates _HeaderDockActive;
        public PaletteStates HeaderDockActive => Sub(ref _HeaderDockActive);
        private PaletteStates _HeaderForm;
        public PaletteStates HeaderForm => Sub(ref _HeaderForm);
        private PaletteStates _HeaderPrimary;
        public PaletteStates HeaderPrimary => Sub(ref _HeaderPrimary);
        private PaletteStates _HeaderSecondary;
        public PaletteStates HeaderSecondary => Sub(ref _HeaderSecondary);
    }

    public class KryptonPaletteGridStyles : PaletteStyleBase
    {
        private PaletteStates _GridCommon;
        public PaletteStates GridCommon => Sub(ref _GridCommon);
        private PaletteStates _GridCustom1;
        public PaletteStates GridCustom1 => Sub(ref _GridCustom1);
        private PaletteStates _GridList;
        public PaletteStates GridList => Sub(ref _GridList);
        private PaletteStates _GridSheet;
        public PaletteStates GridSheet => Sub(ref _GridSheet);
    }

    public class KryptonPaletteControlStyles : PaletteStyleBase
    {
        private PaletteStates _ControlClient;
        public PaletteStates ControlClient => Sub(ref _ControlClient);
        private PaletteStates _ControlCustom1;
        public PaletteStates ControlCustom1 => Sub(ref _ControlCustom1);
        private PaletteStates _ControlGroupBox;
        public PaletteStates ControlGroupBox => Sub(ref _ControlGroupBox);
        private PaletteStates _ControlRibbon;
        public PaletteStates ControlRibbon => Sub(ref _ControlRibbon);
        private PaletteStates _ControlRibbonAppMenu;
        public PaletteStates ControlRibbonAppMenu => Sub(ref _ControlRibbonAppMenu);
        private PaletteStates _ControlToolTip;
        public PaletteStates ControlToolTip => Sub(ref _ControlToolTip);
    }

    public class KryptonPaletteLabelStyles : PaletteStyleBase
    {
        private PaletteStates _LabelBoldControl;
        public PaletteStates LabelBoldControl => Sub(ref _LabelBoldControl);
        private PaletteStates _LabelBoldPanel;
        public PaletteStates LabelBoldPanel => Sub(ref _LabelBoldPanel);
        private PaletteStates _LabelCaptionPanel;
        public PaletteStates LabelCaptionPanel => Sub(ref _LabelCaptionPanel);
        private PaletteStates _LabelNormalControl;
        public PaletteStates LabelNormalControl => Sub(ref _LabelNormalControl);
        private PaletteStates _LabelNormalPanel;
        public PaletteStates LabelNormalPanel => Sub(ref _LabelNormalPanel);
    }

    public class KryptonPalettePanelStyles : PaletteStyleBase
    {
        private PaletteStates _PanelAlternate;
        public PaletteStates PanelAlternate => Sub(ref _PanelAlternate);
        private PaletteStates _PanelClient;
        public PaletteStates PanelClient => Sub(ref _PanelClient);
        private PaletteStates _PanelRibbonInactive;
        public PaletteStates PanelRibbonInactive => Sub(ref _PanelRibbonInactive);
    }

    public class KryptonPaletteInputControlStyles : PaletteStyleBase
    {
        private PaletteStates _InputControlCommon;
        public PaletteStates InputControlCommon => Sub(ref _InputControlCommon);
        private PaletteStates _InputControlStandalone;
        public PaletteStates InputControlStandalone => Sub(ref _InputControlStandalone);
    }

    public class KryptonPaletteFormStyles : PaletteStyleBase
    {
        private PaletteStates _FormCommon;
        public PaletteStates FormCommon => Sub(ref _FormCommon);
    }

    public class KryptonPaletteSeparatorStyles : PaletteStyleBase
    {
        private PaletteStates _SeparatorCommon;
        public PaletteStates SeparatorCommon => Sub(ref _SeparatorCommon);
    }

    public class KryptonPaletteRibbon : PaletteStyleBase
    {
        private KryptonPaletteRibbonGeneral _general;
        public KryptonPaletteRibbonGeneral RibbonGeneral => Sub(ref _general);
        private PaletteStates _RibbonAppButton;
        public PaletteStates RibbonAppButton => Sub(ref _RibbonAppButton);
        private PaletteStates _RibbonAppMenuDocs;
        public PaletteStates RibbonAppMenuDocs => Sub(ref _RibbonAppMenuDocs);
        private PaletteStates _RibbonAppMenuDocsEntry;
        public PaletteStates RibbonAppMenuDocsEntry => Sub(ref _RibbonAppMenuDocsEntry);
        private PaletteStates _RibbonAppMenuDocsTitle;
        public PaletteStates RibbonAppMenuDocsTitle => Sub(ref _RibbonAppMenuDocsTitle);
        private PaletteStates _RibbonAppMenuInner;
        public PaletteStates RibbonAppMenuInner => Sub(ref _RibbonAppMenuInner);
        private PaletteStates _RibbonAppMenuOuter;
        public PaletteStates RibbonAppMenuOuter => Sub(ref _RibbonAppMenuOuter);
        private PaletteStates _RibbonGalleryBack;
        public PaletteStates RibbonGalleryBack => Sub(ref _RibbonGalleryBack);
        private PaletteStates _RibbonGalleryBorder;
        public PaletteStates RibbonGalleryBorder => Sub(ref _RibbonGalleryBorder);
        private PaletteStates _RibbonGroupArea;
        public PaletteStates RibbonGroupArea => Sub(ref _RibbonGroupArea);
        private PaletteStates _RibbonGroupButtonText;
        public PaletteStates RibbonGroupButtonText => Sub(ref _RibbonGroupButtonText);
        private PaletteStates _RibbonGroupCheckBoxText;
        public PaletteStates RibbonGroupCheckBoxText => Sub(ref _RibbonGroupCheckBoxText);
        private PaletteStates _RibbonGroupCollapsedBack;
        public PaletteStates RibbonGroupCollapsedBack => Sub(ref _RibbonGroupCollapsedBack);
        private PaletteStates _RibbonGroupCollapsedBorder;
        public PaletteStates RibbonGroupCollapsedBorder => Sub(ref _RibbonGroupCollapsedBorder);
        private PaletteStates _RibbonGroupCollapsedFrameBack;
        public PaletteStates RibbonGroupCollapsedFrameBack => Sub(ref _RibbonGroupCollapsedFrameBack);
        private PaletteStates _RibbonGroupCollapsedText;
        public PaletteStates RibbonGroupCollapsedText => Sub(ref _RibbonGroupCollapsedText);
        private PaletteStates _RibbonGroupLabelText;
        public PaletteStates RibbonGroupLabelText => Sub(ref _RibbonGroupLabelText);
        private PaletteStates _RibbonGroupNormalBorder;
        public PaletteStates RibbonGroupNormalBorder => Sub(ref _RibbonGroupNormalBorder);
        private PaletteStates _RibbonGroupNormalTitle;
        public PaletteStates RibbonGroupNormalTitle => Sub(ref _RibbonGroupNormalTitle);
        private PaletteStates _RibbonGroupRadioButtonText;
        public PaletteStates RibbonGroupRadioButtonText => Sub(ref _RibbonGroupRadioButtonText);
        private PaletteStates _RibbonQATFullbar;
        public PaletteStates RibbonQATFullbar => Sub(ref _RibbonQATFullbar);
        private PaletteStates _RibbonQATMinibar;
        public PaletteStates RibbonQATMinibar => Sub(ref _RibbonQATMinibar);
        private PaletteStates _RibbonQATOverflow;
        public PaletteStates RibbonQATOverflow => Sub(ref _RibbonQATOverflow);
        private PaletteStates _RibbonTab;
        public PaletteStates RibbonTab => Sub(ref _RibbonTab);
    }

    public class KryptonPaletteTabStyles : PaletteStyleBase
    {
    }

    public class KryptonPaletteTMS : PaletteStyleBase
    {
        private KryptonPaletteTMSPart _Button;
        public KryptonPaletteTMSPart Button => Sub(ref _Button);
        private KryptonPaletteTMSPart _Grip;
        public KryptonPaletteTMSPart Grip => Sub(ref _Grip);
        private KryptonPaletteTMSPart _Menu;
        public KryptonPaletteTMSPart Menu => Sub(ref _Menu);
        private KryptonPaletteTMSPart _MenuStrip;
        public KryptonPaletteTMSPart MenuStrip => Sub(ref _MenuStrip);
        private KryptonPaletteTMSPart _Rafting;
        public KryptonPaletteTMSPart Rafting => Sub(ref _Rafting);
        private KryptonPaletteTMSPart _Separator;
        public KryptonPaletteTMSPart Separator => Sub(ref _Separator);
        private KryptonPaletteTMSPart _StatusStrip;
        public KryptonPaletteTMSPart StatusStrip => Sub(ref _StatusStrip);
        private KryptonPaletteTMSPart _ToolStrip;
        public KryptonPaletteTMSPart ToolStrip => Sub(ref _ToolStrip);
        public InheritBool UseRoundedEdges { get; set; }
    }

    public class KryptonPaletteTMSPart : PaletteStyleBase
    {
        public Color ButtonCheckedGradientBegin { get; set; }
        public Color ButtonCheckedGradientEnd { get; set; }
        public Color ButtonCheckedGradientMiddle { get; set; }
        public Color ButtonCheckedHighlight { get; set; }
        public Color ButtonCheckedHighlightBorder { get; set; }
        public Color ButtonPressedBorder { get; set; }
        public Color ButtonPressedGradientBegin { get; set; }
        public Color ButtonPressedGradientEnd { get; set; }
        public Color ButtonPressedGradientMiddle { get; set; }
        public Color ButtonPressedHighlight { get; set; }
        public Color ButtonPressedHighlightBorder { get; set; }
        public Color ButtonSelectedBorder { get; set; }
        public Color ButtonSelectedGradientBegin { get; set; }
        public Color ButtonSelectedGradientEnd { get; set; }
        public Color ButtonSelectedGradientMiddle { get; set; }
        public Color ButtonSelectedHighlight { get; set; }
        public Color ButtonSelectedHighlightBorder { get; set; }
        public Color CheckBackground { get; set; }
        public Color CheckPressedBackground { get; set; }
        public Color CheckSelectedBackground { get; set; }
        public Color GripDark { get; set; }
        public Color GripLight { get; set; }
        public Color ImageMarginGradientBegin { get; set; }
        public Color ImageMarginGradientEnd { get; set; }
        public Color ImageMarginGradientMiddle { get; set; }
        public Color ImageMarginRevealedGradientBegin { get; set; }
        public Color ImageMarginRevealedGradientEnd { get; set; }
        public Color ImageMarginRevealedGradientMiddle { get; set; }
        public Color MenuBorder { get; set; }
        public Color MenuItemBorder { get; set; }
        public Color MenuItemPressedGradientBegin { get; set; }
        public Color MenuItemPressedGradientEnd { get; set; }
        public Color MenuItemPressedGradientMiddle { get; set; }
        public Color MenuItemSelected { get; set; }
        public Color MenuItemSelectedGradientBegin { get; set; }
        public Color MenuItemSelectedGradientEnd { get; set; }
        public Color MenuItemText { get; set; }
        public Color MenuStripGradientBegin { get; set; }
        public Color MenuStripGradientEnd { get; set; }
        public Color MenuStripText { get; set; }
        public Color OverflowButtonGradientBegin { get; set; }
        public Color OverflowButtonGradientEnd { get; set; }
        public Color OverflowButtonGradientMiddle { get; set; }
        public Color RaftingContainerGradientBegin { get; set; }
        public Color RaftingContainerGradientEnd { get; set; }
        public Color SeparatorDark { get; set; }
        public Color SeparatorLight { get; set; }
        public Font StatusStripFont { get; set; }
        public Color StatusStripGradientBegin { get; set; }
        public Color StatusStripGradientEnd { get; set; }
        public Color StatusStripText { get; set; }
        public Color ToolStripBorder { get; set; }
        public Color ToolStripContentPanelGradientBegin { get; set; }
        public Color ToolStripContentPanelGradientEnd { get; set; }
        public Color ToolStripDropDownBackground { get; set; }
        public Font ToolStripFont { get; set; }
        public Color ToolStripGradientBegin { get; set; }
        public Color ToolStripGradientEnd { get; set; }
        public Color ToolStripGradientMiddle { get; set; }
        public Color ToolStripPanelGradientBegin { get; set; }
        public Color ToolStripPanelGradientEnd { get; set; }
        public Color ToolStripText { get; set; }
    }

    public class KryptonPaletteRibbonGeneral : PaletteStyleBase
    {
        public Color ContextTextColor { get; set; }
        public Font ContextTextFont { get; set; }
        public Color DisabledDark { get; set; }
        public Color DisabledLight { get; set; }
        public Color DropArrowDark { get; set; }
        public Color DropArrowLight { get; set; }
        public Color GroupDialogDark { get; set; }
        public Color GroupDialogLight { get; set; }
        public Color GroupSeparatorDark { get; set; }
        public Color GroupSeparatorLight { get; set; }
        public Color MinimizeBarDarkColor { get; set; }
        public Color MinimizeBarLightColor { get; set; }
        public Color QATButtonDarkColor { get; set; }
        public Color QATButtonLightColor { get; set; }
        public Color TabSeparatorColor { get; set; }
        public Color TabSeparatorContextColor { get; set; }
        public Font TextFont { get; set; }
        public PaletteTextHint TextHint { get; set; }
    }

    public class KryptonPaletteImages : PaletteStyleBase
    {
        private KryptonPaletteImageSet _CheckBox;
        public KryptonPaletteImageSet CheckBox => Sub(ref _CheckBox);
        private KryptonPaletteImageSet _RadioButton;
        public KryptonPaletteImageSet RadioButton => Sub(ref _RadioButton);
    }

    public class KryptonPaletteImageSet : PaletteStyleBase
    {
        public Image CheckedDisabled { get; set; }
        public Image CheckedNormal { get; set; }
        public Image CheckedPressed { get; set; }
        public Image CheckedTracking { get; set; }
        public Image UncheckedDisabled { get; set; }
        public Image UncheckedNormal { get; set; }
        public Image UncheckedPressed { get; set; }
        public Image UncheckedTracking { get; set; }
    }

    public class KryptonPaletteButtonSpecs : PaletteStyleBase
    {
        private KryptonPaletteButtonSpec _Close;
        public KryptonPaletteButtonSpec Close => Sub(ref _Close);
        private KryptonPaletteButtonSpec _Common;
        public KryptonPaletteButtonSpec Common => Sub(ref _Common);
        private KryptonPaletteButtonSpec _FormClose;
        public KryptonPaletteButtonSpec FormClose => Sub(ref _FormClose);
        private KryptonPaletteButtonSpec _FormMax;
        public KryptonPaletteButtonSpec FormMax => Sub(ref _FormMax);
        private KryptonPaletteButtonSpec _FormMin;
        public KryptonPaletteButtonSpec FormMin => Sub(ref _FormMin);
        private KryptonPaletteButtonSpec _FormRestore;
        public KryptonPaletteButtonSpec FormRestore => Sub(ref _FormRestore);
        private KryptonPaletteButtonSpec _Generic;
        public KryptonPaletteButtonSpec Generic => Sub(ref _Generic);
        private KryptonPaletteButtonSpec _RibbonExpand;
        public KryptonPaletteButtonSpec RibbonExpand => Sub(ref _RibbonExpand);
        private KryptonPaletteButtonSpec _RibbonMinimize;
        public KryptonPaletteButtonSpec RibbonMinimize => Sub(ref _RibbonMinimize);
        private KryptonPaletteButtonSpec _WorkspaceMaximize;
        public KryptonPaletteButtonSpec WorkspaceMaximize => Sub(ref _WorkspaceMaximize);
        private KryptonPaletteButtonSpec _WorkspaceRestore;
        public KryptonPaletteButtonSpec WorkspaceRestore => Sub(ref _WorkspaceRestore);
    }

    public class KryptonPaletteButtonSpec : PaletteStyleBase
    {
        public PaletteButtonStyle Style { get; set; }
        public Image Image { get; set; }
        public string Text { get; set; }
    }
}
