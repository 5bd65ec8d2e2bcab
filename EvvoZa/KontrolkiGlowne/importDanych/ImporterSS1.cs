/*
 * Reads measurement records out of a schematic file through a native schematicImport.dll beside
 * the executable and returns them as a four-column DataTable. The library is loaded lazily into a
 * static handle by whichever DLL wrapper runs first, and each wrapper looks up its export by name
 * on every call. The constructor must succeed first: it checks the library version, checks that
 * the file exists and asks the library to open it. Importuj then pulls records until the library
 * reports no more, and Dispose closes the file and unloads the library.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using EvvoZa.Pomocnicze;


namespace EvvoZa.KontrolkiGlowne.importDanych
{
    class ImporterSS1 : IDisposable
    {
        #region KOMUNIKACJA Z DLL

        /// <summary>
        /// Delegate signatures used to turn the exported function pointers into callable methods;
        /// the string-returning exports hand back a pointer to a zero-terminated byte buffer.
        /// </summary>
        private delegate IntPtr DllGetVersion();

        private delegate int DllObjectCount();

        private delegate bool DllOpenFile(string plik);

        private delegate IntPtr DllReadInfo();

        private delegate bool DllReadNext();
        private delegate void DllCloseFile();
        /// <summary>
        /// Makes Windows resolve the library's own dependencies from the folder of the given full
        /// path, not from the caller's folder.
        /// </summary>
        private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibraryEx(string dllFilePath, IntPtr hFile, uint dwFlags);
        [DllImport("kernel32.dll")]
        static extern bool FreeLibrary(IntPtr dllPointer);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr GetProcAddress(IntPtr dllPointer,
            string functionName);

        /// <summary>
        /// Turns a failed load (null handle) into an ApplicationException carrying the path and the
        /// Win32 error code.
        /// </summary>
        private static IntPtr LoadWin32Library(string dllFilePath)
        {
            IntPtr dllPointer = LoadLibraryEx(dllFilePath, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
            if (dllPointer == IntPtr.Zero)
            {
                int error = Marshal.GetLastWin32Error();
                throw new ApplicationException(
                    String.Format(
                        "There was an error during dll loading : {0}, error - {1}",
                        dllFilePath, error));
            }
            return dllPointer;
        }

        private static void InitializeMyDll()
        {
            try
            {
                // The path is built from the executable's folder, so the library must sit next to
                // the program.
                myDll = LoadWin32Library(Path.GetDirectoryName(Application.ExecutablePath) + @"\schematicImport.dll");
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message, "There was an error during dll loading",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Exit is requested, but the exception is still rethrown so the caller's wrapper
                // call does not go on with a null handle.
                Application.Exit();
                throw;
            }
        }

        private string GetVersionDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            IntPtr ptrMethod = GetProcAddress(myDll, "GetVersion");
            DllGetVersion getVersion =
                (DllGetVersion)Marshal.GetDelegateForFunctionPointer(
                    ptrMethod,
                    typeof(DllGetVersion));
           // The returned version text is compared as a plain string by the constructor, so "1.0"
           // matches but "1.00" does not.
           return GetUTF8String(getVersion());            
        }

        private bool OpenFileDLL(string plik)
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            IntPtr ptrMethod = GetProcAddress(myDll, "ImportujZPliku");
            DllOpenFile openFileDll =
                (DllOpenFile)Marshal.GetDelegateForFunctionPointer(
                    ptrMethod,
                    typeof(DllOpenFile));
            // The file path is passed to the export as a string parameter and the export reports
            // success as a bool.
            return openFileDll(plik);
        }

        private int ObjectCountDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            IntPtr ptrMethod = GetProcAddress(myDll, "GetObjectCount");
            DllObjectCount objectCountDll =
                (DllObjectCount)Marshal.GetDelegateForFunctionPointer(
                    ptrMethod,
                    typeof(DllObjectCount));
            return objectCountDll();            
        }      

        /// <summary>
        /// Advances the library's cursor; Importuj loops on it and stops at the first false.
        /// </summary>
        private bool ReadNextDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            IntPtr ptrMethod = GetProcAddress(myDll, "ReadNext");
            DllReadNext readNextDll =
                (DllReadNext)Marshal.GetDelegateForFunctionPointer(
                    ptrMethod,
                    typeof(DllReadNext));
            return readNextDll();
        }

        /// <summary>
        /// Returns the current record as one string whose fields are separated by the 0x01
        /// character.
        /// </summary>
        private string ReadInfoDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            IntPtr ptrMethod = GetProcAddress(myDll, "ReadInfo");
            DllReadInfo readInfoDll =
                (DllReadInfo)Marshal.GetDelegateForFunctionPointer(
                    ptrMethod,
                    typeof(DllReadInfo));
            return GetUTF8String(readInfoDll());
        }
        /// <summary>
        /// Finds the zero terminator by scanning at most 1024 * 100 = 102400 bytes; a longer string
        /// is cut at that length.
        /// </summary>
        unsafe private string GetUTF8String(IntPtr p)
        {
            int size = 0;
            void* vp = p.ToPointer();
            var sp = new ReadOnlySpan<byte>(vp, 1024 * 100);
            for (int i = 0; i < sp.Length; i++)
            {                
                if (sp[i] == 0)
                    break;
                size++;
            }
            // The bytes are decoded as the windows-1250 code page; on .NET Core this encoding
            // needs a registered code-pages provider to be available.
            return Encoding.GetEncoding("windows-1250").GetString((byte*)vp,size);
        }
        private void CloseFileDLL()
        {
            if (myDll == IntPtr.Zero)
                InitializeMyDll();
            IntPtr ptrMethod = GetProcAddress(myDll, "ZamknijPlik");
            DllCloseFile closeFileDll =
                (DllCloseFile)Marshal.GetDelegateForFunctionPointer(
                    ptrMethod,
                    typeof(DllCloseFile));
            closeFileDll();
        }

        #endregion KOMUNIKACJA Z DLL

        /// <summary>
        /// Static, so every instance shares one loaded library, and disposing any instance unloads
        /// it for all; the next wrapper call loads it again.
        /// </summary>
        private static IntPtr myDll = IntPtr.Zero;
        /// <summary>
        /// The only library version accepted by the constructor.
        /// </summary>
        private string obslugiwanaWersja = "1.0";
        private string _plik = "";

        /// <summary>
        /// Any failed check is logged and thrown as ArgumentException, leaving the object
        /// unconstructed, so Dispose is not reached through a using block.
        /// </summary>
        public ImporterSS1(string plik)
        {
            _plik = plik;
            //sprawdz wersje wymaganej .dll jesli sie nie zgadzaja to wyjatek
            if (GetVersionDLL() != obslugiwanaWersja)
            {
                Logger.WriteError("Plik 'schematicImport.dll' jest w wersji:" + GetVersionDLL() + ",progam obsługuje wersje:" + obslugiwanaWersja, true);
                throw new System.ArgumentException("Bad DLL version");
            }
            //jesli plik istnieje
            if (!System.IO.File.Exists(_plik))
            {
                Logger.WriteError("Nie znaleziono pliku TelbetorSchematic-a z którego ma być importowane dane:" + plik, true);
                throw new System.ArgumentException("File not exist");
            }
            //sproboj go otworzyc
            if (!OpenFileDLL(_plik))
            {
                Logger.WriteError("Problem z otwarciem pliku schematika:" + plik, true);
                throw new System.ArgumentException("File open Error");
            }
        }

        /// <summary>
        /// zwraca tabele sformatowana jak POMIARY_AUTOMATYCZNE
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable Importuj()
        {
            //PRZECHWYTUJE WYJATKI
            try
            {
                // Columns are all strings and are filled positionally from each record's fields.
                System.Data.DataTable dane = new DataTable("schematic");
                dane.Columns.Add("LibraryType", Type.GetType("System.String"));
                dane.Columns.Add("symbol", Type.GetType("System.String"));
                dane.Columns.Add("measurementPoint", Type.GetType("System.String"));
                dane.Columns.Add("Value", Type.GetType("System.String"));

                Program.Lang.ReadString("frmImporterSchematic", "Progres", "Progres");
                int iLicz = 0;
                while (ReadNextDLL())
                {
                    System.Data.DataRow row = dane.NewRow();
                    string tmpOdp = ReadInfoDLL();
                    // Empty or null records are skipped and produce no row.
                    if (tmpOdp == null || tmpOdp.Length == 0)
                        continue;
                    // Example: "A\x1B\x1C\x1D" splits into four fields filling LibraryType,
                    // symbol, measurementPoint and Value; more than four fields makes the
                    // ItemArray setter throw, which lands in the catch below, while fewer leave
                    // the remaining columns at their defaults.
                    row.ItemArray = tmpOdp.Split('\x1');
                    dane.Rows.Add(row);
                    //czytanie obiektow zajmuje niewiele czasu - wiec sie tym nie interesuje
                    iLicz++;                    
                }
                return dane;
            }
            catch (Exception r)
            {
                // Any failure during reading is logged with the file name, shown to the user, and
                // reported as a null return rather than an exception.
                Logger.WriteError("Błąd przy importowaniu danych z pliku:" + _plik + ".\nMESSAGE:" + r.Message + "\nSource:" + r.Source, true);
                MyKryptonMessageBox.Show(Program.Lang.ReadString("frmImporterSchematic", "ErrorReadFromSchematic", "ErrorReadFromSchematic"));                
                return null;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Closes the file first, while the library is still loaded, then frees the library.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Errors from closing are swallowed so the library is still freed, for example
                // after a failed import.
                CloseFileDLL();
            }
            catch
            {
                //do nothing...bo sie wywali przy closePLik (gdy importowaniedanych poszlo zle)
            }
            if (myDll != System.IntPtr.Zero)
                FreeLibrary(myDll);
            // Resetting the handle lets a later wrapper call reload the library instead of using a
            // freed handle.
            myDll = IntPtr.Zero;
        }

        #endregion
    }

}
