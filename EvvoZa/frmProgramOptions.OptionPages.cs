/*
 * Loads stored settings into the controls of several option pages, tracks edits through per-page
 * flags, and writes the values back only for pages whose flag is set. The pages cover the header
 * logo, the protocol-number layout, the data-folder administration tools, label dimensions,
 * interface switches and print styles. Most values come from and go to
 * Program.bazaDanych.userProgramSetting. Each Load method fills its controls first and clears its
 * flag last, because filling the controls raises the same change events a user edit would. The two
 * reset buttons dispose the database, delete files from the settings folder and restart the
 * application.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using CefSharp;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.Pomocnicze;
using BraroRa.Wydruki;
using About;
using System.Drawing.Drawing2D;
using System.Diagnostics;
namespace EvvoZa
{
    public partial class frmProgramOptions : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        //########################################################################################################
        //zakladka image logo w naglowku
        private void buttonEmptyLogo_Click(object sender, EventArgs e)
        {
            // The localized string is looked up under the key EmptyLogo, with the key itself as
            // the fallback text.
            labelImagePath.Text = Program.interfaceLang.ReadString(this.Name, "EmptyLogo", "EmptyLogo");
            // The bitmap is disposed before the reference is dropped, so its GDI+ resources are
            // freed now rather than at finalization.
            pictureBoxLogo.Image.Dispose();
            pictureBoxLogo.Image = null;//puste
            GC.Collect();
            // Swaps the two buttons so that, with the logo now empty, only restoring the default
            // logo can be offered.
            this.buttonDefaultImageLogo.Enabled = true;
            this.buttonEmptyLogo.Enabled = false;
            // Two flags are set: logoModify marks that the logo changed, and emptyLogo marks that
            // the new state is a deliberately empty logo rather than an unchanged one.
            logoModify = true;
            emptyLogo = true;
        }
        //########################################################################################################
        #region PageNumerationProtocol
        private bool protocolNumberIsModify
        {
            get
            {
                return _protocolNumberModify;
            }
            // Every assignment goes through isModified, including an assignment of false, so the
            // form's modified state is re-evaluated each time the flag is written.
            set
            {
                _protocolNumberModify = value;
                this.isModified();
            }
        }
        /// <summary>
        /// Fills the numbering page from the stored mask, the textBoxPrzedrostek value and the next
        /// number, each read with a default. It then orders the three groups to match the mask and
        /// refreshes the example label. The flag is cleared at the end because filling the text box
        /// and the numeric control raises their change handlers, and those handlers set it to true.
        /// </summary>
        private void LoadNumerationSettings()
        {
            // All four panels take the global palette's disabled PanelAlternate back colour, so
            // the page matches the current theme.
            this.Group1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
            this.Group3.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
            this.Group2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
            this.NumberLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);

            // The default mask holds the three placeholders in their natural order, separated by "
            // - ". This is the same format GetNumberStructure writes back.
            string numberStruct = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberProtocolMask,
                                                                                "%%%1%%% - %%%2%%% - %%%3%%%");
            
            string numberPrzedrostek = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol,
                                                                                            "RAP");
            // Negative stored numbers are replaced with 1 below. Zero passes the check and is
            // kept.
            int nextNumber = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberNextProtocol,
                                                                                            (int)1);
            this.textBoxPrzedrostek.Text = numberPrzedrostek;
            if(nextNumber<0)
            {
                nextNumber = 1;
            }
            // Setting Value raises numericNumber_ValueChanged, which sets the flag. The
            // NumericUpDown control also throws if the value lies outside its Minimum or Maximum.
            numericNumber.Value = nextNumber;

            labelCurrentYear.Text = DateTime.Now.Year.ToString();

            // Passing null to Replace removes every space, so the tokens no longer carry them. For
            // example, "%%%3%%% - %%%1%%% - %%%2%%%" becomes the tokens [%%%3%%%, %%%1%%%,
            // %%%2%%%].
            string[] items = numberStruct.Replace(" ", null).Split(new char[] { '-' });
            // The tokens are applied in order, so position i receives the group whose placeholder
            // is at token i. With the example above, Group3 goes to 0, Group1 to 1 and Group2 to
            // 2. Tokens that match no placeholder are ignored.
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] == "%%%1%%%")
                {
                    NumberLayoutPanel.Controls.SetChildIndex(Group1, i);
                }
                if (items[i] == "%%%2%%%")
                {
                    NumberLayoutPanel.Controls.SetChildIndex(Group2, i);
                }
                if (items[i] == "%%%3%%%")
                {
                    NumberLayoutPanel.Controls.SetChildIndex(Group3, i);
                }
            }

            GenerateExample();

            // This must stay last. Every earlier programmatic change has already raised handlers
            // that set the flag, and this line clears it again.
            protocolNumberIsModify = false;
        }
        /// <summary>
        /// Does nothing unless the page was edited. The saved mask is rebuilt from the current
        /// child order of NumberLayoutPanel, so the saved order is the order shown on screen.
        /// </summary>
        private void SaveNumerationSettings()
        {
            if (!protocolNumberIsModify)
            {
                return;
            }
            string numberStruct = GetNumberStructure();

            string numberPrzedrostek = textBoxPrzedrostek.Text;

            // Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going to the
            // even number. For example, 2.5 becomes 2.
            int nextNumber = Convert.ToInt32(numericNumber.Value);

            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.NumberProtocolMask, numberStruct);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, numberPrzedrostek);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.NumberNextProtocol, nextNumber);
        }
        /// <summary>
        /// Shared handler for the three up buttons. The sender selects the group, and an
        /// unrecognised sender falls back to Group1. Index 0 is the first position. A group already
        /// at 0 stays put, and neither the flag nor the example changes.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            TableLayoutPanel tableLayout = Group1;
            if (sender == this.buttonUp1)
            {
                tableLayout = Group1;
            }
            else if (sender == this.buttonUp2)
            {
                tableLayout = Group2;
            }
            else if (sender == this.buttonUp3)
            {
                tableLayout = Group3;
            }
            int groupIndex = NumberLayoutPanel.Controls.GetChildIndex(tableLayout);
            if (groupIndex > 0)
            {
                groupIndex--;
                NumberLayoutPanel.Controls.SetChildIndex(tableLayout, groupIndex);
                this.protocolNumberIsModify = true;
                GenerateExample();
            }
        }
        /// <summary>
        /// Mirror of buttonUp_Click. The bound 2 is the last index of a panel holding three
        /// children, so the last group cannot move further down.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            TableLayoutPanel tableLayout = Group1;
            if (sender == this.buttonDown1)
            {
                tableLayout = Group1;
            }
            else if (sender == this.buttonDown2)
            {
                tableLayout = Group2;
            }
            else if (sender == this.buttonDown3)
            {
                tableLayout = Group3;
            }
            int groupIndex = NumberLayoutPanel.Controls.GetChildIndex(tableLayout);
            if (groupIndex < 2)
            {
                groupIndex++;
                NumberLayoutPanel.Controls.SetChildIndex(tableLayout, groupIndex);
                this.protocolNumberIsModify = true;
                GenerateExample();
            }
        }
        /// <summary>
        /// Walks the panel children in index order and emits one placeholder per group. The
        /// separator is added before every child once the string is non-empty. For example, the
        /// order Group2, Group1, Group3 gives "%%%2%%% - %%%1%%% - %%%3%%%", which
        /// LoadNumerationSettings can parse back.
        /// </summary>
        private string GetNumberStructure()
        {

            string numberStruct = "";
            for (int i = 0; i < NumberLayoutPanel.Controls.Count; i++)
            {
                if (numberStruct.Length > 0)
                {
                    numberStruct += " - ";
                }

                if (NumberLayoutPanel.Controls[i] == Group1)
                {
                    numberStruct += "%%%1%%%";
                }
                if (NumberLayoutPanel.Controls[i] == Group2)
                {
                    numberStruct += "%%%2%%%";
                }
                if (NumberLayoutPanel.Controls[i] == Group3)
                {
                    numberStruct += "%%%3%%%";
                }
            }
            return numberStruct;
        }
        /// <summary>
        /// The preview is built by the same classProtokol.GenerujNowyNumerProtokolu call with the
        /// current mask, the text box value and the number as text. The label therefore shows how a
        /// number would look with the unsaved settings.
        /// </summary>
        private void GenerateExample()
        {
            string numberStruct = GetNumberStructure();

            string numberPrzedrostek = textBoxPrzedrostek.Text;

            string nextNumber = numericNumber.Value.ToString();

            this.labelExample.Text = EvvoZa.DastawcyDanych.Protocol.classProtokol.GenerujNowyNumerProtokolu(numberStruct, numberPrzedrostek, nextNumber);
        }
        private void textBoxPrzedrostek_TextChanged(object sender, EventArgs e)
        {
            GenerateExample();
            protocolNumberIsModify = true;
        }

        /// <summary>
        /// A negative value is replaced with 1. The handler unsubscribes itself around that
        /// assignment, so writing 1 does not re-enter it. The example and the flag are then updated
        /// once for the corrected value.
        /// </summary>
        private void numericNumber_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericNumber.Value < 0)
            {
                this.numericNumber.ValueChanged -= new System.EventHandler(this.numericNumber_ValueChanged);
                this.numericNumber.Value = 1;
                this.numericNumber.ValueChanged += new System.EventHandler(this.numericNumber_ValueChanged);
            }
            GenerateExample();
            protocolNumberIsModify = true;
        }

        /// <summary>
        /// Restores the placeholder order 1, 2, 3 and the prefix "RAP", matching the defaults in
        /// LoadNumerationSettings. The next number is left unchanged. SetChildIndex raises no
        /// handler here, so the example and the flag are updated explicitly.
        /// </summary>
        private void buttonDefaultStructure_Click(object sender, EventArgs e)
        {
            NumberLayoutPanel.Controls.SetChildIndex(Group1, 0);
            NumberLayoutPanel.Controls.SetChildIndex(Group2, 1);
            NumberLayoutPanel.Controls.SetChildIndex(Group3, 2);
            this.textBoxPrzedrostek.Text = "RAP";
            GenerateExample();
            protocolNumberIsModify = true;
        }

        /// <summary>
        /// The interval control is usable only while auto-save is checked. The backing field
        /// _useAutoSaveModify is written directly, so isModified is called by hand.
        /// </summary>
        private void checkBoxUseAutoSave1_CheckedChanged(object sender, EventArgs e)
        {
            this.numericUpDownAutoSaveInterval.Enabled = this.checkBoxUseAutoSave1.Checked;
            _useAutoSaveModify = true;
            this.isModified();
        }

        private void numericUpDownAutoSaveInterval_ValueChanged(object sender, EventArgs e)
        {
            _useAutoSaveModify = true;
            this.isModified();
        }

        #endregion
        //########################################################################################################
        #region acmin settings

        private void LoadAdminTab()
        {
            // The admin page uses the same palette colour as the other pages.
            tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);

            // The presence of newLocalizationFile.txt in the settings folder marks a manual data
            // path, and its first line holds that path.
            if (File.Exists(defaultSetting.GeneratePath() + @"newLocalizationFile.txt"))
            {
                textBoxManualPath.Text = getPathFromFile();
            }
            else
            {
                textBoxManualPath.Text = null;
            }
            // With the null-conditional, a null Text gives a null length, and null > 0 is false.
            // The radio button is therefore checked only when a path was actually read.
            radioButtonManualPath.Checked = textBoxManualPath.Text?.Length > 0 ? true : false;
        }

        /// <summary>
        /// Stores whatever the text box holds, including null or empty, under
        /// privateCustomDataPath. It returns true on every path through the method.
        /// </summary>
        private bool SaveAdminTab()
        {
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.privateCustomDataPath, textBoxManualPath.Text);
            return true;
        }

        /// <summary>
        /// After confirmation and a successful ZamknijProtokol, releases the database, the language
        /// object and the logo, deletes the settings files and restarts the application. If
        /// ZamknijProtokol returns false, nothing is touched.
        /// </summary>
        private void buttonClearProgramData_Click(object sender, EventArgs e)
        {
            // This text is read before Program.interfaceLang is set to null further down, because
            // ReadString is no longer reachable after that point.
            string noAccountInfo = Program.interfaceLang.ReadString(this.Name, "noSpecialAccount", "noSpecialAccount");
            if (MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "ConfirmRestoreDataBase", "ConfirmRestoreDataBase"),
                                            this.Text,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            if (!Program.mainForm.ZamknijProtokol())
            {
                return;
            }
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            string folder;

            // The folder is taken from defaultSetting.GeneratePath before the database is
            // disposed. When no database object exists, the common application-data folder is used
            // instead.
            if (Program.bazaDanych != null)
            {
                folder = defaultSetting.GeneratePath();
                Program.bazaDanych.Dispose();
                Program.bazaDanych = null;
            }
            else
            {
                folder = Application.CommonAppDataPath;
            }
            Program.interfaceLang = null;
            if (pictureBoxLogo?.Image != null)
            {
                pictureBoxLogo.Image.Dispose();
                pictureBoxLogo.Image = null;
            }
            GC.Collect();
            try
            {
                // Pauses 500 ms and pumps pending messages before any file is touched, after the
                // database, language object and logo were released above.
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();

                DirectoryInfo di = new DirectoryInfo(folder);
                FileInfo[] files = di.GetFiles();
                foreach (FileInfo file in files)
                {
                    // Only files directly in the folder whose names start with "setting" are
                    // removed. Subfolders and other files stay.
                    if (file.Name.StartsWith("setting"))
                    {
                        file.Delete();
                    }
                }
            }
            catch (Exception err)
            {
                Logger.WriteError("frmProgramOptions.buttonClearProgramData_Click:" + err.Message, true);
                MyKryptonMessageBox.Show(this, noAccountInfo, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                /*нет доступа к диску, нужно юзать с правами админа*/
            }
            GC.Collect();
            // This deletion sits outside the try block, so an I/O error here propagates out of the
            // handler.
            if (File.Exists(defaultSetting.GeneratePath() + @"newLocalizationFile.txt"))
            {
                File.Delete(defaultSetting.GeneratePath() + @"newLocalizationFile.txt");
            }
            System.Threading.Thread.Sleep(500);
            Application.DoEvents();
            // Application.Restart starts a new instance that reads the settings folder again from
            // scratch.
            Application.Restart();
        }
        /// <summary>
        /// Follows the same sequence as buttonClearProgramData_Click but removes much more. It
        /// deletes every file in the folder except cef.log, and every subfolder, recursively,
        /// except those whose names start with "CefSharp_".
        /// </summary>
        private void buttonRestoreFabricalSetting_Click(object sender, EventArgs e)
        {
            string noAccountInfo = Program.interfaceLang.ReadString(this.Name, "noSpecialAccount", "noSpecialAccount");
            if (MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "ConfirmRestoreFabricalSetting", "ConfirmRestoreFabricalSetting"),
                                            this.Text,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }
            if (!Program.mainForm.ZamknijProtokol())
            {
                return;
            }

            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            string folder;

            if (Program.bazaDanych != null)
            {
                folder = defaultSetting.GeneratePath();
                Program.bazaDanych.Dispose();
                Program.bazaDanych = null;
            }
            else
            {
                folder = Application.CommonAppDataPath;
            }
            Program.interfaceLang = null;
            if (pictureBoxLogo.Image != null)
            {
                pictureBoxLogo.Image.Dispose();
                pictureBoxLogo.Image = null;
            }
            GC.Collect();
            try
            {
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();

                DirectoryInfo di = new DirectoryInfo(folder);
                FileInfo[] files = di.GetFiles();
                foreach (FileInfo file in files)
                {
                    if (file.Name == "cef.log")
                    {
                        continue;
                    }
                    file.Delete();
                }

                // Subfolders are handled only after all files were deleted, and the first failure
                // in either loop ends both loops through the catch.
                DirectoryInfo[] adresar = di.GetDirectories();
                foreach (DirectoryInfo catalog in adresar)
                { 
                    if (catalog.Name.StartsWith("CefSharp_"))
                    {
                        continue;
                    }

                    catalog.Delete(true);

                }
            }
            catch (Exception err)
            {
                Logger.WriteError("frmProgramOptions.buttonClearProgramData_Click:" + err.Message, true);
                MyKryptonMessageBox.Show(this, noAccountInfo, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                /*нет доступа к диску, нужно юзать с правами админа*/
            }
            GC.Collect();
            System.Threading.Thread.Sleep(500);
            Application.DoEvents();
            Application.Restart();
        }

        /// <summary>
        /// Passes the database's data path to Process.Start, so the operating system shell decides
        /// how to open it.
        /// </summary>
        private void buttonOpenDataFile_Click(object sender, EventArgs e)
        {
            Process.Start(Program.bazaDanych.dataPathReturn());
        }
        /// <summary>
        /// Returns the first line of the path file if the file exists. Otherwise it returns the
        /// default settings folder. First() throws InvalidOperationException when the file is
        /// empty.
        /// </summary>
        private string getPathFromFile()
        {
            if (File.Exists(defaultSetting.GeneratePath() + @"newLocalizationFile.txt"))
            {
                return File.ReadLines(defaultSetting.GeneratePath() + @"newLocalizationFile.txt").First();
            }
            return defaultSetting.GeneratePath();
        }

        /// <summary>
        /// Rewrites the path file with the given path. When path is null, it writes tempPath or,
        /// failing that, the current database path. tempPath is a field, so a later null call
        /// reuses the last path read here even after the file was deleted.
        /// </summary>
        private void createPathFile(string path)
        {
            if (File.Exists(defaultSetting.GeneratePath() + @"newLocalizationFile.txt"))//kiedy zmieniamy path, nie chcemy od razu wyswietlac w programie nowa sciezke, bo jeszcze nie otwarlismy tej bazy, stąd tworzymy tymczasową
            {
                tempPath = File.ReadLines(defaultSetting.GeneratePath() + @"newLocalizationFile.txt").First();
                File.Delete(defaultSetting.GeneratePath() + @"newLocalizationFile.txt");
            }
            TextWriter tw = new StreamWriter(defaultSetting.GeneratePath() + @"newLocalizationFile.txt");
            if (path == null) //jest nullem kiedy użytkownik zanzaczył czekboksa rzucającego problemem z przenoszeniem bazy, wtedy kidy to robimy  nie chcemy żeby baza sie zmieniła j=(czyli zostanie to co jest w bieżącym programie) dlatego że jesli wybierzemy odwrotnie ta akcja w niczym nam nie pomoże, gdyż wystarczy, że uruchomimy inną kopie programu kiedy czekbox będzie wyłączony.
                                //także dostatecznie będzie wybrac znow ta opcją, a program sam uruchomi sie z ostatnio uzyty danymi z bazy (co zostex,ie zapisanw w zmiennej tempPath)
            {
                if (tempPath == null)
                {
                    tw.WriteLine(Program.bazaDanych.dataPathReturn());
                }
                else
                {
                    tw.WriteLine(tempPath);
                }
            }
            else
            {
                tw.WriteLine(path);
            }
            tw.Close();
        }

        /// <summary>
        /// Checking the radio button enables manual-path editing and reloads the stored path.
        /// isModified is called only when that path is an existing folder. Unchecking disables
        /// editing, deletes the path file (File.Delete does not throw for a missing file) and
        /// clears the text. Both branches require a restart.
        /// </summary>
        private void radioButtonManualPath_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonManualPath.Checked)
            {
                mustRestart = true;
                kryptonButtonSetManualPath.Enabled = true;
                this.textBoxManualPath.Enabled = true;
                if (File.Exists(defaultSetting.GeneratePath() + @"newLocalizationFile.txt"))
                {
                    textBoxManualPath.Text = getPathFromFile();
                }
                if (Directory.Exists(textBoxManualPath.Text))
                {
                    isModified();
                    return;
                }
            }
            else
            {
                isModified();
                kryptonButtonSetManualPath.Enabled = false;
                this.textBoxManualPath.Enabled = false;
                File.Delete(defaultSetting.GeneratePath() + @"newLocalizationFile.txt");
                textBoxManualPath.Text = null;
                mustRestart = true;

            }
        }

        /// <summary>
        /// Appending the separator lets file names be concatenated directly. For example, C:\Data
        /// becomes C:\Data\ before "settingTelbetorPE5.db" is appended. The text box keeps the path
        /// without the separator, while manualPath keeps it with one.
        /// </summary>
        private void kryptonButtonSetManualPath_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                string path = folderBrowserDialog.SelectedPath;


                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    path += Path.DirectorySeparatorChar.ToString();
                }



                // A folder that already holds that database file needs an explicit Yes. Answering
                // No leaves every field unchanged. Answering Yes has the same effect as the path
                // below.
                if (File.Exists(path + @"settingTelbetorPE5.db"))
                {
                    if (MyKryptonMessageBox.Show(this, "W tym folderze znajduje sie już baza danych z programu Telbetor PE5. \nJesteś pewny, że chcesz wybrać ten folder?",
                                                    this.Text,
                                                    MessageBoxButtons.YesNo
                                                    ) != DialogResult.Yes)
                    { return; }
                    else
                    {
                        textBoxManualPath.Text = folderBrowserDialog.SelectedPath;
                        isModified();
                        mustRestart = true;
                        this.manualPath = path;
                        return;
                    }
                }

                textBoxManualPath.Text = folderBrowserDialog.SelectedPath;
                isModified();
                mustRestart = true;

                this.manualPath = path;
            }
        }
        #endregion
        //########################################################################################################
        #region PageEtykiety
        private void LoadPageUstawieniaEtykiety()
        {
            this.tableLayoutPanel4.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);


            this.itemWzor1.Text = Program.interfaceLang.ReadString(this.Name, "itemWzor1", "itemWzor1");
            this.itemWzor2.Text = Program.interfaceLang.ReadString(this.Name, "itemWzor2", "itemWzor2");

            numericHeight.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.heightEtykieta);
            numericWidth.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.widthEtykieta);
            numericOffset.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.offset);
            numericMarginLeft.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.marginesLeft);
            numericMarginTop.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.marginesHeight);
            numericPadding.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.padding);

            this.pageEtykiety.Tag = false;

            numericHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            numericWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            numericOffset.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            numericMarginLeft.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            numericMarginTop.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            numericPadding.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
        }
        /// <summary>
        /// Tag doubles as this page's modified flag. Saving happens only when Tag is a bool equal
        /// to true. Each decimal is converted back to float before ustawieniaEtykiet.Save persists
        /// the set.
        /// </summary>
        private void SavePageUStawieniaEtykie()
        {
            if (this.pageEtykiety.Tag is bool && (bool)this.pageEtykiety.Tag)
            {
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.heightEtykieta = Convert.ToSingle(numericHeight.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.widthEtykieta = Convert.ToSingle(numericWidth.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.offset = Convert.ToSingle(numericOffset.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.marginesLeft = Convert.ToSingle(numericMarginLeft.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.marginesHeight = Convert.ToSingle(numericMarginTop.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.padding = Convert.ToSingle(numericPadding.Value);

                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.Save();
            }
        }
        /// <summary>
        /// Only Krypton numeric controls mark the page, so another sender wired to this handler has
        /// no effect.
        /// </summary>
        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            if (sender is ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown)
            {
                this.pageEtykiety.Tag = true;
                isModified();
            }
        }
        /// <summary>
        /// Loads preset 1 into the stored settings and refreshes the controls. Tag is set to true
        /// after the reload because LoadPageUstawieniaEtykiety resets it to false, and the preset
        /// still has to be saved.
        /// </summary>
        private void itemWzor1_Click(object sender, EventArgs e)
        {
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.RestoreDefault(1);
                this.LoadPageUstawieniaEtykiety();
                this.pageEtykiety.Tag = true;
        }

        private void itemWzor2_Click(object sender, EventArgs e)
        {
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.RestoreDefault(2);
                this.LoadPageUstawieniaEtykiety();
                this.pageEtykiety.Tag = true;
        }
        #endregion
        //########################################################################################################
        #region PageInterface
        private bool InterfacePageModify
        {
            get
            {
                return _InterfacePageModify;
            }
            set
            {
                _InterfacePageModify = value;
                this.isModified();
            }
        }

        /// <summary>
        /// Reads the cascade-menu option, the auto-update state from About.ShowInfoIsEnable and the
        /// compatibility option. When inUse is true, the auto-update check box is disabled and
        /// keeps its current state. The backing field is cleared directly at the end, which undoes
        /// the flag set by the CheckedChanged events these assignments raise, without calling
        /// isModified.
        /// </summary>
        private void LoadInterfaceTab()
        {
            this.tableLayoutPanel10.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
            checkBoxBadaniaObiekuContextMenuKaskadowe.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.obiectBadaniaControl_CascadeMenu, false);

            bool status;
            bool inUse;
            About.About.ShowInfoIsEnable(About.About.Programs.EvvoZa, out status, out inUse);
            if(inUse)
            {
                checkBoxAutoUpdate.Enabled = false;
            }
            else
            {
                checkBoxAutoUpdate.Checked = status;
            }
            checkBoxCompatibleWithMPI530.Checked = Program.bazaDanych.userProgramSetting.CompatibleWithMPI530;

            _InterfacePageModify = false;

            // The compatibility check box is shown only when Program.ShowMPI530 is true. Its
            // stored value is loaded regardless.
            this.checkBoxCompatibleWithMPI530.Visible = Program.ShowMPI530;
        }

        /// <summary>
        /// Nothing is saved unless a check box on this page changed. The auto-update state is
        /// written only when its check box was enabled. The single compatibility check box sets all
        /// three compatibility properties to the same value.
        /// </summary>
        private void SaveInterfaceTab()
        {
            if (InterfacePageModify)
            {
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.obiectBadaniaControl_CascadeMenu, checkBoxBadaniaObiekuContextMenuKaskadowe.Checked);
                if (checkBoxAutoUpdate.Enabled)
                {
                    About.About.SetEnableShowInfo(About.About.Programs.EvvoZa, checkBoxAutoUpdate.Checked);
                }
                Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 = checkBoxCompatibleWithMPI530.Checked;
                Program.bazaDanych.userProgramSetting.CompatibleWithMPI540 = checkBoxCompatibleWithMPI530.Checked;
                Program.bazaDanych.userProgramSetting.CompatibleWithMPI540PV = checkBoxCompatibleWithMPI530.Checked;

            }
        }

        /// <summary>
        /// The three check boxes on this page share one flag, so changing any of them saves the
        /// whole page.
        /// </summary>
        private void checkBoxBadaniaObiekuContextMenuKaskadowe_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }

        private void checkBoxAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }

        private void checkBoxCompatibleWithMPI530_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }

        #endregion
        //########################################################################################################
        #region PageOutPutScheme
        private bool PrintStylePageModify
        {
            get
            {
                return _PrintStylePageModify;
            }
            set
            {
                _PrintStylePageModify = value;
                this.isModified();
            }
        }
        /// <summary>
        /// Loads the user-style switch and the current style values into the controls, then clears
        /// the backing field directly. This undoes the flag set by the change events that loading
        /// raises.
        /// </summary>
        private void LoadPrintStylePage()
        {
            this.tableLayoutPanel3.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);

            this.tableLayoutPanelTableHeader.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
            this.tableLayoutPageTitleRow.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
            this.tableLayoutPaneltestRow.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);
            this.tableLayoutPanelHeaders.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Disabled);


            checkBoxUseUserPaletteStyle.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false);
            LoadStylSetting();

            _PrintStylePageModify = false;
        }

        /// <summary>
        /// Fills the style controls from a new ColorSchematClass. The work is bracketed by
        /// AddStylEditDetect(false) and AddStylEditDetect(true), so every control update here
        /// happens between those two calls. An exception in between would leave the false state in
        /// place.
        /// </summary>
        private void LoadStylSetting()
        {
            AddStylEditDetect(false);
            ColorSchematClass schemat = new ColorSchematClass(false, true, Color.Empty);
            this.buttonHeader1Bold.Checked = schemat.Header1.font.Bold;
            this.buttonHeader1Underline.Checked = schemat.Header1.font.Underline;
            this.buttonHeader1Italic.Checked = schemat.Header1.font.Italic;
            // Center selects the centre button and Far selects the right button. Any other
            // alignment, Near included, selects the left button. The same mapping is repeated for
            // Header2 and Header3.
            if (schemat.Header1.wyrownanie == StringAlignment.Center)
            {
                this.buttonHeader1Center.Checked = true;
            }
            else if(schemat.Header1.wyrownanie == StringAlignment.Far)
            {
                this.buttonHeader1Right.Checked = true;
            }
            else
            {
                this.buttonHeader1Left.Checked = true;
            }
            this.buttonHeader1TextColor.SelectedColor = schemat.Header1.fontColor;
            this.buttonHeader1BackgroundColor.SelectedColor = schemat.Header1.backgroundColor;

            this.buttonHeader2Bold.Checked = schemat.Header2.font.Bold;
            this.buttonHeader2Underline.Checked = schemat.Header2.font.Underline;
            this.buttonHeader2Italic.Checked = schemat.Header2.font.Italic;
            if (schemat.Header2.wyrownanie == StringAlignment.Center)
            {
                this.buttonHeader2Center.Checked = true;
            }
            else if (schemat.Header2.wyrownanie == StringAlignment.Far)
            {
                this.buttonHeader2Right.Checked = true;
            }
            else
            {
                this.buttonHeader2Left.Checked = true;
            }
            this.buttonHeader2TextColor.SelectedColor = schemat.Header2.fontColor;
            this.buttonHeader2BackgroundColor.SelectedColor = schemat.Header2.backgroundColor;

            this.buttonHeader3Bold.Checked = schemat.Header3.font.Bold;
            this.buttonHeader3Underline.Checked = schemat.Header3.font.Underline;
            this.buttonHeader3Italic.Checked = schemat.Header3.font.Italic;
            if (schemat.Header3.wyrownanie == StringAlignment.Center)
            {
                this.buttonHeader3Center.Checked = true;
            }
            else if (schemat.Header3.wyrownanie == StringAlignment.Far)
            {
                this.buttonHeader3Right.Checked = true;
            }
            else
            {
                this.buttonHeader3Left.Checked = true;
            }
            this.buttonHeader3TextColor.SelectedColor = schemat.Header3.fontColor;
            this.buttonHeader3BackgroundColor.SelectedColor = schemat.Header3.backgroundColor;

            // The measurement-table style sets font toggles for the header, title and OK rows. The
            // NOK and warning rows get only text and background colours.
            TableStylSetting userStyle = schemat.TabelaPomiarowa;
            this.buttonHeaderTestTableFontBold.Checked = userStyle.CzcionkaNaglowka.Bold;
            this.buttonHeaderTestTableFontUnderline.Checked = userStyle.CzcionkaNaglowka.Underline;
            this.buttonHeaderTestTableFontItalic.Checked = userStyle.CzcionkaNaglowka.Italic;
            this.buttonHeaderTestTableTextColor.SelectedColor = userStyle.KolorNaglowkaText;
            this.buttonHeaderTestTableBackgroundColor.SelectedColor = userStyle.KolorNagowkaTlo;

            this.buttonTitleRowFontBold.Checked = userStyle.CzcionkaTytul.Bold;
            this.buttonTitleRowFontUnderline.Checked = userStyle.CzcionkaTytul.Underline;
            this.buttonTitleRowFontItalic.Checked = userStyle.CzcionkaTytul.Italic;
            this.buttonTitleRowTextColor.SelectedColor = userStyle.KolorTitleText;
            this.buttonTitleRowBackgroundColor.SelectedColor = userStyle.KolorTitleTlo;

            this.buttonTestRowOKFontBold.Checked = userStyle.CzcionkaPomiarow.Bold;
            this.buttonTestRowOKFontUnderline.Checked = userStyle.CzcionkaPomiarow.Underline;
            this.buttonTestRowOKFontItalic.Checked = userStyle.CzcionkaPomiarow.Italic;
            this.buttonTestRowOKTextColor.SelectedColor = userStyle.KolorPomiarowTextOK;
            this.buttonTestRowOKBackgroundColor.SelectedColor = userStyle.KolorPomiarowTloOK;
            this.buttonTestRowNOKTextColor.SelectedColor = userStyle.KolorPomiarowTextNOK;
            this.buttonTestRowNOKBackgroundColor.SelectedColor = userStyle.KolorPomiarowTloNOK;
            this.buttonTestRowWorningTextColor.SelectedColor = userStyle.KolorPomiarowTextWorning;
            this.buttonTestRowWorningBackgroundColor.SelectedColor = userStyle.KolorPomiarowTloWorning;

            AddStylEditDetect(true);
        }
        #endregion

    }
}
