namespace EvvoZa
{
    public partial class MainFormClass
    {
        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie modyfikuj
        /// zawartości tej metody za pomocą edytora kodu.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormClass));
            this.kryptonRibbon.QATUserChange = false;
            this.kryptonRibbon.RibbonAppButton.AppButtonBaseColorDark = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonRibbon.RibbonAppButton.AppButtonBaseColorLight = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonRibbon.RibbonAppButton.AppButtonImage = global::EvvoZa.Properties.Resources.pe6_32;
            this.kryptonRibbon.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.startMenuNew,
            this.startMenuOpen,
            this.startMenuSave,
            this.startMenuSaveAs,
            this.startMenuPrint,
            this.startMenuCloseProtocol,
            this.kryptonContextMenuSeparator9,
            this.startMenuHarmonogram,
            this.kryptonContextMenuSeparator1,
            this.startMenuImportData,
            this.startMenuOptions,
            this.startMenuHelp,
            this.startMenuUpdate,
            this.startMenuRegistration,
            this.startMenuAbout,
            this.startMenuCloseApplication});
            this.kryptonRibbon.RibbonAppButton.AppButtonText = "buttonStart";
            this.kryptonRibbon.RibbonAppButton.AppButtonToolTipImage = global::EvvoZa.Properties.Resources.pe6_32;
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain,
            this.tabDane,
            this.tabProtocolElements,
            this.tabTableProtocolEdit});
            this.kryptonRibbon.SelectedTab = this.tabTableProtocolEdit;
            this.kryptonRibbon.Size = new System.Drawing.Size(1378, 171);
            this.kryptonRibbon.TabIndex = 1;
            this.kryptonRibbon.SelectedTabChanged += new System.EventHandler(this.kryptonRibbon_SelectedTabChanged);
            this.kryptonRibbon.AppButtonMenuOpening += new System.ComponentModel.CancelEventHandler(this.kryptonRibbon_AppButtonMenuOpening);
            // 
            // buttonUndo2
            // 
            this.buttonUndo2.ContextMenuStrip = this.undoListMenu;
            this.buttonUndo2.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonUndo2.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.Container;
            this.buttonUndo2.Image = global::EvvoZa.Properties.Resources.undo_16;
            this.buttonUndo2.ImageStates.ImageDisabled = global::EvvoZa.Properties.Resources.undo_16;
            this.buttonUndo2.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.ContextMenu;
            this.buttonUndo2.UniqueName = "D5253D51E868494C56B5EACA3C1D549C";
            this.buttonUndo2.Click += new System.EventHandler(this.buttonUndo2_Click);
            // 
            // undoListMenu
            // 
            this.undoListMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.undoListMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.undoListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.undoListMenu.Name = "undoListMenu";
            this.undoListMenu.Size = new System.Drawing.Size(212, 28);
            this.undoListMenu.Opening += new System.ComponentModel.CancelEventHandler(this.undoListMenu_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(211, 24);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // startMenuNew
            // 
            this.startMenuNew.Image = global::EvvoZa.Properties.Resources.new_32;
            this.startMenuNew.Tag = "startMenuNew";
            this.startMenuNew.Text = "startMenuNew";
            this.startMenuNew.Click += new System.EventHandler(this.startMenuNew_Click);
            // 
            // startMenuOpen
            // 
            this.startMenuOpen.Image = global::EvvoZa.Properties.Resources.open_32;
            this.startMenuOpen.Tag = "startMenuOpen";
            this.startMenuOpen.Text = "startMenuOpen";
            this.startMenuOpen.Click += new System.EventHandler(this.startMenuOpen_Click);
            // 
            // startMenuSave
            // 
            this.startMenuSave.Image = global::EvvoZa.Properties.Resources.save_32;
            this.startMenuSave.Tag = "startMenuSave";
            this.startMenuSave.Text = "startMenuSave";
            this.startMenuSave.Click += new System.EventHandler(this.startMenuSave_Click);
            // 
            // startMenuSaveAs
            // 
            this.startMenuSaveAs.Image = global::EvvoZa.Properties.Resources.saveAs_32;
            this.startMenuSaveAs.Tag = "startMenuSaveAs";
            this.startMenuSaveAs.Text = "startMenuSaveAs";
            this.startMenuSaveAs.Click += new System.EventHandler(this.startMenuSaveAs_Click);
            // 
            // startMenuPrint
            // 
            this.startMenuPrint.Image = global::EvvoZa.Properties.Resources.print_32;
            this.startMenuPrint.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems5});
            this.startMenuPrint.Tag = "startMenuPrint";
            this.startMenuPrint.Text = "startMenuPrint";
            this.startMenuPrint.Click += new System.EventHandler(this.startMenuPrint_Click);
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.startMenuPrint_PreviewProtocol,
            this.startMenuPrint_Controls});
            // 
            // startMenuPrint_PreviewProtocol
            // 
            this.startMenuPrint_PreviewProtocol.Image = global::EvvoZa.Properties.Resources.print_32;
            this.startMenuPrint_PreviewProtocol.Tag = "startMenuPrint_PreviewProtocol";
            this.startMenuPrint_PreviewProtocol.Text = "startMenuPrint_PreviewProtocol";
            this.startMenuPrint_PreviewProtocol.Click += new System.EventHandler(this.startMenuPrint_PreviewProtocol_Click);
            // 
            // startMenuPrint_Controls
            // 
            this.startMenuPrint_Controls.Image = global::EvvoZa.Properties.Resources.measurementControls_32;
            this.startMenuPrint_Controls.Tag = "startMenuPrint_Controls";
            this.startMenuPrint_Controls.Text = "startMenuPrint_Controls";
            this.startMenuPrint_Controls.Click += new System.EventHandler(this.startMenuPrint_Controls_Click);
            // 
            // startMenuCloseProtocol
            // 
            this.startMenuCloseProtocol.Image = global::EvvoZa.Properties.Resources.close_protocol_32;
            this.startMenuCloseProtocol.Tag = "startMenuCloseProtocol";
            this.startMenuCloseProtocol.Text = "startMenuCloseProtocol";
            this.startMenuCloseProtocol.Click += new System.EventHandler(this.startMenuCloseProtocol_Click);
            // 
            // startMenuHarmonogram
            // 
            this.startMenuHarmonogram.Image = global::EvvoZa.Properties.Resources.schedule_32;
            this.startMenuHarmonogram.Tag = "startMenuHarmonogram";
            this.startMenuHarmonogram.Text = "startMenuHarmonogram";
            this.startMenuHarmonogram.Click += new System.EventHandler(this.startMenuHarmonogram_Click);
            // 
            // startMenuImportData
            // 
            this.startMenuImportData.Image = global::EvvoZa.Properties.Resources.import_32;
            this.startMenuImportData.Tag = "startMenuImportData";
            this.startMenuImportData.Text = "startMenuImportData";
            this.startMenuImportData.Click += new System.EventHandler(this.startMenuImportData_Click);
            // 
            // startMenuOptions
            // 
            this.startMenuOptions.Image = global::EvvoZa.Properties.Resources.settings_32;
            this.startMenuOptions.Tag = "startMenuOptions";
            this.startMenuOptions.Text = "startMenuOptions";
            this.startMenuOptions.Click += new System.EventHandler(this.buttonProgramOptions_Click);
            // 
            // startMenuHelp
            // 
            this.startMenuHelp.Image = global::EvvoZa.Properties.Resources.help_32;
            this.startMenuHelp.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHelpItems});
            this.startMenuHelp.SplitSubMenu = true;
            this.startMenuHelp.Tag = "startMenuHelp";
            this.startMenuHelp.Text = "startMenuHelp";
            // 
            // kryptonContextMenuHelpItems
            // 
            this.kryptonContextMenuHelpItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuOnlineHelp,
            this.kryptonContextMenuOfflineHelp});
            // 
            // kryptonContextMenuOnlineHelp
            // 
            this.kryptonContextMenuOnlineHelp.AutoClose = false;
            this.kryptonContextMenuOnlineHelp.Image = global::EvvoZa.Properties.Resources.help_32;
            this.kryptonContextMenuOnlineHelp.LargeKryptonCommandImage = true;
            this.kryptonContextMenuOnlineHelp.Tag = "kryptonContextMenuOnlineHelp";
            this.kryptonContextMenuOnlineHelp.Text = "kryptonContextMenuOnlineHelp";
            this.kryptonContextMenuOnlineHelp.Click += new System.EventHandler(this.startMenuOnlineHelp_Click);
            // 
            // kryptonContextMenuOfflineHelp
            // 
            this.kryptonContextMenuOfflineHelp.AutoClose = false;
            this.kryptonContextMenuOfflineHelp.Image = global::EvvoZa.Properties.Resources.help_32;
            this.kryptonContextMenuOfflineHelp.LargeKryptonCommandImage = true;
            this.kryptonContextMenuOfflineHelp.Tag = "kryptonContextMenuOfflineHelp";
            this.kryptonContextMenuOfflineHelp.Text = "kryptonContextMenuOfflineHelp";
            this.kryptonContextMenuOfflineHelp.Click += new System.EventHandler(this.startMenuHelp_Click);
            // 
            // startMenuUpdate
            // 
            this.startMenuUpdate.Image = global::EvvoZa.Properties.Resources.update_32;
            this.startMenuUpdate.Tag = "startMenuUpdate";
            this.startMenuUpdate.Text = "startMenuUpdate";
            this.startMenuUpdate.Click += new System.EventHandler(this.startMenuUpdate_Click);
            // 
            // startMenuRegistration
            // 
            this.startMenuRegistration.Image = global::EvvoZa.Properties.Resources.register_32;
            this.startMenuRegistration.Tag = "startMenuRegistration";
            this.startMenuRegistration.Text = "startMenuRegistration";
            this.startMenuRegistration.Click += new System.EventHandler(this.startMenuRegistration_Click);
            // 
            // startMenuAbout
            // 
            this.startMenuAbout.Image = global::EvvoZa.Properties.Resources.circleInfo_32;
            this.startMenuAbout.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems4});
            this.startMenuAbout.SplitSubMenu = true;
            this.startMenuAbout.Tag = "startMenuAbout";
            this.startMenuAbout.Text = "startMenuAbout";
            this.startMenuAbout.Click += new System.EventHandler(this.startMenuAbout_Click);
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.startMenuAboutWelcome,
            this.startMenuImportFromPE5});
            // 
            // startMenuAboutWelcome
            // 
            this.startMenuAboutWelcome.AutoClose = false;
            this.startMenuAboutWelcome.Image = global::EvvoZa.Properties.Resources.pe6_32;
            this.startMenuAboutWelcome.LargeKryptonCommandImage = true;
            this.startMenuAboutWelcome.Tag = "startMenuAboutWelcome";
            this.startMenuAboutWelcome.Text = "startMenuAboutWelcome";
            this.startMenuAboutWelcome.Click += new System.EventHandler(this.startMenuAboutWelcome_Click);
            // 
            // startMenuImportFromPE5
            // 
            this.startMenuImportFromPE5.Image = global::EvvoZa.Properties.Resources.pe5_32;
            this.startMenuImportFromPE5.Tag = "startMenuImportFromPE5";
            this.startMenuImportFromPE5.Text = "startMenuImportFromPE5";
            this.startMenuImportFromPE5.Click += new System.EventHandler(this.startMenuImportFromPE5_Click);
            // 
            // startMenuCloseApplication
            // 
            this.startMenuCloseApplication.Image = global::EvvoZa.Properties.Resources.exit_32;
            this.startMenuCloseApplication.Tag = "startMenuCloseApplication";
            this.startMenuCloseApplication.Text = "startMenuCloseApplication";
            this.startMenuCloseApplication.Click += new System.EventHandler(this.buttonCloseApplication_Click);
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupProtokol,
            this.groupMainEdit});
            this.tabMain.KeyTip = "M";
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupProtokol
            // 
            this.groupProtokol.AllowCollapsed = false;
            this.groupProtokol.DialogBoxLauncher = false;
            this.groupProtokol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple11,
            this.kryptonRibbonGroupSeparator3,
            this.kryptonRibbonGroupTriple10});
            this.groupProtokol.Tag = "groupProtokol";
            this.groupProtokol.TextLine1 = "groupProtokol";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonNewFile,
            this.bittonOpenProtokol,
            this.buttonHarmonogram});
            this.kryptonRibbonGroupTriple1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonNewFile
            // 
            this.buttonNewFile.ImageLarge = global::EvvoZa.Properties.Resources.new_32;
            this.buttonNewFile.ImageSmall = global::EvvoZa.Properties.Resources.new_16;
            this.buttonNewFile.KeyTip = "N";
            this.buttonNewFile.KryptonContextMenu = this.contextMenuNewFile;
            this.buttonNewFile.Tag = "buttonNewFile";
            this.buttonNewFile.TextLine1 = "buttonNewFile";
            this.buttonNewFile.Click += new System.EventHandler(this.buttonNewFile_Click);
            // 
            // contextMenuNewFile
            // 
            this.contextMenuNewFile.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems17});
            // 
            // kryptonContextMenuItems17
            // 
            this.kryptonContextMenuItems17.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuNewEmptyFile,
            this.contextMenuNewFromMeter});
            // 
            // contextMenuNewEmptyFile
            // 
            this.contextMenuNewEmptyFile.Tag = "contextMenuNewEmptyFile";
            this.contextMenuNewEmptyFile.Text = "contextMenuNewEmptyFile";
            // 
            // contextMenuNewFromMeter
            // 
            this.contextMenuNewFromMeter.Tag = "contextMenuNewFromMeter";
            this.contextMenuNewFromMeter.Text = "contextMenuNewFromMeter";
            // 
            // bittonOpenProtokol
            // 
            this.bittonOpenProtokol.ImageLarge = global::EvvoZa.Properties.Resources.open_32;
            this.bittonOpenProtokol.ImageSmall = null;
            this.bittonOpenProtokol.KeyTip = "O";
            this.bittonOpenProtokol.Tag = "bittonOpenProtokol";
            this.bittonOpenProtokol.TextLine1 = "bittonOpenProtokol";
            this.bittonOpenProtokol.Click += new System.EventHandler(this.bittonOpenProtokol_Click);
            // 
            // buttonHarmonogram
            // 
            this.buttonHarmonogram.ImageLarge = global::EvvoZa.Properties.Resources.schedule_32;
            this.buttonHarmonogram.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonHarmonogram.ImageSmall")));
            this.buttonHarmonogram.KeyTip = "H";
            this.buttonHarmonogram.Tag = "buttonHarmonogram";
            this.buttonHarmonogram.TextLine1 = "buttonHarmonogram";
            this.buttonHarmonogram.Click += new System.EventHandler(this.buttonHarmonogram_Click);
            // 
            // kryptonRibbonGroupTriple11
            // 
            this.kryptonRibbonGroupTriple11.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonCloseProtocol,
            this.buttonSave,
            this.buttonSaveAs});
            this.kryptonRibbonGroupTriple11.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonCloseProtocol
            // 
            this.buttonCloseProtocol.ImageLarge = null;
            this.buttonCloseProtocol.ImageSmall = global::EvvoZa.Properties.Resources.close_16;
            this.buttonCloseProtocol.KeyTip = "CP";
            this.buttonCloseProtocol.Tag = "buttonCloseProtocol";
            this.buttonCloseProtocol.TextLine1 = "buttonCloseProtocol";
            this.buttonCloseProtocol.Click += new System.EventHandler(this.buttonCloseProtocol_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.ImageLarge = global::EvvoZa.Properties.Resources.save_16;
            this.buttonSave.ImageSmall = global::EvvoZa.Properties.Resources.save_16;
            this.buttonSave.KeyTip = "ZA";
            this.buttonSave.Tag = "buttonSave";
            this.buttonSave.TextLine1 = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.ImageLarge = null;
            this.buttonSaveAs.ImageSmall = global::EvvoZa.Properties.Resources.saveAs_16;
            this.buttonSaveAs.KeyTip = "ZJ";
            this.buttonSaveAs.Tag = "buttonSaveAs";
            this.buttonSaveAs.TextLine1 = "buttonSaveAs";
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // kryptonRibbonGroupTriple10
            // 
            this.kryptonRibbonGroupTriple10.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPrint,
            this.buttonKontrolki});
            // 
            // buttonPrint
            // 
            this.buttonPrint.ImageLarge = global::EvvoZa.Properties.Resources.print_32;
            this.buttonPrint.ImageSmall = null;
            this.buttonPrint.KeyTip = "D";
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.TextLine1 = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonKontrolki
            // 
            this.buttonKontrolki.ImageLarge = global::EvvoZa.Properties.Resources.measurementControls_32;
            this.buttonKontrolki.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonKontrolki.ImageSmall")));
            this.buttonKontrolki.KeyTip = "K";
            this.buttonKontrolki.Tag = "buttonKontrolki";
            this.buttonKontrolki.TextLine1 = "buttonKontrolki";
            this.buttonKontrolki.Click += new System.EventHandler(this.buttonKontrolki_Click);
            // 
            // groupMainEdit
            // 
            this.groupMainEdit.DialogBoxLauncher = false;
            this.groupMainEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4});
            this.groupMainEdit.Tag = "groupMainEdit";
            this.groupMainEdit.TextLine1 = "groupMainEdit";
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonUndo});
            this.kryptonRibbonGroupTriple4.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // buttonUndo
            // 
            this.buttonUndo.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonUndo.ContextMenuStrip = this.undoListMenu;
            this.buttonUndo.ImageLarge = global::EvvoZa.Properties.Resources.undo_32;
            this.buttonUndo.ImageSmall = global::EvvoZa.Properties.Resources.undo_16;
            this.buttonUndo.KeyTip = "Z";
            this.buttonUndo.Tag = "buttonUndo";
            this.buttonUndo.TextLine1 = "buttonUndo";
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            this.buttonUndo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.buttonUndo_PropertyChanged);
            // 
            // tabDane
            // 
            this.tabDane.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupDataToProtocol,
            this.groupBazaDanych,
            this.groupTexty});
            this.tabDane.KeyTip = "D";
            this.tabDane.Tag = "tabDane";
            this.tabDane.Text = "tabDane";
            // 
            // groupDataToProtocol
            // 
            this.groupDataToProtocol.DialogBoxLauncher = false;
            this.groupDataToProtocol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2});
            this.groupDataToProtocol.Tag = "groupDataToProtocol";
            this.groupDataToProtocol.TextLine1 = "groupDataToProtocol";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDataMeter,
            this.buttonSchematic});
            // 
            // buttonDataMeter
            // 
            this.buttonDataMeter.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonDataMeter.ImageLarge = global::EvvoZa.Properties.Resources.meter_32;
            this.buttonDataMeter.ImageSmall = global::EvvoZa.Properties.Resources.meter_32;
            this.buttonDataMeter.KeyTip = "DM";
            this.buttonDataMeter.Tag = "buttonDataMeter";
            this.buttonDataMeter.TextLine1 = "buttonDataMeter";
            this.buttonDataMeter.Click += new System.EventHandler(this.buttonDataMeter_Click);
            // 
            // buttonSchematic
            // 
            this.buttonSchematic.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonSchematic.ImageLarge = global::EvvoZa.Properties.Resources.schematic_32;
            this.buttonSchematic.ImageSmall = global::EvvoZa.Properties.Resources.schematic_32;
            this.buttonSchematic.KeyTip = "SC";
            this.buttonSchematic.Tag = "buttonSchematic";
            this.buttonSchematic.TextLine1 = "buttonSchematic";
            this.buttonSchematic.Click += new System.EventHandler(this.buttonSchematic_Click);
            // 
            // groupBazaDanych
            // 
            this.groupBazaDanych.DialogBoxLauncher = false;
            this.groupBazaDanych.Image = ((System.Drawing.Image)(resources.GetObject("groupBazaDanych.Image")));
            this.groupBazaDanych.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3,
            this.kryptonRibbonGroupTriple16});
            this.groupBazaDanych.Tag = "groupBazaDanych";
            this.groupBazaDanych.TextLine1 = "groupBazaDanych";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPomiarowcy,
            this.buttonFirmy,
            this.buttonMierniki});
            this.kryptonRibbonGroupTriple3.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonPomiarowcy
            // 
            this.buttonPomiarowcy.ImageLarge = global::EvvoZa.Properties.Resources.measurementTechnician_32;
            this.buttonPomiarowcy.ImageSmall = global::EvvoZa.Properties.Resources.measurementTechnician_32;
            this.buttonPomiarowcy.KeyTip = "PO";
            this.buttonPomiarowcy.Tag = "buttonPomiarowcy";
            this.buttonPomiarowcy.TextLine1 = "buttonPomiarowcy";
            this.buttonPomiarowcy.Click += new System.EventHandler(this.kryptonRibbonGroupButton1_Click);
            // 
            // buttonFirmy
            // 
            this.buttonFirmy.ImageLarge = global::EvvoZa.Properties.Resources.people32;
            this.buttonFirmy.ImageSmall = global::EvvoZa.Properties.Resources.people16;
            this.buttonFirmy.KeyTip = "F";
            this.buttonFirmy.Tag = "buttonFirmy";
            this.buttonFirmy.TextLine1 = "buttonFirmy";
            this.buttonFirmy.Click += new System.EventHandler(this.kryptonRibbonGroupButton4_Click);
            // 
            // buttonMierniki
            // 
            this.buttonMierniki.ImageLarge = global::EvvoZa.Properties.Resources.meters_32;
            this.buttonMierniki.ImageSmall = global::EvvoZa.Properties.Resources.meters_32;
            this.buttonMierniki.KeyTip = "MI";
            this.buttonMierniki.Tag = "buttonMierniki";
            this.buttonMierniki.TextLine1 = "buttonMierniki";
            this.buttonMierniki.Click += new System.EventHandler(this.buttonMierniki_Click);
            // 
            // kryptonRibbonGroupTriple16
            // 
            this.kryptonRibbonGroupTriple16.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPunktyPomiarowe,
            this.buttonFusesBase,
            this.buttonFaktury});
            // 
            // buttonPunktyPomiarowe
            // 
            this.buttonPunktyPomiarowe.ImageLarge = global::EvvoZa.Properties.Resources.punkty_pomiarowe1;
            this.buttonPunktyPomiarowe.ImageSmall = global::EvvoZa.Properties.Resources.punkty_pomiarowe1;
            this.buttonPunktyPomiarowe.KeyTip = "PP";
            this.buttonPunktyPomiarowe.Tag = "buttonPunktyPomiarowe";
            this.buttonPunktyPomiarowe.TextLine1 = "buttonPunktyPomiarowe";
            this.buttonPunktyPomiarowe.Click += new System.EventHandler(this.buttonPunktyPomiarowe_Click);
            // 
            // buttonFusesBase
            // 
            this.buttonFusesBase.ImageLarge = global::EvvoZa.Properties.Resources.Zabezpieczenia_32;
            this.buttonFusesBase.ImageSmall = global::EvvoZa.Properties.Resources.Zabezpiczenia_16;
            this.buttonFusesBase.KeyTip = "FU";
            this.buttonFusesBase.Tag = "buttonFusesBase";
            this.buttonFusesBase.TextLine1 = "buttonFusesBase";
            this.buttonFusesBase.Click += new System.EventHandler(this.buttonFusesBase_Click);
            // 
            // buttonFaktury
            // 
            this.buttonFaktury.ImageLarge = global::EvvoZa.Properties.Resources.invoice_32;
            this.buttonFaktury.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonFaktury.ImageSmall")));
            this.buttonFaktury.Tag = "buttonFaktury";
            this.buttonFaktury.TextLine1 = "buttonFaktury";
            this.buttonFaktury.Click += new System.EventHandler(this.buttonFaktury_Click);
            // 
            // groupTexty
            // 
            this.groupTexty.DialogBoxLauncher = false;
            this.groupTexty.Image = ((System.Drawing.Image)(resources.GetObject("groupTexty.Image")));
            this.groupTexty.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple15});
            this.groupTexty.Tag = "groupTexty";
            this.groupTexty.TextLine1 = "groupTexty";
            // 
            // kryptonRibbonGroupTriple15
            // 
            this.kryptonRibbonGroupTriple15.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAktyPrawne,
            this.buttonTeoriaPomiarowa});
            // 
            // buttonAktyPrawne
            // 
            this.buttonAktyPrawne.ImageLarge = global::EvvoZa.Properties.Resources.legalActs_32;
            this.buttonAktyPrawne.ImageSmall = global::EvvoZa.Properties.Resources.legalActs_16;
            this.buttonAktyPrawne.KeyTip = "AP";
            this.buttonAktyPrawne.Tag = "buttonAktyPrawne";
            this.buttonAktyPrawne.TextLine1 = "buttonAktyPrawne";
            this.buttonAktyPrawne.Click += new System.EventHandler(this.buttonPageAktyPrawnie_Click);
            // 
            // buttonTeoriaPomiarowa
            // 
            this.buttonTeoriaPomiarowa.ImageLarge = global::EvvoZa.Properties.Resources.learning_32;
            this.buttonTeoriaPomiarowa.ImageSmall = global::EvvoZa.Properties.Resources.learing_16;
            this.buttonTeoriaPomiarowa.KeyTip = "TP";
            this.buttonTeoriaPomiarowa.Tag = "buttonTeoriaPomiarowa";
            this.buttonTeoriaPomiarowa.TextLine1 = "buttonTeoriaPomiarowa";
            this.buttonTeoriaPomiarowa.Click += new System.EventHandler(this.buttonTeoriaPomiarowa_Click);
            // 
            // tabProtocolElements
            // 
            this.tabProtocolElements.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupdefaultElementProtocol,
            this.groupProtocolInObject,
            this.groupMPI530});
            this.tabProtocolElements.KeyTip = "P";
            this.tabProtocolElements.Tag = "tabProtocolElements";
            this.tabProtocolElements.Text = "tabProtocolElements";
            // 
            // groupdefaultElementProtocol
            // 
            this.groupdefaultElementProtocol.DialogBoxLauncher = false;
            this.groupdefaultElementProtocol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple5,
            this.kryptonRibbonGroupSeparator4,
            this.kryptonRibbonGroupTriple18,
            this.kryptonRibbonGroupSeparator5,
            this.kryptonRibbonGroupTriple17,
            this.kryptonRibbonGroupTriple20});
            this.groupdefaultElementProtocol.Tag = "groupdefaultElementProtocol";
            this.groupdefaultElementProtocol.TextLine1 = "groupdefaultElementProtocol";
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonShowTableNavigationBar});
            // 
            // buttonShowTableNavigationBar
            // 
            this.buttonShowTableNavigationBar.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonShowTableNavigationBar.ImageLarge = global::EvvoZa.Properties.Resources.showTableNavBar_32;
            this.buttonShowTableNavigationBar.ImageSmall = global::EvvoZa.Properties.Resources.showTableNavBar_32;
            this.buttonShowTableNavigationBar.KeyTip = "NA";
            this.buttonShowTableNavigationBar.Tag = "buttonShowTableNavigationBar";
            this.buttonShowTableNavigationBar.TextLine1 = "buttonShowTableNavigationBar";
            this.buttonShowTableNavigationBar.Click += new System.EventHandler(this.buttonShowTableNavigationBar_Click);
            // 
            // kryptonRibbonGroupTriple18
            // 
            this.kryptonRibbonGroupTriple18.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDefinicje,
            this.buttonGaleria});
            // 
            // buttonDefinicje
            // 
            this.buttonDefinicje.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonDefinicje.ImageLarge = global::EvvoZa.Properties.Resources.definitions_32;
            this.buttonDefinicje.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDefinicje.ImageSmall")));
            this.buttonDefinicje.KeyTip = "DE";
            this.buttonDefinicje.Tag = "buttonDefinicje";
            this.buttonDefinicje.TextLine1 = "buttonDefinicje";
            this.buttonDefinicje.Click += new System.EventHandler(this.buttonDefinicje_Click);
            // 
            // buttonGaleria
            // 
            this.buttonGaleria.ImageLarge = global::EvvoZa.Properties.Resources.gallery_32;
            this.buttonGaleria.ImageSmall = global::EvvoZa.Properties.Resources.gallery_32;
            this.buttonGaleria.KeyTip = "G";
            this.buttonGaleria.Tag = "buttonGaleria";
            this.buttonGaleria.TextLine1 = "buttonGaleria";
            this.buttonGaleria.Click += new System.EventHandler(this.buttonGaleria_Click);
            // 
            // kryptonRibbonGroupTriple17
            // 
            this.kryptonRibbonGroupTriple17.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonStatystyki,
            this.buttonAddToHarmonogram,
            this.buttonWorning});
            // 
            // buttonStatystyki
            // 
            this.buttonStatystyki.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonStatystyki.ImageLarge = global::EvvoZa.Properties.Resources.statystyki_orange_32;
            this.buttonStatystyki.ImageSmall = global::EvvoZa.Properties.Resources.statystyki_orange_32;
            this.buttonStatystyki.KeyTip = "ST";
            this.buttonStatystyki.KryptonContextMenu = this.contextMenuStatystyki;
            this.buttonStatystyki.Tag = "buttonStatystyki";
            this.buttonStatystyki.TextLine1 = "buttonStatystyki";
            this.buttonStatystyki.Click += new System.EventHandler(this.buttonStatystyki_Click_1);
            // 
            // contextMenuStatystyki
            // 
            this.contextMenuStatystyki.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems15});
            this.contextMenuStatystyki.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStatystyki_Opening);
            // 
            // kryptonContextMenuItems15
            // 
            this.kryptonContextMenuItems15.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.statystykiProtocol,
            this.statystykiFaktura});
            // 
            // statystykiProtocol
            // 
            this.statystykiProtocol.Image = global::EvvoZa.Properties.Resources.stats_32;
            this.statystykiProtocol.Tag = "statystykiProtocol";
            this.statystykiProtocol.Text = "statystykiProtocol";
            this.statystykiProtocol.Click += new System.EventHandler(this.statystykiProtocol_Click);
            // 
            // statystykiFaktura
            // 
            this.statystykiFaktura.Image = global::EvvoZa.Properties.Resources.statystyki_orange_32;
            this.statystykiFaktura.Tag = "statystykiFaktura";
            this.statystykiFaktura.Text = "statystykiFaktura";
            this.statystykiFaktura.Click += new System.EventHandler(this.buttonStatystyki_Click_1);
            // 
            // buttonAddToHarmonogram
            // 
            this.buttonAddToHarmonogram.ImageLarge = global::EvvoZa.Properties.Resources.calendarAdd_32;
            this.buttonAddToHarmonogram.ImageSmall = global::EvvoZa.Properties.Resources.calendarAdd_32;
            this.buttonAddToHarmonogram.KeyTip = "AH";
            this.buttonAddToHarmonogram.Tag = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.TextLine1 = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Click += new System.EventHandler(this.buttonAddToHarmonogram_Click);
            // 
            // buttonWorning
            // 
            this.buttonWorning.ImageLarge = global::EvvoZa.Properties.Resources.remark1_32;
            this.buttonWorning.ImageSmall = global::EvvoZa.Properties.Resources.remark1_32;
            this.buttonWorning.KeyTip = "SZ";
            this.buttonWorning.Tag = "buttonWorning";
            this.buttonWorning.TextLine1 = "buttonWorning";
            this.buttonWorning.Click += new System.EventHandler(this.buttonWorning_Click);
            // 
            // kryptonRibbonGroupTriple20
            // 
            this.kryptonRibbonGroupTriple20.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPageAktyPrawnie,
            this.buttonTeoriaPomiarowaProtocol});
            // 
            // buttonPageAktyPrawnie
            // 
            this.buttonPageAktyPrawnie.ImageLarge = global::EvvoZa.Properties.Resources.legalActs_32;
            this.buttonPageAktyPrawnie.ImageSmall = global::EvvoZa.Properties.Resources.legalActs_16;
            this.buttonPageAktyPrawnie.KeyTip = "AP";
            this.buttonPageAktyPrawnie.Tag = "buttonPageAktyPrawnie";
            this.buttonPageAktyPrawnie.TextLine1 = "buttonPageAktyPrawnie";
            this.buttonPageAktyPrawnie.Click += new System.EventHandler(this.buttonPageAktyPrawnieFromProtocol_Click);
            // 
            // buttonTeoriaPomiarowaProtocol
            // 
            this.buttonTeoriaPomiarowaProtocol.ImageLarge = global::EvvoZa.Properties.Resources.learning_32;
            this.buttonTeoriaPomiarowaProtocol.ImageSmall = global::EvvoZa.Properties.Resources.learing_16;
            this.buttonTeoriaPomiarowaProtocol.KeyTip = "TP";
            this.buttonTeoriaPomiarowaProtocol.Tag = "buttonTeoriaPomiarowaProtocol";
            this.buttonTeoriaPomiarowaProtocol.TextLine1 = "buttonTeoriaPomiarowaProtocol";
            this.buttonTeoriaPomiarowaProtocol.Click += new System.EventHandler(this.buttonTeoriaPomiarowaProtocol_Click);
            // 
            // groupProtocolInObject
            // 
            this.groupProtocolInObject.DialogBoxLauncher = false;
            this.groupProtocolInObject.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple6,
            this.galleryTableInProtocol});
            this.groupProtocolInObject.Tag = "groupProtocolInObject";
            this.groupProtocolInObject.TextLine1 = "groupProtocolInObject";
            this.groupProtocolInObject.Visible = false;
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonShowMainObiectBadania});
            // 
            // buttonShowMainObiectBadania
            // 
            this.buttonShowMainObiectBadania.ImageLarge = global::EvvoZa.Properties.Resources.btnShowMainObiectBadania_orange_32;
            this.buttonShowMainObiectBadania.ImageSmall = global::EvvoZa.Properties.Resources.brnShowMainObiectBadania16;
            this.buttonShowMainObiectBadania.KeyTip = "PO";
            this.buttonShowMainObiectBadania.Tag = "buttonShowMainObiectBadania";
            this.buttonShowMainObiectBadania.TextLine1 = "buttonShowMainObiectBadania";
            this.buttonShowMainObiectBadania.Click += new System.EventHandler(this.buttonShowMainObiectBadania_Click);
            // 
            // galleryTableInProtocol
            // 
            this.galleryTableInProtocol.ImageList = null;
            this.galleryTableInProtocol.LargeItemCount = 4;
            this.galleryTableInProtocol.MediumItemCount = 1;
            // 
            // groupMPI530
            // 
            this.groupMPI530.DialogBoxLauncher = false;
            this.groupMPI530.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines5});
            this.groupMPI530.Tag = "groupMPI530";
            this.groupMPI530.TextLine1 = "groupMPI530";
            this.groupMPI530.Visible = false;
            // 
            // kryptonRibbonGroupLines5
            // 
            this.kryptonRibbonGroupLines5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonSendStructure,
            this.buttonPrinStructureOnMPI530});
            // 
            // buttonSendStructure
            // 
            this.buttonSendStructure.ImageLarge = global::EvvoZa.Properties.Resources.send_structure_32;
            this.buttonSendStructure.ImageSmall = global::EvvoZa.Properties.Resources.send_structure_16;
            this.buttonSendStructure.KeyTip = "WS";
            this.buttonSendStructure.Tag = "buttonSendStructure";
            this.buttonSendStructure.TextLine1 = "buttonSendStructure";
            this.buttonSendStructure.Click += new System.EventHandler(this.buttonSendStructure_Click);
            // 
            // buttonPrinStructureOnMPI530
            // 
            this.buttonPrinStructureOnMPI530.ImageLarge = global::EvvoZa.Properties.Resources.print_structure_32;
            this.buttonPrinStructureOnMPI530.ImageSmall = global::EvvoZa.Properties.Resources.print_structure_16;
            this.buttonPrinStructureOnMPI530.KeyTip = "PS";
            this.buttonPrinStructureOnMPI530.Tag = "buttonPrinStructureOnMPI530";
            this.buttonPrinStructureOnMPI530.TextLine1 = "buttonPrinStructureOnMPI530";
            this.buttonPrinStructureOnMPI530.Click += new System.EventHandler(this.buttonPrinStructureOnMPI530_Click);
            // 
            // tabTableProtocolEdit
            // 
            this.tabTableProtocolEdit.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupEditPomiar,
            this.groupTitle,
            this.groupEdit,
            this.groupAutomaticTools,
            this.groupView,
            this.groupPrintTable});
            this.tabTableProtocolEdit.KeyTip = "E";
            this.tabTableProtocolEdit.Tag = "tabTableProtocolEdit";
            this.tabTableProtocolEdit.Text = "tabTableProtocolEdit";
            // 
            // groupEditPomiar
            // 
            this.groupEditPomiar.DialogBoxLauncher = false;
            this.groupEditPomiar.Image = ((System.Drawing.Image)(resources.GetObject("groupEditPomiar.Image")));
            this.groupEditPomiar.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple7});
            this.groupEditPomiar.Tag = "groupEditPomiar";
            this.groupEditPomiar.TextLine1 = "groupEditPomiar";
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddNewRow,
            this.buttonAddNewDataRowAfter,
            this.buttonAddNewDataRowBefore});
            // 
            // buttonAddNewRow
            // 
            this.buttonAddNewRow.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAddNewRow.ImageLarge = global::EvvoZa.Properties.Resources.addAtTheEnd_32;
            this.buttonAddNewRow.ImageSmall = global::EvvoZa.Properties.Resources.addAtTheEnd_32;
            this.buttonAddNewRow.KeyTip = "DWN";
            this.buttonAddNewRow.KryptonContextMenu = this.addRowSubMenu;
            this.buttonAddNewRow.Tag = "buttonAddNewRow";
            this.buttonAddNewRow.TextLine1 = "buttonAddNewRow";
            this.buttonAddNewRow.Click += new System.EventHandler(this.AddNewRow_Click);
            // 
            // addRowSubMenu
            // 
            this.addRowSubMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems2});
            this.addRowSubMenu.Opening += new System.ComponentModel.CancelEventHandler(this.addRowSubMenu_Opening);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem6});
            // 
            // kryptonContextMenuItem6
            // 
            this.kryptonContextMenuItem6.Text = "Menu Item";
            // 
            // buttonAddNewDataRowAfter
            // 
            this.buttonAddNewDataRowAfter.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAddNewDataRowAfter.ImageLarge = global::EvvoZa.Properties.Resources.wstawPonizej_32;
            this.buttonAddNewDataRowAfter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddNewDataRowAfter.ImageSmall")));
            this.buttonAddNewDataRowAfter.KeyTip = "DWZ";
            this.buttonAddNewDataRowAfter.KryptonContextMenu = this.addRowSubMenu;
            this.buttonAddNewDataRowAfter.Tag = "buttonAddNewDataRowAfter";
            this.buttonAddNewDataRowAfter.TextLine1 = "buttonAddNewDataRowAfter";
            this.buttonAddNewDataRowAfter.Click += new System.EventHandler(this.AddNewRowAfter_Click);
            // 
            // buttonAddNewDataRowBefore
            // 
            this.buttonAddNewDataRowBefore.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAddNewDataRowBefore.ImageLarge = global::EvvoZa.Properties.Resources.wstawPowyzej_32;
            this.buttonAddNewDataRowBefore.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddNewDataRowBefore.ImageSmall")));
            this.buttonAddNewDataRowBefore.KeyTip = "DWP";
            this.buttonAddNewDataRowBefore.KryptonContextMenu = this.addRowSubMenu;
            this.buttonAddNewDataRowBefore.Tag = "buttonAddNewDataRowBefore";
            this.buttonAddNewDataRowBefore.TextLine1 = "buttonAddNewDataRowBefore";
            this.buttonAddNewDataRowBefore.Click += new System.EventHandler(this.AddNewRowBefore_Click);
            // 
            // groupTitle
            // 
            this.groupTitle.DialogBoxLauncher = false;
            this.groupTitle.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple9,
            this.kryptonRibbonGroupTriple8});
            this.groupTitle.Tag = "groupTitle";
            this.groupTitle.TextLine1 = "groupTitle";
            // 
            // kryptonRibbonGroupTriple9
            // 
            this.kryptonRibbonGroupTriple9.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton8});
            // 
            // kryptonRibbonGroupButton8
            // 
            this.kryptonRibbonGroupButton8.ImageLarge = global::EvvoZa.Properties.Resources.addTitleAtTheEnd_32;
            this.kryptonRibbonGroupButton8.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton8.ImageSmall")));
            this.kryptonRibbonGroupButton8.KeyTip = "DTK";
            this.kryptonRibbonGroupButton8.Tag = "buttonAddTitleOnEnd";
            this.kryptonRibbonGroupButton8.TextLine1 = "buttonAddTitleOnEnd";
            this.kryptonRibbonGroupButton8.Click += new System.EventHandler(this.buttonAddTitleOnEnd_Click);
            // 
            // kryptonRibbonGroupTriple8
            // 
            this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddTitleBefore,
            this.buttonAddTitleAfter});
            this.kryptonRibbonGroupTriple8.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonAddTitleBefore
            // 
            this.buttonAddTitleBefore.ImageLarge = global::EvvoZa.Properties.Resources.addTitleBefore_32;
            this.buttonAddTitleBefore.ImageSmall = global::EvvoZa.Properties.Resources.addTitleBefore_16;
            this.buttonAddTitleBefore.KeyTip = "DTP";
            this.buttonAddTitleBefore.Tag = "buttonAddTitleBefore";
            this.buttonAddTitleBefore.TextLine1 = "buttonAddTitleBefore";
            this.buttonAddTitleBefore.Click += new System.EventHandler(this.buttonAddTitleBefore_Click);
            // 
            // buttonAddTitleAfter
            // 
            this.buttonAddTitleAfter.ImageLarge = null;
            this.buttonAddTitleAfter.ImageSmall = global::EvvoZa.Properties.Resources.addTitleAfter_16;
            this.buttonAddTitleAfter.KeyTip = "DTZ";
            this.buttonAddTitleAfter.Tag = "buttonAddTitleAfter";
            this.buttonAddTitleAfter.TextLine1 = "buttonAddTitleAfter";
            this.buttonAddTitleAfter.Click += new System.EventHandler(this.buttonAddTitleAfter_Click);
            // 
            // groupEdit
            // 
            this.groupEdit.DialogBoxLauncher = false;
            this.groupEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple13,
            this.kryptonRibbonGroupTriple12,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupLines4,
            this.kryptonRibbonGroupSeparator6,
            this.kryptonRibbonGroupTriple14,
            this.kryptonRibbonGroupTriple19});
            this.groupEdit.Tag = "groupEdit";
            this.groupEdit.TextLine1 = "groupEdit";
            // 
            // kryptonRibbonGroupTriple13
            // 
            this.kryptonRibbonGroupTriple13.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPast});
            // 
            // buttonPast
            // 
            this.buttonPast.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonPast.ImageLarge = global::EvvoZa.Properties.Resources.paste_orange_32;
            this.buttonPast.ImageSmall = global::EvvoZa.Properties.Resources.paste_orange_16;
            this.buttonPast.KeyTip = "CO";
            this.buttonPast.KryptonContextMenu = this.contextMenuPast;
            this.buttonPast.Tag = "buttonPast";
            this.buttonPast.TextLine1 = "buttonPast";
            this.buttonPast.Click += new System.EventHandler(this.buttonPast_Click);
            // 
            // contextMenuPast
            // 
            this.contextMenuPast.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems7,
            this.kryptonContextMenuSeparator5,
            this.kryptonContextMenuItems8,
            this.kryptonContextMenuSeparator4,
            this.pastOnlyIfEmpty});
            this.contextMenuPast.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPast_Opening);
            // 
            // kryptonContextMenuItems7
            // 
            this.kryptonContextMenuItems7.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.menuPast2,
            this.menuPast3});
            // 
            // menuPast2
            // 
            this.menuPast2.Image = global::EvvoZa.Properties.Resources.pasteInto_32;
            this.menuPast2.Tag = "menuPast2";
            this.menuPast2.Text = "menuPast2";
            this.menuPast2.Click += new System.EventHandler(this.past2_Click);
            // 
            // menuPast3
            // 
            this.menuPast3.Image = global::EvvoZa.Properties.Resources.pasteEnd_32;
            this.menuPast3.Tag = "menuPast3";
            this.menuPast3.Text = "menuPast3";
            this.menuPast3.Click += new System.EventHandler(this.past3_Click);
            // 
            // kryptonContextMenuItems8
            // 
            this.kryptonContextMenuItems8.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.showClipboard});
            this.kryptonContextMenuItems8.Visible = false;
            // 
            // showClipboard
            // 
            this.showClipboard.Image = ((System.Drawing.Image)(resources.GetObject("showClipboard.Image")));
            this.showClipboard.Tag = "showClipboard";
            this.showClipboard.Text = "showClipboard";
            // 
            // pastOnlyIfEmpty
            // 
            this.pastOnlyIfEmpty.ExtraText = "";
            this.pastOnlyIfEmpty.Tag = "pastOnlyIfEmpty";
            this.pastOnlyIfEmpty.Text = "pastOnlyIfEmpty";
            this.pastOnlyIfEmpty.CheckedChanged += new System.EventHandler(this.pastOnlyIfEmpty_CheckedChanged);
            // 
            // kryptonRibbonGroupTriple12
            // 
            this.kryptonRibbonGroupTriple12.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDelete,
            this.buttonCopy,
            this.buttonCut});
            this.kryptonRibbonGroupTriple12.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Enabled = false;
            this.buttonDelete.ImageLarge = global::EvvoZa.Properties.Resources.delete_32;
            this.buttonDelete.ImageSmall = global::EvvoZa.Properties.Resources.delete_16;
            this.buttonDelete.KeyTip = "US";
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.TextLine1 = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.ImageLarge = global::EvvoZa.Properties.Resources.copy_32;
            this.buttonCopy.ImageSmall = global::EvvoZa.Properties.Resources.copy_16;
            this.buttonCopy.KeyTip = "K";
            this.buttonCopy.Tag = "buttonCopy";
            this.buttonCopy.TextLine1 = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonCut
            // 
            this.buttonCut.ImageLarge = global::EvvoZa.Properties.Resources.cut_16;
            this.buttonCut.ImageSmall = global::EvvoZa.Properties.Resources.cut_16;
            this.buttonCut.KeyTip = "WY";
            this.buttonCut.Tag = "buttonCut";
            this.buttonCut.TextLine1 = "buttonCut";
            this.buttonCut.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // kryptonRibbonGroupLines4
            // 
            this.kryptonRibbonGroupLines4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonUpRow,
            this.buttonDownRow});
            // 
            // buttonUpRow
            // 
            this.buttonUpRow.ImageLarge = global::EvvoZa.Properties.Resources.up_32;
            this.buttonUpRow.ImageSmall = global::EvvoZa.Properties.Resources.up_16;
            this.buttonUpRow.KeyTip = "U";
            this.buttonUpRow.Tag = "buttonUpRow";
            this.buttonUpRow.TextLine1 = "buttonUpRow";
            this.buttonUpRow.Click += new System.EventHandler(this.buttonUpRow_Click);
        }
    }
}
