/*
 * Builds the program's options dialog and moves settings between its tabs and
 * Program.bazaDanych.userProgramSetting. ShowOptions opens it modally over the main form. The
 * parameterless constructor fills the protocol, admin, label, interface and print-style tabs, then
 * disables OK so that it starts off. Edits re-enable OK through isModified. OK writes the tabs
 * back, may switch the data folder, and then either restarts the application or reloads the cached
 * settings and closes. The logo state is spread across emptyLogo, labelImagePath.Text and
 * logoModify, and SaveProtocolTab reads all three together to decide what to store.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.Pomocnicze;
using EvvoZa.resource;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa
{
    public partial class frmProgramOptions : KryptonForm
    {
        #region Etykietu tab

        /// <summary>
        /// True when the logo is to be left blank. LoadProtocolTab sets it from LogoIsEmpty, and
        /// the add and default-logo handlers clear it. When the logo was modified, SaveProtocolTab
        /// calls SetEmptyLogo instead of storing any file.
        /// </summary>
        private bool emptyLogo = false;

        /// <summary>
        /// Backing field of logoModify. Write it through the property so that the OK button is
        /// enabled at the same time.
        /// </summary>
        private bool _logoIsModify = false;

        private bool _protocolNumberModify;

        /// <summary>
        /// SaveProtocolTab writes the auto-save interval only while this is true. LoadProtocolTab
        /// clears it after filling the auto-save controls.
        /// </summary>
        private bool _useAutoSaveModify;

        private string tempPath;

        private bool _InterfacePageModify;

        private bool _PrintStylePageModify;

        /// <summary>
        /// Single place that marks the dialog dirty by enabling OK. The logoModify setter reaches
        /// it on every assignment.
        /// </summary>
        private void isModified()
        {
            buttonOk.Enabled = true;
            return;
        }
        #endregion

        #region Interface tab

        /// <summary>
        /// Shows the wait cursor on the main form while the constructor loads every tab, then
        /// blocks in ShowDialog until the dialog closes. A form shown with ShowDialog is not
        /// disposed when it closes, so Dispose is called explicitly before the cursor is restored.
        /// </summary>
        public static void ShowOptions()
        {
            Program.mainForm.Cursor = Cursors.WaitCursor;
            frmProgramOptions frmProgramOptions = new frmProgramOptions();
            frmProgramOptions.ShowDialog(Program.mainForm);
            frmProgramOptions.Dispose();
            Program.mainForm.Cursor = Cursors.Default;
            return;
        }

        /// <summary>
        /// Starts true and stays true through the whole loading phase. Both constructors clear it
        /// only after their Load calls and after disabling OK.
        /// </summary>
        private bool isSuspend = true;

        #endregion

        #region Administrator tab

        /// <summary>
        /// Read at the end of buttonOk_Click: when true, Application.Restart is called instead of
        /// closing the dialog with OK.
        /// </summary>
        private bool mustRestart;
        public string manualPath;
        /// <summary>The program's settings; its folder holds the file that points to a moved data folder.</summary>
        private DastawcyDanych.BazaDanych.defaultSettingSQLite defaultSetting = Program.bazaDanych.userProgramSetting;
        #endregion

        #region Protokol tab

        /// <summary>
        /// Order matters here: the controls are created and localized, every tab is loaded, and
        /// only then is OK disabled. After that the tooltips are set up and the form is sized to
        /// the working area of the screen that holds the main form.
        /// </summary>
        public frmProgramOptions()
        {
            this.InitializeComponent();
            this.tableLayoutPanel11.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonCommand, PaletteState.Normal);

            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            this.LoadProtocolTab();
            this.LoadAdminTab();

            this.LoadPageUstawieniaEtykiety();
            this.LoadInterfaceTab();
            this.LoadPrintStylePage();

            // Disabled only after every Load call, so any enabling that happened while loading is
            // undone and OK stays off until the user edits something.
            buttonOk.Enabled = false;
            this.isSuspend = false;

            InitializeToolTip();
            // Screen.FromControl picks the monitor that holds the main form, so on multi-monitor
            // setups the dialog fills that screen rather than the primary one.
            int width = Screen.FromControl(Program.mainForm).WorkingArea.Width;
            int height = Screen.FromControl(Program.mainForm).WorkingArea.Height;
            this.ClientSize = new Size(width, height);
            this.MinimumSize = this.GetPreferredSize(this.ClientSize);
            // The width cap stays just under the client width. For a 1920×1040 working area:
            // ClientSize is 1920×1040, MaximumSize is Convert.ToInt32(1918.08)=1918 by 1040, and
            // MinimumSize is the preferred size for 1920×1040.
            this.MaximumSize = new Size(Convert.ToInt32(this.ClientSize.Width * 0.999), this.ClientSize.Height);
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        /// <summary>
        /// Creates five owner-drawn tooltips, one per button. Each chained AutoSize assignment also
        /// sets toolTip2.AutoSize to false. Tooltips 2 to 5 get fixed sizes, and each text is read
        /// from Program.Lang under this form's Name.
        /// </summary>
        private void InitializeToolTip()
        {
            EvvoZa.Pomocnicze.OwnerDrawnToolTip toolTip1 = new EvvoZa.Pomocnicze.OwnerDrawnToolTip();
            EvvoZa.Pomocnicze.OwnerDrawnToolTip toolTip2 = new EvvoZa.Pomocnicze.OwnerDrawnToolTip();
            EvvoZa.Pomocnicze.OwnerDrawnToolTip toolTip3 = new EvvoZa.Pomocnicze.OwnerDrawnToolTip();
            EvvoZa.Pomocnicze.OwnerDrawnToolTip toolTip4 = new EvvoZa.Pomocnicze.OwnerDrawnToolTip();
            EvvoZa.Pomocnicze.OwnerDrawnToolTip toolTip5 = new EvvoZa.Pomocnicze.OwnerDrawnToolTip();

            toolTip1.AutoSize = toolTip2.AutoSize = false;
            toolTip2.Size = new Size(260, 40);

            toolTip3.AutoSize = toolTip2.AutoSize = false;
            toolTip3.Size = new Size(50, 22);

            toolTip5.AutoSize = toolTip2.AutoSize = false;
            toolTip5.Size = new Size(50, 22);

            toolTip4.AutoSize = toolTip2.AutoSize = false;
            toolTip4.Size = new Size(125, 22);

            // Set up the ToolTip text for the buttons.
            toolTip1.SetToolTip(this.buttonClearProgramData, Program.Lang.ReadString(this.Name, "labelClear1", "labelClear1"));
            toolTip2.SetToolTip(this.buttonRestoreFabricalSetting, Program.Lang.ReadString(this.Name, "labelClear2", "labelClear2"));
            toolTip3.SetToolTip(this.buttonAddLogo, Program.Lang.ReadString(this.Name, "buttonAddLogoToolTip", "buttonAddLogoToolTip"));
            toolTip4.SetToolTip(this.buttonDefaultImageLogo, Program.Lang.ReadString(this.Name, "buttonDefaultImageLogoToolTip", "buttonDefaultImageLogoToolTip"));
            toolTip5.SetToolTip(this.buttonEmptyLogo, Program.Lang.ReadString(this.Name, "buttonEmptyLogoToolTip", "buttonEmptyLogoToolTip"));
        }

        /// <summary>
        /// Label-only variant: only the label tab is loaded, and the admin, protocol, interface and
        /// colour-scheme pages are hidden. The bool's value is never read; choosing this overload
        /// is what limits the dialog. No tooltips or screen sizing are applied.
        /// </summary>
        public frmProgramOptions(bool onlyEtykiety)
        {
            this.InitializeComponent();
            this.tableLayoutPanel11.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonCommand, PaletteState.Normal);
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.LoadPageUstawieniaEtykiety();
            this.pageAdminSetting.Visible = false;
            this.pageProtocol.Visible = false;
            this.pageInterface.Visible = false;
            this.pageColorSchemat.Visible = false;
            this.buttonOk.Enabled = false;
            this.isSuspend = false;
        }

        #endregion

        #region Main Event
        /// <summary>
        /// Runs after the form is first displayed: Program.FixDisplay is applied, then the
        /// navigator is forced to repaint its chrome and pages and refreshed.
        /// </summary>
        private void frmProgramOptions_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            this.kryptonNavigator1.PerformNeedPaint(true);
            this.kryptonNavigator1.PerformNeedPagePaint(true);
            this.kryptonNavigator1.Refresh();
        }
        /// <summary>
        /// Setting DialogResult on a modal form closes it, and nothing is saved.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Saves the tabs in a fixed order: protocol, admin, label, interface, print style. The manual data path
        /// is written afterwards.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Each Save call runs unconditionally. Each one decides internally, from its own
            // modified flags, what it actually writes.
            bool s1 = this.SaveProtocolTab();
            bool s2 = this.SaveAdminTab();
            this.SavePageUStawieniaEtykie();
            this.SaveInterfaceTab();
            this.SavePrintStylePage();

            // The manual data path is applied only when its checkbox is ticked and the folder
            // already exists; otherwise the text box is ignored. The path file is created before
            // SetDataPath switches the database to the folder.
            if (radioButtonManualPath.Checked && System.IO.Directory.Exists(this.textBoxManualPath.Text))
            {
                createPathFile(this.textBoxManualPath.Text);
                Program.bazaDanych.SetDataPath(this.textBoxManualPath.Text);

            }

            // The restart branch sets no DialogResult and does not restore the cursor, because the
            // process restarts.
            if (this.mustRestart)
            {
                Application.Restart();
            }
            else
            {                        
                // Reloads the cached settings so that values written above are used without a
                // restart.
                Program.bazaDanych.userProgramSetting.PreloadPopularSetting();
                this.buttonOk.Enabled = false;
                this.isSuspend = false;
                this.Cursor = Cursors.Default;

                DialogResult = DialogResult.OK;
            }
        }

        #endregion

        /// <summary>
        /// Colours the protocol tab's panels from the global palette, then shows the stored logo,
        /// the numbering settings and the auto-save interval.
        /// </summary>
        private void LoadProtocolTab()
        {
            this.tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            this.tableLayoutPanel6.BackColor = this.tableLayoutPanel9.BackColor = this.tableLayoutPanel8.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ButtonCommand, PaletteState.Normal);

            //wczytujemy logo

            #region Wczytywanie logo
            emptyLogo = Program.bazaDanych.userProgramSetting.LogoIsEmpty();
            // For an empty logo the Empty button is disabled, since that state is already active,
            // and the label shows the localized EmptyLogo text instead of a path.
            if (emptyLogo)
            {
                this.pictureBox1.Image = null;
                buttonEmptyLogo.Enabled = false;
                labelImagePath.Text = Program.interfaceLang.ReadString(Name, "EmptyLogo",
                    "EmptyLogo");
            }
            else
            {
                bool isDefault;
                string path;
                // LoadLogo also reports whether the stored logo is the default and its path. The
                // default button is disabled when the logo is already the default.
                pictureBoxLogo.Image = Program.bazaDanych.userProgramSetting.LoadLogo(out isDefault, out path);
                buttonDefaultImageLogo.Enabled = !isDefault;
                labelImagePath.Text = path;

            }

            #endregion

            //Ustawiamy numerację protokołu
            #region Ustawiamy numerację protokołu
            LoadNumerationSettings();
            #endregion

            // Odczytujemy autoSave
            #region 
            int interval = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.AutoSaveInterval, -1);
            // -1 is the 'auto-save off' value, which SaveProtocolTab also writes. A stored 5 ticks
            // the checkbox and puts 5 in the interval box.
            if (interval == -1)
            {
                checkBoxUseAutoSave1.Checked = false;
            }
            else
            {
                checkBoxUseAutoSave1.Checked = true;
                this.numericUpDownAutoSaveInterval.Value = interval;
            }
            #endregion
            _useAutoSaveModify = false;
        }

        /// <summary>
        /// The logo is written only after a logo change, numbering is always saved, and the
        /// auto-save interval is saved only when its flag is set. The method always returns true.
        /// </summary>
        private bool SaveProtocolTab()
        {
            if (logoModify)
            {
                // Image.FromFile keeps its file locked until the image is released. So the picture
                // is detached and a collection forced before the setting calls below, which may
                // touch that file.
                this.pictureBoxLogo.Image = null;
                GC.Collect();
                Application.DoEvents();
                if (emptyLogo)
                {
                    Program.bazaDanych.userProgramSetting.SetEmptyLogo();
                }
                else
                {
                    // An empty path means the default logo was chosen, either by the default
                    // button or after a failed load, so the manual logo is deleted. For example,
                    // after buttonDefaultImageLogo_Click the label is "", so DeleteManualLogo
                    // runs; after picking C:\a.png, SetManualLogo gets that path.
                    if (string.IsNullOrEmpty(labelImagePath.Text))
                        Program.bazaDanych.userProgramSetting.DeleteManualLogo();
                    else
                        Program.bazaDanych.userProgramSetting.SetManualLogo(labelImagePath.Text);
                }
            }
            SaveNumerationSettings();

            if (_useAutoSaveModify)
            {
                // Unticked saves -1, the same sentinel LoadProtocolTab reads as off. Ticked with
                // 10 in the box saves 10.
                int interval = -1;
                if (checkBoxUseAutoSave1.Checked)
                {
                    interval = Convert.ToInt32(numericUpDownAutoSaveInterval.Value);
                }
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.AutoSaveInterval, interval);
            }
            return true;
        }


        /// <summary>
        /// The setter calls isModified on every assignment, even when false is assigned, so any
        /// write enables OK.
        /// </summary>
        private bool logoModify
        {
            get
            {
                return _logoIsModify;
            }
            set
            {
                _logoIsModify = value;
                this.isModified();
            }
        }

        /// <summary>
        /// Lets the user pick an image file with the localized image filter. On success the path
        /// goes into labelImagePath, where SaveProtocolTab later reads it. If the file cannot be
        /// loaded, the default logo is shown and the path is cleared, so a later save deletes the
        /// manual logo. In both cases the logo is marked modified. Cancelling the dialog changes
        /// nothing.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {

            this.openFileDialog.Filter = Program.interfaceLang.ReadString("Other", "imageFiltre", "*.*|*.*");

            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    this.pictureBoxLogo.Image = Image.FromFile(this.openFileDialog.FileName);
                    labelImagePath.Text = this.openFileDialog.FileName;
                    buttonDefaultImageLogo.Enabled = true;
                    buttonEmptyLogo.Enabled = true;
                    logoModify = true;
                    this.emptyLogo = false;
                }
                catch (Exception k)
                {
                    MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "errorOnLoadLogo", "errorOnLoadLogo"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.pictureBoxLogo.Image = Zasoby.LoadImage("Other.defaultLogo.png");
                    labelImagePath.Text = "";
                    buttonDefaultImageLogo.Enabled = false;
                    buttonEmptyLogo.Enabled = true;
                    logoModify = true;
                    this.emptyLogo = false;
                    GC.Collect();
                }
            }
            GC.Collect();
        }

        /// <summary>
        /// Clears the path so that SaveProtocolTab calls DeleteManualLogo. The current image is
        /// disposed first, which releases any file it holds, and then the built-in default logo is
        /// shown.
        /// </summary>
        private void buttonDefaultImageLogo_Click(object sender, EventArgs e)
        {
            labelImagePath.Text = "";
            if (this.pictureBoxLogo.Image != null)
            {
                pictureBoxLogo.Image.Dispose();
                pictureBoxLogo.Image = null;
            }
            GC.Collect();
            this.pictureBoxLogo.Image = Zasoby.LoadDefaultLogo();
            buttonDefaultImageLogo.Enabled = false;
            buttonEmptyLogo.Enabled = true;
            logoModify = true;
            this.emptyLogo = false;
        }

        #region Controls
        /// <summary>
        /// Container the designer uses for non-control components. The fields below are the
        /// controls InitializeComponent builds.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Repainted and refreshed in frmProgramOptions_Shown.
        /// </summary>
        private KryptonNavigator kryptonNavigator1;
        /// <summary>
        /// Hidden, along with pageProtocol, pageInterface and pageColorSchemat, by the label-only
        /// constructor.
        /// </summary>
        private KryptonPage pageAdminSetting;
        private KryptonPage pageProtocol;
        private KryptonButton buttonOk;
        private KryptonButton buttonCancel;
        /// <summary>
        /// Shows the logo preview. The add and default-logo handlers replace its image, and
        /// SaveProtocolTab detaches it before writing the logo.
        /// </summary>
        private PictureBox pictureBoxLogo;
        private KryptonButton buttonDefaultImageLogo;
        private KryptonButton buttonAddLogo;
        private TableLayoutPanel tableLayoutPanel1;
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Besides displaying it, holds the chosen logo path that SaveProtocolTab passes to
        /// SetManualLogo. An empty text means the default logo.
        /// </summary>
        private KryptonLabel labelImagePath;
        private KryptonLabel labelAdminWorning;
        /// <summary>
        /// Cleared by LoadProtocolTab when the stored logo is empty.
        /// </summary>
        private PictureBox pictureBox1;
        private KryptonButton buttonOpenDataFile;
        private KryptonButton buttonClearProgramData;
        private KryptonButton buttonRestoreFabricalSetting;
        private FolderBrowserDialog folderBrowserDialog;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Not among the pages the label-only constructor hides, so it stays visible there.
        /// </summary>
        private KryptonPage pageEtykiety;
        private KryptonNumericUpDown numericPadding;
        private KryptonLabel labelMarginesInetyckiet;
        private KryptonDropButton buttonRestoreDefaultEtykietSetting;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem itemWzor1;
        private KryptonContextMenuItem itemWzor2;
        private KryptonLabel labelEtykietSetting;
        private KryptonNumericUpDown numericOffset;
        private KryptonNumericUpDown numericMarginLeft;
        private KryptonNumericUpDown numericWidth;
        private KryptonNumericUpDown numericHeight;
        private KryptonNumericUpDown numericMarginTop;
        private KryptonLabel labelNumerationInfo;
        private KryptonButton buttonDown1;
        private KryptonButton buttonUp1;
        private KryptonTextBox textBoxPrzedrostek;
        private KryptonLabel labelPrzedrostek;
        private TableLayoutPanel Group1;
        private TableLayoutPanel Group3;
        private KryptonButton buttonDown2;
        private KryptonLabel labelNumber;
        private KryptonButton buttonUp2;
        private KryptonNumericUpDown numericNumber;
        private FlowLayoutPanel NumberLayoutPanel;
        private TableLayoutPanel Group2;
        private KryptonButton buttonDown3;
        private KryptonLabel labelRok;
        private KryptonButton buttonUp3;
        private KryptonLabel labelCurrentYear;
        private KryptonLabel labelNumberExample;
        private KryptonLabel labelExample;
        private KryptonButton buttonDefaultStructure;
        private TableLayoutPanel tableLayoutPanel6;
        private KryptonPage pageInterface;
        private KryptonCheckBox checkBoxBadaniaObiekuContextMenuKaskadowe;
        private KryptonButton buttonEmptyLogo;
        private KryptonCheckBox checkBoxAutoUpdate;
        private TableLayoutPanel tableLayoutPanel8;
        /// <summary>
        /// Ticked state decides between -1 and the box's value when the auto-save interval is
        /// saved.
        /// </summary>
        private KryptonCheckBox checkBoxUseAutoSave1;
        private KryptonNumericUpDown numericUpDownAutoSaveInterval;
        private KryptonLabel checkBoxUseAutoSave2;
        private KryptonLabel checkBoxUseAutoSaveInfo;
        private KryptonPage pageColorSchemat;
        private KryptonNavigator navigatorStyle;
        private KryptonPage pageTestRowTable;
        private KryptonPage pageTitleRowTable;
        private KryptonCheckBox checkBoxUseUserPaletteStyle;
        private KryptonPage pageTestHeaderTable;
        private TableLayoutPanel tableLayoutPageTitleRow;
        private KryptonLabel labelTitleRowTable;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonLabel labelTitleRowTableFont;
        private KryptonColorButton buttonTitleRowTextColor;
        private KryptonColorButton buttonTitleRowBackgroundColor;
        private KryptonPanel kryptonPanel3;
        private KryptonCheckButton buttonTitleRowFontItalic;
        private KryptonCheckButton buttonTitleRowFontUnderline;
        private KryptonCheckButton buttonTitleRowFontBold;
        private TableLayoutPanel tableLayoutPaneltestRow;
        private KryptonLabel labeltestRowTable;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonLabel labelTestRowOKFont;
        private KryptonColorButton buttonTestRowOKTextColor;
        private KryptonColorButton buttonTestRowOKBackgroundColor;
        private KryptonPanel kryptonPanel4;
        private KryptonCheckButton buttonTestRowOKFontItalic;
        private KryptonCheckButton buttonTestRowOKFontUnderline;
        private KryptonCheckButton buttonTestRowOKFontBold;
        private KryptonLabel labeltestRowEvaluateOK;
        private KryptonLabel labelTestRowEvaluateNOK;
        private KryptonLabel labelTestRowNOKFont;
        private KryptonPanel kryptonPanel5;
        private KryptonCheckButton kryptonCheckButton7;
        private KryptonCheckButton kryptonCheckButton8;
        private KryptonCheckButton kryptonCheckButton9;
        private KryptonColorButton buttonTestRowNOKBackgroundColor;
        private KryptonColorButton buttonTestRowNOKTextColor;
        private KryptonLabel labelTestRowWorning;
        private KryptonLabel labelTestRowWorningFont;
        private KryptonPanel kryptonPanel6;
        private KryptonCheckButton kryptonCheckButton10;
        private KryptonCheckButton kryptonCheckButton11;
        private KryptonCheckButton kryptonCheckButton12;
        private KryptonColorButton buttonTestRowWorningTextColor;
        private KryptonColorButton buttonTestRowWorningBackgroundColor;
        private TableLayoutPanel tableLayoutPanelTableHeader;
        private KryptonLabel labelHeaderTestTable;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonLabel labelHeaderTestTableFont;
        private KryptonColorButton buttonHeaderTestTableTextColor;
        private KryptonColorButton buttonHeaderTestTableBackgroundColor;
        private KryptonPanel kryptonPanel7;
        private KryptonCheckButton buttonHeaderTestTableFontItalic;
        private KryptonCheckButton buttonHeaderTestTableFontUnderline;
        private KryptonCheckButton buttonHeaderTestTableFontBold;
        private KryptonPanel kryptonPanel8;
        private KryptonButton buttonResetUserStyl;
        private KryptonPage pageHeader;
        private TableLayoutPanel tableLayoutPanelHeaders;
        private KryptonLabel labelHeader1;
        private KryptonLabel labelHeader1FontStyl;
        private KryptonPanel kryptonPanel9;
        private KryptonCheckButton buttonHeader1Italic;
        private KryptonCheckButton buttonHeader1Underline;
        private KryptonCheckButton buttonHeader1Bold;
        private KryptonLabel labelHeader1Alligment;
        private KryptonPanel kryptonPanel10;
        private KryptonCheckButton buttonHeader1Right;
        private KryptonCheckButton buttonHeader1Center;
        private KryptonCheckButton buttonHeader1Left;
        private KryptonColorButton buttonHeader1BackgroundColor;
        private KryptonColorButton buttonHeader1TextColor;
        private KryptonLabel labelHeader2;
        private KryptonLabel labelHeader2FontStyl;
        private KryptonLabel labelHeader2Alligment;
        private KryptonPanel kryptonPanel11;
        private KryptonCheckButton buttonHeader2Italic;
        private KryptonCheckButton buttonHeader2Underline;
        private KryptonCheckButton buttonHeader2Bold;
        private KryptonPanel kryptonPanel12;
        private KryptonCheckButton buttonHeader2Right;
        private KryptonCheckButton buttonHeader2Center;
        private KryptonCheckButton buttonHeader2Left;
        private KryptonColorButton buttonHeader2TextColor;
        private KryptonColorButton buttonHeader2BackgroundColor;
        private KryptonLabel labelHeader3;
        private KryptonLabel labelHeader3FontStyl;
        private KryptonLabel labelHeader3Alligment;
        private KryptonPanel kryptonPanel13;
        private KryptonCheckButton buttonHeader3Italic;
        private KryptonCheckButton buttonHeader3Underline;
        private KryptonCheckButton buttonHeader3Bold;
        private KryptonPanel kryptonPanel14;
        private KryptonCheckButton buttonHeader3Right;
        private KryptonCheckButton buttonHeader3Center;
        private KryptonCheckButton buttonHeader3Left;
        private KryptonColorButton buttonHeader3TextColor;
        private KryptonColorButton buttonHeader3BackgroundColor;
        private KryptonBorderEdge kryptonBorderEdge7;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonCheckSet kryptonCheckSet1;
        private KryptonCheckSet kryptonCheckSet2;
        private KryptonCheckSet kryptonCheckSet3;
        private KryptonLabel protocolNumeration;
        private TableLayoutPanel tableLayoutPanel9;
        private KryptonLabel groupLogo;
        private KryptonLabel labelAutoSave;
        private TableLayoutPanel tableLayoutPanel10;
        private KryptonCheckBox checkBoxCompatibleWithMPI530;
        private KryptonButton buttonCreateBackup;
        private KryptonButton buttonRestoreBackup;
        /// <summary>
        /// Coloured from the ButtonCommand palette style in both constructors.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel11;
        private KryptonPanel kryptonPanel1;
        private KryptonPanel kryptonPanel15;
        private KryptonPanel kryptonPanel16;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private KryptonPanel kryptonPanel17;
        private KryptonPanel kryptonPanel2;
        private KryptonLabel labelRestoreToFabrical;
        private KryptonPanel kryptonPanel18;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonPanel kryptonPanel19;
        private KryptonLabel labelDataDirectory;
        private TableLayoutPanel tableLayoutPanel5;
        private KryptonLabel labelUserPaletteStyle;
        private KryptonButton kryptonButtonSetManualPath;
        /// <summary>
        /// Holds the folder that buttonOk_Click uses as the new data path when it exists.
        /// </summary>
        private KryptonTextBox textBoxManualPath;
        private KryptonLabel labelCreateBackup;
        private KryptonPanel kryptonPanel20;
        /// <summary>
        /// Must be ticked for buttonOk_Click to apply textBoxManualPath.
        /// </summary>
        private KryptonCheckBox radioButtonManualPath;
        private KryptonLabel manualPathForAllUsers;
        private TableLayoutPanel tableLayoutPanel12;
        private PictureBox pictureBox2;
        private Panel panelImage;
        #endregion
    }
}
