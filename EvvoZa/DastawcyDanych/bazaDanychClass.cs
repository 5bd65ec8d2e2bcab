/*
 * Loads and holds the program's data stores and serves them to the rest of the program. The
 * constructor checks the data folder and may redirect it. It then loads the read-only XML
 * settings, the user settings and the stores that do not depend on language, in that order,
 * because each step uses what the step before it produced. The stores under the PL subfolder are
 * loaded later through LoadDataForLang, and Dispose releases all groups. The class also keeps a
 * list of at most ten recently opened local protocol files, stored as JSON in
 * userProgramSetting.lastOpenFile. It builds grid columns from sections of the default settings
 * XML and supplies lookup tables for the insulation materials.
 */
using ComponentFactory.Krypton.Toolkit;
using GoogleMicrosoftAPI.GMA.Model;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using Microsoft.Graph.Models;
using Application = System.Windows.Forms.Application;
using Newtonsoft.Json;
using EvvoZa.Backup;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.LangData;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych.Slowniki;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Helpers;
using EvvoZa.Pomocnicze;
using EvvoZa.resource;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static EvvoZa.DastawcyDanych.bazaDanychClass;

namespace EvvoZa.DastawcyDanych
{
    class bazaDanychClass : IDisposable
    {
        /// <summary>
        /// The names of these values also serve as keys in the "EnumIsolationMaterial" section of
        /// the interface language, and IsolationGetRa and IsolationGetTempList switch on them.
        /// </summary>
        internal enum EnumIsolationMaterial
        {
            Polietylen,
            Guma,
            Papier,
            PVC
        }
        internal int errorCode;//Jeżeli nie 0 to program przerywa inicjowanie
        internal Napisy defaultSetting;
        internal Napisy powiazania; //Poz LInksTelbetor.xml
        internal userProgramSettingClass userProgramSetting;
        internal bazaFuses Bezpieczniki;
        internal classUniwersalDataBase Zasoby;
        internal classBazaFaktur bazaFaktur;
        internal HarmonogramBase Harmonogram;
        internal userLangProgramSettingClass defaultProtocolSetting;
        internal classPunktyPomiarowe PunktyPomiarowe; //Poz punktyPomiarowe
        internal classSlowniki slowniki; //Poz slowniki
        internal aktaPrawneDataBase aktyPrawne; // Akty prawne
        internal teroriaPomiarowaDataBase teoriaPomiarowa; // Teoria pomiarowa

        /// <summary>
        /// Created at the end of the constructor and released only in Dispose, separately from the
        /// three store groups.
        /// </summary>
        internal ClassDaneZMiernikaDostawca oknoDanych;
        internal ClassDaneZTelbetorSchematic oknoDanychSS;

        /// <summary>
        /// Static, so every instance and the static DataPath and DataPathPL share it. It starts at
        /// the parent folder of CommonAppDataPath, and the constructor may replace it with the
        /// first line of newLocalizationFile.txt.
        /// </summary>
        private static string dataPath = Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");

        /// <summary>
        /// Holds only entries whose FileLocationType is Local, newest first, capped at ten by the
        /// add and delete methods.
        /// </summary>
        private List<LastOpenFile> _lastOpenedLocalFiles = new List<LastOpenFile>();

        /// <summary>
        /// Makes at most one backup per calendar week. Nothing happens if this week's file already
        /// exists, and every error is logged rather than thrown.
        /// </summary>
        public static void CreateAutoBackup()
        {
            try
            {
                // The backup folder sits next to the data folder, under the product name with
                // "_backup" added.
                string folder = Path.GetFullPath(DataPath + "\\..\\" +
                    System.Windows.Forms.Application.ProductName +
                    "_backup\\");

                // Builds a name like auto_backup_<year>_<week>.pe6db. Weeks start on Monday, and
                // week 1 is the week that contains January 1st, so a second call in the same week
                // finds the file and skips.
                string filename = "auto_backup_" +
                    DateTime.Now.Year.ToString() + "_" +
                   CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(DateTime.Now,
                   CalendarWeekRule.FirstDay, DayOfWeek.Monday).ToString() +
                   ".pe6db";

                if (!File.Exists(folder + filename))
                {

                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                        ApplicationDataAndAccesInSystem.SetDirectoryAttributes(folder);
                    }


                    // Runs once for each .pe6db file beyond four. For example, with 7 files, a
                    // takes the values 7, 6 and 5, giving three deletions, so the new zip makes
                    // five. Each pass re-lists the folder and deletes the file with the oldest
                    // creation time. That listing uses GetFiles() with no pattern, so it covers
                    // every file in the folder and not only the .pe6db ones.
                    for (int a = Directory.GetFiles(folder, "*.pe6db", System.IO.SearchOption.TopDirectoryOnly).Length; a >= 5; a--)
                    {

                        DirectoryInfo directory = new DirectoryInfo(folder);
                        // OrderByDescending followed by Last picks the file with the earliest
                        // CreationTime.
                        FileInfo myFile = directory.GetFiles()
                                     .OrderByDescending(f => f.CreationTime)
                                     .Last();
                        if (myFile != null)
                        {
                            try
                            {
                                myFile.Delete();
                            }
                            catch (Exception exc)
                            {
                                // If a delete fails, the error is logged, the folder attributes
                                // are reset, and the counter still decreases, so the loop ends
                                // without retrying.
                                Logger.WriteError("CreateAutoBackup: delete file error:" + exc.Message, true);
                                ApplicationDataAndAccesInSystem.SetDirectoryAttributes(folder);
                            }
                        }
                    }

                    BackupFiles backup = new BackupFiles();
                    // Zips the whole current data folder into the new weekly file.
                    backup.CreateZipFile(bazaDanychClass.DataPath, folder + filename);
                }
            }
            catch (Exception globalError)
            {
                Logger.WriteError("CreateAutoBackup: Global error:" + globalError.Message, true);
            }
        }

        /// <summary>
        /// The order matters. The read-only settings must exist before userProgramSettingClass
        /// receives defaultSetting, and userProgramSetting must exist before LoadDataNoLang,
        /// because CreateLastOpenedLocalFilesList reads its lastOpenFile.
        /// </summary>
        internal bazaDanychClass()
        {

            if (!Directory.Exists(bazaDanychClass.DataPath))
            {
                // If the user answers No, errorCode becomes -1 and the constructor returns with
                // every store still null. If the user answers Yes, the constructor goes on with
                // the same path.
                if (MyKryptonMessageBox.Show(infoString1.Replace("%1%", DataPathPL), System.Windows.Forms.Application.ProductName + "(" + System.Windows.Forms.Application.ProductVersion + ")", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.No)
                {
                    errorCode = -1;
                    Application.Exit();
                    return;
                }
            }

            // The redirect file is looked up in the current data folder. Its first line becomes
            // the new data folder for all later paths, including the one given to
            // SetDirectoryAttributes.
            if (File.Exists(dataPath + "newLocalizationFile.txt"))
            {
                dataPath = File.ReadLines(dataPath + "newLocalizationFile.txt").First();
            }


            ApplicationDataAndAccesInSystem.SetDirectoryAttributes(DataPath);

            LoadReadOnlyUstawienia();
            userProgramSetting = new userProgramSettingClass(bazaDanychClass.DataPath, defaultSetting);

            LoadDataNoLang();
            oknoDanych = new ClassDaneZMiernikaDostawca();
            oknoDanychSS = new ClassDaneZTelbetorSchematic();
        }

        /// <summary>
        /// Writes the shared static path. Stores that are already loaded are not reloaded by this
        /// call.
        /// </summary>
        public void SetDataPath(string path)
        {
            dataPath = path;
        }

        public string dataPathReturn()
        {
            return dataPath;
        }

        internal static string DataPath
        {
            get { return dataPath; }
        }

        /// <summary>
        /// Each %1% placeholder is replaced with DataPathPL before the text is shown in the message
        /// box.
        /// </summary>
        private string infoString1 = "Katalog konfiguracji programu:\n\"%1%\"\njest nie dostępny!\nUruchomić program z domyślną lokalizacją konfiguracji?\n\nSoftware configuration file:\n\"%1%\"\nis not available!\nRun the software with default localization of configuration file?";

        /// <summary>
        /// All language-dependent stores live in this PL subfolder of the data folder.
        /// </summary>
        internal static string DataPathPL
        {
            get { return bazaDanychClass.dataPath + "\\PL\\"; }
        }

        /// <summary>
        /// Passes the value straight on. LoadSettingsForLang builds its paths from DataPathPL and
        /// Program.interfaceLang, not from lang.
        /// </summary>
        internal void LoadDataForLang(string lang)
        {
            LoadSettingsForLang(lang);
        }


        /// <summary>
        /// This is the same DATA folder next to the executable that LoadSettingsForLang combines
        /// with the interface language for PunktyPomiarowe.
        /// </summary>
        private string katalogWzorcowDanych
        {
            get { return Program.katalogEXE + "DATA\\"; }
        }
        /// <summary>
        /// Both XML files come from the program's resources, not the data folder. defaultSetting
        /// later drives the column layout and is handed to both settings classes.
        /// </summary>
        private void LoadReadOnlyUstawienia()
        {

            defaultSetting = new Napisy(EvvoZa.resource.Zasoby.loadXML("programSetting.xml"));
            powiazania = new Napisy(EvvoZa.resource.Zasoby.loadXML("linksTelbetor.xml"));

        }

        private void DisposeReadOnlyUstawienia()
        {
            defaultSetting = null;
            powiazania = null;
        }

        /// <summary>
        /// Every store here reads DataPath. If any constructor throws, the error is logged and
        /// swallowed, the stores created before it stay set, and the later fields stay null.
        /// </summary>
        internal void LoadDataNoLang()
        {
            try
            {
                Bezpieczniki = new bazaFuses(DataPath);

                Zasoby = new classUniwersalDataBase(DataPath);
                bazaFaktur = new classBazaFaktur(DataPath);
                Harmonogram = new HarmonogramBase(DataPath);

                CreateLastOpenedLocalFilesList();
            }
            catch (Exception exc)
            {
                Logger.LogError("bazaDanych.LoadDataNoLang " + exc.Message);
            }
        }
        /// <summary>
        /// Also releases userProgramSetting. Each field is set to null after Dispose, so a repeat
        /// call skips what is already released.
        /// </summary>
        internal void DisposeDataNoLand()
        {
            if (Bezpieczniki != null)
            {
                Bezpieczniki.Dispose();
                Bezpieczniki = null;
            }

            if (Zasoby != null)
            {
                Zasoby.Dispose();
                Zasoby = null;
            }

            if (userProgramSetting != null)
            {
                userProgramSetting.Dispose();
                userProgramSetting = null;
            }

            if (bazaFaktur != null)
            {
                bazaFaktur.Dispose();
                bazaFaktur = null;
            }

            if (Harmonogram != null)
            {
                Harmonogram.Dispose();
                Harmonogram = null;
            }

        }

        /// <summary>
        /// Fills in ProtocolNumber on the same instance it returns. The number stays unchanged when
        /// Path is empty or the protocol does not open with OK.
        /// </summary>
        internal LastOpenFile GetProtocolNumber(LastOpenFile lastOpenFile)
        {
            if (!string.IsNullOrEmpty(lastOpenFile.Path))
            {
                using (classProtokol pomiary = new classProtokol(lastOpenFile.Path))
                {
                    if (pomiary.Open(false, false, true) == classProtokol.OpenResult.OK)
                    {
                        // Uses NumerProtokoluValue when it is not empty and otherwise falls back
                        // to manualProtocolNumber.
                        lastOpenFile.ProtocolNumber = string.IsNullOrEmpty(pomiary.mainInformationData.NumerProtokoluValue) ? pomiary.mainInformationData?.manualProtocolNumber : pomiary.mainInformationData?.NumerProtokoluValue;
                    }
                    // Close runs whether or not Open succeeded, before using disposes the
                    // protocol.
                    pomiary.Close(false);
                }
            }
            return lastOpenFile;
        }

        /// <summary>
        /// Returns a new entry that is filled only when the protocol opens with OK. Otherwise the
        /// object keeps its default values, Path included.
        /// </summary>
        internal LastOpenFile CreateLastOpenFile(string path, FileLocationType fileLocationType)
        {
            LastOpenFile lastOpenFile = new LastOpenFile();

            if (!string.IsNullOrEmpty(path))
            {
                using (classProtokol pomiary = new classProtokol(path))
                {
                    if (pomiary.Open(false, false, true) == classProtokol.OpenResult.OK)
                    {
                        lastOpenFile.ProtocolNumber = string.IsNullOrEmpty(pomiary.mainInformationData.NumerProtokoluValue) ? pomiary.mainInformationData?.manualProtocolNumber : pomiary.mainInformationData?.NumerProtokoluValue;
                        lastOpenFile.Path = path;
                        lastOpenFile.FileName = Path.GetFileName(path);
                        // ModificationDate is the file's last access time, turned into text with
                        // the current culture.
                        lastOpenFile.ModificationDate = File.GetLastAccessTime(path).ToString();
                        lastOpenFile.FileLocationType = fileLocationType;
                        // For local files the path also serves as WebUrl, and DriveItem is an
                        // empty Graph object.
                        lastOpenFile.WebUrl = path;
                        lastOpenFile.DriveItem = new DriveItem();
                    }
                    pomiary.Close(false);
                }
            }
            return lastOpenFile;
        }

        public List<LastOpenFile> LastOpenedLocalFiles
        {
            get => _lastOpenedLocalFiles;
            // The setter ignores its value, so the list changes only through this class's methods.
            protected set { }

        }
        /// <summary>
        /// Rebuilds the list from the JSON saved in the user settings. If the text is empty or not
        /// valid JSON, the list stays cleared.
        /// </summary>
        internal void CreateLastOpenedLocalFilesList()
        {
            _lastOpenedLocalFiles.Clear();

            string lastOpenedFiles = userProgramSetting.lastOpenFile;
            if (!string.IsNullOrEmpty(lastOpenedFiles))
            {
                if (Helper.ValidateJSON(lastOpenedFiles))
                {
                    // This assigns a new list instance, so a list obtained earlier through
                    // LastOpenedLocalFiles is no longer the one kept here. Entries that are not
                    // Local are dropped.
                    _lastOpenedLocalFiles = JsonConvert.DeserializeObject<List<LastOpenFile>>(lastOpenedFiles).Where(x => x.FileLocationType == FileLocationType.Local).ToList();
                    PrepareLocalFilesList();
                }
            }

        }

        /// <summary>
        /// Refreshes the protocol number of each entry whose file exists and drops entries whose
        /// file is gone. The removal is collected first and applied after the loop, because
        /// removing from a list inside foreach throws.
        /// </summary>
        internal void PrepareLocalFilesList()
        {
            List<LastOpenFile> elementToRemove = new List<LastOpenFile>();
            foreach (LastOpenFile f in _lastOpenedLocalFiles)
            {
                if (File.Exists(f.Path))
                {
                    using (EvvoZa.DastawcyDanych.Protocol.classProtokol pomiary = new EvvoZa.DastawcyDanych.Protocol.classProtokol(f.Path))
                    {
                        if (pomiary.Open(false, false, true) == EvvoZa.DastawcyDanych.Protocol.classProtokol.OpenResult.OK)
                        {
                            f.ProtocolNumber = string.IsNullOrEmpty(pomiary.mainInformationData.NumerProtokoluValue) ? pomiary.mainInformationData?.manualProtocolNumber : pomiary.mainInformationData?.NumerProtokoluValue;
                        }
                    }
                }
                else
                {
                    elementToRemove.Add(f);
                }
            }

            // Removal matches by Path, so every duplicate of a missing path goes too.
            _lastOpenedLocalFiles.RemoveAll(item => elementToRemove.Any(item2 => item.Path == item2.Path));
        }

        /// <summary>
        /// Serializes this instance's list into the settings of the shared Program.bazaDanych
        /// instance. Null properties are left out of the JSON.
        /// </summary>
        internal void SaveRecentOpenFilesList()
        {
            if (Program.bazaDanych.userProgramSetting != null)
            {
                Program.bazaDanych.userProgramSetting.lastOpenFile = JsonConvert.SerializeObject(_lastOpenedLocalFiles, Newtonsoft.Json.Formatting.None, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
        }

        /// <summary>
        /// Moves the file to the front, with no duplicates. For example, adding a new path to a
        /// full list of ten gives eleven entries, and the oldest at the end is dropped. Adding a
        /// path that is already listed just moves it to index 0.
        /// </summary>
        internal void AddFileToRecentOpenFilesList(string path, FileLocationType fileLocationType, LastOpenFile lastOpenFile = null)
        {
            if (lastOpenFile == null)
            {
                lastOpenFile = CreateLastOpenFile(path, fileLocationType);
            }

            // Walking backwards keeps the remaining indexes valid after RemoveAt. The path
            // comparison is an exact, case-sensitive string match.
            for (int i = _lastOpenedLocalFiles.Count - 1; i > -1; i--)
            {
                if (_lastOpenedLocalFiles[i].Path == lastOpenFile.Path)
                {
                    _lastOpenedLocalFiles.RemoveAt(i);
                }
            }

            _lastOpenedLocalFiles.Insert(0, lastOpenFile);
            while (_lastOpenedLocalFiles.Count > 10)
            {
                _lastOpenedLocalFiles.RemoveAt(_lastOpenedLocalFiles.Count - 1);
            }

            SaveRecentOpenFilesList();
        }

        /// <summary>
        /// Without a given entry, the path to remove comes from CreateLastOpenFile. That entry's
        /// Path is set only if the protocol opens, so a file that no longer opens matches nothing
        /// unless lastOpenFile is passed in.
        /// </summary>
        internal void DeleteFileFromRecentOpenFilesList(string path, FileLocationType fileLocationType, LastOpenFile lastOpenFile = null)
        {
            if (lastOpenFile == null) { lastOpenFile = CreateLastOpenFile(path, fileLocationType); }

            for (int i = _lastOpenedLocalFiles.Count - 1; i > -1; i--)
            {
                if (_lastOpenedLocalFiles[i].Path == lastOpenFile.Path)
                {
                    _lastOpenedLocalFiles.RemoveAt(i);
                }
            }
            // Trims only a list that was already over ten, since removal alone cannot make it
            // grow.
            while (_lastOpenedLocalFiles.Count > 10)
            {
                _lastOpenedLocalFiles.RemoveAt(_lastOpenedLocalFiles.Count - 1);
            }

            SaveRecentOpenFilesList();
        }

        /// <summary>
        /// Releases the previous language stores first, so a repeat call replaces them instead of
        /// leaving the old instances in place. The PL folder is created if it is missing.
        /// </summary>
        internal void LoadSettingsForLang(string lang)
        {
            DisposeSettingForLang();
            if (!Directory.Exists(bazaDanychClass.DataPathPL))
            {
                Directory.CreateDirectory(bazaDanychClass.DataPathPL);
                ApplicationDataAndAccesInSystem.SetDirectoryAttributes(bazaDanychClass.DataPathPL);
            }

            defaultProtocolSetting = new userLangProgramSettingClass(bazaDanychClass.DataPathPL, defaultSetting);

            // PunktyPomiarowe receives a second path: the program's DATA folder joined with the
            // value Program.interfaceLang.WczytajJezyk returns.
            PunktyPomiarowe = new classPunktyPomiarowe(bazaDanychClass.DataPathPL, Program.katalogEXE + "DATA\\" + Program.interfaceLang.WczytajJezyk());
            slowniki = new classSlowniki(bazaDanychClass.DataPathPL);
            aktyPrawne = new aktaPrawneDataBase(bazaDanychClass.DataPathPL);
            teoriaPomiarowa = new teroriaPomiarowaDataBase(bazaDanychClass.DataPathPL);
        }

        /// <summary>
        /// Releases the stores that LoadSettingsForLang creates, with the exception of
        /// teoriaPomiarowa, and sets each released field to null.
        /// </summary>
        internal void DisposeSettingForLang()

        {
            if (PunktyPomiarowe != null)
            {
                PunktyPomiarowe.Dispose();
                PunktyPomiarowe = null;
            }

            if (slowniki != null)
            {
                slowniki.Dispose();
                slowniki = null;
            }

            if (defaultProtocolSetting != null)
            {
                defaultProtocolSetting.Dispose();
                defaultProtocolSetting = null;
            }
            if (aktyPrawne != null)
            {
                aktyPrawne.Dispose();
                aktyPrawne = null;
            }

        }


        /// <summary>
        /// Releases the read-only settings, then the language stores, then the language-independent
        /// stores and user settings, and finally the two data windows.
        /// </summary>
        public void Dispose()
        {
            DisposeReadOnlyUstawienia();
            DisposeSettingForLang();
            DisposeDataNoLand();


            if (oknoDanych != null)
            {
                oknoDanych.Dispose();
                oknoDanych = null;
            }
            if (oknoDanychSS != null)
            {
                oknoDanychSS.Dispose();
                oknoDanychSS = null;
            }

        }

        /// <summary>
        /// Overloads without zoom pass 1. Every overload turns off column auto-generation and
        /// suspends layout while the columns are rebuilt.
        /// </summary>
        public void WczytajKolumny(ref DataGridView dgv, string nazwaTabeli, string opisTabeli)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();
            WczytajKolumny(ref dgv, nazwaTabeli, opisTabeli, 1);
            dgv.ResumeLayout();
        }
        public void WczytajKolumny(ref ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgv, string nazwaTabeli, string opisTabeli)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();
            WczytajKolumny(ref dgv, nazwaTabeli, opisTabeli, 1);
            dgv.ResumeLayout();
        }
        public void WczytajKolumny(ref ComponentFactory.Krypton.Toolkit.KryptonDataGridView dgv, string nazwaTabeli, string opisTabeli, double zoom)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();
            WczytajKolumny(dgv.Columns, nazwaTabeli, opisTabeli, zoom);
            dgv.ResumeLayout();
        }
        public void WczytajKolumny(ref DataGridView dgv, string nazwaTabeli, string opisTabeli, double zoom)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();
            WczytajKolumny(dgv.Columns, nazwaTabeli, opisTabeli, zoom);
            dgv.ResumeLayout();
        }

        /// <summary>
        /// Updates only the header texts of existing columns. Each header is looked up in the
        /// opisTabeli section with the column's DataPropertyName as key and as fallback text. Any
        /// other collection type returns without changes.
        /// </summary>
        internal void RealodKolumnText(object kolumnCollection, string nazwaTabeli, string opisTabeli)
        {
            int columnCount;
            if (kolumnCollection is DataGridViewColumnCollection)
            {
                columnCount = ((DataGridViewColumnCollection)kolumnCollection).Count;
            }
            else if (kolumnCollection is List<DataGridViewColumn>)
            {
                columnCount = ((List<DataGridViewColumn>)kolumnCollection).Count;
            }
            else { return; }

            for (int a = 0; a < columnCount; a++)
            {
                if (kolumnCollection is DataGridViewColumnCollection)
                {
                    ((DataGridViewColumnCollection)kolumnCollection)[a].HeaderText = Program.interfaceLang.ReadString(opisTabeli, ((DataGridViewColumnCollection)kolumnCollection)[a].DataPropertyName, ((DataGridViewColumnCollection)kolumnCollection)[a].DataPropertyName);
                }
                else if (kolumnCollection is List<DataGridViewColumn>)
                {
                    ((List<DataGridViewColumn>)kolumnCollection)[a].HeaderText = Program.interfaceLang.ReadString(opisTabeli, ((List<DataGridViewColumn>)kolumnCollection)[a].DataPropertyName, ((List<DataGridViewColumn>)kolumnCollection)[a].DataPropertyName);
                }
            }
        }

        /// <summary>
        /// Replaces the whole column set with one column per key of the nazwaTabeli section, in
        /// section order. The per-key values showTyp, visible, readOnly, minimumWidth and width
        /// come from defaultSetting. A collection that is neither supported type gets columns built
        /// but never stored.
        /// </summary>
        internal void WczytajKolumny(object kolumnCollection, string nazwaTabeli, string opisTabeli, double zoom)
        {
            if (kolumnCollection is DataGridViewColumnCollection) { ((DataGridViewColumnCollection)kolumnCollection).Clear(); }
            if (kolumnCollection is List<DataGridViewColumn>) { ((List<DataGridViewColumn>)kolumnCollection).Clear(); }
            bool firstColumnVisibel = false;
            List<string> klucze = defaultSetting.ReadeSection(nazwaTabeli);
            for (int a = 0; a < klucze.Count; a++)
            {
                DataGridViewColumn dgCol;
                // Any showTyp value other than the five listed, an empty one included, gives a
                // plain text column.
                switch (defaultSetting.ReadStringExactValue(nazwaTabeli, klucze[a], "showTyp", ""))
                {
                    case "Image":
                        dgCol = new DataGridViewImageColumn();
                        ((DataGridViewImageColumn)dgCol).ValueType = Type.GetType("System.Byte[]");
                        ((DataGridViewImageColumn)dgCol).DefaultCellStyle.NullValue = null;
                        ((DataGridViewImageColumn)dgCol).ImageLayout = DataGridViewImageCellLayout.Zoom;
                        break;

                    case "ComboBox":
                        dgCol = new DataGridViewComboBoxColumn();
                        ((DataGridViewComboBoxColumn)dgCol).DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                        ((DataGridViewComboBoxColumn)dgCol).DisplayStyleForCurrentCellOnly = true;
                        break;
                    case "CheckBox":
                        dgCol = new KryptonDataGridViewCheckBoxColumn();
                        ((KryptonDataGridViewCheckBoxColumn)dgCol).TrueValue = "1";
                        break;
                    case "LinkColumn":
                        dgCol = new KryptonDataGridViewLinkColumn();
                        ((KryptonDataGridViewLinkColumn)dgCol).LinkBehavior = LinkBehavior.AlwaysUnderline;
                        ((KryptonDataGridViewLinkColumn)dgCol).UseColumnTextForLinkValue = false;
                        break;
                    case "Button":

                        dgCol = new KryptonDataGridViewButtonColumn();
                        ((KryptonDataGridViewButtonColumn)dgCol).ButtonStyle = ButtonStyle.Standalone;
                        ((KryptonDataGridViewButtonColumn)dgCol).Resizable = DataGridViewTriState.False;
                        ((KryptonDataGridViewButtonColumn)dgCol).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        break;
                    default:
                        dgCol = new KryptonDataGridViewTextBoxColumn();
                        break;
                }

                // Name and DataPropertyName both equal the section key, which RealodKolumnText
                // later uses to look up header texts.
                dgCol.DataPropertyName = klucze[a];
                dgCol.Name = klucze[a];

                dgCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgCol.HeaderText = Program.interfaceLang.ReadString(opisTabeli, klucze[a], klucze[a]);
                // Only "true", in any letter case, turns visibility on. A missing or other value
                // leaves the column hidden. readOnly follows the same rule.
                dgCol.Visible = String.Equals(defaultSetting.ReadStringExactValue(nazwaTabeli, klucze[a], "visible", "false")
                    , "true", StringComparison.OrdinalIgnoreCase);

                if (a == 0)
                {
                    firstColumnVisibel = dgCol.Visible;
                }


                dgCol.ReadOnly = String.Equals(defaultSetting.ReadStringExactValue(nazwaTabeli, klucze[a], "readOnly", "false")
                    , "true", StringComparison.OrdinalIgnoreCase);
                int col_width_min;
                // A missing minimumWidth gives 2, and text that does not parse also falls back to
                // 2.
                if (!int.TryParse(defaultSetting.ReadStringExactValue(nazwaTabeli, klucze[a], "minimumWidth", "2"), out col_width_min))
                {
                    col_width_min = 2;
                }
                int col_width;
                // If width does not parse, TryParse leaves 0, which selects the fixed-width
                // branch.
                int.TryParse(defaultSetting.ReadStringExactValue(nazwaTabeli, klucze[a], "width", "0"), out col_width);
                dgCol.MinimumWidth = col_width_min;
                // A positive width becomes a resizable FillWeight. For example, width 30 gives
                // FillWeight 30. Zero gives a fixed, non-resizable column exactly MinimumWidth
                // wide, so minimumWidth 40 and width 0 give a 40-pixel column.
                if (col_width > 0)
                {
                    dgCol.FillWeight = col_width;
                    dgCol.Resizable = DataGridViewTriState.True;
                }
                else
                {
                    dgCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgCol.Width = dgCol.MinimumWidth;
                    dgCol.Resizable = DataGridViewTriState.False;
                }

                if (kolumnCollection is DataGridViewColumnCollection)
                {
                    ((DataGridViewColumnCollection)kolumnCollection).Add(dgCol);
                }

                if (kolumnCollection is List<DataGridViewColumn>)
                {
                    ((List<DataGridViewColumn>)kolumnCollection).Add(dgCol);
                }

                // This runs after every add, so the first column always keeps the visibility read
                // for key 0.
                if (kolumnCollection is DataGridViewColumnCollection)
                {
                    ((DataGridViewColumnCollection)kolumnCollection)[0].Visible = firstColumnVisibel;
                }

                if (kolumnCollection is List<DataGridViewColumn>)
                {
                    ((List<DataGridViewColumn>)kolumnCollection)[0].Visible = firstColumnVisibel;
                }

            }

        }

        /// <summary>
        /// Builds a lookup table from a semicolon-separated list in the interface language, keyed
        /// by the item's position. For example, "A;B" gives rows ("0","A") and ("1","B"). An empty
        /// string still splits into one empty item, so it yields the single row ("0",""). Positions
        /// are unique, so the Key primary key never rejects a row.
        /// </summary>
        internal DataTable LoadFunctionDataToComboBoxColumn(string section, string columnName)
        {
            DataTable dataSource = new DataTable();
            dataSource.Columns.Add("Key");
            dataSource.Columns.Add("Value");
            dataSource.PrimaryKey = new DataColumn[] { dataSource.Columns["Key"] };

            List<string> values = new List<string>();
            values.AddRange(Program.interfaceLang.ReadStringFromValue(section, columnName, "ComboBox", "").Split(';'));
            for (int a = 0; a < values.Count; a++)
            {
                dataSource.Rows.Add(new string[] { a.ToString(), values[a] });
            }
            return dataSource;
        }


        /// <summary>
        /// Lists every enum value in declaration order. The display text comes from the interface
        /// language, with the enum name as fallback.
        /// </summary>
        internal Dictionary<EnumIsolationMaterial, string> IsolationGetIsolationList()
        {
            Dictionary<EnumIsolationMaterial, string> list = new Dictionary<EnumIsolationMaterial, string>();

            foreach (EnumIsolationMaterial obj in Enum.GetValues(typeof(EnumIsolationMaterial)))
            {
                list.Add(obj, Program.interfaceLang.ReadString("EnumIsolationMaterial", obj.ToString(), obj.ToString()));
            }
            return list;
        }

        /// <summary>
        /// A value outside the four named members returns decimal.MinValue.
        /// </summary>
        internal decimal IsolationGetRa(EnumIsolationMaterial izolacja)
        {
            switch (izolacja)
            {
                case EnumIsolationMaterial.Papier:
                    return 10;
                case EnumIsolationMaterial.Guma:
                    return 75;
                case EnumIsolationMaterial.Polietylen:
                    return 100;
                case EnumIsolationMaterial.PVC:
                    return 20;
                default:
                    return decimal.MinValue;
            }
        }

        /// <summary>
        /// Returns the key-to-factor table for the material. Each filled table has the factor 1 at
        /// key 20, with factors rising as keys rise. Polietylen and any unnamed value get an empty
        /// dictionary.
        /// </summary>
        internal Dictionary<decimal, decimal> IsolationGetTempList(EnumIsolationMaterial izolacja)
        {
            Dictionary<decimal, decimal> list = new Dictionary<decimal, decimal>();
            switch (izolacja)
            {
                case EnumIsolationMaterial.Guma:
                    list.Add(4, 0.47m);
                    list.Add(8, 0.57m);
                    list.Add(10, 0.62m);
                    list.Add(12, 0.68m);
                    list.Add(16, 0.83m);
                    list.Add(20, 1m);
                    list.Add(24, 1.18m);
                    list.Add(26, 1.26m);
                    list.Add(28, 1.38m);
                    break;
                case EnumIsolationMaterial.Papier:
                    list.Add(4, 0.21m);
                    list.Add(8, 0.3m);
                    list.Add(10, 0.37m);
                    list.Add(12, 0.42m);
                    list.Add(16, 0.61m);
                    list.Add(20, 1m);
                    list.Add(24, 1.57m);
                    list.Add(26, 2.07m);
                    list.Add(28, 2.51m);
                    break;
                case EnumIsolationMaterial.PVC:
                    list.Add(4, 0.11m);
                    list.Add(8, 0.19m);
                    list.Add(10, 0.25m);
                    list.Add(12, 0.33m);
                    list.Add(16, 0.625m);
                    list.Add(20, 1m);
                    list.Add(24, 1.85m);
                    list.Add(26, 2.38m);
                    list.Add(28, 3.125m);
                    break;
                case EnumIsolationMaterial.Polietylen:
                    break;
            }
            return list;
        }
    }

}
