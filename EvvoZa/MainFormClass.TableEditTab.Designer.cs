using EvvoZa.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using BraroRa.Controls;
namespace EvvoZa
{
    public partial class MainFormClass : KryptonForm
    {
        private void InitializeComponentPart6()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainFormClass));
            this.buttonDownRow.ImageLarge = (global::System.Drawing.Image)global::EvvoZa.Properties.Resources.down_32;
            this.buttonDownRow.ImageSmall = (global::System.Drawing.Image)global::EvvoZa.Properties.Resources.down_16;
            this.buttonDownRow.KeyTip = "DOW";
            this.buttonDownRow.Tag = "buttonDownRow";
            this.buttonDownRow.TextLine1 = "buttonDownRow";
            this.buttonDownRow.Click += new global::System.EventHandler(this.buttonDownRow_Click);
            this.kryptonRibbonGroupTriple14.Items.AddRange(new global::ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDoubleRow,
            this.autoFillButton,
            this.buttonRemark});
            this.kryptonRibbonGroupTriple14.MaximumSize = global::ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            this.buttonDoubleRow.ButtonType = global::ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonDoubleRow.ImageLarge = (global::System.Drawing.Image)resources.GetObject("buttonDoubleRow.ImageLarge");
            this.buttonDoubleRow.ImageSmall = global::EvvoZa.Properties.Resources.powiel_16;
            this.buttonDoubleRow.KeyTip = "DR";
            this.buttonDoubleRow.KryptonContextMenu = this.contextMenuDobleRow;
            this.buttonDoubleRow.Tag = "buttonDoubleRow";
            this.buttonDoubleRow.TextLine1 = "buttonDoubleRow";
            this.buttonDoubleRow.Click += new global::System.EventHandler(this.buttonDoubleRow_Click);
            this.contextMenuDobleRow.Items.AddRange(new global::ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems9,
            this.contexDoubleRowAsNewRow,
            this.contextDoubleRowOnlyEmptyCell,
            this.kryptonContextMenuSeparator10,
            this.kryptonContextMenuItems16});
            this.contextMenuDobleRow.Opening += new global::System.ComponentModel.CancelEventHandler(this.contextMenuDobleRow_Opening);
            this.kryptonContextMenuItems9.Items.AddRange(new global::ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.doubleRow,
            this.doubleMany});
            this.doubleRow.Image = global::EvvoZa.Properties.Resources.powiel_16;
            this.doubleRow.ShortcutKeyDisplayString = "F5";
            this.doubleRow.ShortcutKeys = global::System.Windows.Forms.Keys.F5;
            this.doubleRow.Tag = "doubleRow";
            this.doubleRow.Text = "doubleRow";
            this.doubleRow.Click += new global::System.EventHandler(this.doubleRow_Click);
            this.doubleMany.Image = global::EvvoZa.Properties.Resources.powielWielokrotnie_16;
            this.doubleMany.ShortcutKeyDisplayString = "F4";
            this.doubleMany.ShortcutKeys = global::System.Windows.Forms.Keys.F4;
            this.doubleMany.Tag = "doubleMany";
            this.doubleMany.Text = "doubleMany";
            this.doubleMany.Click += new global::System.EventHandler(this.doubleMany_Click);
            // 
            // contexDoubleRowAsNewRow
            // 
            this.contexDoubleRowAsNewRow.ExtraText = "";
            this.contexDoubleRowAsNewRow.Tag = "contexDoubleRowAsNewRow";
            this.contexDoubleRowAsNewRow.Text = "contexDoubleRowAsNewRow";
            this.contexDoubleRowAsNewRow.CheckedChanged += new EventHandler(this.contexDoubleRowAsNewRow_CheckedChanged);
            // 
            // contextDoubleRowOnlyEmptyCell
            // 
            this.contextDoubleRowOnlyEmptyCell.ExtraText = "";
            this.contextDoubleRowOnlyEmptyCell.Tag = "contextDoubleRowOnlyEmptyCell";
            this.contextDoubleRowOnlyEmptyCell.Text = "contextDoubleRowOnlyEmptyCell";
            this.contextDoubleRowOnlyEmptyCell.CheckedChanged += new EventHandler(this.contextDoubleRowOnlyEmptyCell_CheckedChanged);            
            // 
            // kryptonContextMenuItems16
            // 
            this.kryptonContextMenuItems16.Items.AddRange(new global::ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.doubleToEnd,
            this.doubleManyOnEnd});
            // 
            // doubleToEnd
            // 
            this.doubleToEnd.Image = global::EvvoZa.Properties.Resources.powielNaKoncu_16;
            this.doubleToEnd.ShortcutKeyDisplayString = "Shift+F5";
            this.doubleToEnd.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.F5 | global::System.Windows.Forms.Keys.Shift)));
            this.doubleToEnd.Tag = "doubleToEnd";
            this.doubleToEnd.Text = "doubleToEnd";
            this.doubleToEnd.Click += new global::System.EventHandler(this.doubleToEnd_Click);
            // 
            // doubleManyOnEnd
            // 
            this.doubleManyOnEnd.Checked = true;
            this.doubleManyOnEnd.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.doubleManyOnEnd.Image = global::EvvoZa.Properties.Resources.powielWielokrotnieNaKoncu_16;
            this.doubleManyOnEnd.ShortcutKeyDisplayString = "Shift+F4";
            this.doubleManyOnEnd.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.F4 | global::System.Windows.Forms.Keys.Shift)));
            this.doubleManyOnEnd.Tag = "doubleManyOnEnd";
            this.doubleManyOnEnd.Text = "doubleManyOnEnd";
            this.doubleManyOnEnd.Click += new global::System.EventHandler(this.doubleManyOnEnd_Click);
            // 
            // autoFillButton
            // 
            this.autoFillButton.ImageLarge = global::EvvoZa.Properties.Resources.edit_32;
            this.autoFillButton.ImageSmall = global::EvvoZa.Properties.Resources.autoFill_16;
            this.autoFillButton.KeyTip = "AU";
            this.autoFillButton.ShortcutKeys = global::System.Windows.Forms.Keys.F6;
            this.autoFillButton.Tag = "autoFillButton";
            this.autoFillButton.TextLine1 = "autoFillButton";
            this.autoFillButton.Click += new global::System.EventHandler(this.autoFillButton_Click);
            // 
            // buttonRemark
            // 
            this.buttonRemark.ImageLarge = global::EvvoZa.Properties.Resources.remark1_32;
            this.buttonRemark.ImageSmall = global::EvvoZa.Properties.Resources.remark1_16;
            this.buttonRemark.KeyTip = "UW";
            this.buttonRemark.Tag = "buttonRemark";
            this.buttonRemark.TextLine1 = "buttonRemark";
            this.buttonRemark.Click += new System.EventHandler(this.buttonRemark_Click);

            // 
            // kryptonRibbonGroupTriple19
            // 
            this.kryptonRibbonGroupTriple19.Items.AddRange(new global::ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.addLink});
            // 
            // addLink
            // 
            this.addLink.ImageLarge = global::EvvoZa.Properties.Resources.electric_circuit_32;
            this.addLink.ImageSmall = global::EvvoZa.Properties.Resources.electric_circuit_24;
            this.addLink.KeyTip = "DL";
            this.addLink.Tag = "addLink";
            this.addLink.TextLine1 = "addLink";
            this.addLink.Click += new global::System.EventHandler(this.addLink_Click);
            //
            // groupAutomaticTools
            // 
            this.groupAutomaticTools.Items.AddRange(new global::ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines3});
            this.groupAutomaticTools.Tag = "groupAutomaticTools";
            this.groupAutomaticTools.TextLine1 = "groupAutomaticTools";
            this.groupAutomaticTools.DialogBoxLauncherClick += new EventHandler(this.kryptonRibbonGroup2_DialogBoxLauncherClick);
            // 
            // kryptonRibbonGroupLines3
            // 
            this.kryptonRibbonGroupLines3.Items.AddRange(new global::ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.autoFingerButton,
            this.autoSymbolFillButton});
            // 
            // autoFingerButton
            // 
            this.autoFingerButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.autoFingerButton.Checked = true;
            this.autoFingerButton.ImageLarge = global::EvvoZa.Properties.Resources.autoNavigation_16;
            this.autoFingerButton.ImageSmall = global::EvvoZa.Properties.Resources.autoNavigation_16;
            this.autoFingerButton.KryptonContextMenu = this.autoFingerContextMenu;
            this.autoFingerButton.Tag = "autoFingerButton";
            this.autoFingerButton.TextLine1 = "autoFingerButton";
            this.autoFingerButton.Click += new global::System.EventHandler(this.autoFingerButton_Click);
            // 
            // autoFingerContextMenu
            // 
            this.autoFingerContextMenu.Items.AddRange(new global::ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.autoFingerHeading,
            this.contextMenuCheckButtonAutoFinger,
            this.kryptonContextMenuSeparator2,
            this.contextMenuAutofingerOnlyEmpty,            
            this.contextMenuAutoFingerAutoEdit,
            this.kryptonContextMenuSeparator3,
            this.autoSymbolHeading,
            this.autoSymbolCheckBox });
            this.autoFingerContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.autoFingerContextMenu_Opening);
            // 
            // autoFingerHeading
            // 
            this.autoFingerHeading.ExtraText = "";
            this.autoFingerHeading.Tag = "autoFingerHeading";
            this.autoFingerHeading.Text = "autoFingerHeading";
            // 
            // contextMenuCheckButtonAutoFinger
            // 
            this.contextMenuCheckButtonAutoFinger.AutoCheck = true;
            this.contextMenuCheckButtonAutoFinger.Image = global::EvvoZa.Properties.Resources.autoNavigation_16;
            this.contextMenuCheckButtonAutoFinger.Text = "contextMenuCheckButtonAutoFinger";
            this.contextMenuCheckButtonAutoFinger.Click += new System.EventHandler(this.contextMenuCheckButtonAutoFinger_Click);
            // 
            // contextMenuAutofingerOnlyEmpty
            // 
            this.contextMenuAutofingerOnlyEmpty.ExtraText = "";            
            this.contextMenuAutofingerOnlyEmpty.Text = "contextMenuAutofingerOnlyEmpty";
            this.contextMenuAutofingerOnlyEmpty.CheckedChanged += new System.EventHandler(this.contextMenuAutofingerOnlyEmpty_CheckedChanged);            
            // 
            // contextMenuAutoFingerAutoEdit
            // 
            this.contextMenuAutoFingerAutoEdit.ExtraText = "";            
            this.contextMenuAutoFingerAutoEdit.Text = "contextMenuAutoFingerAutoEdit";
            this.contextMenuAutoFingerAutoEdit.CheckedChanged += new System.EventHandler(this.contextMenuAutoFingerAutoEdit_CheckedChanged);
            //
            // autoSymbolHeading
            // 
            this.autoSymbolHeading.ExtraText = "";
            this.autoSymbolHeading.Tag = "autoSymbolHeading";
            this.autoSymbolHeading.Text = "autoSymbolHeading";
            // 
            // autoSymbolCheckBox
            // 
            this.autoSymbolCheckBox.ExtraText = "";
            this.autoSymbolCheckBox.Tag = "autoSymbolCheckBox";
            this.autoSymbolCheckBox.Text = "autoSymbolCheckBox";
            this.autoSymbolCheckBox.Click += new System.EventHandler(this.autoSymbolCheckBox_Click);
            //
            // autoSymbolFillButton
            //
            this.autoSymbolFillButton.ButtonType = global::ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.autoSymbolFillButton.Checked = true;  
            this.autoSymbolFillButton.ImageLarge = global::EvvoZa.Properties.Resources.autoSymbol_16;
            this.autoSymbolFillButton.ImageSmall = global::EvvoZa.Properties.Resources.autoSymbol_16;
            this.autoSymbolFillButton.KeyTip = "AS";
            this.autoSymbolFillButton.KryptonContextMenu = this.autoSymbolMenu;
            this.autoSymbolFillButton.Tag = "autoSymbolFillButton";
            this.autoSymbolFillButton.TextLine1 = "autoSymbolFillButton";
            this.autoSymbolFillButton.Click += new global::System.EventHandler(this.autoSymbolFillButton_Click);
            // 
            // autoSymbolMenu
            // 
            this.autoSymbolMenu.Items.AddRange(new global::ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.itemCheckButtonAutoSymbolEnable});
            this.autoSymbolMenu.Opening += new System.ComponentModel.CancelEventHandler(this.autoSymbolMenu_Opening);
            // 
            // itemCheckButtonAutoSymbolEnable
            // 
            this.itemCheckButtonAutoSymbolEnable.ExtraText = "";
            this.itemCheckButtonAutoSymbolEnable.Tag = "itemCheckButtonAutoSymbolEnable";
            this.itemCheckButtonAutoSymbolEnable.Text = "itemCheckButtonAutoSymbolEnable";
            this.itemCheckButtonAutoSymbolEnable.Click += new System.EventHandler(this.itemCheckButtonAutoSymbolEnable_Click);
            // 
            // groupView
            // 
            this.groupView.DialogBoxLauncher = false;
            this.groupView.Items.AddRange(new global::ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines1});
            this.groupView.Tag = "groupView";
            this.groupView.TextLine1 = "groupView";
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new global::ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonTableConfig,
            this.buttonRowInfo});
            // 
            // buttonTableConfig
            // 
            this.buttonTableConfig.ImageLarge = global::EvvoZa.Properties.Resources.opcjeTabeli32;
            this.buttonTableConfig.ImageSmall = global::EvvoZa.Properties.Resources.opcjeTabeli16;
            this.buttonTableConfig.KeyTip = "TK";
            this.buttonTableConfig.Tag = "buttonTableConfig";
            this.buttonTableConfig.TextLine1 = "buttonTableConfig";
            this.buttonTableConfig.Click += new global::System.EventHandler(this.buttonTableConfig_Click);
            // 
            // buttonRowInfo
            // 
            this.buttonRowInfo.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;           
            this.buttonRowInfo.ImageLarge = global::EvvoZa.Properties.Resources.infoOdanych32;
            this.buttonRowInfo.ImageSmall = global::EvvoZa.Properties.Resources.infoOdanych16;
            this.buttonRowInfo.KeyTip = "RI";
            this.buttonRowInfo.Tag = "buttonRowInfo";
            this.buttonRowInfo.TextLine1 = "buttonRowInfo";
            this.buttonRowInfo.Click += new global::System.EventHandler(this.buttonRowInfo_Click);
            // 
            // groupPrintTable
            // 
            this.groupPrintTable.Items.AddRange(new global::ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple21});
            this.groupPrintTable.Tag = "groupPrintTable";
            this.groupPrintTable.TextLine1 = "groupPrintTable";
            this.groupPrintTable.Visible = false;
            // 
            // kryptonRibbonGroupTriple21
            // 
            this.kryptonRibbonGroupTriple21.Items.AddRange(new global::ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPrintTable});
            // 
            // buttonPrintTable
            // 
            this.buttonPrintTable.ImageLarge = global::EvvoZa.Properties.Resources.print_32;
            this.buttonPrintTable.ImageSmall = global::EvvoZa.Properties.Resources.print_16;
            this.buttonPrintTable.KeyTip = "DT";
            this.buttonPrintTable.Tag = "buttonPrintTable";
            this.buttonPrintTable.TextLine1 = "buttonPrintTable";
            this.buttonPrintTable.Click += new global::System.EventHandler(this.buttonPrintTable_Click);
            // 
            // startMenuImportFromFOTON3
            // 
            this.startMenuImportFromFOTON3.Text = "Menu Item";
            // 
            // addProtocolList
            // 
            this.addProtocolList.Items.AddRange(new global::ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHeading1,
            this.kryptonContextMenuItems3});
            this.kryptonContextMenuHeading1.ExtraText = "";
            //
            // buttonInterfaceLang
            //
            this.buttonInterfaceLang.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonInterfaceLang.KryptonContextMenu = this.interfaceLangList;
            this.buttonInterfaceLang.Style = PaletteButtonStyle.Standalone;
            this.buttonInterfaceLang.Text = "buttonInterfaceLang";
            this.buttonInterfaceLang.UniqueName = "A268896A854746BF8C837DF30DBB15ED";
            this.buttonInterfaceLang.Visible = false;
            //
            // interfaceLangList
            //
            this.interfaceLangList.Items.AddRange(new global::ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.interfaceLangHeader,
            this.ItemsLangMenu});
            this.interfaceLangHeader.ExtraText = "";
            this.ItemsLangMenu.Tag = "ItemsLangMenu";
            this.kryptonContextMenuItem1.Text = "Menu Item";
            this.kryptonContextMenuItem2.Text = "Menu Item";
            // 
            // obszarRoboczy
            // 
            this.obszarRoboczy.Cursor = System.Windows.Forms.Cursors.Default;
            this.obszarRoboczy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obszarRoboczy.Location = new System.Drawing.Point(0, 171);
            this.obszarRoboczy.Margin = new System.Windows.Forms.Padding(4);
            this.obszarRoboczy.Name = "obszarRoboczy";
            // 
            // obszarRoboczy.Panel2
            //                       
            this.obszarRoboczy.Panel2.StateCommon.ImageAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Local;
            this.obszarRoboczy.Panel2.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterLeft;
            this.obszarRoboczy.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.obszarRoboczy.Size = new System.Drawing.Size(1378, 449);
            this.obszarRoboczy.SplitterDistance = 347;
            this.obszarRoboczy.TabIndex = 2;
            this.kryptonContextMenuItem3.Text = "Menu Item";
            this.kryptonContextMenuItem5.Text = "Menu Item";
            this.kryptonContextMenuCheckBox1.ExtraText = "";
            this.kryptonContextMenuItem4.Text = "Menu Item";
            this.kryptonContextMenuCheckBox2.ExtraText = "";
            this.kryptonContextMenuCheckButton1.Text = "CheckButton";
            this.kryptonContextMenuCheckButton2.Text = "CheckButton";
            this.kryptonContextMenuCheckButton3.Text = "CheckButton";
            this.kryptonRibbonGroupClusterColorButton1.RecentColors = new Color[0];
            this.kryptonContextMenuItem8.Text = "Menu Item";
            this.kryptonContextMenuHeading2.ExtraText = "";
            this.kryptonContextMenuHeading3.ExtraText = "";
            this.kryptonContextMenuItem9.Text = "Menu Item";
            this.kryptonContextMenuHeading4.ExtraText = "";
            //
            // kryptonContextMenuItems13
            //           
            this.kryptonContextMenuItems13.Items.AddRange(new global::ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem11,
            this.kryptonContextMenuItem12});
            this.kryptonContextMenuItem11.Text = "Menu Item";
            this.kryptonContextMenuItem12.Text = "Menu Item";
            this.kryptonContextMenuHeading5.ExtraText = "";
            this.kryptonContextMenuCheckBox4.ExtraText = "";
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // toolTip1
            //
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))),
                                                    ((int)(((byte)(81)))), ((int)(((byte)(98)))));
            this.toolTip1.ForeColor = System.Drawing.Color.White;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.StripAmpersands = true;
            this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
            //
            // kryptonContextMenuItem7
            //
            this.kryptonContextMenuItem7.Tag = "buttonProgramOptions";
            this.kryptonContextMenuItem7.Text = "buttonProgramOptions";
            // 
            // kryptonContextMenuItem10
            // 
            this.kryptonContextMenuItem10.Tag = "buttonProgramOptions";
            this.kryptonContextMenuItem10.Text = "buttonProgramOptions";
            //
            // MainFormClass
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(120, 120);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ButtonSpecs.AddRange(new global::ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonInterfaceLang});
            this.ClientSize = new System.Drawing.Size(1378, 642);
            this.Controls.Add(this.obszarRoboczy);
            this.Controls.Add(this.kryptonRibbon);
            this.Controls.Add(this.statusStrip);
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlToolTip;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1056, 668);
            this.Name = "MainFormClass";
            this.Text = "MainFormClass";
            this.TextExtra = "www.vendor.example";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.MainFormClass_FormClosing);
            this.Load += new System.EventHandler(this.MainFormClass_Load);
            this.Shown += new System.EventHandler(this.MainFormClass_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormClass_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            this.undoListMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy.Panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy)).EndInit();
            this.obszarRoboczy.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }



}
