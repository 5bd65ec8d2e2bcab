namespace EvvoZa
{
    partial class frmProgramOptions
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the options window: the tabs Protocol (logo, numbering, autosave), Administrator
        /// (clearing and restoring the program data, the data folder, backup), Labels (label sizes),
        /// Interface and Print style, with OK and Cancel below them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageAdminSetting = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageProtocol = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.buttonDefaultImageLogo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonAddLogo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.labelImagePath = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelAdminWorning = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonOpenDataFile = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonClearProgramData = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonRestoreFabricalSetting = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pageEtykiety = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.numericPadding = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelMarginesInetyckiet = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonRestoreDefaultEtykietSetting = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.itemWzor1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.itemWzor2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.labelEtykietSetting = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericOffset = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericMarginLeft = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericWidth = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericHeight = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericMarginTop = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelNumerationInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonDown1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUp1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.textBoxPrzedrostek = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPrzedrostek = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.Group1 = new System.Windows.Forms.TableLayoutPanel();
            this.Group3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDown2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelNumber = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonUp2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.numericNumber = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.NumberLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.Group2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonDown3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelRok = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonUp3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelCurrentYear = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelNumberExample = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelExample = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonDefaultStructure = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.pageInterface = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.checkBoxBadaniaObiekuContextMenuKaskadowe = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonEmptyLogo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkBoxAutoUpdate = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxUseAutoSave1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericUpDownAutoSaveInterval = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxUseAutoSave2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxUseAutoSaveInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pageColorSchemat = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.navigatorStyle = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageTestRowTable = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageTitleRowTable = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.checkBoxUseUserPaletteStyle = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.pageTestHeaderTable = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPageTitleRow = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitleRowTable = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelTitleRowTableFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonTitleRowTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonTitleRowBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonTitleRowFontItalic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTitleRowFontUnderline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTitleRowFontBold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.tableLayoutPaneltestRow = new System.Windows.Forms.TableLayoutPanel();
            this.labeltestRowTable = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelTestRowOKFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonTestRowOKTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonTestRowOKBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonPanel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonTestRowOKFontItalic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTestRowOKFontUnderline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTestRowOKFontBold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.labeltestRowEvaluateOK = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelTestRowEvaluateNOK = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelTestRowNOKFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonTestRowNOKBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonTestRowNOKTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.labelTestRowWorning = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelTestRowWorningFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonTestRowWorningTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonTestRowWorningBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.tableLayoutPanelTableHeader = new System.Windows.Forms.TableLayoutPanel();
            this.labelHeaderTestTable = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge5 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelHeaderTestTableFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonHeaderTestTableTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonHeaderTestTableBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonPanel7 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeaderTestTableFontItalic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeaderTestTableFontUnderline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeaderTestTableFontBold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonResetUserStyl = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pageHeader = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanelHeaders = new System.Windows.Forms.TableLayoutPanel();
            this.labelHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelHeader1FontStyl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel9 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader1Italic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1Underline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1Bold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.labelHeader1Alligment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel10 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader1Right = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1Center = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1Left = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1BackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonHeader1TextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.labelHeader2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelHeader2FontStyl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelHeader2Alligment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel11 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader2Italic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2Underline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2Bold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonPanel12 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader2Right = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2Center = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2Left = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2TextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonHeader2BackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.labelHeader3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelHeader3FontStyl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelHeader3Alligment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel13 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader3Italic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3Underline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3Bold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonPanel14 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader3Right = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3Center = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3Left = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3TextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonHeader3BackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonBorderEdge7 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge8 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.protocolNumeration = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.groupLogo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelAutoSave = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxCompatibleWithMPI530 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonCreateBackup = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonRestoreBackup = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel15 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel16 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonPanel17 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelRestoreToFabrical = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel18 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge6 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonPanel19 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelDataDirectory = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelUserPaletteStyle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonSetManualPath = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.textBoxManualPath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelCreateBackup = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radioButtonManualPath = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.manualPathForAllUsers = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelImage = new System.Windows.Forms.Panel();
            this.labelWidth = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelHeight = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelMarginLeft = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelMarginTop = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelOffset = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelPadding = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageAdminSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageProtocol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageEtykiety)).BeginInit();
            this.Group1.SuspendLayout();
            this.Group3.SuspendLayout();
            this.NumberLayoutPanel.SuspendLayout();
            this.Group2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageInterface)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageColorSchemat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageTestRowTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageTitleRowTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageTestHeaderTable)).BeginInit();
            this.tableLayoutPageTitleRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.tableLayoutPaneltestRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).BeginInit();
            this.tableLayoutPanelTableHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageHeader)).BeginInit();
            this.tableLayoutPanelHeaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel14)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel16)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel19)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageProtocol,
            this.pageAdminSetting,
            this.pageEtykiety,
            this.pageInterface,
            this.pageColorSchemat});
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.TabIndex = 0;
            // 
            // pageAdminSetting
            // 
            this.pageAdminSetting.Controls.Add(this.tableLayoutPanel2);
            this.pageAdminSetting.Text = "pageAdminSetting";
            this.pageAdminSetting.UniqueName = "pageAdminSetting";
            this.pageAdminSetting.Name = "pageAdminSetting";
            this.pageAdminSetting.TabIndex = 1;
            // 
            // pageProtocol
            // 
            this.pageProtocol.Controls.Add(this.tableLayoutPanel1);
            this.pageProtocol.Text = "pageProtocol";
            this.pageProtocol.UniqueName = "pageProtocol";
            this.pageProtocol.Name = "pageProtocol";
            this.pageProtocol.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Values.Text = "buttonOk";
            this.buttonOk.AutoSize = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.TabIndex = 3;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 4;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.TabIndex = 5;
            // 
            // buttonDefaultImageLogo
            // 
            this.buttonDefaultImageLogo.Values.Text = "buttonDefaultImageLogo";
            this.buttonDefaultImageLogo.AutoSize = true;
            this.buttonDefaultImageLogo.Click += new System.EventHandler(this.buttonDefaultImageLogo_Click);
            this.buttonDefaultImageLogo.Name = "buttonDefaultImageLogo";
            this.buttonDefaultImageLogo.TabIndex = 6;
            // 
            // buttonAddLogo
            // 
            this.buttonAddLogo.Values.Text = "buttonAddLogo";
            this.buttonAddLogo.AutoSize = true;
            this.buttonAddLogo.Click += new System.EventHandler(this.kryptonButton1_Click);
            this.buttonAddLogo.Name = "buttonAddLogo";
            this.buttonAddLogo.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.groupLogo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.protocolNumeration, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel9, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelAutoSave, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel8, 0, 5);
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = false;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // labelImagePath
            // 
            this.labelImagePath.Values.Text = "labelImagePath";
            this.labelImagePath.Name = "labelImagePath";
            this.labelImagePath.TabIndex = 9;
            // 
            // labelAdminWorning
            // 
            this.labelAdminWorning.Values.Text = "labelAdminWorning";
            this.labelAdminWorning.Name = "labelAdminWorning";
            this.labelAdminWorning.TabIndex = 10;
            // 
            // pictureBox1
            // 
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 11;
            // 
            // buttonOpenDataFile
            // 
            this.buttonOpenDataFile.Values.Text = "buttonOpenDataFile";
            this.buttonOpenDataFile.AutoSize = true;
            this.buttonOpenDataFile.Click += new System.EventHandler(this.buttonOpenDataFile_Click);
            this.buttonOpenDataFile.Name = "buttonOpenDataFile";
            this.buttonOpenDataFile.TabIndex = 12;
            // 
            // buttonClearProgramData
            // 
            this.buttonClearProgramData.Values.Text = "buttonClearProgramData";
            this.buttonClearProgramData.AutoSize = true;
            this.buttonClearProgramData.Click += new System.EventHandler(this.buttonClearProgramData_Click);
            this.buttonClearProgramData.Name = "buttonClearProgramData";
            this.buttonClearProgramData.TabIndex = 13;
            // 
            // buttonRestoreFabricalSetting
            // 
            this.buttonRestoreFabricalSetting.Values.Text = "buttonRestoreFabricalSetting";
            this.buttonRestoreFabricalSetting.AutoSize = true;
            this.buttonRestoreFabricalSetting.Click += new System.EventHandler(this.buttonRestoreFabricalSetting_Click);
            this.buttonRestoreFabricalSetting.Name = "buttonRestoreFabricalSetting";
            this.buttonRestoreFabricalSetting.TabIndex = 14;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelAdminWorning, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonClearProgramData, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelRestoreToFabrical, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonRestoreFabricalSetting, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.kryptonBorderEdge6, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelDataDirectory, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.buttonOpenDataFile, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.radioButtonManualPath, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel12, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.manualPathForAllUsers, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.labelCreateBackup, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 1, 6);
            this.tableLayoutPanel2.RowCount = 8;
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.AutoSize = false;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // pageEtykiety
            // 
            this.pageEtykiety.Controls.Add(this.tableLayoutPanel4);
            this.pageEtykiety.Text = "pageEtykiety";
            this.pageEtykiety.UniqueName = "pageEtykiety";
            this.pageEtykiety.Name = "pageEtykiety";
            this.pageEtykiety.TabIndex = 16;
            // 
            // numericPadding
            // 
            this.numericPadding.DecimalPlaces = 1;
            this.numericPadding.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericPadding.Name = "numericPadding";
            this.numericPadding.TabIndex = 17;
            // 
            // labelMarginesInetyckiet
            // 
            this.labelMarginesInetyckiet.Values.Text = "labelMarginesInetyckiet";
            this.labelMarginesInetyckiet.Name = "labelMarginesInetyckiet";
            this.labelMarginesInetyckiet.TabIndex = 18;
            // 
            // buttonRestoreDefaultEtykietSetting
            // 
            this.buttonRestoreDefaultEtykietSetting.Values.Text = "buttonRestoreDefaultEtykietSetting";
            this.buttonRestoreDefaultEtykietSetting.AutoSize = true;
            this.buttonRestoreDefaultEtykietSetting.Name = "buttonRestoreDefaultEtykietSetting";
            this.buttonRestoreDefaultEtykietSetting.TabIndex = 19;
            // 
            // labelEtykietSetting
            // 
            this.labelEtykietSetting.Values.Text = "labelEtykietSetting";
            this.labelEtykietSetting.Name = "labelEtykietSetting";
            this.labelEtykietSetting.TabIndex = 20;
            // 
            // numericOffset
            // 
            this.numericOffset.DecimalPlaces = 1;
            this.numericOffset.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericOffset.Name = "numericOffset";
            this.numericOffset.TabIndex = 21;
            // 
            // numericMarginLeft
            // 
            this.numericMarginLeft.DecimalPlaces = 1;
            this.numericMarginLeft.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericMarginLeft.Name = "numericMarginLeft";
            this.numericMarginLeft.TabIndex = 22;
            // 
            // numericWidth
            // 
            this.numericWidth.DecimalPlaces = 1;
            this.numericWidth.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.TabIndex = 23;
            // 
            // numericHeight
            // 
            this.numericHeight.DecimalPlaces = 1;
            this.numericHeight.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericHeight.Name = "numericHeight";
            this.numericHeight.TabIndex = 24;
            // 
            // numericMarginTop
            // 
            this.numericMarginTop.DecimalPlaces = 1;
            this.numericMarginTop.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericMarginTop.Name = "numericMarginTop";
            this.numericMarginTop.TabIndex = 25;
            // 
            // labelNumerationInfo
            // 
            this.labelNumerationInfo.Values.Text = "labelNumerationInfo";
            this.labelNumerationInfo.Name = "labelNumerationInfo";
            this.labelNumerationInfo.TabIndex = 26;
            // 
            // buttonDown1
            // 
            this.buttonDown1.Values.Text = "buttonDown1";
            this.buttonDown1.AutoSize = true;
            this.buttonDown1.Click += new System.EventHandler(this.buttonDown_Click);
            this.buttonDown1.Name = "buttonDown1";
            this.buttonDown1.TabIndex = 27;
            // 
            // buttonUp1
            // 
            this.buttonUp1.Values.Text = "buttonUp1";
            this.buttonUp1.AutoSize = true;
            this.buttonUp1.Click += new System.EventHandler(this.buttonUp_Click);
            this.buttonUp1.Name = "buttonUp1";
            this.buttonUp1.TabIndex = 28;
            // 
            // textBoxPrzedrostek
            // 
            this.textBoxPrzedrostek.Size = new System.Drawing.Size(200, 20);
            this.textBoxPrzedrostek.TextChanged += new System.EventHandler(this.textBoxPrzedrostek_TextChanged);
            this.textBoxPrzedrostek.Name = "textBoxPrzedrostek";
            this.textBoxPrzedrostek.TabIndex = 29;
            // 
            // labelPrzedrostek
            // 
            this.labelPrzedrostek.Values.Text = "labelPrzedrostek";
            this.labelPrzedrostek.Name = "labelPrzedrostek";
            this.labelPrzedrostek.TabIndex = 30;
            // 
            // Group1
            // 
            this.Group1.AutoSize = true;
            this.Group1.ColumnCount = 2;
            this.Group1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Group1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Group1.Controls.Add(this.labelPrzedrostek, 0, 0);
            this.Group1.Controls.Add(this.buttonUp1, 1, 0);
            this.Group1.Controls.Add(this.textBoxPrzedrostek, 0, 1);
            this.Group1.Controls.Add(this.buttonDown1, 1, 1);
            this.Group1.RowCount = 3;
            this.Group1.Name = "Group1";
            this.Group1.TabIndex = 31;
            // 
            // Group3
            // 
            this.Group3.AutoSize = true;
            this.Group3.ColumnCount = 2;
            this.Group3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Group3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Group3.Controls.Add(this.labelRok, 0, 0);
            this.Group3.Controls.Add(this.buttonUp3, 1, 0);
            this.Group3.Controls.Add(this.labelCurrentYear, 0, 1);
            this.Group3.Controls.Add(this.buttonDown3, 1, 1);
            this.Group3.RowCount = 3;
            this.Group3.Name = "Group3";
            this.Group3.TabIndex = 32;
            // 
            // buttonDown2
            // 
            this.buttonDown2.Values.Text = "buttonDown2";
            this.buttonDown2.AutoSize = true;
            this.buttonDown2.Click += new System.EventHandler(this.buttonDown_Click);
            this.buttonDown2.Name = "buttonDown2";
            this.buttonDown2.TabIndex = 33;
            // 
            // labelNumber
            // 
            this.labelNumber.Values.Text = "labelNumber";
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.TabIndex = 34;
            // 
            // buttonUp2
            // 
            this.buttonUp2.Values.Text = "buttonUp2";
            this.buttonUp2.AutoSize = true;
            this.buttonUp2.Click += new System.EventHandler(this.buttonUp_Click);
            this.buttonUp2.Name = "buttonUp2";
            this.buttonUp2.TabIndex = 35;
            // 
            // numericNumber
            // 
            this.numericNumber.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericNumber.ValueChanged += new System.EventHandler(this.numericNumber_ValueChanged);
            this.numericNumber.Name = "numericNumber";
            this.numericNumber.TabIndex = 36;
            // 
            // NumberLayoutPanel
            // 
            this.NumberLayoutPanel.AutoSize = true;
            this.NumberLayoutPanel.Controls.Add(this.Group1);
            this.NumberLayoutPanel.Controls.Add(this.Group2);
            this.NumberLayoutPanel.Controls.Add(this.Group3);
            this.NumberLayoutPanel.Name = "NumberLayoutPanel";
            this.NumberLayoutPanel.TabIndex = 37;
            // 
            // Group2
            // 
            this.Group2.AutoSize = true;
            this.Group2.ColumnCount = 2;
            this.Group2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Group2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Group2.Controls.Add(this.labelNumber, 0, 0);
            this.Group2.Controls.Add(this.buttonUp2, 1, 0);
            this.Group2.Controls.Add(this.numericNumber, 0, 1);
            this.Group2.Controls.Add(this.buttonDown2, 1, 1);
            this.Group2.RowCount = 3;
            this.Group2.Name = "Group2";
            this.Group2.TabIndex = 38;
            // 
            // buttonDown3
            // 
            this.buttonDown3.Values.Text = "buttonDown3";
            this.buttonDown3.AutoSize = true;
            this.buttonDown3.Click += new System.EventHandler(this.buttonDown_Click);
            this.buttonDown3.Name = "buttonDown3";
            this.buttonDown3.TabIndex = 39;
            // 
            // labelRok
            // 
            this.labelRok.Values.Text = "labelRok";
            this.labelRok.Name = "labelRok";
            this.labelRok.TabIndex = 40;
            // 
            // buttonUp3
            // 
            this.buttonUp3.Values.Text = "buttonUp3";
            this.buttonUp3.AutoSize = true;
            this.buttonUp3.Click += new System.EventHandler(this.buttonUp_Click);
            this.buttonUp3.Name = "buttonUp3";
            this.buttonUp3.TabIndex = 41;
            // 
            // labelCurrentYear
            // 
            this.labelCurrentYear.Values.Text = "labelCurrentYear";
            this.labelCurrentYear.Name = "labelCurrentYear";
            this.labelCurrentYear.TabIndex = 42;
            // 
            // labelNumberExample
            // 
            this.labelNumberExample.Values.Text = "labelNumberExample";
            this.labelNumberExample.Name = "labelNumberExample";
            this.labelNumberExample.TabIndex = 43;
            // 
            // labelExample
            // 
            this.labelExample.Values.Text = "labelExample";
            this.labelExample.Name = "labelExample";
            this.labelExample.TabIndex = 44;
            // 
            // buttonDefaultStructure
            // 
            this.buttonDefaultStructure.Values.Text = "buttonDefaultStructure";
            this.buttonDefaultStructure.AutoSize = true;
            this.buttonDefaultStructure.Click += new System.EventHandler(this.buttonDefaultStructure_Click);
            this.buttonDefaultStructure.Name = "buttonDefaultStructure";
            this.buttonDefaultStructure.TabIndex = 45;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 5;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel6.Controls.Add(this.panelImage, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonAddLogo, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonDefaultImageLogo, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonEmptyLogo, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelImagePath, 4, 0);
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.TabIndex = 46;
            // 
            // pageInterface
            // 
            this.pageInterface.Controls.Add(this.tableLayoutPanel10);
            this.pageInterface.Text = "pageInterface";
            this.pageInterface.UniqueName = "pageInterface";
            this.pageInterface.Name = "pageInterface";
            this.pageInterface.TabIndex = 47;
            // 
            // checkBoxBadaniaObiekuContextMenuKaskadowe
            // 
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.Values.Text = "checkBoxBadaniaObiekuContextMenuKaskadowe";
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.CheckedChanged += new System.EventHandler(this.checkBoxBadaniaObiekuContextMenuKaskadowe_CheckedChanged);
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.Name = "checkBoxBadaniaObiekuContextMenuKaskadowe";
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.TabIndex = 48;
            // 
            // buttonEmptyLogo
            // 
            this.buttonEmptyLogo.Values.Text = "buttonEmptyLogo";
            this.buttonEmptyLogo.AutoSize = true;
            this.buttonEmptyLogo.Click += new System.EventHandler(this.buttonEmptyLogo_Click);
            this.buttonEmptyLogo.Name = "buttonEmptyLogo";
            this.buttonEmptyLogo.TabIndex = 49;
            // 
            // checkBoxAutoUpdate
            // 
            this.checkBoxAutoUpdate.Values.Text = "checkBoxAutoUpdate";
            this.checkBoxAutoUpdate.CheckedChanged += new System.EventHandler(this.checkBoxAutoUpdate_CheckedChanged);
            this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            this.checkBoxAutoUpdate.TabIndex = 50;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.ColumnCount = 3;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.Controls.Add(this.checkBoxUseAutoSave1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDownAutoSaveInterval, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.checkBoxUseAutoSave2, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.checkBoxUseAutoSaveInfo, 0, 1);
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.TabIndex = 51;
            // 
            // checkBoxUseAutoSave1
            // 
            this.checkBoxUseAutoSave1.Values.Text = "checkBoxUseAutoSave1";
            this.checkBoxUseAutoSave1.CheckedChanged += new System.EventHandler(this.checkBoxUseAutoSave1_CheckedChanged);
            this.checkBoxUseAutoSave1.Name = "checkBoxUseAutoSave1";
            this.checkBoxUseAutoSave1.TabIndex = 52;
            // 
            // numericUpDownAutoSaveInterval
            // 
            this.numericUpDownAutoSaveInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownAutoSaveInterval.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.numericUpDownAutoSaveInterval.ValueChanged += new System.EventHandler(this.numericUpDownAutoSaveInterval_ValueChanged);
            this.numericUpDownAutoSaveInterval.Name = "numericUpDownAutoSaveInterval";
            this.numericUpDownAutoSaveInterval.TabIndex = 53;
            // 
            // checkBoxUseAutoSave2
            // 
            this.checkBoxUseAutoSave2.Values.Text = "checkBoxUseAutoSave2";
            this.checkBoxUseAutoSave2.Name = "checkBoxUseAutoSave2";
            this.checkBoxUseAutoSave2.TabIndex = 54;
            // 
            // checkBoxUseAutoSaveInfo
            // 
            this.checkBoxUseAutoSaveInfo.Values.Text = "checkBoxUseAutoSaveInfo";
            this.checkBoxUseAutoSaveInfo.Name = "checkBoxUseAutoSaveInfo";
            this.checkBoxUseAutoSaveInfo.TabIndex = 55;
            // 
            // pageColorSchemat
            // 
            this.pageColorSchemat.Controls.Add(this.tableLayoutPanel3);
            this.pageColorSchemat.Text = "pageColorSchemat";
            this.pageColorSchemat.UniqueName = "pageColorSchemat";
            this.pageColorSchemat.Name = "pageColorSchemat";
            this.pageColorSchemat.TabIndex = 56;
            // 
            // navigatorStyle
            // 
            this.navigatorStyle.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageHeader,
            this.pageTestHeaderTable,
            this.pageTitleRowTable,
            this.pageTestRowTable});
            this.navigatorStyle.SelectedIndex = 0;
            this.navigatorStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigatorStyle.Size = new System.Drawing.Size(600, 300);
            this.navigatorStyle.Name = "navigatorStyle";
            this.navigatorStyle.TabIndex = 57;
            // 
            // pageTestRowTable
            // 
            this.pageTestRowTable.Controls.Add(this.tableLayoutPaneltestRow);
            this.pageTestRowTable.Text = "pageTestRowTable";
            this.pageTestRowTable.UniqueName = "pageTestRowTable";
            this.pageTestRowTable.Name = "pageTestRowTable";
            this.pageTestRowTable.TabIndex = 58;
            // 
            // pageTitleRowTable
            // 
            this.pageTitleRowTable.Controls.Add(this.tableLayoutPageTitleRow);
            this.pageTitleRowTable.Text = "pageTitleRowTable";
            this.pageTitleRowTable.UniqueName = "pageTitleRowTable";
            this.pageTitleRowTable.Name = "pageTitleRowTable";
            this.pageTitleRowTable.TabIndex = 59;
            // 
            // checkBoxUseUserPaletteStyle
            // 
            this.checkBoxUseUserPaletteStyle.Values.Text = "checkBoxUseUserPaletteStyle";
            this.checkBoxUseUserPaletteStyle.CheckedChanged += new System.EventHandler(this.checkBoxUseUserPaletteStyle_CheckedChanged);
            this.checkBoxUseUserPaletteStyle.Name = "checkBoxUseUserPaletteStyle";
            this.checkBoxUseUserPaletteStyle.TabIndex = 60;
            // 
            // pageTestHeaderTable
            // 
            this.pageTestHeaderTable.Controls.Add(this.tableLayoutPanelTableHeader);
            this.pageTestHeaderTable.Text = "pageTestHeaderTable";
            this.pageTestHeaderTable.UniqueName = "pageTestHeaderTable";
            this.pageTestHeaderTable.Name = "pageTestHeaderTable";
            this.pageTestHeaderTable.TabIndex = 61;
            // 
            // tableLayoutPageTitleRow
            // 
            this.tableLayoutPageTitleRow.AutoSize = true;
            this.tableLayoutPageTitleRow.ColumnCount = 4;
            this.tableLayoutPageTitleRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPageTitleRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPageTitleRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPageTitleRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPageTitleRow.Controls.Add(this.labelTitleRowTable, 0, 0);
            this.tableLayoutPageTitleRow.SetColumnSpan(this.labelTitleRowTable, 4);
            this.tableLayoutPageTitleRow.Controls.Add(this.kryptonBorderEdge3, 0, 1);
            this.tableLayoutPageTitleRow.SetColumnSpan(this.kryptonBorderEdge3, 4);
            this.tableLayoutPageTitleRow.Controls.Add(this.labelTitleRowTableFont, 0, 2);
            this.tableLayoutPageTitleRow.Controls.Add(this.kryptonPanel3, 1, 2);
            this.tableLayoutPageTitleRow.Controls.Add(this.buttonTitleRowTextColor, 2, 2);
            this.tableLayoutPageTitleRow.Controls.Add(this.buttonTitleRowBackgroundColor, 3, 2);
            this.tableLayoutPageTitleRow.RowCount = 4;
            this.tableLayoutPageTitleRow.AutoScroll = true;
            this.tableLayoutPageTitleRow.AutoSize = false;
            this.tableLayoutPageTitleRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPageTitleRow.Name = "tableLayoutPageTitleRow";
            this.tableLayoutPageTitleRow.TabIndex = 62;
            // 
            // labelTitleRowTable
            // 
            this.labelTitleRowTable.Values.Text = "labelTitleRowTable";
            this.labelTitleRowTable.Name = "labelTitleRowTable";
            this.labelTitleRowTable.TabIndex = 63;
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.TabIndex = 64;
            // 
            // labelTitleRowTableFont
            // 
            this.labelTitleRowTableFont.Values.Text = "labelTitleRowTableFont";
            this.labelTitleRowTableFont.Name = "labelTitleRowTableFont";
            this.labelTitleRowTableFont.TabIndex = 65;
            // 
            // buttonTitleRowTextColor
            // 
            this.buttonTitleRowTextColor.Values.Text = "buttonTitleRowTextColor";
            this.buttonTitleRowTextColor.Name = "buttonTitleRowTextColor";
            this.buttonTitleRowTextColor.TabIndex = 66;
            // 
            // buttonTitleRowBackgroundColor
            // 
            this.buttonTitleRowBackgroundColor.Values.Text = "buttonTitleRowBackgroundColor";
            this.buttonTitleRowBackgroundColor.Name = "buttonTitleRowBackgroundColor";
            this.buttonTitleRowBackgroundColor.TabIndex = 67;
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.buttonTitleRowFontBold);
            this.kryptonPanel3.Controls.Add(this.buttonTitleRowFontItalic);
            this.kryptonPanel3.Controls.Add(this.buttonTitleRowFontUnderline);
            this.kryptonPanel3.Size = new System.Drawing.Size(100, 30);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.TabIndex = 68;
            // 
            // buttonTitleRowFontItalic
            // 
            this.buttonTitleRowFontItalic.Name = "buttonTitleRowFontItalic";
            this.buttonTitleRowFontItalic.TabIndex = 69;
            // 
            // buttonTitleRowFontUnderline
            // 
            this.buttonTitleRowFontUnderline.Name = "buttonTitleRowFontUnderline";
            this.buttonTitleRowFontUnderline.TabIndex = 70;
            // 
            // buttonTitleRowFontBold
            // 
            this.buttonTitleRowFontBold.Name = "buttonTitleRowFontBold";
            this.buttonTitleRowFontBold.TabIndex = 71;
            // 
            // tableLayoutPaneltestRow
            // 
            this.tableLayoutPaneltestRow.AutoSize = true;
            this.tableLayoutPaneltestRow.ColumnCount = 4;
            this.tableLayoutPaneltestRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPaneltestRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPaneltestRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPaneltestRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPaneltestRow.Controls.Add(this.labeltestRowTable, 0, 0);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.labeltestRowTable, 4);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonBorderEdge4, 0, 1);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.kryptonBorderEdge4, 4);
            this.tableLayoutPaneltestRow.Controls.Add(this.labeltestRowEvaluateOK, 0, 2);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.labeltestRowEvaluateOK, 4);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowOKFont, 0, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonPanel4, 1, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowOKTextColor, 2, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowOKBackgroundColor, 3, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowEvaluateNOK, 0, 4);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.labelTestRowEvaluateNOK, 4);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowNOKFont, 0, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonPanel18, 1, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowNOKTextColor, 2, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowNOKBackgroundColor, 3, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowWorning, 0, 6);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.labelTestRowWorning, 4);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowWorningFont, 0, 7);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonPanel19, 1, 7);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowWorningTextColor, 2, 7);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowWorningBackgroundColor, 3, 7);
            this.tableLayoutPaneltestRow.RowCount = 9;
            this.tableLayoutPaneltestRow.AutoScroll = true;
            this.tableLayoutPaneltestRow.AutoSize = false;
            this.tableLayoutPaneltestRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPaneltestRow.Name = "tableLayoutPaneltestRow";
            this.tableLayoutPaneltestRow.TabIndex = 72;
            // 
            // labeltestRowTable
            // 
            this.labeltestRowTable.Values.Text = "labeltestRowTable";
            this.labeltestRowTable.Name = "labeltestRowTable";
            this.labeltestRowTable.TabIndex = 73;
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.TabIndex = 74;
            // 
            // labelTestRowOKFont
            // 
            this.labelTestRowOKFont.Values.Text = "labelTestRowOKFont";
            this.labelTestRowOKFont.Name = "labelTestRowOKFont";
            this.labelTestRowOKFont.TabIndex = 75;
            // 
            // buttonTestRowOKTextColor
            // 
            this.buttonTestRowOKTextColor.Values.Text = "buttonTestRowOKTextColor";
            this.buttonTestRowOKTextColor.Name = "buttonTestRowOKTextColor";
            this.buttonTestRowOKTextColor.TabIndex = 76;
            // 
            // buttonTestRowOKBackgroundColor
            // 
            this.buttonTestRowOKBackgroundColor.Values.Text = "buttonTestRowOKBackgroundColor";
            this.buttonTestRowOKBackgroundColor.Name = "buttonTestRowOKBackgroundColor";
            this.buttonTestRowOKBackgroundColor.TabIndex = 77;
            // 
            // kryptonPanel4
            // 
            this.kryptonPanel4.Controls.Add(this.buttonTestRowOKFontBold);
            this.kryptonPanel4.Controls.Add(this.buttonTestRowOKFontItalic);
            this.kryptonPanel4.Controls.Add(this.buttonTestRowOKFontUnderline);
            this.kryptonPanel4.Size = new System.Drawing.Size(100, 30);
            this.kryptonPanel4.Name = "kryptonPanel4";
            this.kryptonPanel4.TabIndex = 78;
            // 
            // buttonTestRowOKFontItalic
            // 
            this.buttonTestRowOKFontItalic.Name = "buttonTestRowOKFontItalic";
            this.buttonTestRowOKFontItalic.TabIndex = 79;
            // 
            // buttonTestRowOKFontUnderline
            // 
            this.buttonTestRowOKFontUnderline.Name = "buttonTestRowOKFontUnderline";
            this.buttonTestRowOKFontUnderline.TabIndex = 80;
            // 
            // buttonTestRowOKFontBold
            // 
            this.buttonTestRowOKFontBold.Name = "buttonTestRowOKFontBold";
            this.buttonTestRowOKFontBold.TabIndex = 81;
            // 
            // labeltestRowEvaluateOK
            // 
            this.labeltestRowEvaluateOK.Values.Text = "labeltestRowEvaluateOK";
            this.labeltestRowEvaluateOK.Name = "labeltestRowEvaluateOK";
            this.labeltestRowEvaluateOK.TabIndex = 82;
            // 
            // labelTestRowEvaluateNOK
            // 
            this.labelTestRowEvaluateNOK.Values.Text = "labelTestRowEvaluateNOK";
            this.labelTestRowEvaluateNOK.Name = "labelTestRowEvaluateNOK";
            this.labelTestRowEvaluateNOK.TabIndex = 83;
            // 
            // labelTestRowNOKFont
            // 
            this.labelTestRowNOKFont.Values.Text = "labelTestRowNOKFont";
            this.labelTestRowNOKFont.Name = "labelTestRowNOKFont";
            this.labelTestRowNOKFont.TabIndex = 84;
            // 
            // buttonTestRowNOKBackgroundColor
            // 
            this.buttonTestRowNOKBackgroundColor.Values.Text = "buttonTestRowNOKBackgroundColor";
            this.buttonTestRowNOKBackgroundColor.Name = "buttonTestRowNOKBackgroundColor";
            this.buttonTestRowNOKBackgroundColor.TabIndex = 85;
            // 
            // buttonTestRowNOKTextColor
            // 
            this.buttonTestRowNOKTextColor.Values.Text = "buttonTestRowNOKTextColor";
            this.buttonTestRowNOKTextColor.Name = "buttonTestRowNOKTextColor";
            this.buttonTestRowNOKTextColor.TabIndex = 86;
            // 
            // labelTestRowWorning
            // 
            this.labelTestRowWorning.Values.Text = "labelTestRowWorning";
            this.labelTestRowWorning.Name = "labelTestRowWorning";
            this.labelTestRowWorning.TabIndex = 87;
            // 
            // labelTestRowWorningFont
            // 
            this.labelTestRowWorningFont.Values.Text = "labelTestRowWorningFont";
            this.labelTestRowWorningFont.Name = "labelTestRowWorningFont";
            this.labelTestRowWorningFont.TabIndex = 88;
            // 
            // buttonTestRowWorningTextColor
            // 
            this.buttonTestRowWorningTextColor.Values.Text = "buttonTestRowWorningTextColor";
            this.buttonTestRowWorningTextColor.Name = "buttonTestRowWorningTextColor";
            this.buttonTestRowWorningTextColor.TabIndex = 89;
            // 
            // buttonTestRowWorningBackgroundColor
            // 
            this.buttonTestRowWorningBackgroundColor.Values.Text = "buttonTestRowWorningBackgroundColor";
            this.buttonTestRowWorningBackgroundColor.Name = "buttonTestRowWorningBackgroundColor";
            this.buttonTestRowWorningBackgroundColor.TabIndex = 90;
            // 
            // tableLayoutPanelTableHeader
            // 
            this.tableLayoutPanelTableHeader.AutoSize = true;
            this.tableLayoutPanelTableHeader.ColumnCount = 4;
            this.tableLayoutPanelTableHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTableHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTableHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTableHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTableHeader.Controls.Add(this.labelHeaderTestTable, 0, 0);
            this.tableLayoutPanelTableHeader.SetColumnSpan(this.labelHeaderTestTable, 4);
            this.tableLayoutPanelTableHeader.Controls.Add(this.kryptonBorderEdge5, 0, 1);
            this.tableLayoutPanelTableHeader.SetColumnSpan(this.kryptonBorderEdge5, 4);
            this.tableLayoutPanelTableHeader.Controls.Add(this.labelHeaderTestTableFont, 0, 2);
            this.tableLayoutPanelTableHeader.Controls.Add(this.kryptonPanel7, 1, 2);
            this.tableLayoutPanelTableHeader.Controls.Add(this.buttonHeaderTestTableTextColor, 2, 2);
            this.tableLayoutPanelTableHeader.Controls.Add(this.buttonHeaderTestTableBackgroundColor, 3, 2);
            this.tableLayoutPanelTableHeader.RowCount = 4;
            this.tableLayoutPanelTableHeader.AutoScroll = true;
            this.tableLayoutPanelTableHeader.AutoSize = false;
            this.tableLayoutPanelTableHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTableHeader.Name = "tableLayoutPanelTableHeader";
            this.tableLayoutPanelTableHeader.TabIndex = 91;
            // 
            // labelHeaderTestTable
            // 
            this.labelHeaderTestTable.Values.Text = "labelHeaderTestTable";
            this.labelHeaderTestTable.Name = "labelHeaderTestTable";
            this.labelHeaderTestTable.TabIndex = 92;
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.TabIndex = 93;
            // 
            // labelHeaderTestTableFont
            // 
            this.labelHeaderTestTableFont.Values.Text = "labelHeaderTestTableFont";
            this.labelHeaderTestTableFont.Name = "labelHeaderTestTableFont";
            this.labelHeaderTestTableFont.TabIndex = 94;
            // 
            // buttonHeaderTestTableTextColor
            // 
            this.buttonHeaderTestTableTextColor.Values.Text = "buttonHeaderTestTableTextColor";
            this.buttonHeaderTestTableTextColor.Name = "buttonHeaderTestTableTextColor";
            this.buttonHeaderTestTableTextColor.TabIndex = 95;
            // 
            // buttonHeaderTestTableBackgroundColor
            // 
            this.buttonHeaderTestTableBackgroundColor.Values.Text = "buttonHeaderTestTableBackgroundColor";
            this.buttonHeaderTestTableBackgroundColor.Name = "buttonHeaderTestTableBackgroundColor";
            this.buttonHeaderTestTableBackgroundColor.TabIndex = 96;
            // 
            // kryptonPanel7
            // 
            this.kryptonPanel7.Controls.Add(this.buttonHeaderTestTableFontBold);
            this.kryptonPanel7.Controls.Add(this.buttonHeaderTestTableFontItalic);
            this.kryptonPanel7.Controls.Add(this.buttonHeaderTestTableFontUnderline);
            this.kryptonPanel7.Size = new System.Drawing.Size(100, 30);
            this.kryptonPanel7.Name = "kryptonPanel7";
            this.kryptonPanel7.TabIndex = 97;
            // 
            // buttonHeaderTestTableFontItalic
            // 
            this.buttonHeaderTestTableFontItalic.Name = "buttonHeaderTestTableFontItalic";
            this.buttonHeaderTestTableFontItalic.TabIndex = 98;
            // 
            // buttonHeaderTestTableFontUnderline
            // 
            this.buttonHeaderTestTableFontUnderline.Name = "buttonHeaderTestTableFontUnderline";
            this.buttonHeaderTestTableFontUnderline.TabIndex = 99;
            // 
            // buttonHeaderTestTableFontBold
            // 
            this.buttonHeaderTestTableFontBold.Name = "buttonHeaderTestTableFontBold";
            this.buttonHeaderTestTableFontBold.TabIndex = 100;
            // 
            // buttonResetUserStyl
            // 
            this.buttonResetUserStyl.Values.Text = "buttonResetUserStyl";
            this.buttonResetUserStyl.AutoSize = true;
            this.buttonResetUserStyl.Click += new System.EventHandler(this.buttonResetUserStyl_Click);
            this.buttonResetUserStyl.Name = "buttonResetUserStyl";
            this.buttonResetUserStyl.TabIndex = 101;
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.Add(this.tableLayoutPanelHeaders);
            this.pageHeader.Text = "pageHeader";
            this.pageHeader.UniqueName = "pageHeader";
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.TabIndex = 102;
            // 
            // tableLayoutPanelHeaders
            // 
            this.tableLayoutPanelHeaders.AutoSize = true;
            this.tableLayoutPanelHeaders.ColumnCount = 4;
            this.tableLayoutPanelHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader1, 0, 0);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader1FontStyl, 1, 0);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel9, 2, 0);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader1TextColor, 3, 0);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel15, 0, 1);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader1Alligment, 1, 1);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel10, 2, 1);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader1BackgroundColor, 3, 1);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonBorderEdge7, 0, 2);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.kryptonBorderEdge7, 4);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader2, 0, 3);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader2FontStyl, 1, 3);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel11, 2, 3);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader2TextColor, 3, 3);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel16, 0, 4);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader2Alligment, 1, 4);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel12, 2, 4);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader2BackgroundColor, 3, 4);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonBorderEdge8, 0, 5);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.kryptonBorderEdge8, 4);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader3, 0, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader3FontStyl, 1, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel13, 2, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader3TextColor, 3, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel17, 0, 7);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader3Alligment, 1, 7);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel14, 2, 7);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader3BackgroundColor, 3, 7);
            this.tableLayoutPanelHeaders.RowCount = 9;
            this.tableLayoutPanelHeaders.AutoScroll = true;
            this.tableLayoutPanelHeaders.AutoSize = false;
            this.tableLayoutPanelHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHeaders.Name = "tableLayoutPanelHeaders";
            this.tableLayoutPanelHeaders.TabIndex = 103;
            // 
            // labelHeader1
            // 
            this.labelHeader1.Values.Text = "labelHeader1";
            this.labelHeader1.Name = "labelHeader1";
            this.labelHeader1.TabIndex = 104;
            // 
            // labelHeader1FontStyl
            // 
            this.labelHeader1FontStyl.Values.Text = "labelHeader1FontStyl";
            this.labelHeader1FontStyl.Name = "labelHeader1FontStyl";
            this.labelHeader1FontStyl.TabIndex = 105;
            // 
            // kryptonPanel9
            // 
            this.kryptonPanel9.Controls.Add(this.buttonHeader1Bold);
            this.kryptonPanel9.Controls.Add(this.buttonHeader1Italic);
            this.kryptonPanel9.Controls.Add(this.buttonHeader1Underline);
            this.kryptonPanel9.Size = new System.Drawing.Size(100, 30);
            this.kryptonPanel9.Name = "kryptonPanel9";
            this.kryptonPanel9.TabIndex = 106;
            // 
            // buttonHeader1Italic
            // 
            this.buttonHeader1Italic.Name = "buttonHeader1Italic";
            this.buttonHeader1Italic.TabIndex = 107;
            // 
            // buttonHeader1Underline
            // 
            this.buttonHeader1Underline.Name = "buttonHeader1Underline";
            this.buttonHeader1Underline.TabIndex = 108;
            // 
            // buttonHeader1Bold
            // 
            this.buttonHeader1Bold.Name = "buttonHeader1Bold";
            this.buttonHeader1Bold.TabIndex = 109;
            // 
            // labelHeader1Alligment
            // 
            this.labelHeader1Alligment.Values.Text = "labelHeader1Alligment";
            this.labelHeader1Alligment.Name = "labelHeader1Alligment";
            this.labelHeader1Alligment.TabIndex = 110;
            // 
            // kryptonPanel10
            // 
            this.kryptonPanel10.Controls.Add(this.buttonHeader1Left);
            this.kryptonPanel10.Controls.Add(this.buttonHeader1Center);
            this.kryptonPanel10.Controls.Add(this.buttonHeader1Right);
            this.kryptonPanel10.Size = new System.Drawing.Size(100, 30);
            this.kryptonPanel10.Name = "kryptonPanel10";
            this.kryptonPanel10.TabIndex = 111;
            // 
            // buttonHeader1Right
            // 
            this.buttonHeader1Right.Name = "buttonHeader1Right";
            this.buttonHeader1Right.TabIndex = 112;
            // 
            // buttonHeader1Center
            // 
            this.buttonHeader1Center.Name = "buttonHeader1Center";
            this.buttonHeader1Center.TabIndex = 113;
            // 
            // buttonHeader1Left
            // 
            this.buttonHeader1Left.Name = "buttonHeader1Left";
            this.buttonHeader1Left.TabIndex = 114;
            // 
            // buttonHeader1BackgroundColor
            // 
            this.buttonHeader1BackgroundColor.Values.Text = "buttonHeader1BackgroundColor";
            this.buttonHeader1BackgroundColor.Name = "buttonHeader1BackgroundColor";
            this.buttonHeader1BackgroundColor.TabIndex = 115;
            // 
            // buttonHeader1TextColor
            // 
            this.buttonHeader1TextColor.Values.Text = "buttonHeader1TextColor";
            this.buttonHeader1TextColor.Name = "buttonHeader1TextColor";
            this.buttonHeader1TextColor.TabIndex = 116;
            // 
            // labelHeader2
            // 
            this.labelHeader2.Values.Text = "labelHeader2";
            this.labelHeader2.Name = "labelHeader2";
            this.labelHeader2.TabIndex = 117;
            // 
            // labelHeader2FontStyl
            // 
            this.labelHeader2FontStyl.Values.Text = "labelHeader2FontStyl";
            this.labelHeader2FontStyl.Name = "labelHeader2FontStyl";
            this.labelHeader2FontStyl.TabIndex = 118;
            // 
            // labelHeader2Alligment
            // 
            this.labelHeader2Alligment.Values.Text = "labelHeader2Alligment";
            this.labelHeader2Alligment.Name = "labelHeader2Alligment";
            this.labelHeader2Alligment.TabIndex = 119;
            // 
            // kryptonPanel11
            // 
            this.kryptonPanel11.Controls.Add(this.buttonHeader2Bold);
            this.kryptonPanel11.Controls.Add(this.buttonHeader2Italic);
            this.kryptonPanel11.Controls.Add(this.buttonHeader2Underline);
            this.kryptonPanel11.Size = new System.Drawing.Size(100, 30);
            this.kryptonPanel11.Name = "kryptonPanel11";
            this.kryptonPanel11.TabIndex = 120;
            // 
            // buttonHeader2Italic
            // 
            this.buttonHeader2Italic.Name = "buttonHeader2Italic";
            this.buttonHeader2Italic.TabIndex = 121;
            // 
            // buttonHeader2Underline
            // 
            this.buttonHeader2Underline.Name = "buttonHeader2Underline";
            this.buttonHeader2Underline.TabIndex = 122;
            // 
            // buttonHeader2Bold
            // 
            this.buttonHeader2Bold.Name = "buttonHeader2Bold";
            this.buttonHeader2Bold.TabIndex = 123;
            // 
            // kryptonPanel12
            // 
            this.kryptonPanel12.Controls.Add(this.buttonHeader2Left);
            this.kryptonPanel12.Controls.Add(this.buttonHeader2Center);
            this.kryptonPanel12.Controls.Add(this.buttonHeader2Right);
            this.kryptonPanel12.Size = new System.Drawing.Size(100, 30);
            this.kryptonPanel12.Name = "kryptonPanel12";
            this.kryptonPanel12.TabIndex = 124;
            // 
            // buttonHeader2Right
            // 
            this.buttonHeader2Right.Name = "buttonHeader2Right";
            this.buttonHeader2Right.TabIndex = 125;
            // 
            // buttonHeader2Center
            // 
            this.buttonHeader2Center.Name = "buttonHeader2Center";
            this.buttonHeader2Center.TabIndex = 126;
            // 
            // buttonHeader2Left
            // 
            this.buttonHeader2Left.Name = "buttonHeader2Left";
            this.buttonHeader2Left.TabIndex = 127;
            // 
            // buttonHeader2TextColor
            // 
            this.buttonHeader2TextColor.Values.Text = "buttonHeader2TextColor";
            this.buttonHeader2TextColor.Name = "buttonHeader2TextColor";
            this.buttonHeader2TextColor.TabIndex = 128;
            // 
            // buttonHeader2BackgroundColor
            // 
            this.buttonHeader2BackgroundColor.Values.Text = "buttonHeader2BackgroundColor";
            this.buttonHeader2BackgroundColor.Name = "buttonHeader2BackgroundColor";
            this.buttonHeader2BackgroundColor.TabIndex = 129;
            // 
            // labelHeader3
            // 
            this.labelHeader3.Values.Text = "labelHeader3";
            this.labelHeader3.Name = "labelHeader3";
            this.labelHeader3.TabIndex = 130;
            // 
            // labelHeader3FontStyl
            // 
            this.labelHeader3FontStyl.Values.Text = "labelHeader3FontStyl";
            this.labelHeader3FontStyl.Name = "labelHeader3FontStyl";
            this.labelHeader3FontStyl.TabIndex = 131;
            // 
            // labelHeader3Alligment
            // 
            this.labelHeader3Alligment.Values.Text = "labelHeader3Alligment";
            this.labelHeader3Alligment.Name = "labelHeader3Alligment";
            this.labelHeader3Alligment.TabIndex = 132;
            // 
            // kryptonPanel13
            // 
            this.kryptonPanel13.Controls.Add(this.buttonHeader3Bold);
            this.kryptonPanel13.Controls.Add(this.buttonHeader3Italic);
            this.kryptonPanel13.Controls.Add(this.buttonHeader3Underline);
            this.kryptonPanel13.Size = new System.Drawing.Size(100, 30);
            this.kryptonPanel13.Name = "kryptonPanel13";
            this.kryptonPanel13.TabIndex = 133;
            // 
            // buttonHeader3Italic
            // 
            this.buttonHeader3Italic.Name = "buttonHeader3Italic";
            this.buttonHeader3Italic.TabIndex = 134;
            // 
            // buttonHeader3Underline
            // 
            this.buttonHeader3Underline.Name = "buttonHeader3Underline";
            this.buttonHeader3Underline.TabIndex = 135;
            // 
            // buttonHeader3Bold
            // 
            this.buttonHeader3Bold.Name = "buttonHeader3Bold";
            this.buttonHeader3Bold.TabIndex = 136;
            // 
            // kryptonPanel14
            // 
            this.kryptonPanel14.Controls.Add(this.buttonHeader3Left);
            this.kryptonPanel14.Controls.Add(this.buttonHeader3Center);
            this.kryptonPanel14.Controls.Add(this.buttonHeader3Right);
            this.kryptonPanel14.Size = new System.Drawing.Size(100, 30);
            this.kryptonPanel14.Name = "kryptonPanel14";
            this.kryptonPanel14.TabIndex = 137;
            // 
            // buttonHeader3Right
            // 
            this.buttonHeader3Right.Name = "buttonHeader3Right";
            this.buttonHeader3Right.TabIndex = 138;
            // 
            // buttonHeader3Center
            // 
            this.buttonHeader3Center.Name = "buttonHeader3Center";
            this.buttonHeader3Center.TabIndex = 139;
            // 
            // buttonHeader3Left
            // 
            this.buttonHeader3Left.Name = "buttonHeader3Left";
            this.buttonHeader3Left.TabIndex = 140;
            // 
            // buttonHeader3TextColor
            // 
            this.buttonHeader3TextColor.Values.Text = "buttonHeader3TextColor";
            this.buttonHeader3TextColor.Name = "buttonHeader3TextColor";
            this.buttonHeader3TextColor.TabIndex = 141;
            // 
            // buttonHeader3BackgroundColor
            // 
            this.buttonHeader3BackgroundColor.Values.Text = "buttonHeader3BackgroundColor";
            this.buttonHeader3BackgroundColor.Name = "buttonHeader3BackgroundColor";
            this.buttonHeader3BackgroundColor.TabIndex = 142;
            // 
            // kryptonBorderEdge7
            // 
            this.kryptonBorderEdge7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge7.Name = "kryptonBorderEdge7";
            this.kryptonBorderEdge7.TabIndex = 143;
            // 
            // kryptonBorderEdge8
            // 
            this.kryptonBorderEdge8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge8.Name = "kryptonBorderEdge8";
            this.kryptonBorderEdge8.TabIndex = 144;
            // 
            // protocolNumeration
            // 
            this.protocolNumeration.Values.Text = "protocolNumeration";
            this.protocolNumeration.Name = "protocolNumeration";
            this.protocolNumeration.TabIndex = 145;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.Controls.Add(this.labelNumerationInfo, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.NumberLayoutPanel, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.labelNumberExample, 0, 2);
            this.tableLayoutPanel9.Controls.Add(this.labelExample, 0, 3);
            this.tableLayoutPanel9.Controls.Add(this.buttonDefaultStructure, 0, 4);
            this.tableLayoutPanel9.RowCount = 6;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.TabIndex = 146;
            // 
            // groupLogo
            // 
            this.groupLogo.Values.Text = "groupLogo";
            this.groupLogo.Name = "groupLogo";
            this.groupLogo.TabIndex = 147;
            // 
            // labelAutoSave
            // 
            this.labelAutoSave.Values.Text = "labelAutoSave";
            this.labelAutoSave.Name = "labelAutoSave";
            this.labelAutoSave.TabIndex = 148;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel10.Controls.Add(this.checkBoxBadaniaObiekuContextMenuKaskadowe, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.checkBoxAutoUpdate, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.checkBoxCompatibleWithMPI530, 0, 2);
            this.tableLayoutPanel10.RowCount = 4;
            this.tableLayoutPanel10.AutoScroll = true;
            this.tableLayoutPanel10.AutoSize = false;
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.TabIndex = 149;
            // 
            // checkBoxCompatibleWithMPI530
            // 
            this.checkBoxCompatibleWithMPI530.Values.Text = "checkBoxCompatibleWithMPI530";
            this.checkBoxCompatibleWithMPI530.CheckedChanged += new System.EventHandler(this.checkBoxCompatibleWithMPI530_CheckedChanged);
            this.checkBoxCompatibleWithMPI530.Name = "checkBoxCompatibleWithMPI530";
            this.checkBoxCompatibleWithMPI530.TabIndex = 150;
            // 
            // buttonCreateBackup
            // 
            this.buttonCreateBackup.Values.Text = "buttonCreateBackup";
            this.buttonCreateBackup.AutoSize = true;
            this.buttonCreateBackup.Click += new System.EventHandler(this.buttonCreateBackup_Click);
            this.buttonCreateBackup.Name = "buttonCreateBackup";
            this.buttonCreateBackup.TabIndex = 151;
            // 
            // buttonRestoreBackup
            // 
            this.buttonRestoreBackup.Values.Text = "buttonRestoreBackup";
            this.buttonRestoreBackup.AutoSize = true;
            this.buttonRestoreBackup.Click += new System.EventHandler(this.buttonRestoreBackup_Click);
            this.buttonRestoreBackup.Name = "buttonRestoreBackup";
            this.buttonRestoreBackup.TabIndex = 152;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.AutoSize = true;
            this.tableLayoutPanel11.ColumnCount = 3;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel11.Controls.Add(this.kryptonPanel1, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.buttonOk, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.buttonCancel, 2, 0);
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.TabIndex = 153;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Size = new System.Drawing.Size(10, 10);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.TabIndex = 154;
            // 
            // kryptonPanel15
            // 
            this.kryptonPanel15.Name = "kryptonPanel15";
            this.kryptonPanel15.TabIndex = 155;
            // 
            // kryptonPanel16
            // 
            this.kryptonPanel16.Name = "kryptonPanel16";
            this.kryptonPanel16.TabIndex = 156;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.checkBoxUseUserPaletteStyle, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelUserPaletteStyle, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonResetUserStyl, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.navigatorStyle, 0, 1);
            this.tableLayoutPanel3.SetColumnSpan(this.navigatorStyle, 3);
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.AutoScroll = true;
            this.tableLayoutPanel3.AutoSize = false;
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.TabIndex = 157;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.labelEtykietSetting, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonRestoreDefaultEtykietSetting, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelMarginesInetyckiet, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.kryptonPanel2, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelWidth, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.numericWidth, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelHeight, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.numericHeight, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelMarginLeft, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.numericMarginLeft, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.labelMarginTop, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.numericMarginTop, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.labelOffset, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.numericOffset, 1, 6);
            this.tableLayoutPanel4.Controls.Add(this.labelPadding, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.numericPadding, 1, 7);
            this.tableLayoutPanel4.RowCount = 9;
            this.tableLayoutPanel4.AutoScroll = true;
            this.tableLayoutPanel4.AutoSize = false;
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.TabIndex = 158;
            // 
            // kryptonPanel17
            // 
            this.kryptonPanel17.Name = "kryptonPanel17";
            this.kryptonPanel17.TabIndex = 159;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.TabIndex = 160;
            // 
            // labelRestoreToFabrical
            // 
            this.labelRestoreToFabrical.Values.Text = "labelRestoreToFabrical";
            this.labelRestoreToFabrical.Name = "labelRestoreToFabrical";
            this.labelRestoreToFabrical.TabIndex = 161;
            // 
            // kryptonPanel18
            // 
            this.kryptonPanel18.Name = "kryptonPanel18";
            this.kryptonPanel18.TabIndex = 162;
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.TabIndex = 163;
            // 
            // kryptonPanel19
            // 
            this.kryptonPanel19.Name = "kryptonPanel19";
            this.kryptonPanel19.TabIndex = 164;
            // 
            // labelDataDirectory
            // 
            this.labelDataDirectory.Values.Text = "labelDataDirectory";
            this.labelDataDirectory.Name = "labelDataDirectory";
            this.labelDataDirectory.TabIndex = 165;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.buttonCreateBackup, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonRestoreBackup, 1, 0);
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.TabIndex = 166;
            // 
            // labelUserPaletteStyle
            // 
            this.labelUserPaletteStyle.Values.Text = "labelUserPaletteStyle";
            this.labelUserPaletteStyle.Name = "labelUserPaletteStyle";
            this.labelUserPaletteStyle.TabIndex = 167;
            // 
            // kryptonButtonSetManualPath
            // 
            this.kryptonButtonSetManualPath.Values.Text = "kryptonButtonSetManualPath";
            this.kryptonButtonSetManualPath.AutoSize = true;
            this.kryptonButtonSetManualPath.Click += new System.EventHandler(this.kryptonButtonSetManualPath_Click);
            this.kryptonButtonSetManualPath.Name = "kryptonButtonSetManualPath";
            this.kryptonButtonSetManualPath.TabIndex = 168;
            // 
            // textBoxManualPath
            // 
            this.textBoxManualPath.Size = new System.Drawing.Size(200, 20);
            this.textBoxManualPath.Name = "textBoxManualPath";
            this.textBoxManualPath.TabIndex = 169;
            // 
            // labelCreateBackup
            // 
            this.labelCreateBackup.Values.Text = "labelCreateBackup";
            this.labelCreateBackup.Name = "labelCreateBackup";
            this.labelCreateBackup.TabIndex = 170;
            // 
            // radioButtonManualPath
            // 
            this.radioButtonManualPath.Values.Text = "radioButtonManualPath";
            this.radioButtonManualPath.CheckedChanged += new System.EventHandler(this.radioButtonManualPath_CheckedChanged);
            this.radioButtonManualPath.Name = "radioButtonManualPath";
            this.radioButtonManualPath.TabIndex = 171;
            // 
            // manualPathForAllUsers
            // 
            this.manualPathForAllUsers.Values.Text = "manualPathForAllUsers";
            this.manualPathForAllUsers.Name = "manualPathForAllUsers";
            this.manualPathForAllUsers.TabIndex = 172;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel12.Controls.Add(this.textBoxManualPath, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.kryptonButtonSetManualPath, 1, 0);
            this.tableLayoutPanel12.RowCount = 2;
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.TabIndex = 173;
            // 
            // pictureBox2
            // 
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.Size = new System.Drawing.Size(48, 48);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabIndex = 174;
            // 
            // panelImage
            // 
            this.panelImage.AutoSize = true;
            this.panelImage.Controls.Add(this.pictureBoxLogo);
            this.panelImage.AutoSize = false;
            this.panelImage.Size = new System.Drawing.Size(200, 80);
            this.panelImage.Name = "panelImage";
            this.panelImage.TabIndex = 175;
            // 
            // labelWidth
            // 
            this.labelWidth.Values.Text = "labelWidth";
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.TabIndex = 176;
            // 
            // labelHeight
            // 
            this.labelHeight.Values.Text = "labelHeight";
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.TabIndex = 177;
            // 
            // labelMarginLeft
            // 
            this.labelMarginLeft.Values.Text = "labelMarginLeft";
            this.labelMarginLeft.Name = "labelMarginLeft";
            this.labelMarginLeft.TabIndex = 178;
            // 
            // labelMarginTop
            // 
            this.labelMarginTop.Values.Text = "labelMarginTop";
            this.labelMarginTop.Name = "labelMarginTop";
            this.labelMarginTop.TabIndex = 179;
            // 
            // labelOffset
            // 
            this.labelOffset.Values.Text = "labelOffset";
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.TabIndex = 180;
            // 
            // labelPadding
            // 
            this.labelPadding.Values.Text = "labelPadding";
            this.labelPadding.Name = "labelPadding";
            this.labelPadding.TabIndex = 181;
            // 
            // buttonHeader1Bold
            // 
            this.buttonHeader1Bold.Location = new System.Drawing.Point(0, 2);
            this.buttonHeader1Bold.Name = "buttonHeader1Bold";
            this.buttonHeader1Bold.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader1Bold.Values.Text = "B";
            // 
            // buttonHeader1Italic
            // 
            this.buttonHeader1Italic.Location = new System.Drawing.Point(32, 2);
            this.buttonHeader1Italic.Name = "buttonHeader1Italic";
            this.buttonHeader1Italic.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader1Italic.Values.Text = "I";
            // 
            // buttonHeader1Underline
            // 
            this.buttonHeader1Underline.Location = new System.Drawing.Point(64, 2);
            this.buttonHeader1Underline.Name = "buttonHeader1Underline";
            this.buttonHeader1Underline.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader1Underline.Values.Text = "U";
            // 
            // buttonHeader1Left
            // 
            this.buttonHeader1Left.Location = new System.Drawing.Point(0, 2);
            this.buttonHeader1Left.Name = "buttonHeader1Left";
            this.buttonHeader1Left.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader1Left.Values.Text = "L";
            // 
            // buttonHeader1Center
            // 
            this.buttonHeader1Center.Location = new System.Drawing.Point(32, 2);
            this.buttonHeader1Center.Name = "buttonHeader1Center";
            this.buttonHeader1Center.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader1Center.Values.Text = "C";
            // 
            // buttonHeader1Right
            // 
            this.buttonHeader1Right.Location = new System.Drawing.Point(64, 2);
            this.buttonHeader1Right.Name = "buttonHeader1Right";
            this.buttonHeader1Right.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader1Right.Values.Text = "R";
            // 
            // buttonHeader2Bold
            // 
            this.buttonHeader2Bold.Location = new System.Drawing.Point(0, 2);
            this.buttonHeader2Bold.Name = "buttonHeader2Bold";
            this.buttonHeader2Bold.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader2Bold.Values.Text = "B";
            // 
            // buttonHeader2Italic
            // 
            this.buttonHeader2Italic.Location = new System.Drawing.Point(32, 2);
            this.buttonHeader2Italic.Name = "buttonHeader2Italic";
            this.buttonHeader2Italic.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader2Italic.Values.Text = "I";
            // 
            // buttonHeader2Underline
            // 
            this.buttonHeader2Underline.Location = new System.Drawing.Point(64, 2);
            this.buttonHeader2Underline.Name = "buttonHeader2Underline";
            this.buttonHeader2Underline.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader2Underline.Values.Text = "U";
            // 
            // buttonHeader2Left
            // 
            this.buttonHeader2Left.Location = new System.Drawing.Point(0, 2);
            this.buttonHeader2Left.Name = "buttonHeader2Left";
            this.buttonHeader2Left.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader2Left.Values.Text = "L";
            // 
            // buttonHeader2Center
            // 
            this.buttonHeader2Center.Location = new System.Drawing.Point(32, 2);
            this.buttonHeader2Center.Name = "buttonHeader2Center";
            this.buttonHeader2Center.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader2Center.Values.Text = "C";
            // 
            // buttonHeader2Right
            // 
            this.buttonHeader2Right.Location = new System.Drawing.Point(64, 2);
            this.buttonHeader2Right.Name = "buttonHeader2Right";
            this.buttonHeader2Right.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader2Right.Values.Text = "R";
            // 
            // buttonHeader3Bold
            // 
            this.buttonHeader3Bold.Location = new System.Drawing.Point(0, 2);
            this.buttonHeader3Bold.Name = "buttonHeader3Bold";
            this.buttonHeader3Bold.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader3Bold.Values.Text = "B";
            // 
            // buttonHeader3Italic
            // 
            this.buttonHeader3Italic.Location = new System.Drawing.Point(32, 2);
            this.buttonHeader3Italic.Name = "buttonHeader3Italic";
            this.buttonHeader3Italic.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader3Italic.Values.Text = "I";
            // 
            // buttonHeader3Underline
            // 
            this.buttonHeader3Underline.Location = new System.Drawing.Point(64, 2);
            this.buttonHeader3Underline.Name = "buttonHeader3Underline";
            this.buttonHeader3Underline.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader3Underline.Values.Text = "U";
            // 
            // buttonHeader3Left
            // 
            this.buttonHeader3Left.Location = new System.Drawing.Point(0, 2);
            this.buttonHeader3Left.Name = "buttonHeader3Left";
            this.buttonHeader3Left.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader3Left.Values.Text = "L";
            // 
            // buttonHeader3Center
            // 
            this.buttonHeader3Center.Location = new System.Drawing.Point(32, 2);
            this.buttonHeader3Center.Name = "buttonHeader3Center";
            this.buttonHeader3Center.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader3Center.Values.Text = "C";
            // 
            // buttonHeader3Right
            // 
            this.buttonHeader3Right.Location = new System.Drawing.Point(64, 2);
            this.buttonHeader3Right.Name = "buttonHeader3Right";
            this.buttonHeader3Right.Size = new System.Drawing.Size(30, 25);
            this.buttonHeader3Right.Values.Text = "R";
            // 
            // buttonHeaderTestTableFontBold
            // 
            this.buttonHeaderTestTableFontBold.Location = new System.Drawing.Point(0, 2);
            this.buttonHeaderTestTableFontBold.Name = "buttonHeaderTestTableFontBold";
            this.buttonHeaderTestTableFontBold.Size = new System.Drawing.Size(30, 25);
            this.buttonHeaderTestTableFontBold.Values.Text = "B";
            // 
            // buttonHeaderTestTableFontItalic
            // 
            this.buttonHeaderTestTableFontItalic.Location = new System.Drawing.Point(32, 2);
            this.buttonHeaderTestTableFontItalic.Name = "buttonHeaderTestTableFontItalic";
            this.buttonHeaderTestTableFontItalic.Size = new System.Drawing.Size(30, 25);
            this.buttonHeaderTestTableFontItalic.Values.Text = "I";
            // 
            // buttonHeaderTestTableFontUnderline
            // 
            this.buttonHeaderTestTableFontUnderline.Location = new System.Drawing.Point(64, 2);
            this.buttonHeaderTestTableFontUnderline.Name = "buttonHeaderTestTableFontUnderline";
            this.buttonHeaderTestTableFontUnderline.Size = new System.Drawing.Size(30, 25);
            this.buttonHeaderTestTableFontUnderline.Values.Text = "U";
            // 
            // buttonTitleRowFontBold
            // 
            this.buttonTitleRowFontBold.Location = new System.Drawing.Point(0, 2);
            this.buttonTitleRowFontBold.Name = "buttonTitleRowFontBold";
            this.buttonTitleRowFontBold.Size = new System.Drawing.Size(30, 25);
            this.buttonTitleRowFontBold.Values.Text = "B";
            // 
            // buttonTitleRowFontItalic
            // 
            this.buttonTitleRowFontItalic.Location = new System.Drawing.Point(32, 2);
            this.buttonTitleRowFontItalic.Name = "buttonTitleRowFontItalic";
            this.buttonTitleRowFontItalic.Size = new System.Drawing.Size(30, 25);
            this.buttonTitleRowFontItalic.Values.Text = "I";
            // 
            // buttonTitleRowFontUnderline
            // 
            this.buttonTitleRowFontUnderline.Location = new System.Drawing.Point(64, 2);
            this.buttonTitleRowFontUnderline.Name = "buttonTitleRowFontUnderline";
            this.buttonTitleRowFontUnderline.Size = new System.Drawing.Size(30, 25);
            this.buttonTitleRowFontUnderline.Values.Text = "U";
            // 
            // buttonTestRowOKFontBold
            // 
            this.buttonTestRowOKFontBold.Location = new System.Drawing.Point(0, 2);
            this.buttonTestRowOKFontBold.Name = "buttonTestRowOKFontBold";
            this.buttonTestRowOKFontBold.Size = new System.Drawing.Size(30, 25);
            this.buttonTestRowOKFontBold.Values.Text = "B";
            // 
            // buttonTestRowOKFontItalic
            // 
            this.buttonTestRowOKFontItalic.Location = new System.Drawing.Point(32, 2);
            this.buttonTestRowOKFontItalic.Name = "buttonTestRowOKFontItalic";
            this.buttonTestRowOKFontItalic.Size = new System.Drawing.Size(30, 25);
            this.buttonTestRowOKFontItalic.Values.Text = "I";
            // 
            // buttonTestRowOKFontUnderline
            // 
            this.buttonTestRowOKFontUnderline.Location = new System.Drawing.Point(64, 2);
            this.buttonTestRowOKFontUnderline.Name = "buttonTestRowOKFontUnderline";
            this.buttonTestRowOKFontUnderline.Size = new System.Drawing.Size(30, 25);
            this.buttonTestRowOKFontUnderline.Values.Text = "U";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.itemWzor1,
            this.itemWzor2});
            // 
            // itemWzor1
            // 
            this.itemWzor1.Text = "itemWzor1";
            this.itemWzor1.Click += new System.EventHandler(this.itemWzor1_Click);
            // 
            // itemWzor2
            // 
            this.itemWzor2.Text = "itemWzor2";
            this.itemWzor2.Click += new System.EventHandler(this.itemWzor2_Click);
            this.buttonRestoreDefaultEtykietSetting.KryptonContextMenu = this.kryptonContextMenu1;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "";
            // 
            // frmProgramOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.kryptonNavigator1);
            this.Controls.Add(this.tableLayoutPanel11);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgramOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmProgramOptions";
            this.Shown += new System.EventHandler(this.frmProgramOptions_Shown);
            this.panelImage.ResumeLayout(false);
            this.panelImage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel17)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel9)).EndInit();
            this.tableLayoutPanelHeaders.ResumeLayout(false);
            this.tableLayoutPanelHeaders.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel7)).EndInit();
            this.tableLayoutPanelTableHeader.ResumeLayout(false);
            this.tableLayoutPanelTableHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).EndInit();
            this.tableLayoutPaneltestRow.ResumeLayout(false);
            this.tableLayoutPaneltestRow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
            this.tableLayoutPageTitleRow.ResumeLayout(false);
            this.tableLayoutPageTitleRow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageTestHeaderTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageTitleRowTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageTestRowTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageColorSchemat)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageInterface)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.Group2.ResumeLayout(false);
            this.Group2.PerformLayout();
            this.NumberLayoutPanel.ResumeLayout(false);
            this.NumberLayoutPanel.PerformLayout();
            this.Group3.ResumeLayout(false);
            this.Group3.PerformLayout();
            this.Group1.ResumeLayout(false);
            this.Group1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageEtykiety)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageProtocol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageAdminSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWidth;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelHeight;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMarginLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMarginTop;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPadding;
    }
}
