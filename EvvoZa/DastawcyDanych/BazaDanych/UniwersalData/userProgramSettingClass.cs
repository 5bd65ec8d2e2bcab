/*
 * Gives typed access to user program settings on top of the base class's string-keyed store. Most
 * keys are a settingElement name prefixed with "THIS.", and ConstansValue entries add a table name
 * in between. Ranged getters clamp what they read. Some flags are cached in nullable fields on
 * first read and written through on set, so later store changes are not seen. The logo methods
 * copy a chosen image into the data folder, remember its path under DefaultLogoCompany, and use
 * the LogoEmpty flag to tell "no logo" apart from "use the built-in one".
 */
using GoogleMicrosoftAPI.GMA.Model;
using static BraroRa.Wydruki.ClassPrintControlkiTools;
using Newtonsoft.Json;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Pomocnicze;
using EvvoZa.resource;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    internal class userProgramSettingClass : defaultSettingSQLite
    {
        /// <summary>
        /// The second argument of each GetValue is the default handed to the store lookup, "PL" for
        /// the interface language.
        /// </summary>
        public string interfaceLang
        {
            get => GetValue(settingElement.interfaceLang, "PL");
            set => SetValue(settingElement.interfaceLang, value);
        }

        /// <summary>
        /// Defaults to the user's Personal (Documents) folder.
        /// </summary>
        public string lastOpenDirectory
        {
            get => GetValue(settingElement.lastOpenDirectory, Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            set => SetValue(settingElement.lastOpenDirectory, value);
        }

        public string lastOpenFile
        {
            get => GetValue(settingElement.lastOpenFile, "");
            set => SetValue(settingElement.lastOpenFile, value);
        }
        /// <summary>
        /// LastOpenFile and LastOpenFiles live only in these fields; unlike the properties around
        /// them, they are not read from or written to the store here.
        /// </summary>
        private GoogleMicrosoftAPI.GMA.Model.LastOpenFile _lastOpenFile = null;

       
        public LastOpenFile LastOpenFile
        {
            get => _lastOpenFile;
            set => _lastOpenFile = value;
        }
        private List<GoogleMicrosoftAPI.GMA.Model.LastOpenFile> _lastOpenFiles = null;
        public List<LastOpenFile> LastOpenFiles
        {
            get => _lastOpenFiles;
            set => _lastOpenFiles = value;
        }


        /// <summary>
        /// Stored under the NavigationBarShow key, not under a key named after the property.
        /// </summary>
        public bool treeViewShow
        {
            get => GetValue(settingElement.NavigationBarShow, true);
            set => SetValue(settingElement.NavigationBarShow, value);
        }

        /// <summary>
        /// Stored as text: TryParse ignores case, and an unreadable value counts as true, matching
        /// the default.
        /// </summary>
        public bool navigationBarTreeViewShow
        {
            get
            {
                bool ret;
                if (!bool.TryParse(GetValue(settingElement.navigationBarTreeViewShow, bool.TrueString), out ret)) { ret = true; }

                return ret;

            }
            set => SetValue(settingElement.navigationBarTreeViewShow, value.ToString());
        }

        public bool navigationBarProtocolListShow
        {
            get
            {
                bool ret;
                if (!bool.TryParse(GetValue(settingElement.navigationBarProtocolListShow, bool.TrueString), out ret)) { ret = true; }

                return ret;
            }
            set => SetValue(settingElement.navigationBarProtocolListShow, value.ToString());
        }

        /// <summary>
        /// Three outcomes: with LogoEmpty set, it returns null with a null path; with an existing
        /// stored file, that image with its path; otherwise the built-in default logo with an empty
        /// path and isProgramLogo true.
        /// </summary>
        internal Image LoadLogo(out bool isProgramLogo,out string sciezka)
        {
            if (LogoIsEmpty())
            {
                isProgramLogo = false;
                sciezka = null;
                return null;
            }
            // Read through this instance, whereas the parameterless LoadLogo reads the path
            // through Program.bazaDanych.userProgramSetting.
            string path = GetValue(settingElement.DefaultLogoCompany, "");
            if (File.Exists(path))
            {               
                sciezka = path;
                isProgramLogo = false;
                // The file is read into memory, so the saved logo can be overwritten or deleted
                // while this image lives.
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            }
            sciezka = "";
            isProgramLogo = true;
            return Zasoby.LoadImage("Other.defaultLogo.png");
        }

        /// <summary>
        /// Does nothing when path does not exist. Otherwise it copies the file to DataPath +
        /// "logo.png", overwriting any earlier copy, records that path and clears LogoEmpty; any
        /// exception is logged, not thrown.
        /// </summary>
        internal void SetManualLogo(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                   

                    // Plain concatenation, so DataPath must end with a separator for the copy to
                    // land inside that folder.
                    string folderPath = bazaDanychClass.DataPath + "logo.png";
                    System.IO.File.Copy(path, folderPath, true);
                    // The path goes through the global Program.bazaDanych instance, while
                    // LogoEmpty is cleared on this one.
                    Program.bazaDanych.userProgramSetting.SetValue(settingElement.DefaultLogoCompany, folderPath);
                    SetValue(settingElement.LogoEmpty, false);
                }
                catch(Exception ex)
                {
                    Logger.WriteError("SetManualLogo:" + ex.Message, true);
                }                
            }
        }

        /// <summary>
        /// Order matters: DeleteManualLogo resets LogoEmpty to false, so the flag has to be set to
        /// true after it.
        /// </summary>
        internal void SetEmptyLogo()
        {
            DeleteManualLogo();
            SetValue(settingElement.LogoEmpty, true);
        }

        internal bool LogoIsEmpty()
        {
            return GetValue(settingElement.LogoEmpty, false);
        }

        /// <summary>
        /// Clears the stored path and removes the file only when it lies under DataPath, so a logo
        /// kept elsewhere is never deleted; LogoEmpty ends false, so LoadLogo then falls back to
        /// the default logo.
        /// </summary>
        internal void DeleteManualLogo()
        {
            string file = Program.bazaDanych.userProgramSetting.GetValue(settingElement.DefaultLogoCompany, "");
            Program.bazaDanych.userProgramSetting.DeleteValue(settingElement.DefaultLogoCompany);
            if (File.Exists(file) && file.StartsWith(bazaDanychClass.DataPath))
            {
                File.Delete(file);
            }
            SetValue(settingElement.LogoEmpty, false);
        }

        /// <summary>
        /// Loads from a random temp copy so that Image.FromFile locks the copy, not the stored
        /// logo. On failure the copy is removed, a message is shown, the error is logged and the
        /// default logo is returned.
        /// </summary>
        internal Image LoadLogo()
        {
            if (LogoIsEmpty())
                return null;

            string path = Program.bazaDanych.userProgramSetting.GetValue(settingElement.DefaultLogoCompany, "");
            if (File.Exists(path))
            {
                string temp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
                try
                {
                    System.IO.File.Copy(path, temp);
                    return System.Drawing.Image.FromFile(temp);
                }
                catch (System.Exception ex)
                {
                    if (System.IO.File.Exists(temp))
                        System.IO.File.Delete(temp);

                    EvvoZa.Pomocnicze.MyKryptonMessageBox.Show("Nie udało się poprawnie załadować obrazka. Spróbuj ponownie");
                    Logger.LogError(ex);
                }
            }
            return EvvoZa.resource.Zasoby.LoadDefaultLogo();
        }

        /// <summary>
        /// Member names, not numeric values, form the storage keys via ToString, so renaming a
        /// member points it at a new key and its old stored value is no longer found; adding or
        /// reordering members leaves existing keys unchanged.
        /// </summary>
        internal enum settingElement
        {
            privateCustomDataPath,
            lastOpenDirectory,
            lastOpenFile,
            lastPDFSaveDirectory,
            interfaceLang,
            dataLang,
            NavigationBarShow,
            navigationBarTreeViewShow,
            navigationBarProtocolListShow,

            //--MAINFORM--//
            frmPunktyPomiarowe_SelectedPageIndex,
            frmPunktyPomiarowe_SelectenName,


            frmPunktyPomiarowe_Punkty_InsertCount,
            frmPunktyPomiarowe_Punkty_NumericStartWith,
            frmPunktyPomiarowe_Punkty_NumericOn,
            frmPunktyPomiarowe_Punkty_Create_Standard_Row,

            frmPunktyPomiarowe_Punkty_Opcje_AskIfNew,
            frmPunktyPomiarowe_Punkty_Opcje_AddAutomaticIfNew,
            frmPunktyPomiarowe_Punkty_Opcje_InteligentFilterPoint,
            frmPunktyPomiarowe_Punkty_Opcje_PanelCollaps,
            frmPunktyPomiarowe_Punkty_AddAsNewRow,
            frmPunktyPomiarowe_Punkty_FillOnlyEmpty,
            frmPunktyPomiarowe_Grupa_Create_Standard_Row,

            frmEditTitleRow_Tytuly_Opcje_AskIfNew,
            frmEditTitleRow_tytuly_Opcje_AddAutomaticIfNew,

            mainForm_PastOnlyIfEmpty,

            //------Numer kolejnego protokołu-------//
            //---i jego maska---//
            NumberProtocolMask,
            NumberNextProtocol,
            NumberPrzedrostekProtocol,
            DefaultLogoCompany,
            LogoEmpty,
            //===============================//
            StatystykiProtocolAutoObiectList,
            StatystykiProtocolTreeObiectList,
            StatystykiProtocolTitleRowObiectList,
            showInfoRowEnable,
            fakturaNIP,
            fakturaKonto,


            //frmAutoFillTextBox
            frmAutoFillTextBox_Text,
            frmAutoFillTextBox_Text2,
            frmAutoFillTextBox_Number,
            frmAutoFillTextBox_Numering,
            frmAutoFillTextBox_Value,
            frmAutoFillTextBox_Value_Offset,
            frmAutoFillTextBox_Value_Unit,
            frmAutoFillTextBox_Value_Offseting,

            frmAutoFillTextBox_PunktPomiarowy,
            frmAutoFillTextBox_PunktPomiarowy_Number,
            frmAutoFillTextBox_PunktPomiarowy_Numering,

            frmAutoFillTextBox_Fuse,

            //frmAutoFill
            frmAutoFill_cellFillMetod,
            frmAutoFill_columnFillMetod,
            frmAutoFill_numeringFillMetod,
            //==========



            //pojedyncza prośba o wypełnienie------
            doubleRowAsNewRow,
            doubleRowFillOnlyEmptyCell,
            //==========



            FazaGeneratorValue,
            FazaGeneratorValueUnit,
            FazaGeneratorDelta,
            FazaGeneratorDeltaUnit,
            FazaGeneratorFillName,
            FazaGeneratorAddAsNewRow,
            FazaGeneratorAddOnEnd,
            FazaGeneratorAddCount,
            obiectBadaniaControl_CascadeMenu,
            AutoSaveInterval,
            UseUserPrintStyle,
            compatibleWithMPI530,
            compatibleWithMPI540,
            compatibleWithMPI540PV,
            printRaport_LeftMargin,
            printRaport_RightMargin,
            printRaport_TopMargin,
            printRaport_BottonMargin,
            headerGroupAutoFill,
            headerGroupInne,
            allToAll,
            connectAndGround,
            labelLcount,
            checkBoxPE,
            checkBoxN,
            checkBoxPEN,
            isolation,
            temp,
            kableTrasa,
            dlugosc,
            rs,
            przekroj
        }

        private Napisy _defaultSetting;

        /// <summary>
        /// Built lazily from three keys without the "THIS." prefix, because these calls use the
        /// base string-key lookup. Only the exact string "True" reads as true, which is what
        /// bool.ToString writes.
        /// </summary>
        protected userProgramSettingClass.autoFingerOptions _autoFinger;
        /// <summary>
        /// The getter returns the cached object; changing its fields stores nothing, and only
        /// assigning through the setter writes all three values.
        /// </summary>
        internal userProgramSettingClass.autoFingerOptions autoFinger
        {
            get
            {
                if (this._autoFinger == null)
                {
                    this._autoFinger = new userProgramSettingClass.autoFingerOptions();
                    this._autoFinger.enable = this.GetValue("autoFinger.Enable", bool.TrueString) == bool.TrueString;
                    this._autoFinger.goToOnlyEmpty = this.GetValue("autoFinger.goToOnlyEmpty", bool.TrueString) == bool.TrueString;
                    this._autoFinger.autoEdit = this.GetValue("autoFinger.autoEdit", bool.FalseString) == bool.TrueString;
                }
                return this._autoFinger;
            }
            set
            {
                this._autoFinger = value;
                this.SetValue("autoFinger.Enable", this._autoFinger.enable.ToString());
                this.SetValue("autoFinger.goToOnlyEmpty", this._autoFinger.goToOnlyEmpty.ToString());
                this.SetValue("autoFinger.autoEdit", this._autoFinger.autoEdit.ToString());
            }
        }
        /// <summary>
        /// Field defaults match the defaults used when reading from the store.
        /// </summary>
        internal class autoFingerOptions
        {
            internal bool enable = true;
            internal bool goToOnlyEmpty = true;
            internal bool autoEdit = false;
        }

        /// <summary>
        /// Null until the first read; after that the cached value is returned without reading the
        /// store again. Its key, "autoSymbol", also lacks the "THIS." prefix.
        /// </summary>
        protected bool? autoSymbol;
        internal bool AutoSymbol
        {
            get
            {
                if (!this.autoSymbol.HasValue)
                {
                    this.autoSymbol = new bool?(this.GetValue("autoSymbol", bool.TrueString) == bool.TrueString);
                }
                return this.autoSymbol.Value;
            }

            set
            {
                this.autoSymbol = value;
                this.SetValue("autoSymbol", this.autoSymbol.Value.ToString());
            }
        }



        /// <summary>
        /// Same lazy caching as autoSymbol, but under prefixed settingElement keys; each defaults
        /// to false, and only the exact string "True" reads as true.
        /// </summary>
        protected bool? compatibleWithMPI530;
        protected bool? compatibleWithMPI540;
        protected bool? compatibleWithMPI540PV;

        internal bool CompatibleWithMPI530
        {
            get
            {
                if (!this.compatibleWithMPI530.HasValue)
                {
                    this.compatibleWithMPI530 = new bool?(this.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI530, bool.FalseString) == bool.TrueString);
                }
                return this.compatibleWithMPI530.Value;
            }

            set
            {
                this.compatibleWithMPI530 = value;
                this.SetValue(userProgramSettingClass.settingElement.compatibleWithMPI530, this.compatibleWithMPI530.Value.ToString());
            }
        }

        internal bool CompatibleWithMPI540
        {
            get
            {
                if (!this.compatibleWithMPI540.HasValue)
                {
                    this.compatibleWithMPI540 = new bool?(this.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI540, bool.FalseString) == bool.TrueString);
                }
                return this.compatibleWithMPI540.Value;
            }

            set
            {
                this.compatibleWithMPI540 = value;
                this.SetValue(userProgramSettingClass.settingElement.compatibleWithMPI540, this.compatibleWithMPI540.Value.ToString());
            }
        }

        internal bool CompatibleWithMPI540PV
        {
            get
            {
                if (!this.compatibleWithMPI540PV.HasValue)
                {
                    this.compatibleWithMPI540PV = new bool?(this.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI540PV, bool.FalseString) == bool.TrueString);
                }
                return this.compatibleWithMPI540PV.Value;
            }

            set
            {
                this.compatibleWithMPI540PV = value;
                this.SetValue(userProgramSettingClass.settingElement.compatibleWithMPI540PV, this.compatibleWithMPI540PV.Value.ToString());
            }
        }


        /// <summary>
        /// Filled by PreloadPopularSetting from obiectBadaniaControl_CascadeMenu; later changes in
        /// the store are not reflected until that method runs again.
        /// </summary>
        internal bool obiectBadanie_ContekstMenuKaskada = false;

        /// <summary>
        /// ustawieniaEtykiet is created with this instance before the preload reads from the store.
        /// </summary>
        public userProgramSettingClass(string manualLoacalisation, Napisy defaultSetting)
            : base(false, manualLoacalisation)
        {
            _defaultSetting = defaultSetting;
            ustawieniaEtykiet = new wymiaryEtykietyClass(this);
            PreloadPopularSetting();
        }

        internal override void FillDefaultSetting()
        {

        }

        //wcześniejsze załadowanie często wykorzystywanych elementów
        internal void PreloadPopularSetting()
        {
            obiectBadanie_ContekstMenuKaskada = GetValue(settingElement.obiectBadaniaControl_CascadeMenu, false);
        }

        /// <summary>
        /// Names used as the last key segment in GetConstansValue and SetConstansValue, for example
        /// "THIS." + table + ".Uo".
        /// </summary>
        internal enum ConstansValue
        {
            Un,
            Ul,
            Uo,
            ta,
            Ko,
            Ra,
            Ra1,
            Uiso,
            Kg,
            Roa,
            Rpoa,
            Rra,
            Rpea,
            temp,
            wilg,
            s,
            l,
            izolacja
        }

        /// <summary>
        /// Prefix that separates settingElement keys from the unprefixed string keys used by
        /// autoFinger and autoSymbol.
        /// </summary>
        private const string popularelementKey = "THIS.";
        public string GetValue(settingElement key, string defaultValue) { return GetValue(popularelementKey + key.ToString(), defaultValue); }
        public int GetValue(settingElement key, int defaultValue) { return GetIntValue(popularelementKey + key.ToString(), defaultValue); }
        /// <summary>
        /// Clamps after reading, so a stored or default value outside the range is pulled in:
        /// minimum 0, maximum 100 and a stored 150 give 100. If minumum exceeds maximum, the result
        /// is always maximum.
        /// </summary>
        public int GetValue(settingElement key, int defaultValue, int minumum, int maximum)
        {
            int ret = GetIntValue(popularelementKey + key.ToString(), defaultValue);
            if (ret < minumum) { ret = minumum; }
            if (ret > maximum) { ret = maximum; }
            return ret;
        }
        /// <summary>
        /// Same clamping for decimal values.
        /// </summary>
        public decimal GetValue(settingElement key, decimal defaultValue, decimal minumum, decimal maximum)
        {
            decimal ret = GetDecimalValue(popularelementKey + key.ToString(), defaultValue);
            if (ret < minumum) { ret = minumum; }
            if (ret > maximum) { ret = maximum; }
            return ret;
        }
        public bool GetValue(settingElement key, bool defaultValue) { return GetBoolValue(popularelementKey + key.ToString(), defaultValue); }


        /// <summary>
        /// String values go to the base SetValue, while the int, decimal and bool overloads call
        /// AddValue with true; decimals are written with ToString, so their text follows the
        /// current culture.
        /// </summary>
        public void SetValue(settingElement key, string value) { SetValue(popularelementKey + key.ToString(), value); }
        public void SetValue(settingElement key, int value) { AddValue(popularelementKey + key.ToString(), value.ToString(), true); }
        public void SetValue(settingElement key, decimal value) { AddValue(popularelementKey + key.ToString(), value.ToString(), true); }
        public void SetValue(settingElement key, bool value) { AddValue(popularelementKey + key.ToString(), value.ToString(), true); }

        public void DeleteValue(settingElement key) { DeleteValue(popularelementKey + key.ToString()); }

        /// <summary>
        /// The key is "THIS." + table name + "." + constant name, so the same constant is stored
        /// separately for each table.
        /// </summary>
        internal decimal GetConstansValue(TableAndElements tablica, ConstansValue wartoscName, decimal defaultValue) { return GetDecimalValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), defaultValue); }
        internal string GetConstansValue(TableAndElements tablica, ConstansValue wartoscName, string defaultValue) { return GetValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), defaultValue); }
        internal int GetConstansValue(TableAndElements tablica, ConstansValue wartoscName, int defaultValue) { return GetIntValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), defaultValue); }

        internal void SetConstansValue(TableAndElements tablica, ConstansValue wartoscName, decimal value) { SetValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), value.ToString()); }
        internal void SetConstansValue(TableAndElements tablica, ConstansValue wartoscName, int value) { SetValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), value.ToString()); }
        internal void SetConstansValue(TableAndElements tablica, ConstansValue wartoscName, string value) { SetValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), value); }


        public bool showInfoRowEnable
        {
            get
            {
                bool ret;
                // The default for a missing key is "True", but a stored value that does not parse
                // reads as false, unlike the navigation bar flags, which fall back to true.
                if (!bool.TryParse(GetValue(settingElement.showInfoRowEnable, bool.TrueString), out ret)) { ret = false; }
                return ret;
            }
            set => SetValue(settingElement.showInfoRowEnable, value.ToString());
        }
        public bool StatystykiProtocolAutoObiectList
        {
            get => GetValue(settingElement.StatystykiProtocolAutoObiectList, true);
            set => SetValue(settingElement.StatystykiProtocolAutoObiectList, value);
        }
        public bool StatystykiProtocolTreeObiectList
        {
            get => GetValue(settingElement.StatystykiProtocolTreeObiectList, true);
            set => SetValue(settingElement.StatystykiProtocolTreeObiectList, value);
        }
        public bool StatystykiProtocolTitleRowObiectList
        {
            get => GetValue(settingElement.StatystykiProtocolTitleRowObiectList, true);
            set => SetValue(settingElement.StatystykiProtocolTitleRowObiectList, value);
        }


        /// <summary>
        /// Created in the constructor with this settings instance.
        /// </summary>
        internal BraroRa.Wydruki.ClassPrintControlkiTools.wymiaryEtykietyClass ustawieniaEtykiet;
    }
}
