/*
 * Creates, opens, copies and closes the protocol document held in Program.protokol, and switches
 * the interface language of the main form. CreateNew and OtworzProtokol both call ZamknijProtokol
 * first, and it returns false when the user cancels the save prompt, which stops them. Only after
 * a successful close do they build a new classProtokol, show the ribbon, subscribe
 * ObiectTree_ChangeCurrentTREk_1_ID to tree selection changes, start autosave and add the file to
 * the recent-files list. That handler then swaps the control held by kontrolkaChild between the
 * definition view and an object view. Painting and layout are suspended while these steps run and
 * are resumed before the methods return.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Concurrent;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Pomocnicze;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using EvvoZa.Import;
using Microsoft.Graph.Models;
using File = System.IO.File;
using GoogleMicrosoftAPI.GMA.Model;
using GMA = GoogleMicrosoftAPI.GMA.Utilities.GMA;

namespace EvvoZa
{
    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Fills menu and ribbon captions from the language file, in the section named after this
        /// form. Each key is also passed as the default, so a missing translation shows the key
        /// itself. The first six captions take their key from the control's Tag, so those controls
        /// need a Tag set, or ToString throws.
        /// </summary>
        private void LoadSpecificText()
        {
            doubleRow.Text = Program.interfaceLang.ReadString(Name, doubleRow.Tag.ToString(), doubleRow.Tag.ToString());
            doubleMany.Text = Program.interfaceLang.ReadString(Name, doubleMany.Tag.ToString(), doubleMany.Tag.ToString());
            contexDoubleRowAsNewRow.Text = Program.interfaceLang.ReadString(Name, contexDoubleRowAsNewRow.Tag.ToString(), contexDoubleRowAsNewRow.Tag.ToString());
            contextDoubleRowOnlyEmptyCell.Text = Program.interfaceLang.ReadString(Name, contextDoubleRowOnlyEmptyCell.Tag.ToString(), contextDoubleRowOnlyEmptyCell.Tag.ToString());
            doubleManyOnEnd.Text = Program.interfaceLang.ReadString(Name, doubleManyOnEnd.Tag.ToString(), doubleManyOnEnd.Tag.ToString());
            doubleToEnd.Text = Program.interfaceLang.ReadString(Name, doubleToEnd.Tag.ToString(), doubleToEnd.Tag.ToString());
            autoFingerHeading.Text = Program.interfaceLang.ReadString(Name, "autoFingerHeading", "autoFingerHeading");
            contextMenuCheckButtonAutoFinger.Text = Program.interfaceLang.ReadString(Name, "contextMenuCheckButtonAutoFinger", "contextMenuCheckButtonAutoFinger");
            contextMenuAutofingerOnlyEmpty.Text = Program.interfaceLang.ReadString(Name, "contextMenuAutofingerOnlyEmpty", "contextMenuAutofingerOnlyEmpty");
            contextMenuAutoFingerAutoEdit.Text = Program.interfaceLang.ReadString(Name, "contextMenuAutoFingerAutoEdit", "contextMenuAutoFingerAutoEdit");
            autoSymbolHeading.Text = Program.interfaceLang.ReadString(Name, "autoSymbolHeading", "autoSymbolHeading");
            // The same key is read for autoSymbolCheckBox and itemCheckButtonAutoSymbolEnable, so
            // both show the same caption.
            autoSymbolCheckBox.Text = Program.interfaceLang.ReadString(Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");
            statystykiProtocol.Text = Program.interfaceLang.ReadString(Name, "statystykiProtocol", "statystykiProtocol");
            statystykiFaktura.Text = Program.interfaceLang.ReadString(Name, "statystykiFaktura", "statystykiFaktura");
            itemCheckButtonAutoSymbolEnable.Text = Program.interfaceLang.ReadString(Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");
            contextMenuNewEmptyFile.Text = Program.interfaceLang.ReadString(Name, "contextMenuNewEmptyFile", "contextMenuNewEmptyFile");
            contextMenuNewFromMeter.Text = Program.interfaceLang.ReadString(Name, "contextMenuNewFromMeter", "contextMenuNewFromMeter");
        }

        /// <summary>
        /// Switches the interface language when the sender is a context-menu item, whose Text is
        /// used as the language name. Any other sender is ignored.
        /// </summary>
        private void LangItem_Click(object sender, EventArgs e)
        {

            if (sender is KryptonContextMenuItem)
            {
                // The error text is read before the switch, so if the new language fails to load,
                // the message still comes from the current language file.
                string textError = Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction");
                try
                {
                    Cursor = Cursors.WaitCursor;
                    Enabled = false;
                    Refresh();
                    Cursor = Cursors.WaitCursor;
                    SuspendLayout();
                    this.SuspendPaint();
                    string interfaceLang = ((KryptonContextMenuItem)sender).Text;
                    // Replaces the global language reader, so every later ReadString call in the
                    // program uses the new file.
                    Program.interfaceLang = new myLang3(langSource.PathToLangXML(interfaceLang));
                    // The choice is written to the user settings before the dependent data is
                    // reloaded, and the error path rebuilds the reader from this same setting.
                    Program.bazaDanych.userProgramSetting.interfaceLang = interfaceLang;
                    Program.bazaDanych.LoadDataForLang(interfaceLang);
                    LoadAndSetLangInterface();
                    Registration2.CheckRegistration();
                    // Rebuilds the window title from the open protocol's file name, or from an
                    // empty name when no protocol is loaded.
                    UpdateTitle(Program.protokol == null ? "" : Path.GetFileNameWithoutExtension(Program.protokol.FileName));
                    Cursor = Cursors.WaitCursor;
                }
                catch (Exception ex)
                {
                    Logger.WriteError(Name + ".LangItem_Click:" + ex.Message, true);
                    // Rebuilds the language reader from the name stored in the user settings, so
                    // the interface is not left without one after a failure.
                    Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
                    MessageBox.Show(textError + Logger.PathToLogFile);
                }
                // These steps sit outside the try, so the form is re-enabled, painted and given
                // its normal cursor after both success and failure.
                Enabled = true;
                ResumeLayout();
                this.ResumePaint();
                Refresh();
                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Shortcut that always asks for the default tree structure.
        /// </summary>
        internal bool CreateNew(string plik, GMA.Utilities.Enum.FileLocationType fileLocation = GMA.Utilities.Enum.FileLocationType.None)
        {
            return CreateNew(plik, true, fileLocation);
        }


        /// <summary>
        /// Returns true only when a new protocol was created, opened and wired to the form. If plik
        /// is empty, a save dialog asks for the target. Cancelling the dialog leaves plik empty, so
        /// the method returns false without touching the open document.
        /// </summary>
        internal bool CreateNew(string plik, bool createDefaultTreeStructure, GMA.Utilities.Enum.FileLocationType fileLocation = GMA.Utilities.Enum.FileLocationType.None)
        {
            bool ret = false;
            try
            {
                if (String.IsNullOrEmpty(plik))
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                    saveFileDialog1.ShowHelp = true;
                    saveFileDialog1.FileName = "telbetor.pe6";
                    saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    saveFileDialog1.Filter = Program.interfaceLang.ReadString("Other", "filterPE6fileSave", "Protocol EvvoZa (*.pe6)|*.pe6");
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        plik = saveFileDialog1.FileName;
                        // The extension check is exact, so "report" becomes "report.pe6" and
                        // "report.txt" becomes "report.txt.pe6".
                        if (Path.GetExtension(plik) != ".pe6") plik += ".pe6";
                    }
                    saveFileDialog1.Dispose();
                }
                if (!String.IsNullOrEmpty(plik))
                {
                    Cursor = Cursors.WaitCursor;
                    this.SuspendPaint();
                    Program.bazaDanych.userProgramSetting.lastOpenDirectory = fileLocationType == GMA.Utilities.Enum.FileLocationType.None ? Path.GetDirectoryName(plik) : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    // Closing may ask whether to save changes; if the user cancels, creation stops
                    // and the current protocol stays open.
                    if (!ZamknijProtokol())
                    {
                        this.ResumePaint();
                        Cursor = Cursors.Default;
                        return false;
                    }
                    string nameFile = Path.GetFileNameWithoutExtension(plik);
                    UpdateTitle(nameFile);
                    // Processes pending window messages and then blocks the UI thread for one
                    // second before the new document is built.
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    // After a successful close Program.protokol is null, so this branch runs on
                    // the normal path.
                    if (Program.protokol == null)
                    {
                        Program.protokol = new classProtokol(plik);
                        Program.fileLocationType = fileLocation;
                        fileLocationType = fileLocation;
                        // If the protocol cannot be created, the half-built object is closed and
                        // cleared, so no document remains loaded and the method returns false.
                        if (!Program.protokol.CreateNew(false, createDefaultTreeStructure))
                        {
                            MyKryptonMessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), System.Windows.Forms.Application.ProductName);
                            Program.protokol.Close();
                            Program.protokol = null;
                            ret = false;
                        }
                        else
                        {
                            RibbonControlVisible(true);
                            ret = true;
                        }
                    }
                }
                if (ret)
                {
                    // Only local files are added to the recent-files list by this method.
                    if (fileLocation == GMA.Utilities.Enum.FileLocationType.None)
                    {
                        LastOpenFile currentFile = new LastOpenFile();
                        currentFile.ProtocolNumber = Program.protokol.mainInformationData.NumerProtokoluValue;
                        currentFile.Path = plik;
                        currentFile.FileName = Path.GetFileName(plik);
                        // The last access time, formatted as text in the current culture, is
                        // stored as the modification date.
                        currentFile.ModificationDate = File.GetLastAccessTime(plik).ToString();
                        currentFile.FileLocationType = fileLocationType;
                        Program.bazaDanych.AddFileToRecentOpenFilesList(plik, fileLocation, currentFile);
                    }
                    // Subscribes the form to tree selection changes on this new protocol instance,
                    // so picking a tree node swaps the work area view.
                    Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new ProtocolClassTree.TreeChangeCurrentEventHandler(ObiectTree_ChangeCurrentTREk_1_ID);
                    InitialiseAutoSave();
                }
                this.ResumePaint();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Logger.WriteError("CreateNew: " + ex.Message, true);
                this.ResumePaint();
                Cursor = Cursors.Default;
            }
            return ret;
        }



        /// <summary>
        /// Accepts only the exact lowercase extensions, so "a.pe6" passes, while "a.PE6", "a.txt"
        /// and null or empty input return false.
        /// </summary>
        private bool isFileCorrect(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }
            // Проверяем расширение файла
            String extension = Path.GetExtension(file);
            if (extension == ".pe5" || extension == ".pe6")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Used to compare two paths regardless of case and of trailing separators. For example,
        /// "C:\Data\a.pe6" and "c:\data\A.pe6\" both become "C:\DATA\A.PE6". new Uri needs an
        /// absolute path, and a relative one throws UriFormatException.
        /// </summary>
        public static string NormalizePath(string path)
        {
            // Нормализация пути: убираем конечные слеши и приводим к верхнему регистру
            return Path.GetFullPath(new Uri(path).LocalPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                .ToUpperInvariant();
        }


        /// <summary>
        /// Lets the user pick an existing protocol and a target name, copies the file there, and
        /// opens the copy in "new from old" mode, which clears its results and saves it.
        /// </summary>
        public void CreateNewFromOld()
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "EvvoZa |*.pe6";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filePath = openFileDialog.FileName;

                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        // Proposes the source name with the current local time appended, in the
                        // form name_dd-MM-yyyy_HH-mm-ss.pe6, in the source folder. This relies on
                        // the path containing a dot.
                        saveFileDialog.FileName = $"{filePath.Substring(0, filePath.LastIndexOf("."))}_{DateTime.Now:dd-MM-yyyy_HH-mm-ss}{Path.GetExtension(filePath)}";

                        saveFileDialog.Filter = "EvvoZa |*.pe6";

                        // The dialog repeats while the user picks the source file itself, showing
                        // a warning each time; cancelling at any point leaves without copying.
                        while (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            if (NormalizePath(filePath) == NormalizePath(saveFileDialog.FileName))
                            {
                                MyKryptonMessageBox.Show(Program.interfaceLang.ReadString(this.Name, "SameFileEroor", "SameFileEroor"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // An existing file at the target path is overwritten.
                                File.Copy(filePath, saveFileDialog.FileName, true);
                                OtworzProtokol(saveFileDialog.FileName, GMA.Utilities.Enum.FileLocationType.None, null, false, true);
                                Program.mainForm.EnableControls();
                                return;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Only the form's direct child controls are switched; nested controls follow their
        /// parent's Enabled state.
        /// </summary>
        internal void DisableControls()
        {
            foreach (Control control in this.Controls)
            {
                control.Enabled = false;
            }
        }

        /// <summary>
        /// Enables every direct child, including any that were disabled for other reasons before
        /// DisableControls ran.
        /// </summary>
        internal void EnableControls()
        {
            foreach (Control control in this.Controls)
            {
                control.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true only when a protocol is opened and registered with the form. The flow is:
        /// pick a file if none is given, close the current protocol, convert .pe5 files, check
        /// integrity and optionally repair, open, optionally reset the results, then add the file
        /// to the recent list. Every false result leaves Program.protokol null.
        /// </summary>
        internal bool OtworzProtokol(string plik, GMA.Utilities.Enum.FileLocationType fileLocationType, LastOpenFile lastOpenFile = null, bool openPE5Format = false, bool createNewProtocolFromOld = false)
        {
            // The given recent-file entry is kept in _lastOpenFile; when none is passed, the
            // previously stored entry stays.
            if (lastOpenFile != null)
            {
                _lastOpenFile = lastOpenFile;
            }
            bool ret = false;
            if (string.IsNullOrEmpty(plik))
            {
                OpenFileDialog ofd = new OpenFileDialog();

                ofd.InitialDirectory = fileLocationType == GMA.Utilities.Enum.FileLocationType.None ? Path.GetDirectoryName(plik) : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // Chooses the .pe5 or .pe6 filter, depending on openPE5Format.
                ofd.Filter = openPE5Format ? Program.interfaceLang.ReadString("Other", "filterPE5file", "filterPE5file") : Program.interfaceLang.ReadString("Other", "filterPE6file", "Protocol EvvoZa (*.pe6)|*.pe6");
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    plik = ofd.FileName;
                }
                ofd.Dispose();
            }
            try
            {
                if (!string.IsNullOrEmpty(plik))
                {
                    Cursor = Cursors.WaitCursor;
                    // Controls stay disabled during the load; every exit path below calls
                    // EnableControls again.
                    DisableControls();
                    // The "%1%" placeholder in the status text is replaced by the file name.
                    ShowStatusBarText(Program.interfaceLang.ReadString(this.Name, "OpenDocumentStatus", "OpenDocumentStatus").Replace("%1%", Path.GetFileName(plik)));
                    this.SuspendPaint();
                    if (!ZamknijProtokol())
                    {
                        this.ResumePaint();
                        Cursor = Cursors.Default;
                        EnableControls();
                        ShowStatusBarText("");
                        return false;
                    }
                    string nameFile = Path.GetFileNameWithoutExtension(plik);
                    UpdateTitle(nameFile);
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    Cursor = Cursors.WaitCursor;
                    if (Program.protokol == null)
                    {
                        Cursor = Cursors.WaitCursor;
                        Program.bazaDanych.userProgramSetting.lastOpenDirectory = fileLocationType == GMA.Utilities.Enum.FileLocationType.None ? Path.GetDirectoryName(plik) : Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        // Unlike isFileCorrect, this check ignores case. The converter returns the
                        // path of the converted .pe6 file, and a null result leads to a false
                        // return below.
                        if (string.Equals(Path.GetExtension(plik), ".pe5", StringComparison.OrdinalIgnoreCase))
                        {
                            PE5toPE6ConverterProtocol convert = new PE5toPE6ConverterProtocol(plik);
                            plik = convert.StartConvert();
                            convert.Dispose();
                        }
                        if (plik != null)
                        {
                            Program.protokol = new classProtokol(plik);
                            Program.fileLocationType = fileLocationType;
                            bool integrityRepair = false;
                            // Only OK or IntegrityDamage can set ret to true; any other result
                            // leaves it false, and the open is abandoned.
                            classProtokol.OpenResult checkIntegrity = Program.protokol.CheckIntegrity();
                            if (checkIntegrity == classProtokol.OpenResult.IntegrityDamage)
                            {
                                // Yes repairs the file, No opens it as it is, and Cancel aborts.
                                DialogResult result = MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "IntegrityError", "IntegrityError").Replace("%1%", Path.GetFileName(Program.protokol.IntegrityFileName())), System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                Cursor = Cursors.WaitCursor;
                                if (result == DialogResult.Yes)
                                {
                                    // If the repair's output file already exists, the user must
                                    // confirm again; No aborts the open.
                                    if (File.Exists(Program.protokol.IntegrityFileName()))
                                    {
                                        result = MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "IntegrityFileExists", "IntegrityFileExists").Replace("%1%", Path.GetFileName(Program.protokol.IntegrityFileName())), System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        if (result == DialogResult.No)
                                        {
                                            ret = false;
                                        }
                                        else
                                        {
                                            ret = true;
                                        }
                                    }
                                    else
                                    {
                                        ret = true;
                                    }
                                    Cursor = Cursors.WaitCursor;
                                    if (ret)
                                    {
                                        Cursor = Cursors.WaitCursor;
                                        // IntegrityRepait returns the path of the repaired file.
                                        // On success Program.protokol is rebuilt over that file,
                                        // while plik still names the file the user chose, and that
                                        // name goes into the recent list.
                                        string tmpFile = Program.protokol.IntegrityRepait();
                                        if (!String.IsNullOrEmpty(tmpFile) && File.Exists(tmpFile))
                                        {
                                            Program.protokol = new classProtokol(tmpFile);
                                            ret = true;
                                        }
                                        else
                                        {
                                            MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorInOpenNewProtocol", "ErrorInOpenNewProtocol"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                            ret = false;
                                            Cursor = Cursors.WaitCursor;
                                        }
                                    }
                                }
                                else
                                {
                                    if (result == DialogResult.Cancel)
                                    {
                                        ret = false;
                                    }
                                    else
                                    {
                                        ret = true;
                                    }
                                }
                            }
                            else if (checkIntegrity == classProtokol.OpenResult.OK)
                            {
                                ret = true;
                            }
                            if (ret)
                            {
                                classProtokol.OpenResult open = Program.protokol.Open(integrityRepair);
                                if (open == classProtokol.OpenResult.OK)
                                {
                                    // In "new from old" mode the results are cleared and saved
                                    // right away, so the copy on disk no longer holds the source's
                                    // results.
                                    if(createNewProtocolFromOld)
                                    {
                                        Program.protokol.PrepareProtocolWithEmptyResults();
                                        Program.protokol.Save(fileLocationType);
                                    }
                                    ret = true;
                                }
                                else
                                {
                                    // OpenAbort ends silently, while every other failure shows an
                                    // error first. Both dispose the protocol, clear it and restore
                                    // the UI before returning false.
                                    if (open == classProtokol.OpenResult.OpenAbort)
                                    {
                                        Cursor = Cursors.Default;
                                        Program.protokol.Dispose();
                                        Program.protokol = null;
                                        GC.Collect();
                                        this.ResumePaint();
                                        EnableControls();
                                        ShowStatusBarText("");
                                        return false;
                                    }
                                    MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorInOpenNewProtocol", "ErrorInOpenNewProtocol"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    Cursor = Cursors.Default;
                                    Program.protokol.Dispose();
                                    Program.protokol = null;
                                    GC.Collect();
                                    this.ResumePaint();
                                    EnableControls();
                                    ShowStatusBarText("");
                                    return false;
                                }
                            }
                            else
                            {
                                ret = false;
                            }
                        }
                        else ret = false;
                    }
                    // Reached on the normal path: Program.protokol was null after the close, so
                    // the block above has run.
                    Cursor = Cursors.WaitCursor;
                    if (ret)
                    {
                        Cursor = Cursors.WaitCursor;
                        // Without a given entry, a new one is built from the opened file. It takes
                        // NumerProtokoluValue as the protocol number and falls back to
                        // manualProtocolNumber when that is empty.
                        if (lastOpenFile == null)
                        {
                            lastOpenFile = new LastOpenFile();

                            lastOpenFile.ProtocolNumber = string.IsNullOrEmpty(Program.protokol.mainInformationData.NumerProtokoluValue) ? Program.protokol.mainInformationData?.manualProtocolNumber : Program.protokol.mainInformationData?.NumerProtokoluValue;
                            lastOpenFile.Path = plik;
                            lastOpenFile.FileName = Path.GetFileName(plik);
                            lastOpenFile.ModificationDate = File.GetLastAccessTime(plik).ToString();
                            lastOpenFile.FileLocationType = fileLocationType;
                            lastOpenFile.WebUrl = plik;
                            lastOpenFile.DriveItem = null;
                        }
                        else
                        {
                            // When an existing entry is given for a Microsoft location, the
                            // protocol's Folder is set to a DriveItem that carries the entry's Id.
                            if (fileLocationType == GMA.Utilities.Enum.FileLocationType.Microsoft)
                            {
                                Program.protokol.Folder = new Microsoft.Graph.Models.DriveItem();
                                Program.protokol.Folder.Id = lastOpenFile.Id;
                            }
                        }
                        Program.bazaDanych.AddFileToRecentOpenFilesList(plik, fileLocationType, lastOpenFile);
                        RibbonControlVisible(true);
                        Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new ProtocolClassTree.TreeChangeCurrentEventHandler(ObiectTree_ChangeCurrentTREk_1_ID);
                        InitialiseAutoSave();
                        string manualProtocolNumber = Program.protokol.mainInformationData.manualProtocolNumber;
                        // The manual number takes precedence here. With manual "M-7" and stored
                        // "15", loadedProtocolNumber is "M-7"; with an empty manual number it is
                        // "15".
                        loadedProtocolNumber = string.IsNullOrEmpty(manualProtocolNumber) ? Program.protokol.mainInformationData.NumerProtokoluValue : manualProtocolNumber;
                        Cursor = Cursors.WaitCursor;
                    }
                    else if (Program.protokol != null)
                    {
                        // A protocol that was constructed but not accepted is closed and cleared,
                        // so it does not stay loaded.
                        Program.protokol.Close();
                        Program.protokol = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, closes whatever protocol was built, and makes the
                // method return false.
                Logger.LogError(ex);
                ret = false;
                Program.protokol?.Close();
                Program.protokol = null;
            }
            // Runs on the normal path and when the file dialog was cancelled, restoring painting,
            // the cursor, the controls and the status bar.
            this.ResumePaint();
            Cursor = Cursors.Default;
            EnableControls();
            ShowStatusBarText("");
            return ret;
        }
        /// <summary>
        /// Returns false only when the user cancels the save prompt; otherwise it clears the work
        /// area, hides the ribbon, closes and disposes the protocol, and returns true.
        /// </summary>
        internal bool ZamknijProtokol()
        {
            bool save = false;

            // Autosave is stopped before the prompt, so no automatic save runs while the user
            // decides.
            OffAutoSave();
            if (Program.protokol != null)
            {
                kontrolkaChild.ZamknijOknoDziecka();
                if (Program.protokol.isModified)
                {
                    // Cancel is the default button. Yes closes with saving, No closes without
                    // saving.
                    DialogResult dialogResult = MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%", Path.GetFileName(Program.protokol.FileName)), System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNoCancel,
                                                       MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (dialogResult == DialogResult.Yes)
                    {
                        save = true;
                    }
                    if (dialogResult == DialogResult.Cancel)
                    {
                        // On Cancel, autosave is restarted and the current tree object is shown
                        // again, because the child window was already closed above.
                        InitialiseAutoSave();
                        ObiectTree_ChangeCurrentTREk_1_ID(Program.protokol.ObiectTree.CurrentObject);
                        return false;
                    }
                }
            }
            kontrolkaChild.ZamknijOknoDziecka();
            // Iterates backwards because Dispose removes the control from Controls, which would
            // shift the indexes of a forward loop. The ribbon, status strip, work area and start
            // control are kept.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                if (!(this.Controls[i] is KryptonRibbon) && !(this.Controls[i] is StatusStrip) && !(this.Controls[i].Name == "obszarRoboczy") && !(this.Controls[i].Name == "startControlClass"))
                {
                    this.Controls[i].Hide();
                    this.Controls[i].Dispose();
                }
            }

            RibbonControlVisible(false);

            if (Program.protokol != null)
            {
                Program.protokol.Close(save);
                // The file path is taken before Dispose and then passed to IsFileLocked after the
                // protocol is released.
                var fileInfo = new FileInfo(Program.protokol.plik);
                Program.protokol.Dispose();
                GMA.Utilities.Helpers.Helpers.IsFileLocked(fileInfo);
                Program.protokol = null;
            }
            UpdateTitle("");
            return true;
        }
        /// <summary>
        /// Null closes the child view. TREk_1_ID -1 shows the protocol definitions; any other
        /// object shows the object view. The MPI530 group is visible only in the definitions view,
        /// and only when both the compatibility setting and Program.ShowMPI530 are true.
        /// </summary>
        private void ObiectTree_ChangeCurrentTREk_1_ID(ProtocolClassTree.TreeObject currentObject)
        {
            Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            this.SuspendLayout();
            if (currentObject == null)
            {
                kontrolkaChild.ZamknijOknoDziecka();
            }
            else
            {
                if (currentObject.TREk_1_ID == -1)
                {
                    OpenDefinicionOfProtocol();
                    groupMPI530.Visible = (Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 && Program.ShowMPI530);
                }
                else
                {
                    // If the object view is already shown, it is reloaded with the new object
                    // instead of being recreated.
                    if (kontrolkaChild.GetTypOknoDziecka == typeof(KontrolkiGlowne.badania.mainObiectBadania))
                    {
                        ((KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).ReloadMainObjectBadania(currentObject);
                    }
                    else
                    {
                        kontrolkaChild.oknoDziecka = new KontrolkiGlowne.badania.mainObiectBadania(currentObject, galleryTableInProtocol);
                    }
                    groupMPI530.Visible = false;
                }
            }

            this.ResumeLayout();
            this.ResumePaint();
            Cursor = Cursors.Default;



        }
        /// <summary>
        /// Creates the definitions view only when a different view is shown, and then marks
        /// "DEFINITION" as the tree's current ID; calling it again while it is already shown
        /// changes nothing.
        /// </summary>
        internal void OpenDefinicionOfProtocol()
        {
            Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            this.SuspendLayout();
            if (kontrolkaChild.GetTypOknoDziecka != typeof(KontrolkiGlowne.controlDefinicje))
            {
                kontrolkaChild.oknoDziecka = new KontrolkiGlowne.controlDefinicje();
                Program.protokol.ObiectTree.CurrentTREk_1_ID = "DEFINITION";
            }
            this.ResumeLayout();
            this.ResumePaint();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Selects the first ribbon tab whose Tag text equals tabName. If no tab matches, the
        /// selection is left unchanged; a tab without a Tag throws.
        /// </summary>
        internal void SetCurrentTab(string tabName)
        {
            for (int i = 0; i < this.kryptonRibbon.RibbonTabs.Count; i++)
            {
                if (this.kryptonRibbon.RibbonTabs[i].Tag.ToString() == tabName)
                {
                    this.kryptonRibbon.SelectedTab = this.kryptonRibbon.RibbonTabs[i];
                    return;
                }
            }
        }
        /// <summary>
        /// false minimizes the ribbon, hides all of its tabs, disposes the navigation bar and hides
        /// the work area. true removes the start control for good, shows the three protocol tabs,
        /// selects the elements tab and shows the navigation bar. Any other tabs stay hidden.
        /// </summary>
        public void RibbonControlVisible(bool show)
        {
            this.kryptonRibbon.MinimizedMode = !show;
            this.kryptonRibbon.ShowMinimizeButton = show;
            if (!show)
            {
                for (int i = 0; i < this.kryptonRibbon.RibbonTabs.Count; i++)
                {
                    this.kryptonRibbon.RibbonTabs[i].Visible = false;
                }
                DisposeNavigationBar();
            }
            else
            {
                // The start control is disposed, not just hidden, so this method cannot show it
                // again.
                if (this.Controls.ContainsKey("startControlClass"))
                {
                    this.Controls["startControlClass"].Hide();
                    this.Controls["startControlClass"].Dispose();
                }
                tabMain.Visible = true;
                tabDane.Visible = true;
                tabProtocolElements.Visible = true;
                this.kryptonRibbon.SelectedTab = tabProtocolElements;
                ShowNavigationBar();
            }
            this.obszarRoboczy.Visible = show;
        }
    }
}
