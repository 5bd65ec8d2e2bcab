// Stand-in for Krypton Toolkit 4.x (ComponentFactory.Krypton.Toolkit): the entries of KryptonPalette that the
// designer code sets, written from the project's callers (generated from the names they use).
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>The style entries of a palette. ButtonStyles, HeaderStyles, GridStyles, ..., Ribbon all hand out this
    /// one set (each entry name starts with its group's name); each entry is made when it is first reached.</summary>
    public class KryptonPaletteStyles : PaletteStyleBase
    {
        /// <summary>The entry of that name, if the designer has set it.</summary>
        internal PaletteStates Find(string name) => Part(name) as PaletteStates;
        /// <summary>
        /// Every entry here is a PaletteStates of the same shape, whatever its group. Krypton gives
        /// button, header, grid and other entries their own types, with members that fit each
        /// group.
        /// </summary>
        public PaletteStates ButtonAlternate => Sub<PaletteStates>();
        public PaletteStates ButtonCommon => Sub<PaletteStates>();
        public PaletteStates ButtonCustom1 => Sub<PaletteStates>();
        public PaletteStates ButtonCustom2 => Sub<PaletteStates>();
        public PaletteStates ButtonGallery => Sub<PaletteStates>();
        public PaletteStates ButtonInputControl => Sub<PaletteStates>();
        public PaletteStates ButtonListItem => Sub<PaletteStates>();
        public PaletteStates ButtonLowProfile => Sub<PaletteStates>();
        public PaletteStates ButtonNavigatorOverflow => Sub<PaletteStates>();
        public PaletteStates ButtonNavigatorStack => Sub<PaletteStates>();
        public PaletteStates ButtonStandalone => Sub<PaletteStates>();
        public PaletteStates HeaderCalendar => Sub<PaletteStates>();
        public PaletteStates HeaderCommon => Sub<PaletteStates>();
        public PaletteStates HeaderCustom1 => Sub<PaletteStates>();
        public PaletteStates HeaderCustom2 => Sub<PaletteStates>();
        public PaletteStates HeaderDockActive => Sub<PaletteStates>();
        public PaletteStates HeaderForm => Sub<PaletteStates>();
        public PaletteStates HeaderPrimary => Sub<PaletteStates>();
        public PaletteStates HeaderSecondary => Sub<PaletteStates>();
        public PaletteStates GridCommon => Sub<PaletteStates>();
        public PaletteStates GridCustom1 => Sub<PaletteStates>();
        public PaletteStates GridList => Sub<PaletteStates>();
        public PaletteStates GridSheet => Sub<PaletteStates>();
        public PaletteStates ControlClient => Sub<PaletteStates>();
        public PaletteStates ControlCustom1 => Sub<PaletteStates>();
        public PaletteStates ControlGroupBox => Sub<PaletteStates>();
        public PaletteStates ControlRibbon => Sub<PaletteStates>();
        public PaletteStates ControlRibbonAppMenu => Sub<PaletteStates>();
        public PaletteStates ControlToolTip => Sub<PaletteStates>();
        public PaletteStates LabelBoldControl => Sub<PaletteStates>();
        public PaletteStates LabelBoldPanel => Sub<PaletteStates>();
        public PaletteStates LabelCaptionPanel => Sub<PaletteStates>();
        public PaletteStates LabelNormalControl => Sub<PaletteStates>();
        public PaletteStates LabelNormalPanel => Sub<PaletteStates>();
        public PaletteStates PanelAlternate => Sub<PaletteStates>();
        public PaletteStates PanelClient => Sub<PaletteStates>();
        public PaletteStates PanelRibbonInactive => Sub<PaletteStates>();
        public PaletteStates InputControlCommon => Sub<PaletteStates>();
        public PaletteStates InputControlStandalone => Sub<PaletteStates>();
        public PaletteStates FormCommon => Sub<PaletteStates>();
        public PaletteStates SeparatorCommon => Sub<PaletteStates>();
        public KryptonPaletteRibbonGeneral RibbonGeneral => Sub<KryptonPaletteRibbonGeneral>();
        public PaletteStates RibbonAppButton => Sub<PaletteStates>();
        public PaletteStates RibbonAppMenuDocs => Sub<PaletteStates>();
        public PaletteStates RibbonAppMenuDocsEntry => Sub<PaletteStates>();
        public PaletteStates RibbonAppMenuDocsTitle => Sub<PaletteStates>();
        public PaletteStates RibbonAppMenuInner => Sub<PaletteStates>();
        public PaletteStates RibbonAppMenuOuter => Sub<PaletteStates>();
        public PaletteStates RibbonGalleryBack => Sub<PaletteStates>();
        public PaletteStates RibbonGalleryBorder => Sub<PaletteStates>();
        public PaletteStates RibbonGroupArea => Sub<PaletteStates>();
        public PaletteStates RibbonGroupButtonText => Sub<PaletteStates>();
        public PaletteStates RibbonGroupCheckBoxText => Sub<PaletteStates>();
        public PaletteStates RibbonGroupCollapsedBack => Sub<PaletteStates>();
        public PaletteStates RibbonGroupCollapsedBorder => Sub<PaletteStates>();
        public PaletteStates RibbonGroupCollapsedFrameBack => Sub<PaletteStates>();
        public PaletteStates RibbonGroupCollapsedText => Sub<PaletteStates>();
        public PaletteStates RibbonGroupLabelText => Sub<PaletteStates>();
        public PaletteStates RibbonGroupNormalBorder => Sub<PaletteStates>();
        public PaletteStates RibbonGroupNormalTitle => Sub<PaletteStates>();
        public PaletteStates RibbonGroupRadioButtonText => Sub<PaletteStates>();
        public PaletteStates RibbonQATFullbar => Sub<PaletteStates>();
        public PaletteStates RibbonQATMinibar => Sub<PaletteStates>();
        public PaletteStates RibbonQATOverflow => Sub<PaletteStates>();
        public PaletteStates RibbonTab => Sub<PaletteStates>();
    }

    public class KryptonPaletteTMS : PaletteStyleBase
    {
        /// <summary>
        /// Every part here is one type that carries the colours of all parts. Krypton gives Button,
        /// Grip, Menu and the others each its own type with only its own colours.
        /// </summary>
        public KryptonPaletteTMSPart Button => Sub<KryptonPaletteTMSPart>();
        public KryptonPaletteTMSPart Grip => Sub<KryptonPaletteTMSPart>();
        public KryptonPaletteTMSPart Menu => Sub<KryptonPaletteTMSPart>();
        public KryptonPaletteTMSPart MenuStrip => Sub<KryptonPaletteTMSPart>();
        public KryptonPaletteTMSPart Rafting => Sub<KryptonPaletteTMSPart>();
        public KryptonPaletteTMSPart Separator => Sub<KryptonPaletteTMSPart>();
        public KryptonPaletteTMSPart StatusStrip => Sub<KryptonPaletteTMSPart>();
        public KryptonPaletteTMSPart ToolStrip => Sub<KryptonPaletteTMSPart>();
        /// <summary>
        /// This stub's InheritBool has no Inherit value, so an unset UseRoundedEdges reads True
        /// rather than inheriting as in Krypton.
        /// </summary>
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
        /// <summary>
        /// Only the check box and radio button image sets exist here. Krypton's palette images also
        /// hold other sets, such as the context menu and tree view images.
        /// </summary>
        public KryptonPaletteImageSet CheckBox => Sub<KryptonPaletteImageSet>();
        public KryptonPaletteImageSet RadioButton => Sub<KryptonPaletteImageSet>();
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
        public KryptonPaletteButtonSpec Close => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec Common => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec FormClose => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec FormMax => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec FormMin => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec FormRestore => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec Generic => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec RibbonExpand => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec RibbonMinimize => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec WorkspaceMaximize => Sub<KryptonPaletteButtonSpec>();
        public KryptonPaletteButtonSpec WorkspaceRestore => Sub<KryptonPaletteButtonSpec>();
    }

    public class KryptonPaletteButtonSpec : PaletteStyleBase
    {
        /// <summary>
        /// Style is the only member in this stub, while Krypton's button spec entry also carries
        /// the image, text and other values of the spec.
        /// </summary>
        public PaletteButtonStyle Style { get; set; }
    }
}
