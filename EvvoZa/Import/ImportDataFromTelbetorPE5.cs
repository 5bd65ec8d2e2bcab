using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using Reader5;
using EvvoZa.Abstract;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using EvvoZa.DastawcyDanych.BazaDanych.UniwersalData;
using EvvoZa.Dictionary;
using EvvoZa.Enums;

namespace EvvoZa.Import
{
    /// <summary>
    /// Imports one kind of data per EnumImportElements key from an old installation folder; each
    /// entry returns " ✔ " on success or " ✘ " on failure so the caller can show a per-item status.
    /// </summary>
    public class ImportDataFromTelbetorPE5 : AbstractFactoryWith<EnumImportElements, string>
    {
        private readonly string _path;
        private readonly ProgressBar _progressBar;

        private ImportData _importDataFromTelbetorPE5;
        private readonly KryptonCheckBox _checkBoxResetData;
        
        /// <summary>
        /// path is used as a directory prefix by plain string concatenation, so it is expected to
        /// end with a backslash.
        /// </summary>
        public ImportDataFromTelbetorPE5(string path, ProgressBar progressBar, ImportData importDataFromTelbetorPE5,
            KryptonCheckBox checkBoxResetData)
        {
            _path = path;
            _importDataFromTelbetorPE5 = importDataFromTelbetorPE5;
            _progressBar = progressBar;
            _checkBoxResetData = checkBoxResetData;
            // The dictionary must be filled here because the base class looks up import actions by
            // key.
            InitializeDictionary();
        }
        
        #region Static methods

        // wykrywa miejsce instalacji programu Telbetor PE5
        public static string DetectPE5Path()
        {
            var localKey = Microsoft.Win32.Registry.LocalMachine;
            // Reads the App Paths registration of the old executable; the default value holds the
            // full path to the exe, not the folder.
            localKey = localKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\TelbetorPE5.exe");
            if (localKey != null)
            {
                // GetValue with a default of "" avoids a null when the default value is missing.
                string path = localKey.GetValue("", "").ToString();
                if (File.Exists(path))
                    return path;
                // The key is closed only when the file is missing; on the success path it is left
                // open.
                localKey.Close();
            }
            
            return null;
        }

        // wykrywa typ danych
        public static List<EnumImportElements> DetectDataFileInPath(string path)
        {
            // Only these extensions are examined; Path.GetExtension comparison is case-sensitive
            // here, so ".DB5" files are skipped.
            List<string> extensions = new List <string>() {".db5",".db",".png"};
            List<EnumImportElements> result = new List<EnumImportElements>();

            // A trailing backslash is added so the path reads as a directory.
            if (!path.EndsWith("\\"))
                path += "\\";
            
            // Searches all subfolders, so data under language folders such as PL is found too.
            var files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories).Where(x=>extensions.Contains(Path.GetExtension(x))); ;
            
            foreach (var file in files)
            {
                // The file name alone decides which elements a file provides; unknown names give
                // null and are skipped.
                List<EnumImportElements> elements = EnumImportDictionary.GetContentElements(Path.GetFileName(file));
                if (elements != null)
                    result = result.Concat(elements).ToList();
            }

            return result;
        }

        #endregion Static methods
        
        #region Initialize methods

        private void InitializeDictionary()
        {
            // Each key maps to a deferred call, so nothing is imported until the caller invokes
            // the entry.
            Dictionary = new Dictionary<EnumImportElements, Func<string>>
            {
                { EnumImportElements.Logo, () => ImportLogo() },
                { EnumImportElements.Fuses, () => ImportFuses() },
                { EnumImportElements.Meter, () => ImportMeters() },
                { EnumImportElements.MeasurementTechnician, () => ImportMeasurementTechnician() },
                { EnumImportElements.ObjectAndOwner, () => ImportObjetAndOwner() },
                { EnumImportElements.TestPoint, () => ImportTestPoint() },
                { EnumImportElements.Schedule, () => ImportSchedule() },
                { EnumImportElements.Dictionary, () => ImportDictionary() },
            };
        }

        #endregion Initialize methods
        
        #region Import methods

        // import loga
        private string ImportLogo()
        {
            try
            {
                // Any exception while setting the logo, including a missing file, is reported as
                // failure.
                Program.bazaDanych.userProgramSetting.SetManualLogo(_path + "logo.png");
                return " ✔ ";
            }
            catch
            {
                return " ✘ ";
            }
        }
        
        // import bezpieczników
        private string ImportFuses()
        {
            _progressBar.Value = 0;
            // The bar is split in two halves of 30: characteristics fill 0–30 and fuses fill
            // 30–60.
            _progressBar.Maximum = 60;

            // With reset checked, the fuse database file is restored to defaults and the in-memory
            // object is recreated so it points at the fresh file.
            if (_checkBoxResetData.Checked)
            {
                Program.bazaDanych.Bezpieczniki.RestoreDefaultDataBaseFile();
                Program.bazaDanych.Bezpieczniki = new bazaFuses(Program.bazaDanych.dataPathReturn());
            }

            _importDataFromTelbetorPE5 = new ImportData(_path + "Fuses.db5");
            _importDataFromTelbetorPE5.DatabaseTableName = new List<string>
            {
                "Characteristic","Config", "Fuses", "Merge", "Value"
            };

            // Stops early when the database lacks the expected tables; no exception is caught in
            // this method, so later errors propagate to the caller.
            if (_importDataFromTelbetorPE5.CheckDatabase() == false) return " ✘ ";
            
            // tworzenie charakterystyk
            System.Data.DataTable CharTable =
                _importDataFromTelbetorPE5.GetElements("SELECT * FROM `Characteristic`");
            
            for (int i = 0; i < CharTable.Rows.Count;i++)
            {
                // Scales row index into 0–30, e.g. row 5 of 10 gives 15; integer multiply before
                // divide keeps precision.
                _progressBar.Value = (30 * i) / CharTable.Rows.Count;
                // Rows whose id is not an integer are skipped entirely.
                if (int.TryParse(CharTable.Rows[i]["CHAk_1_ID"].ToString(), out int CHA_ID))
                {
                    // Value rows are fetched per characteristic id and their columns renamed
                    // before being handed to the new database.
                    DataTable table =
                        _importDataFromTelbetorPE5.RenameDataTableColumnName(
                            _importDataFromTelbetorPE5.GetElements("SELECT * FROM `VALUE` WHERE `CHA_ID`=" +
                                                                CHA_ID.ToString()));
                    string name = CharTable.Rows[i]["CHA_Name"].ToString();
                    var Typ = (FuseType)Convert.ToInt32(CharTable.Rows[i]["CHA_Typ"]);
                    Program.bazaDanych.Bezpieczniki.AddCharacteristic(name, Typ, table, bazaFuses.Owners.User, true);
                }
            }

            // tworzenie bezpieczników
            System.Data.DataTable FusesTable = _importDataFromTelbetorPE5.GetElements("SELECT * FROM `Fuses`");
            for (int i = 0; i < FusesTable.Rows.Count; i++)
            {
                // Offsets into the second half, e.g. fuse 2 of 4 gives 30 + 15 = 45.
                _progressBar.Value = 30 + ((30 * i) / FusesTable.Rows.Count);
                int FUSk_1_ID = -1;
                string FUS_Name = FusesTable.Rows[i]["FUS_Name"].ToString();
                long FUS_ID = -1;
                // A missing or non-numeric id becomes -1 and the fuse is not added.
                if (!int.TryParse(FusesTable.Rows[i]["Fusk_1_ID"].ToString(), out FUSk_1_ID))
                    FUSk_1_ID = -1;
                var Typ = (FuseType)Convert.ToInt32(FusesTable.Rows[i]["FUS_Typ"]);
                if (FUSk_1_ID > -1)
                {
                    // Collects ids of characteristics linked to this fuse through the Merge table.
                    string sql = "SELECT `Characteristic`.`CHAk_1_ID` FROM `Merge` LEFT JOIN `Characteristic` " +
                                 "ON `Characteristic`.`CHAk_1_ID` = `Merge`.`CHA_ID` WHERE `Merge`.`FUS_ID`= " +
                                 FUSk_1_ID.ToString();
                    // Field<Int64> throws if the LEFT JOIN yields a null id, i.e. when Merge
                    // points to a missing characteristic.
                    var charIDs = _importDataFromTelbetorPE5.GetElements(sql).AsEnumerable()
                        .Select(x => x.Field<Int64>("CHAk_1_ID")).ToList();
                    // FUS_ID is passed as -1 for every fuse.
                    Program.bazaDanych.Bezpieczniki.AddFuse(FUS_Name, FUS_ID, Typ, charIDs, true);
                }

            }

            // Released only on the success path; an exception before this leaves the file open.
            _importDataFromTelbetorPE5.Dispose();
            
            return " ✔ ";
        }
        
        // import mierników
        private string ImportMeters()
        {
            try
            {
                _progressBar.Value = 0;
                // With reset checked, existing meters are removed before importing, otherwise
                // imported meters are added alongside existing ones.
                if (_checkBoxResetData.Checked)
                {
                    Program.bazaDanych.Zasoby.UsunMierniki();
                }

                _importDataFromTelbetorPE5 = new ImportData(_path + "uniwersalData.db5");
                System.Data.DataTable MiernikiTable =
                    _importDataFromTelbetorPE5.GetElements("SELECT * FROM `MIERNIKI`");

                _progressBar.Maximum = MiernikiTable.Rows.Count;
                
                // tworzenie mierników
                for (int i = 0; i < MiernikiTable.Rows.Count; i++)
                {
                    _progressBar.Value = i;
                    // A calibration document stored as a blob is copied; any other value,
                    // including DBNull, becomes null.
                    byte[] Plik = (MiernikiTable.Rows[i]["MIE_CalibrationDocument"] is byte[])
                        ? (byte[])MiernikiTable.Rows[i]["MIE_CalibrationDocument"]
                        : null;

                    string Producent = MiernikiTable.Rows[i]["MIE_Producent"].ToString();
                    string Name = MiernikiTable.Rows[i]["MIE_Nazwa"].ToString();
                    string SerialNumber = MiernikiTable.Rows[i]["MIE_SN"].ToString();
                    string Pin = MiernikiTable.Rows[i]["MIE_PIN"].ToString();
                    // A meter without a calibration date keeps none (MinValue); unparsable text
                    // fails the whole meter import.
                    DateTime Data_Kalibr = MiernikiTable.Rows[i]["MIE_DateCalibration"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(MiernikiTable.Rows[i]["MIE_DateCalibration"]);
                    Program.bazaDanych.Zasoby.DodajMiernik(
                        Producent,
                        Name,
                        SerialNumber,
                        Pin,
                        Data_Kalibr,
                        Plik);
                }
                
                return " ✔ ";
            }
            catch (Exception e)
            {
                Logger.WriteError(e.Message, true);
                return " ✘ ";
            }
        }
        
        // import OSOBY
        private string ImportMeasurementTechnician()
        {
            try
            {
                _progressBar.Value = 0;
                if (_checkBoxResetData.Checked)
                {
                    Program.bazaDanych.Zasoby.UsunOsoby();
                }

                _importDataFromTelbetorPE5 = new ImportData(_path + "uniwersalData.db5");
                System.Data.DataTable OsobyTable =
                    _importDataFromTelbetorPE5.GetElements("SELECT * FROM `OSOBY`");

                _progressBar.Maximum = OsobyTable.Rows.Count;

                // tworzenie OSOBY
                for (int i = 0; i < OsobyTable.Rows.Count; i++)
                {
                    _progressBar.Value = i;
                    string imie = OsobyTable.Rows[i]["OSO_Imie"].ToString();
                    string nazwisko = OsobyTable.Rows[i]["OSO_Nazwisko"].ToString();
                    string adres = OsobyTable.Rows[i]["OSO_Adres"].ToString();
                    string numer_uprawnien = OsobyTable.Rows[i]["OSO_NrUprawnien"].ToString();
                    string stanowisko = OsobyTable.Rows[i]["OSO_Stanowisko"].ToString();
                    byte[] podpis = (OsobyTable.Rows[i]["OSO_Podpis"] is byte[])
                        ? (byte[])OsobyTable.Rows[i]["OSO_Podpis"]
                        : null;
                    DateTime data_uprawnien = DateTime.MinValue;
                    // An empty date field leaves DateTime.MinValue as the value for no permission
                    // date.
                    if (OsobyTable.Rows[i]["OSO_DataUprawnien"].ToString()?.Length != 0)
                    {
                        data_uprawnien = Convert.ToDateTime(OsobyTable.Rows[i]["OSO_DataUprawnien"]);
                    }

                    byte[] plik_uprawnien = (OsobyTable.Rows[i]["OSO_Uprawnienia"] is byte[])
                        ? (byte[])OsobyTable.Rows[i]["OSO_Uprawnienia"]
                        : null;

                    // Surname comes before first name in this call.
                    Program.bazaDanych.Zasoby.DodajOsobe(nazwisko, imie, adres, numer_uprawnien, stanowisko,
                        podpis, data_uprawnien, plik_uprawnien);
                }

                return " ✔ ";
            }
            catch (Exception e)
            {
                Logger.WriteError(e.Message, true);
                return " ✘ ";
            }
        }

        // import wlascicieli
        private string ImportObjetAndOwner()
        {
            try
            {
                _progressBar.Value = 0;
                if (_checkBoxResetData.Checked)
                {
                    // With reset checked, existing owners are removed before importing.
                    Program.bazaDanych.Zasoby.UsunWlasiciele();
                }

                _importDataFromTelbetorPE5 = new ImportData(_path + "uniwersalData.db5");
                System.Data.DataTable wlascicieleTable =
                    _importDataFromTelbetorPE5.GetElements("SELECT * FROM `Wlasciciele`");

                _progressBar.Maximum = wlascicieleTable.Rows.Count;

                // tworzenie właścicieli
                for (int i = 0; i < wlascicieleTable.Rows.Count; i++)
                {
                    _progressBar.Value = i;
                    string WLA_Name = wlascicieleTable.Rows[i]["WLA_Nazwa"].ToString();
                    string WLA_ShortName = wlascicieleTable.Rows[i]["WLA_ShortNazwa"].ToString();
                    string WLA_Address = wlascicieleTable.Rows[i]["WLA_Adres"].ToString();
                    string WLA_CityAndPostCode = wlascicieleTable.Rows[i]["WLA_MiastoIKod"].ToString();
                    string WLA_Phone = wlascicieleTable.Rows[i]["WLA_Telefon"].ToString();
                    string WLA_Fax = wlascicieleTable.Rows[i]["WLA_FAX"].ToString();
                    string WLA_Email = wlascicieleTable.Rows[i]["WLA_Email"].ToString();
                    string WLA_WWW = wlascicieleTable.Rows[i]["WLA_WWW"].ToString();
                    string WLA_Description = wlascicieleTable.Rows[i]["WLA_Opis"].ToString();
                    string WLA_ImagePath = "";
                    // The old owner id is kept only to find that owner's sites; the new id
                    // returned below is what the sites are linked to.
                    int WLAk_1_ID = int.Parse(wlascicieleTable.Rows[i]["WLAk_1_ID"].ToString());
                    long _WLA_ID = Program.bazaDanych.Zasoby.DodajWlasciciel(WLA_Name, WLA_ShortName, WLA_Address,
                        WLA_CityAndPostCode,
                        WLA_Phone, WLA_Fax, WLA_Email, WLA_WWW, WLA_Description, WLA_ImagePath);

                    // tworzenie miejsc dla właścicieli
                    string sqlPom =
                        $"SELECT * FROM `MiejscaPomiarowe` WHERE `WLA_ID`={WLAk_1_ID}";
                    // Sites are read from the same file, filtered by the old owner id.
                    System.Data.DataTable miejscaPomarioweDataTable = _importDataFromTelbetorPE5.GetElements(sqlPom);
                    for (int j = 0; j < miejscaPomarioweDataTable.Rows.Count; j++)
                    {
                        string MIE_Name = miejscaPomarioweDataTable.Rows[j]["MIE_Nazwa"].ToString();
                        string MIE_ShortName = miejscaPomarioweDataTable.Rows[j]["MIE_ShortNazwa"].ToString();
                        string MIE_Address = miejscaPomarioweDataTable.Rows[j]["MIE_Adres"].ToString();
                        string MIE_CityAndPostCode = miejscaPomarioweDataTable.Rows[j]["MIE_MiastoIKod"].ToString();
                        string MIE_Phone = miejscaPomarioweDataTable.Rows[j]["MIE_Telefon"].ToString();
                        string MIE_Fax = miejscaPomarioweDataTable.Rows[j]["MIE_FAX"].ToString();
                        string MIE_Email = miejscaPomarioweDataTable.Rows[j]["MIE_Email"].ToString();
                        string MIE_WWW = miejscaPomarioweDataTable.Rows[j]["MIE_WWW"].ToString();
                        string MIE_Description = miejscaPomarioweDataTable.Rows[j]["MIE_Opis"].ToString();

                        // The new owner id is passed as a string.
                        Program.bazaDanych.Zasoby.DodajMiejsce(_WLA_ID.ToString(), MIE_Name, MIE_ShortName,
                            MIE_Address,
                            MIE_CityAndPostCode, MIE_Phone, MIE_Fax, MIE_Email, MIE_WWW, MIE_Description);
                    }
                }
                
                return " ✔ ";
            }
            catch
            {
                return " ✘ ";
            }
        }

        // import punktów pomiarowych
        private string ImportTestPoint()
        {
            try
            {
                _progressBar.Value = 0;
                
                if (_checkBoxResetData.Checked)
                {
                    Program.bazaDanych.PunktyPomiarowe.ClearAll();
                }
                
                // Points and groups come from the PL language subfolder.
                _importDataFromTelbetorPE5 = new ImportData(_path + "PL\\point.db5");
                System.Data.DataTable pomPunktyTable =
                    _importDataFromTelbetorPE5.GetElements("SELECT * FROM `PUNKTYPOMIAROWE`");
                System.Data.DataTable pomGrupyTable =
                    _importDataFromTelbetorPE5.GetElements("SELECT * FROM `GRUPYPOMIAROWE`");
                // One bar covers both loops: points first, then groups continue from the point
                // count.
                _progressBar.Maximum = pomPunktyTable.Rows.Count + pomGrupyTable.Rows.Count;
                // tworzenie wszystkich punktów pomiarowych
                for (int i = 0; i < pomPunktyTable.Rows.Count; i++)
                {
                    _progressBar.Value = i;
                    string point_name = pomPunktyTable.Rows[i]["PUN_Name"].ToString();
                    string filter = pomPunktyTable.Rows[i]["PUN_Filtr"].ToString();
                    var filterTyp = classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
                    // The filter column must hold an integer; a non-numeric value throws and fails
                    // the whole import.
                    filterTyp = (classPunktyPomiarowe.enumFiltryPunktowPomirowych)int.Parse(filter);
                    Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajPunkt(filterTyp, point_name);
                }
                // tworzenie wszystkich grup punktów pomiarowych
                for (int i = 0; i < pomGrupyTable.Rows.Count; i++)
                {
                    _progressBar.Value = pomPunktyTable.Rows.Count + i;
                    string grup_name;
                    bool grup_source = true;
                    grup_name = pomGrupyTable.Rows[i]["GRU_Name"].ToString();
                    int GRUk_1_ID = int.Parse(pomGrupyTable.Rows[i]["GRUk_1_ID"].ToString());
                    var filterTyp = classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
                    // Groups are created with the All filter and source flag true regardless of
                    // the old data.
                    long grupaID =
                        Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajGrupe(filterTyp, grup_name, grup_source);
                    // Members are linked by point name, so points must be created first, as the
                    // loop above does.
                    string sql = "SELECT `PUNKTYPOMIAROWE`.`PUN_Name`" +
                                 "FROM `GRUPYPOMIAROWE_merge`,`PUNKTYPOMIAROWE` " +
                                 $"WHERE `GRUPYPOMIAROWE_merge`.`GRU_ID`={GRUk_1_ID}" +
                                 " AND `GRUPYPOMIAROWE_merge`.`GRMk_1_ID`= `PUNKTYPOMIAROWE`.`PUNk_1_ID`;";
                    System.Data.DataTable pomElementyGrupTable = _importDataFromTelbetorPE5.GetElements(sql);
                    // tworzenie elementów grup
                    for (int j = 0; j < pomElementyGrupTable.Rows.Count; j++)
                    {
                        string punktName = pomElementyGrupTable.Rows[j]["PUN_Name"].ToString();
                        Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajElementDoGrupy(grupaID, punktName);
                    }
                }
                
                return " ✔ ";
            }
            catch (Exception e)
            {
                Logger.WriteError(e.Message, true);
                return " ✘ ";
            }
        }
        
        // import harmonogramu
        private string ImportSchedule()
        {
            try
            {
                _progressBar.Value = 0;
                if (_checkBoxResetData.Checked)
                {
                    Program.bazaDanych.Harmonogram.ClearDataBase();
                }

                _importDataFromTelbetorPE5 = new ImportData(_path + "Harmonogram.db5");
                System.Data.DataTable HarmonogramTable =
                    _importDataFromTelbetorPE5.GetElements("SELECT * FROM `Harmonogram`");
                
                _progressBar.Maximum = HarmonogramTable.Rows.Count;
                
                // tworzenie HARMONOGRAM
                for (int i = 0; i < HarmonogramTable.Rows.Count; i++)
                {
                    _progressBar.Value = i;
                    // Every task is imported as a new test protocol task; the old type is not
                    // read.
                    var HAR_Typ = HarmonogramBase.TaskTyp.NewTestProtocol;
                    // Direct cast throws unless the column comes back as DateTime.
                    DateTime HAR_Date = (DateTime)HarmonogramTable.Rows[i]["HAR_Date"];
                    string HAR_User = HarmonogramTable.Rows[i]["HAR_User"].ToString();
                    string HAR_Adres = HarmonogramTable.Rows[i]["HAR_Adres"].ToString();
                    string HAR_Description = HarmonogramTable.Rows[i]["HAR_Description"].ToString();
                    string HAR_Comments = HarmonogramTable.Rows[i]["HAR_Comments"].ToString();
                    string HAR_Path = HarmonogramTable.Rows[i]["HAR_Path"].ToString();
                    Program.bazaDanych.Harmonogram.AddTask(HAR_Typ, HAR_Date, HAR_User, HAR_Adres,HAR_Description,HAR_Comments,HAR_Path, "");
                }

                return " ✔ ";
            }
            catch
            {
                return " ✘ ";
            }
        }

        // Import słowników
        private string ImportDictionary()
        {
            try
            {
                // The leading backslash plus a path that already ends in one gives a double
                // separator, which Windows tolerates.
                _importDataFromTelbetorPE5 = new ImportData(_path + "\\PL\\dictionary.db5");
                System.Data.DataTable WorningTable =
                    _importDataFromTelbetorPE5.GetElements("SELECT * FROM `Dictionary` Where DIC_DictionaryName = 'RowsWornings'");

                // Each of the three dictionary loops resets Maximum, so the bar restarts for every
                // section.
                _progressBar.Maximum = WorningTable.Rows.Count;
                
                // tworzenie Warningów
                for (int i = 0; i < WorningTable.Rows.Count; i++)
                {
                    _progressBar.Value = i;
                    string worningString = WorningTable.Rows[i]["DIC_Value"].ToString();
                    // Warnings use a separate add method with 0 as the second argument.
                    Program.bazaDanych.slowniki.DodajWornings(worningString, 0);
                }
                
                System.Data.DataTable OrzeczenieTable =
                    _importDataFromTelbetorPE5.GetElements("SELECT * FROM `Dictionary` Where DIC_DictionaryName = 'Orzeczenie'");
                
                _progressBar.Maximum = OrzeczenieTable.Rows.Count;
                
                // tworzenie Orzeczeń
                for (int i = 0; i < OrzeczenieTable.Rows.Count; i++)
                {
                    _progressBar.Value = i;
                    var dictionaryName = OrzeczenieTable.Rows[i]["DIC_DictionaryName"].ToString();
                    var dictionaryElement = OrzeczenieTable.Rows[i]["DIC_Value"].ToString();
                    // The dictionary name stored is the one read from the row, which matches the
                    // WHERE filter.
                    Program.bazaDanych.slowniki.AddDictionaryElement(dictionaryName,dictionaryElement);
                }
                
                System.Data.DataTable UwagiTable =
                    _importDataFromTelbetorPE5.GetElements("SELECT * FROM `Dictionary` Where DIC_DictionaryName = 'UwagiDoOrzeczenia'");
                
                _progressBar.Maximum = UwagiTable.Rows.Count;
                
                // tworzenie uwag do orzeczeń
                for (int i = 0; i < UwagiTable.Rows.Count; i++)
                {
                    _progressBar.Value = i;
                    var dictionaryName = UwagiTable.Rows[i]["DIC_DictionaryName"].ToString();
                    var dictionaryElement = UwagiTable.Rows[i]["DIC_Value"].ToString();
                    Program.bazaDanych.slowniki.AddDictionaryElement(dictionaryName,dictionaryElement);
                }
                
                return " ✔ ";
            }
            catch (Exception)
            {
                return " ✘ ";
            }
        }
        
        #endregion Import methods
    }
}
