/*
 * Stores and reads binary resources in one SQLite table, ZASOBY: measurement theory PDFs, object
 * attachments (JPEG or PNG images, zipped SS2 projects, PDFs) and certificate scans. Each row is
 * found by a text key, optionally narrowed by ZAS_Name, or addressed by its row id ZASk_1_ID.
 * Every SQL command is built here and handed to the owning protocol object, which runs it and
 * takes an undo label; each write also sets the owner's isModified flag. The constructor has to
 * create the table before anything else runs, and it seeds the default theory files when the table
 * is empty. The add methods usually delete the matching row first and then insert through one
 * chain of InsertFile overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows;
using System.Drawing;
using System.Drawing.Imaging;

namespace EvvoZa.DastawcyDanych.Protocol
{
    /// <summary>
    /// Keys follow fixed patterns that writers and readers must agree on:
    /// "TeoriaPomiarowa.&lt;table&gt;", "Zalacznik.&lt;objectID&gt;",
    /// "Zalacznik.&lt;objectID&gt;.&lt;keyName&gt;" and the certificate type name. ZAS_Options
    /// holds optionsEnum codes as integers joined by '|'.
    /// </summary>
    class ProtocolZasoby
    {
        /// <summary>
        /// Supplies table creation, command execution (plain, with an undo label, scalar, reader,
        /// or into a DataTable), the isModified flag and the ustawienia settings store; it is set
        /// once, in the constructor.
        /// </summary>
        private classProtokol owner;
        /// <summary>
        /// Order matters here: the table must exist before ZasobyCount queries it. Seeding runs
        /// only when the count is exactly zero. If the count query yields no long, ZasobyCount
        /// returns -1 and seeding is skipped. A failed CreateTable throws out of this constructor.
        /// </summary>
        internal ProtocolZasoby(classProtokol _owner)
        {
            owner = _owner;
            CreateTable();   // sprawdzenie czy tablica istnieje i stworzenie jej jeśli nie
            if (ZasobyCount() == 0)    // czy załadować zasoby domyslne
            {
                ZaladujPoczatkoweZasoby();
            }
        }
        /// <summary>
        /// Ignores fromVersion and reports success without touching the schema.
        /// </summary>
        internal bool Update(int fromVersion)
        {
            return true;
        }
        #region ZASOBY - 31.07.2015
        private void CreateTable()
        {
            // ZASk_1_ID is INTEGER PRIMARY KEY, so SQLite assigns it on insert and the INSERT
            // below never supplies it. ZAS_Order has no declared type, and no insert or replace in
            // this class sets it, so new rows start with NULL there. IF NOT EXISTS makes repeated
            // construction harmless.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS" +
                "`ZASOBY`(" +
                "ZASk_1_ID INTEGER PRIMARY KEY," +
                "ZAS_Key TEXT," +
                "ZAS_Name TEXT," +
                "ZAS_Description TEXT," +
                "ZAS_Options TEXT," +
                "ZAS_Value BLOB," +
                "ZAS_ValueMini BLOB," +
                "ZAS_Order);";
            // The owner reports failure as false, and "PROGRAM" is passed through unchanged. A
            // failure becomes an exception, so an instance is never built without its table.
            if (!owner.CreateTable(cmd, "PROGRAM"))
            {
                throw new Exception("ProtocolZasoby.CreateTableSettings: Error in create table ZASOBY");
            }
        }
        /// <summary>
        /// Only Zalacznik is read, through ToString, to build the "Zalacznik.&lt;id&gt;" prefix. It
        /// must keep spelling the same text as the literal prefix used by the add methods, or
        /// deletes and counts will miss those rows.
        /// </summary>
        private enum elementyZasobow
        {
            AktyPrawne = 0,
            TeoriaPomiarowa = 1,
            Zalacznik = 2
        }
        /// <summary>
        /// These are stored as their integer values in ZAS_Options, so the numbers, not the names,
        /// are the persisted format: Image 2, Path 4, PDF 5, ProjectSS2 8. Changing a value would
        /// make existing rows decode as another type or be ignored.
        /// </summary>
        internal enum optionsEnum
        {
            Image = 2,
            Path = 4,
            ProjectSS2 = 8,
            PDF = 5
        }
        /// <summary>
        /// The member name itself, via ToString, is the ZAS_Key of every certificate row of that
        /// kind, so renaming a member orphans stored rows. In SwiadectwoGetId the first member
        /// selects the "MIERNIKI" settings key and the other selects "INSTALATORZY".
        /// </summary>
        internal enum typSwiadectwa
        {
            swiadectwoWzorcowania,
            uprawnieniaPomiarowca
        }
        /// <summary>
        /// zapisuje zasoby domyślne, ktore są w programie
        /// </summary>
        private void ZaladujPoczatkoweZasoby()
        {
            // Runs only from the constructor, when ZASOBY is empty; the only content it seeds is
            // the theory PDFs.
            CopyDefaultTeoriaPmiarowa();
        }

        /// <summary>
        /// Uzupełnienie zasobów domyślnych teorii pomiarowej
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <param name="pathToFile"></param>
        /// <param name="undoString"></param>
        /// <returns></returns>
        private bool InsertFile(string key, string name, string pathToFile, string undoString)
        {
            // Shortest entry point: no options (stored as an empty string), no description and no
            // thumbnail. Like every overload, it ends in the seven-argument byte[] version, which
            // performs the INSERT.
            return InsertFile(key, (List<optionsEnum>)null, name, pathToFile, undoString);
        }
        private bool InsertFile(string key, List<optionsEnum> options, string name, string pathToFile, string undoString)
        {
            // Reads the whole file into memory. A missing or locked file throws to the caller,
            // because nothing is caught here. The null description passed on becomes SQL NULL.
            byte[] arrayByte = System.IO.File.ReadAllBytes(pathToFile);
            return InsertFile(key, options, name, null, arrayByte, undoString);
        }
        private bool InsertFile(string key, List<optionsEnum> options, string name, string description, string pathToFile, string undoString)
        {
            byte[] arrayByte = System.IO.File.ReadAllBytes(pathToFile);
            return InsertFile(key, options, name, description, arrayByte, null, undoString);
        }
        private bool InsertFile(string key, List<optionsEnum> options, string name, string description, string pathToFile, Image miniImage, string undoString)
        {
            // The main file is stored byte for byte, while the thumbnail is re-encoded as PNG for
            // ZAS_ValueMini. miniImage must not be null, because Save is called on it
            // unconditionally.
            byte[] arrayByte = System.IO.File.ReadAllBytes(pathToFile);
            MemoryStream ms = new MemoryStream();
            miniImage.Save(ms, ImageFormat.Png);
            // ToArray copies only the bytes written, so the thumbnail blob is exactly the PNG
            // data.
            byte[] miniArray = ms.ToArray();
            ms.Close();
            ms.Dispose();
            return InsertFile(key, options, name, description, arrayByte, miniArray, undoString);
        }

        /// <summary>
        /// Zapis obrazu do tabeli jako tablica bajtów
        /// </summary>
        /// <param name="key"></param>
        /// <param name="options">Typ: Image, ścieżka pliku</param>
        /// <param name="name">nazwa pliku lub inny unikalny klucz</param>
        /// <param name="description">dowolny opsi pliku</param>
        /// <param name="obraz">obraz zapisywany jako JPEG</param>
        /// <param name="undoString"></param>
        /// <returns></returns>
        private bool InsertFile(string key, List<optionsEnum> options, string name, string description, System.Drawing.Image obraz, string undoString)
        {
            // Encodes the image as JPEG whatever its source format, so transparency is not kept.
            // This path serves image attachments and the generic object images.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            obraz.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] byteArr = ms.GetBuffer();
            return InsertFile(key, options, name, description, byteArr, undoString);
        }
        /// <summary>
        /// Public raw-bytes entry point; the thumbnail column is left NULL.
        /// </summary>
        public bool InsertFile(string key, List<optionsEnum> options, string name, string desciription, byte[] byteArr, string undoString)
        {
            return InsertFile(key, options, name, desciription, byteArr, null, undoString);
        }

        private bool InsertFile(string key, List<optionsEnum> options, string name, string desciription, byte[] byteArr, byte[] miniArray, string undoString)
        {
            // Terminal overload that builds the INSERT. Key, name and bytes are always bound,
            // while description and thumbnail become SQL NULL when empty or null. The new row gets
            // its ZASk_1_ID from SQLite and a NULL ZAS_Order. isModified is set before Execute, so
            // it stays set even if the insert fails. The return value is whatever owner.Execute
            // reports.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "INSERT INTO `ZASOBY` (`ZAS_Key`,`ZAS_Name`,`ZAS_Description`,`ZAS_Options`,`ZAS_Value`,`ZAS_ValueMini`) VALUES (@ZAS_Key,@ZAS_Name,@ZAS_Description,@ZAS_Options,@ZAS_Value,@ZAS_ValueMini)";

            cmd.Parameters.Add("@ZAS_Key", DbType.String);
            cmd.Parameters["@ZAS_Key"].Value = key;

            cmd.Parameters.Add("@ZAS_Name", DbType.String);
            cmd.Parameters["@ZAS_Name"].Value = name;

            cmd.Parameters.Add("@ZAS_Description", DbType.String);
            // An empty description is stored as NULL rather than "". The readers turn it back into
            // "" because DBNull.ToString gives an empty string.
            if (string.IsNullOrEmpty(desciription))  //wart nullowa do bazy
            {
                cmd.Parameters["@ZAS_Description"].Value = null;
                cmd.Parameters["@ZAS_Description"].IsNullable = true;
            }
            else
            {
                cmd.Parameters["@ZAS_Description"].Value = desciription;
            }

            //options
            String tmp_options = "";
            // Example: [Image, ProjectSS2] builds "2|8|", and Trim('|') drops the trailing
            // separator to give "2|8". A null or empty list stores "", which the readers split
            // into one unparsable token, so they find no type.
            if (options != null)
            {
                for (int i = 0; i < options.Count; i++)
                {
                    tmp_options += ((int)options[i]).ToString() + "|";
                }
                tmp_options = tmp_options.Trim('|');
            }
            cmd.Parameters.Add("@ZAS_Options", DbType.String);
            cmd.Parameters["@ZAS_Options"].Value = tmp_options;

            //byteArray
            cmd.Parameters.Add("@ZAS_Value", DbType.Binary, byteArr.Length);
            cmd.Parameters["@ZAS_Value"].Value = byteArr;

            //miniarray
            if (miniArray == null)
            {
                // With no thumbnail, the parameter is declared without a size and bound to NULL.
                cmd.Parameters.Add("@ZAS_ValueMini", DbType.Binary);
                if(miniArray == null)
                {
                    cmd.Parameters["@ZAS_ValueMini"].Value = null;
                    cmd.Parameters["@ZAS_ValueMini"].IsNullable = true;
                }
            }
            else
            {
                cmd.Parameters.Add("@ZAS_ValueMini", DbType.Binary, miniArray.Length);
                cmd.Parameters["@ZAS_ValueMini"].Value = miniArray;
            }
            owner.isModified = true;
            // The undo label goes to the owner together with the command. Add methods that delete
            // first pass null here, so only their delete carries the caller's label.
            return owner.Execute(cmd, undoString);
        }
        private string ExtractFile(string key, string specialPath)
        {
            // Writes the blob stored under key to a file and returns its full path, or null when
            // no blob is found or anything throws. The file name is ZAS_Name when present,
            // otherwise key + ".tmp". An existing file with that name is overwritten.
            string tmpPath;
            string nazwaPliku = null;
            //sprawdzenie czy ścieżka roboczego katalogu jest prawidłowa
            if (string.IsNullOrEmpty(specialPath) || !Directory.Exists(specialPath))
            {
                tmpPath = Path.GetTempPath();
            }
            else
            {
                tmpPath = specialPath;
            }
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                // The same command and its @ZAS_Key parameter are reused for the second query;
                // only the text changes.
                cmd.CommandText = "SELECT `ZAS_Name` FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                cmd.Parameters["@ZAS_Key"].Value = key;
                var name = owner.ExecuteScalar(cmd);
                // Anything other than a string, such as no row or a NULL column, leaves nazwaPliku
                // null, and the key-based name is used instead.
                if (name is string)
                    nazwaPliku = name.ToString();

                cmd.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                var value = owner.ExecuteScalar(cmd);   //pobór danych o pliku
                if (value != null && value is byte[])
                {
                    if (!string.IsNullOrEmpty(nazwaPliku))
                    {
                        tmpPath += nazwaPliku;
                        
                    }
                    else
                    {
                        // Example: key "TeoriaPomiarowa.TableR01" with no stored name is written
                        // as "<temp>TeoriaPomiarowa.TableR01.tmp".
                        tmpPath += (key + ".tmp");    //.TeoriaPomiarowa.R04.6.tmp
                        
                    }
                    System.IO.File.WriteAllBytes(tmpPath, (byte[]) value);   //zapis danych do pliku
                    return tmpPath;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the key and the target path, and end in the null return
                // below.
                Logger.WriteError("Protokol.Zasoby.ExtractFile(" + key + ") to [" + tmpPath + "]:" + ex.Message, true);
            }
            return null;
        }

        private bool CheckExists(string key)
        {
            // Returns true only when the count is a long above zero. A failed query or any other
            // result type reads as false, so an error looks the same as an absent row.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT Count(*) FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                cmd.Parameters["@ZAS_Key"].Value = key;

                object obj = owner.ExecuteScalar(cmd);
                if (obj is long)
                {
                    //mamy ilość szukanych pozycji
                    if ((long)obj == 0) return false;
                    else if ((long)obj > 0) return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Zwraca ilość znalezionych elementów o podanym kluczu
        /// </summary>
        private long GetCoutn(string key)
        {
            // Same query as CheckExists, but returns the number. Errors and non-long results give
            // 0, which cannot be told apart from having no rows.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT Count(*) FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                cmd.Parameters["@ZAS_Key"].Value = key;

                object obj = owner.ExecuteScalar(cmd);
                if (obj is long)
                {
                    return (long)obj;
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        private bool DeleteElement(string key, string name, string undoString)
        {
            // Removes every row with this key and name, so duplicates under one name all go at
            // once. isModified is set before the owner runs the delete. Failures are logged and
            // return false.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name";
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                cmd.Parameters["@ZAS_Key"].Value = key;
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Name", DbType.String));
                cmd.Parameters["@ZAS_Name"].Value = name;
                owner.isModified = true;
                return owner.Execute(cmd, undoString);
            }
            catch (Exception ex)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + ").(" + name + "):" + ex.Message, true);
            }
            return false;
        }
        private bool DeleteElement(string key, string undoString)
        {
            // Removes every row with the key regardless of name, and sends the undo label with the
            // command.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                cmd.Parameters["@ZAS_Key"].Value = key;
                owner.isModified = true;
                return owner.Execute(cmd, undoString);
            }
            catch (Exception ex)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + "):" + ex.Message, true);
            }
            return false;
        }

        private bool DeleteElement(string key)
        {
            // Same as the keyed delete, but calls the owner's Execute without an undo label. It is
            // used when reseeding theory files and when clearing a whole certificate type.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                cmd.Parameters["@ZAS_Key"].Value = key;
                owner.isModified = true;
                return owner.Execute(cmd);
            }
            catch (Exception ex)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + "):" + ex.Message, true);
            }
            return false;
        }
        
        private DataTable SelectElements(string key, bool sort = false)
        {
            // Returns all columns of the rows with the key, or null when the query throws. When
            // sort is set, rows are ordered by ZAS_Order, and SQLite places NULL orders first in
            // ascending order.
            SQLiteDataAdapter da = null;
            DataTable dataTable;
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT * FROM `ZASOBY` WHERE `ZAS_Key` = @ZAS_Key";
                if (sort)
                {
                    cmd.CommandText += " ORDER BY ZAS_Order";
                }
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                cmd.Parameters["@ZAS_Key"].Value = key;

                dataTable = new DataTable();
                // The owner fills this table from the command's result.
                owner.Execute(cmd, dataTable);
                return dataTable;
            }

            catch (Exception ex)
            {
                dataTable = null;
                Logger.WriteError("Protokol.Zasoby.SelectElements(" + key + "):" + ex.Message, true);
            }
            da?.Dispose();

            return dataTable;

        }

        private bool EditDescription(string key, string name, string description)
        {
            // Changes only ZAS_Description on rows matching both key and name. No undo label is
            // sent, and a null description is bound as given.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "UPDATE `ZASOBY` SET `ZAS_Description`=@ZAS_Description WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name";
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Description", DbType.String));
                cmd.Parameters["@ZAS_Description"].Value = description;
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                cmd.Parameters["@ZAS_Key"].Value = key;
                cmd.Parameters.Add(new SQLiteParameter("@ZAS_Name", DbType.String));
                cmd.Parameters["@ZAS_Name"].Value = name;
                owner.isModified = true;
                return owner.Execute(cmd);
            }
            catch (Exception ex)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + ").(" + name + "):" + ex.Message, true);
            }
            return false;
        }
        public bool UpdateElement(long id, string name, string value, string undoString)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // Sets one column, chosen by name at run time, on the row with this id. Backticks in
            // the name are doubled so it stays a single quoted identifier. The id is a long, so
            // appending its digits adds no quoting. The value travels as a parameter.
            cmd.CommandText = "UPDATE `ZASOBY` SET `" + name?.Replace("`", "``") + "`=@ZAS_Value WHERE `ZASk_1_ID`=" + id.ToString();
            cmd.Parameters.Add("@ZAS_Value", DbType.Int32);
            cmd.Parameters["@ZAS_Value"].Value = value;
            owner.isModified = true;
            return owner.Execute(cmd, undoString);
        }

        /// <summary>
        /// GetTempFileName creates an empty, uniquely named file on disk once per instance, when
        /// the instance is built. CanGetImageFromObiekt rewrites this same file on each successful
        /// call, so readers only ever see the latest image.
        /// </summary>
        public string tempImgLocation { get; } = System.IO.Path.GetTempFileName();

        private bool ReplaceElement(long id, string key, List<optionsEnum> options, string name, string desciription, byte[] byteArr, byte[] miniArray, string undoString)
        {
            // Overwrites key, name, description, options, value and thumbnail of one row chosen by
            // id, using the same null and options rules as the insert. ZAS_Order and the id keep
            // their values. Changing the key moves the row under another object.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "UPDATE `ZASOBY` SET " +
                "`ZAS_Key`=@ZAS_Key, " +
                "`ZAS_Name`=@ZAS_Name, " +
                "`ZAS_Description`=@ZAS_Description, " +
                "`ZAS_Options`=@ZAS_Options, " +
                "`ZAS_Value`=@ZAS_Value, " +
                "`ZAS_ValueMini`=@ZAS_ValueMini " +
                "WHERE `ZASk_1_ID`=" + id.ToString();

            cmd.Parameters.Add("@ZAS_Key", DbType.String);
            cmd.Parameters["@ZAS_Key"].Value = key;

            cmd.Parameters.Add("@ZAS_Name", DbType.String);
            cmd.Parameters["@ZAS_Name"].Value = name;

            cmd.Parameters.Add("@ZAS_Description", DbType.String);
            if (string.IsNullOrEmpty(desciription))  //wart nullowa do bazy
            {
                cmd.Parameters["@ZAS_Description"].Value = null;
                cmd.Parameters["@ZAS_Description"].IsNullable = true;
            }
            else
            {
                cmd.Parameters["@ZAS_Description"].Value = desciription;
            }

            //options
            String tmp_options = "";
            if (options != null)
            {
                for (int i = 0; i < options.Count; i++)
                {
                    tmp_options += ((int)options[i]).ToString() + "|";
                }
                tmp_options = tmp_options.Trim('|');
            }
            cmd.Parameters.Add("@ZAS_Options", DbType.String);
            cmd.Parameters["@ZAS_Options"].Value = tmp_options;

            //byteArray
            cmd.Parameters.Add("@ZAS_Value", DbType.Binary, byteArr.Length);
            cmd.Parameters["@ZAS_Value"].Value = byteArr;

            //miniarray
            if (miniArray == null)
            {
                cmd.Parameters.Add("@ZAS_ValueMini", DbType.Binary);
                if (miniArray == null)
                {
                    cmd.Parameters["@ZAS_ValueMini"].Value = null;
                    cmd.Parameters["@ZAS_ValueMini"].IsNullable = true;
                }
            }
            else
            {
                cmd.Parameters.Add("@ZAS_ValueMini", DbType.Binary, miniArray.Length);
                cmd.Parameters["@ZAS_ValueMini"].Value = miniArray;
            }
            owner.isModified = true;
            return owner.Execute(cmd, undoString);
        }

        private long ZasobyCount()
        {
            // Counts all rows in ZASOBY. Any non-long result becomes -1, which the constructor
            // treats as a non-empty table.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT Count(*) FROM `ZASOBY`;";
            var obj = owner.ExecuteScalar(cmd);
            if (obj is long) return (long)obj;
            else return -1;
        }
        #endregion
        #region OBSŁUGA TEORII POMIAROWEJ

        /// <summary>
        /// Załadowanie domyślnych plików teorii pomiarowej do bazy z plików .PDF
        /// </summary>
        internal void CopyDefaultTeoriaPmiarowa()
        {
            // For every table type this deletes the existing row, copies the current print flag
            // into the protocol settings, then stores the PDF if the file exists. A missing file
            // leaves that type with no row, because the delete has already run. Nothing here is
            // undoable: the delete has no label and the insert gets null. Example: TableR01
            // becomes key "TeoriaPomiarowa.TableR01" with name "TableR01.pdf".
            var table = ProtocolClassTableAndElements.GetOnlyTable();
            for (int i = 0; i < table.Length; i++)
            {
                string key = "TeoriaPomiarowa." + table[i].ToString();
                DeleteElement(key);    //kasowanie jeśli jest podmiana
                bool print = Program.bazaDanych.teoriaPomiarowa.GetPrint(table[i]);
                // The print setting is stored under the dictionary key the theory object gives for
                // this type, and GetTeoriaPomiarowaSummary reads back the same entry.
                owner.ustawienia.SetValue(Program.bazaDanych.teoriaPomiarowa.GetPrintKeyDictionary(table[i]), print.ToString());

                string path = Program.bazaDanych.teoriaPomiarowa.GetTeriaPomiarowaPlikPath(table[i]);
                if (System.IO.File.Exists(path))
                {
                    InsertFile(key, table[i].ToString() + ".pdf", path, null);
                }
            }
        }

        internal void DeleteTeoriaPomiarowa(TableAndElements typPomiaru)
        {
            // Removes the theory PDF for one type, with no undo label.
            string key = "TeoriaPomiarowa." + typPomiaru.ToString();    //TeoriaPomiarowa.TableR01
            DeleteElement(key);
        }

        internal void InsertTeoriaPomiarowa(TableAndElements typPomiaru, string path)
        {
            // Replaces the theory PDF only when the new file exists; otherwise the stored one is
            // kept. Deleting first keeps one row per key, since the insert alone would add a
            // second row with the same key.
            if (System.IO.File.Exists(path))
            {
                string key = "TeoriaPomiarowa." + typPomiaru.ToString();    //TeoriaPomiarowa.TableR01
                DeleteElement(key); //wpierw kasowanie aby wpisać poprawny plik
                InsertFile(key, typPomiaru.ToString() + ".pdf", path, null);
            }
        }

        internal string TeoriaPomiarowaExtract(TableAndElements typPomiaru, string path)
        {
            // Writes the stored PDF into path (or into temp) as "<type>.pdf" and returns the full
            // file path, or null if nothing is stored.
            string key = "TeoriaPomiarowa." + typPomiaru.ToString();    //TeoriaPomiarowa.TableR01
            return ExtractFile(key, path);
        }

        internal bool HasTeoriaPomiarowaFor(TableAndElements typElementu)
        {
            string key = "TeoriaPomiarowa." + typElementu.ToString();    //TeoriaPomiarowa.TableR01
            return CheckExists(key);
        }

        internal DataTable GetTeoriaPomiarowaSummary()
        {
            // Builds a grid source with one row per theory entry: type, print flag (true when
            // unset), display name, and whether a PDF is stored. Six types are left out because
            // their names appear inside another row: TableR02 and TableR03 under TableR01;
            // TableR08, TableR18 and TableR29 under TableR07; and TableR21 under TableR20. Names
            // come from the language file, fall back to the enum name, and are joined by newlines.
            DataTable table = new DataTable();
            table.Columns.Add("COL_Type", typeof(TableAndElements));
            table.Columns.Add("COL_Print", typeof(bool));
            table.Columns.Add("COL_TableName", typeof(string));
            table.Columns.Add("COL_Exists", typeof(bool));

            TableAndElements[] array = ProtocolClassTableAndElements.GetOnlyTable();
            for (int i = 0; i < array.Length; i++)
            {
                //pomijam 3 stablice z załącznika A w załączniku A są takie tablice a nie ma ich w app.config (usunięte)
                if (array[i] != TableAndElements.TableR02
                    && array[i] != TableAndElements.TableR03
                    && array[i] != TableAndElements.TableR08
                    && array[i] != TableAndElements.TableR18
                    && array[i] != TableAndElements.TableR29
                    && array[i] != TableAndElements.TableR21   //pomija StWe
                    )
                {
                    DataRow dr = table.NewRow();
                    dr["COL_Type"] = array[i];
                    dr["COL_Print"] = owner.ustawienia.GetValue(Program.bazaDanych.teoriaPomiarowa.GetPrintKeyDictionary(array[i]), true);

                    switch (array[i])
                    {
                        case TableAndElements.TableR01:
                            dr["COL_TableName"] = Program.Lang.ReadString("TableAndElements", "TableR01", "TableR01") + "\n"
                                                  + Program.Lang.ReadString("TableAndElements", "TableR02", "TableR02") + "\n"
                                                  + Program.Lang.ReadString("TableAndElements", "TableR03", "TableR03");
                            break;
                        case TableAndElements.TableR07:
                            dr["COL_TableName"] = Program.Lang.ReadString("TableAndElements", "TableR07", "TableR07") + "\n"
                                                  + Program.Lang.ReadString("TableAndElements", "TableR08", "TableR08") + "\n"
                                                  + Program.Lang.ReadString("TableAndElements", "TableR18", "TableR18") + "\n"
                                                  + Program.Lang.ReadString("TableAndElements", "TableR29", "TableR29");

                            break;
                        case TableAndElements.TableR20:
                            dr["COL_TableName"] = Program.Lang.ReadString("TableAndElements", "TableR20", "TableR20") + "\n"
                                                  + Program.Lang.ReadString("TableAndElements", "TableR21", "TableR21");
                            break;
                        default:
                            dr["COL_TableName"] = Program.Lang.ReadString("TableAndElements", array[i].ToString(), array[i].ToString());
                            break;
                    }
                    // This costs one count query per row; the theory file itself is not read.
                    dr["COL_Exists"] = HasTeoriaPomiarowaFor(array[i]);
                    table.Rows.Add(dr);
                }
            }
            return table;
        }
        #endregion
        #region załączniki


        private string CompressFile(string plik)
        {
            // Zips one file into "<temp><name without extension>.SS2" at level 9 and returns that
            // path, or null on failure. Two inputs with the same base name share one output path,
            // so the later one overwrites the earlier. The zip entry is named with the full input
            // path.
            ICSharpCode.SharpZipLib.Zip.ZipOutputStream OutputStream = null;
            FileStream fileStream = null;
            string outputFileName = System.IO.Path.GetTempPath() + System.IO.Path.GetFileNameWithoutExtension(plik) + ".SS2";
            try
            {
                OutputStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(System.IO.File.Create(outputFileName));
                OutputStream.SetLevel(9); //0-9, 9 being the highest level of compression

                fileStream = new FileStream(plik, FileMode.Open, FileAccess.Read);
                ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(plik);
                entry.DateTime = DateTime.Now;
                OutputStream.PutNextEntry(entry);

                byte[] buffer = new byte[4096];
                // Starting at 1 forces the first read. The final pass writes zero bytes after Read
                // returns 0, which ends the loop. Example: a 10000-byte file is copied as 4096,
                // 4096, 1808, then 0.
                int sourceBytes = 1;
                while (sourceBytes > 0)
                {
                    sourceBytes = fileStream.Read(buffer, 0, buffer.Length);
                    OutputStream.Write(buffer, 0, sourceBytes);
                }
                fileStream.Close();
            }
            catch
            {
                if (fileStream != null)
                    fileStream.Close();
                if (OutputStream != null)
                    OutputStream.Close();
                OutputStream.Dispose();
                return null;
            }
            // Closing the zip stream writes the end of the archive and closes the file it wraps,
            // so the path is returned only after the archive is complete.
            if (OutputStream != null)
                OutputStream.Close();
            OutputStream.Dispose();

            return outputFileName;
        }
        internal string UncompressFile(string zipFile, string outFile)
        {
            // Extracts only the first entry of zipFile into outFile, overwriting it, and returns
            // outFile, or null after logging any error. The finally block closes the output before
            // the path reaches the caller, so the file is complete when it is used.
            ICSharpCode.SharpZipLib.Zip.ZipInputStream entryStream = null;
            FileStream outStream = null;
            try
            {
                entryStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(System.IO.File.OpenRead(zipFile));
                // Positions the stream at the first entry; any later entries are never read.
                entryStream.GetNextEntry();
                outStream = System.IO.File.Create(outFile);

                int size = 2048;
                byte[] data = new byte[2048];
                while ((size = entryStream.Read(data, 0, data.Length)) > 0)
                    outStream.Write(data, 0, size);
                return outFile;
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolZasoby.UncompressFile(" + zipFile + "," + outFile + "):" + ex.Message, true);
                return null;
            }
            finally
            {
                if (outStream != null)
                {
                    outStream.Close();
                    outStream.Dispose();
                }
                if (entryStream != null)
                {
                    entryStream.Close();
                    entryStream.Dispose();
                }
            }
        }
        /// <summary>
        /// dodanie załącznika typu SS2, w załączniku tymczsowo będzie ścieżka pliku, która po spaczowaniu bdzie przekazana w pole 
        /// obraz - obraz jest miniaturą dołączonego pliku
        /// </summary>
        /// <param name="obiektID">ID obiektu do którego załączane są pliki</param>
        /// <param name="file">plik do załączenia</param>
        /// <param name="name">nazwa pliku tylko lub inny unikalny klucz</param>
        /// <param name="description">inny opis pliku</param>
        /// <param name="miniImage">miniatura pliku</param>
        /// <param name="undoString">Undo</param>
        /// <returns></returns>
        internal bool ZalacznikSS2ProjectAdd(long obiektID, string file, string name, string description, Image miniImage, string undoString)
        {
            try
            {
                // The caller's undo label is spent on deleting any attachment with the same key
                // and name; the insert then gets null. The project is stored zipped with options
                // "8", and its PNG thumbnail goes into ZAS_ValueMini for list views. If
                // compression fails, false is returned after the delete has already run.
                string key = "Zalacznik." + obiektID.ToString();
                List<optionsEnum> options = new List<optionsEnum>();
                options.Add(optionsEnum.ProjectSS2);

                DeleteElement(key, name, undoString);
                undoString = null;

                string tempPath = CompressFile(file);  //kompresja plików aby plik miał mniejszy rozmiar w SQL i nie obciążał pamięci, w chwili wyświetlania jest dekompresowany na dysk!
                if (string.IsNullOrEmpty(tempPath)) return false;
                return InsertFile(key, options, name, description, tempPath, miniImage, undoString);
            }
            catch (Exception ex)
            {
                Logger.WriteError("ZalacznikSS2ProjectAdd: " + ex.Message, true);
                return false;
            }
        }
        /// <summary>
        /// dodanie załącznika obrazu do zlecenia
        /// w miarę możliwości obraz ma rozmiar ok 200 kb
        /// </summary>
        /// <param name="obiektID">ID obiektu do którego załączam obraz</param>
        /// <param name="obraz">obraz do załączenia</param>
        /// <param name="name">Nazwa pliku ustalona przez użytkownika lub z dysku</param>
        /// <param name="description">Opis pliku tylko</param>
        /// <param name="undoString">Undo</param>
        /// <returns></returns>
        internal bool ZalacznikAdd(long obiektID, Image obraz, string name, string description, string undoString)
        {
            //child key, np Zalacznik.1234 gdzie 1234 to TREk_1_ID z obiektu nadrzędnego
            string key = "Zalacznik." + obiektID.ToString();

            //opisuje co dołączam
            List<optionsEnum> options = new List<optionsEnum>();
            // Same delete-then-insert pattern as for projects: the undo label covers deleting an
            // attachment with this name, and the image is stored as JPEG with options "2" and no
            // thumbnail.
            options.Add(optionsEnum.Image);

            //za jednym razem załączam tylko jeden plik, dlatego najpierw wszystkie usuwam
            DeleteElement(key, name, undoString);
            undoString = null;
            return InsertFile(key, options, name, description, obraz, undoString);
        }

        internal void DeleteAllObjectAttachments(long TREk_1_ID, string UndoString = null)
        {
            // Deletes rows whose key is exactly "Zalacznik.<id>". The generic images under
            // "Zalacznik.<id>.<keyName>" do not match and stay. Here the flag is set after
            // Execute, and the result is ignored.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key` = 'Zalacznik." + TREk_1_ID.ToString() + "'";
            owner.Execute(cmd, UndoString);
            owner.isModified = true;
        }

        internal void AddPDFAttachment(long obiektID, string path)
        {
            // Stores a PDF attachment with the full path as its name, so adding the same path
            // again replaces the earlier copy. An empty file is skipped before anything is
            // deleted, and a missing file throws from ReadAllBytes. Nothing is undoable, and the
            // insert result is dropped.
            string key = "Zalacznik." + obiektID.ToString();

            //opisuje co dołączam
            List<optionsEnum> options = new List<optionsEnum>() { ProtocolZasoby.optionsEnum.PDF };

            byte[] tmpAttachment = File.ReadAllBytes(path);
            if (tmpAttachment.Length == 0)
                return;


            //za jednym razem załączam tylko jeden plik, dlatego najpierw wszystkie usuwam
            DeleteElement(key, path, null);
            InsertFile(key, options, path, null, tmpAttachment, null);
            return;
        }

        internal bool ReplaceZalacznik(long zalacznikID, long obiektID, Image obrazek, string name, string description, string undoString)
        {
            //child key, np Zalacznik.1234 gdzie 1234 to TREk_1_ID z obiektu nadrzędnego
            string key = "Zalacznik." + obiektID.ToString();

            //opisuje co dołączam
            List<optionsEnum> options = new List<optionsEnum>();
            // Rewrites an existing attachment row in place, keeping its id and order. Unlike
            // ZalacznikAdd, the image is encoded as PNG here, and the thumbnail column is cleared
            // to NULL.
            options.Add(optionsEnum.Image);

            MemoryStream ms = new MemoryStream();
            obrazek.Save(ms, ImageFormat.Png);
            byte[] byteArr = ms.GetBuffer();

            return ReplaceElement(zalacznikID, key, options, name, description, byteArr, null, undoString);
        }

        internal Image ZalacznikExtractFromSS2ToImage(byte[] arrayByte)
        {
            Image result;
            try
            {
                // Turns a stored, zipped SS2 project into its preview image. The bytes go to a
                // temp file, the first zip entry goes to the fixed name "tmp_ss2.edd" in temp, and
                // Schematic2Import.Import reads DiagramPreview from it. Both temp files are
                // deleted only on success, and any exception returns null. Because the name is
                // fixed, concurrent calls would share that file.
                MemoryStream ms = new MemoryStream(arrayByte);
                string tmpSS2 = Path.GetTempFileName();
                File.WriteAllBytes(tmpSS2, ms.ToArray());
                ms.Close();
                ms.Dispose();
                ms = null;

                string tmpEDD = UncompressFile(tmpSS2, Path.GetTempPath() + "tmp_ss2.edd");

                result = new Schematic2Import.Import(tmpEDD).DiagramPreview;

                File.Delete(tmpEDD);
                File.Delete(tmpSS2);

                return result;
            }
            catch
            {
                return null;
            }
        }

        internal List<Zalacznik> GetZalacznikiForObiekt(long obiektID, bool loadSS2ImageView, bool sort = false)
        {
            // Turns every row stored under "Zalacznik.<id>" into a Zalacznik, with a value that
            // depends on the option code. Image becomes a Bitmap decoded from ZAS_Value. Path
            // keeps only the type. ProjectSS2 gives the thumbnail Bitmap when loadSS2ImageView is
            // set, otherwise the zipped bytes. PDF gives the raw bytes. Unknown or missing codes
            // leave typ at 0 and value null.
            string key = "Zalacznik." + obiektID.ToString();
            DataTable table = SelectElements(key, sort);

            List<Zalacznik> zalaczniki = new List<Zalacznik>(table.Rows.Count);

            // Positions are handed out in query order, so the OrderBy at the end keeps that order;
            // with sort set, that order follows ZAS_Order.
            int orderLp = 0;
            //pobranie wyszukanych załączników z bazy
            for (int i = 0; i < table.Rows.Count; i++)
            {
                Zalacznik zalacznik = new Zalacznik();

                long tmp;
                // A row whose id does not parse is skipped entirely and does not use up a
                // position.
                if (Int64.TryParse(table.Rows[i]["ZASk_1_ID"].ToString(), out tmp))
                {
                    zalacznik.id = tmp;

                    var tmpoptions = table.Rows[i]["ZAS_Options"].ToString().Split('|');   //Opcje są rozseparowane znakiem |
                    foreach (var opt in tmpoptions)
                    {
                        if (Int64.TryParse(opt, out tmp))
                        {
                            switch ((optionsEnum)tmp)
                            {
                                case optionsEnum.Image:   //jeżeli załącznik był obrazkiem ściągam zawartość
                                    zalacznik.typ = (optionsEnum)tmp;
                                    if (zalacznik.typ == optionsEnum.Image)
                                    {
                                        using (MemoryStream ms = new MemoryStream((byte[])table.Rows[i]["ZAS_Value"]))    //wczytujemy z pamięci
                                        {
                                            var obraz = Image.FromStream(ms);
                                            // new Bitmap copies the pixels, so the returned image
                                            // does not depend on the MemoryStream that is disposed
                                            // at the end of the using block.
                                            zalacznik.value = new Bitmap(obraz);
                                            obraz.Dispose();
                                            obraz = null;
                                        }
                                    }
                                    break;
                                case optionsEnum.Path:   //jeżeli załącznik był odnośnikiem do pliku na dysku ściągam to tylko informacja
                                    zalacznik.typ = (optionsEnum)tmp;
                                    break;
                                case optionsEnum.ProjectSS2:
                                    //pobieram typ załącznika
                                    zalacznik.typ = (optionsEnum)tmp;
                                    if (zalacznik.typ == optionsEnum.ProjectSS2)
                                    {
                                        // For display, the PNG thumbnail is decoded. For opening,
                                        // the still-zipped ZAS_Value bytes are returned, which
                                        // UncompressFile or ZalacznikExtractFromSS2ToImage can
                                        // unpack once they are written to a file.
                                        if (loadSS2ImageView)
                                        {
                                            //dla plików typu SS2, załącznik to bitmapa znajdująca się w miniaturze
                                            using (MemoryStream ms = new MemoryStream((byte[])table.Rows[i]["ZAS_ValueMini"]))    //wczytujemy z pamięci
                                            {
                                                var obraz = Image.FromStream(ms);
                                                zalacznik.value = new Bitmap(obraz); //tworzymy jego kopię
                                                obraz.Dispose();
                                                obraz = null;
                                            }
                                        }
                                        else
                                        {

                                            using (MemoryStream ms = new MemoryStream((byte[])table.Rows[i]["ZAS_Value"]))    //wczytujemy z pamięci
                                            {
                                                //do wywołania jako plik zaczytujemy wartość z X_Value której jest arrayByte skompresowany
                                                zalacznik.value = ms.ToArray();
                                            }
                                        }
                                    }
                                    break;
                                case optionsEnum.PDF:
                                    zalacznik.typ = (optionsEnum)tmp;
                                    zalacznik.value = (byte[])table.Rows[i]["ZAS_Value"];
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    zalacznik.order = orderLp;
                    orderLp++;
                    zalacznik.name = table.Rows[i]["ZAS_Name"].ToString();
                    // A NULL description arrives as DBNull, whose ToString gives "", so callers
                    // always receive a string.
                    zalacznik.description = table.Rows[i]["ZAS_Description"].ToString();
                    zalaczniki.Add(zalacznik);
                }
            }
            //posortowanie po kolejności
            zalaczniki = zalaczniki.OrderBy(x => x.order).ToList();
            return zalaczniki;

        }

        internal string ExportZalacznik(long zalacznikID, string exportToFile)
        {
            // Writes one attachment, chosen by row id, to exportToFile and returns the written
            // path, or null. Images are decoded and re-saved as PNG or JPEG according to the
            // extension (.png or .jpg, in any case); other extensions write nothing. SS2 projects
            // are written to a temp file and unzipped to the target. PDF rows are not recognised
            // by the option switch here, so they end with a null result.
            SQLiteDataReader dr = null;
            string newFile = null;
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT * FROM `ZASOBY` WHERE `ZASk_1_ID`=" + zalacznikID.ToString();
                dr = owner.ExecuteDataReader(cmd);

                Zalacznik zalacznik = null;
                if (dr != null && dr.Read())
                {
                    zalacznik = new Zalacznik();

                    var tmpoptions = dr["ZAS_Options"].ToString().Split('|');   //Opcje są rozseparowane znakiem |
                    foreach (var opt in tmpoptions)
                    {
                        int tmp;
                        if (Int32.TryParse(opt, out tmp))
                        {
                            switch ((optionsEnum)tmp)
                            {
                                case optionsEnum.Image:   //jeżeli załącznik był obrazkiem ściągam zawartość
                                case optionsEnum.Path:   //jeżeli załącznik był odnośnikiem do pliku na dysku ściągam to tylko informacja
                                    zalacznik.typ = (optionsEnum)tmp;
                                    break;
                                case optionsEnum.ProjectSS2:
                                    zalacznik.typ = (optionsEnum)tmp;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    zalacznik.name = dr["ZAS_Name"].ToString();
                    zalacznik.description = dr["ZAS_Description"].ToString();

                    //sprawdzanie czy zmienna zawiera prawidłową ścieżkę gdzie zapisany jest plik
                    if (string.IsNullOrEmpty(exportToFile) || !Directory.Exists(Path.GetDirectoryName(exportToFile)))
                    {
                        // Without a usable target, the temp folder plus "\\" is used. Its file
                        // name and extension are then empty, so an image export writes nothing and
                        // returns null.
                        exportToFile = Path.GetTempPath() + "\\";
                    }

                    // Directory and name are joined again with a backslash, which yields a Windows
                    // path.
                    string path = Path.GetDirectoryName(exportToFile) + "\\";
                    string name = Path.GetFileName(exportToFile);
                    string ext = Path.GetExtension(exportToFile);
                    if (zalacznik.typ == optionsEnum.Image)
                    {
                        using (MemoryStream ms = new MemoryStream((byte[])dr["ZAS_Value"]))
                        {
                            var obraz = Image.FromStream(ms);
                            //sprawdzanie prawidłowości rozszerzenia pliku do zapisu
                            if (string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase))
                                obraz.Save(path + name, ImageFormat.Png);
                            else if (string.Equals(ext, ".jpg", StringComparison.OrdinalIgnoreCase))
                                obraz.Save(path + name, ImageFormat.Jpeg);

                            obraz?.Dispose();
                            newFile = (string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(ext, ".jpg", StringComparison.OrdinalIgnoreCase)) ? path + name : null;
                        }

                    }
                    else if (zalacznik.typ == optionsEnum.ProjectSS2)
                    {
                        using (MemoryStream ms = new MemoryStream((byte[])dr["ZAS_Value"]))
                        {
                            //do wywołania jako plik zaczytujemy wartość z X_Value której jest arrayByte skompresowany
                            zalacznik.value = ms;
                            // The zipped bytes are written to a new temp file first, because
                            // UncompressFile reads from a path.
                            string tmp = Path.GetTempFileName();   //stworzenie uniklanej nazwwy pliku tmp bez rozszerzenia
                            File.WriteAllBytes(tmp, ms.ToArray());   //zapis skompresowanych danych do pliku
                            newFile = UncompressFile(tmp, path + name);
                        }
                    }
                    else zalacznik = null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolZasoby.ExportZalacznik(" + zalacznikID.ToString() + "):" + ex.Message, true);
                newFile = null;
            }

            // The reader is closed whether or not the export succeeded.
            if (dr != null)
            {
                dr.Close();
                dr.Dispose();
            }
            GC.Collect();
            return newFile;
        }

        internal bool ZalacznikDelete(long obiektID, string name, string undoString)
        {
            // The key prefix comes from elementyZasobow.Zalacznik, which must match the
            // "Zalacznik." literal used by the add methods.
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();   //Zalacznik.1234  gdzie 1234 -> TREk_1_ID
            return DeleteElement(key, name, undoString);
        }

        internal bool ZalacznikDeleteAll(long obiektID)
        {
            // Does not touch ZASOBY directly; it asks the protocol's Zalaczniki component to
            // delete four attachment kinds. && stops at the first false, so the remaining kinds
            // are not attempted and false is returned.
            return Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Ogledziny, obiektID) &&
                   Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Zalacznik2, obiektID) &&
                   Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Zalacznik3, obiektID) &&
                   Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Zalacznikelv, obiektID);
        }

        internal bool ZalacznikEditDescription(long obiektID, string name, string description)
        {
            // Edits the description of one named attachment; the change is not undoable.
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();   //Zalacznik.1234  gdzie 1234 -> TREk_1_ID
            return EditDescription(key, name, description);
        }

        /// <summary>
        /// Zwraca ilość załączników dla obiektu
        /// </summary>
        internal long ZalacznikiCount(long obiektID)
        {
            // Counts rows under "Zalacznik.<id>" only; generic images stored under
            // "Zalacznik.<id>.<keyName>" are not included.
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();   //Zalacznik.1234  gdzie 1234 -> TREk_1_ID
            return GetCoutn(key);
        }

        #endregion

        /// <summary>
        /// sprawdza czy dzien wzie obraz dołączony dla obiektu pod nazwą
        /// </summary>
        /// <param name="obiektID">TREk_1_ID</param>
        /// <param name="keyName">nazwa obrazu dołączoennego</param>
        /// <returns>true jeżeli może</returns>
        internal bool CanGetImageFromObiekt(long obiektID, string keyName)
        {
            // Looks up the generic image stored for this object and name. When it is found, it is
            // decoded and re-saved as JPEG at quality 50 into tempImgLocation, and true means that
            // file now holds it. False means no blob was found, and the file is left unchanged.
            string key = "Zalacznik." + obiektID.ToString() + "." + keyName;    //Zalacznik.1234.keyName  gdzie 1234 -> TREk_1_ID
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZAS_Key` = @ZAS_Key";
            cmd.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
            cmd.Parameters["@ZAS_Key"].Value = key;
            var obj = owner.ExecuteScalar(cmd, true);
            if (obj is byte[])
            {
                //poniżej zapis obrazu jpg do pliku odczyt / zapis temp
                using (MemoryStream memoryStream = new MemoryStream(obj as byte[]))
                {
                    using (EncoderParameter encParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)50))
                    {
                        // Picks the installed JPEG encoder by its format GUID, because the quality
                        // parameter only applies when saving through an explicit encoder.
                        ImageCodecInfo imageEncoder = Array.Find(ImageCodecInfo.GetImageEncoders(), o => o.FormatID == ImageFormat.Jpeg.Guid);

                        EncoderParameters parameters = new EncoderParameters(1);
                        parameters.Param[0] = encParam;

                        using (Image image = Image.FromStream(memoryStream))
                        {
                            // Save overwrites the shared temp file on every call.
                            image.Save(tempImgLocation, imageEncoder, parameters);
                        }
                        parameters.Dispose();
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Dodaje obrazek, "keyName" by być obrazkiem automatycznym generycznym, tylko jeden obrazek jest dołączany, zawsze wykonuje się DeleteImageFromObiekt
        /// </summary>
        /// <param name="obiektID"></param>
        /// <param name="keyName"></param>
        /// <param name="obraz"></param>
        /// <param name="undoString"></param>
        /// <returns></returns>
        internal bool AddImageToObject(long obiektID, string keyName, Image obraz, string undoString)
        {
            // Keeps one generic image per object and name: every row with the key is deleted under
            // the caller's undo label, then the image is inserted as JPEG with no name, options or
            // description.
            string key = "Zalacznik." + obiektID.ToString() + "." + keyName;    //Zalacznik.1234.keyName  gdzie 1234 -> TREk_1_ID
            DeleteElement(key, undoString);
            undoString = null;
            return InsertFile(key, (List<optionsEnum>)null, (string)null, (string)null, obraz, undoString);
        }

        /// <summary>
        /// Kasuje element ze zbioru Automatycznych Obrazów Generycznych
        /// </summary>
        /// <param name="obiektID"></param>
        /// <param name="keyName"></param>
        /// <param name="undoString"></param>
        internal void DeleteImageFromObject(long obiektID, string keyName, string undoString)
        {
            // Deletes every row with the key and sends the undo label.
            string key = "Zalacznik." + obiektID.ToString() + "." + keyName;    //Zalacznik.1234.keyName  gdzie 1234 -> TREk_1_ID
            DeleteElement(key, undoString);
        }
        #region świadectwa kalibracji

        internal readonly static Size kolekcjaImageSize = new Size(1200, 800);
        internal readonly static Size fullScrenImageSize = new Size(1200, 1700);
        internal bool SwiadectwoAdd(typSwiadectwa typ, byte[] obraz, long ownerID, string description, bool fullScreen, string undoString)
        {
            // Stores one certificate per type and owner. The key is the type name and ZAS_Name is
            // the owner id as text, so an earlier certificate for that owner is deleted first.
            // Options always say Image, even for PDF bytes; GetSwiadectwaForObiekt tells them
            // apart by content. fullScreen is not stored.
            string key = typ.ToString();

            //opisuje co dołączam
            List<optionsEnum> options = new List<optionsEnum>();
            options.Add(optionsEnum.Image);

            DeleteElement(key, ownerID.ToString(), undoString);
            undoString = null;

            return InsertFile(key, options, ownerID.ToString(), description, obraz, undoString);
        }
        internal System.Drawing.Image SwiadectwoGet(long id)
        {
            // Reads a certificate by row id and returns a Bitmap copy, or null when the row has no
            // blob. The id is a long appended as digits.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZASk_1_ID` = " + id.ToString();
            var obj = owner.ExecuteScalar(cmd);
            if (obj is byte[])
            {
                //poniżej zapis obrazu jpg do pliku odczyt / zapis temp
                using (MemoryStream ms = new MemoryStream((byte[])obj))
                {
                    // The returned image is a copy, so it does not depend on the stream disposed
                    // when this method returns.
                    using (var obraz = Image.FromStream(ms))
                        return new Bitmap(obraz);
                }
            }
            else
                return null;
        }
        internal long SwiadectwoGetId(typSwiadectwa typ, string producerOrName, string modelOrSurname, string snOrAddress)
        {
            // Looks up the settings row for a meter or an installer in SettingShortTable, not in
            // ZASOBY, by exact match on the key and three values. Nulls are compared as "".
            // Returns that row's SETk_1_ID when it comes back as a long, otherwise -1.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT `SETk_1_ID` FROM `SettingShortTable` WHERE `SET_Key` = @SET_Key AND `SET_Value1` = @SET_Value1 AND `SET_Value2` = @SET_Value2 AND `SET_Value3` = @SET_Value3";
            cmd.Parameters.Add(new SQLiteParameter("@SET_Key", DbType.String));
            cmd.Parameters["@SET_Key"].Value = typ == typSwiadectwa.swiadectwoWzorcowania ? "MIERNIKI" : "INSTALATORZY";
            cmd.Parameters.Add(new SQLiteParameter("@SET_Value1", DbType.String));
            cmd.Parameters["@SET_Value1"].Value = producerOrName ?? "";
            cmd.Parameters.Add(new SQLiteParameter("@SET_Value2", DbType.String));
            cmd.Parameters["@SET_Value2"].Value = modelOrSurname ?? "";
            cmd.Parameters.Add(new SQLiteParameter("@SET_Value3", DbType.String));
            cmd.Parameters["@SET_Value3"].Value = snOrAddress ?? "";
            var obj = owner.ExecuteScalar(cmd);
            if (obj is long)
            {
                long a = (long)obj;
                return a;
            }
            return -1;
        }


        internal byte[] GetCalibrationCertificate(long id)
        {
            // Returns the raw certificate bytes by row id, whether image or PDF, or null.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZASk_1_ID` = " + id.ToString();
            var obj = owner.ExecuteScalar(cmd);
            if (obj is byte[])
            {
                return obj as byte[];
            }
            else
                return null;
        }

        /// <summary>
        /// Its value holds a Bitmap, a byte[] (PDF or zipped SS2 bytes), or null, depending on typ
        /// and on which reader filled it.
        /// </summary>
        internal class Zalacznik  //klasa załącznika przechowuje załączony plik i inne dane zwiazane z załącznikiem
        {
            internal object value;
            internal optionsEnum typ;
            internal bool fullScreen;
            internal string name;
            internal string description;
            /// <summary>
            /// Sort position: query order in GetZalacznikiForObiekt, and ZAS_Order or the row index
            /// in GetSwiadectwaForObiekt.
            /// </summary>
            internal int order;
            /// <summary>
            /// Row id ZASk_1_ID; only GetZalacznikiForObiekt sets it.
            /// </summary>
            internal long id;

        }
        internal List<Zalacznik> GetSwiadectwaForObiekt(typSwiadectwa typ)
        {
            // Reads every certificate of a type, ordered by ZAS_Order. Rows marked Image are
            // sniffed: PDF bytes stay a byte[] with typ PDF, and valid image bytes become a Bitmap
            // with typ Image. Anything else keeps typ 0 and a null value but still gets its name
            // and description.
            string key = typ.ToString();
            DataTable table = SelectElements(key, true);

            List<Zalacznik> zalaczniki = new List<Zalacznik>(table.Rows.Count);

            //pobranie wyszukanych załączników z bazy
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // Any exception on a row, such as a ZAS_Order that is not an integer, drops that
                // row silently and the loop continues.
                try
                {
                    Zalacznik zalacznik = new Zalacznik();
                    foreach (var opt in table.Rows[i]["ZAS_Options"].ToString().Split('|'))   //Opcje są rozseparowane znakiem |
                    {
                        int originalValue;
                        if (Int32.TryParse(opt, out originalValue))
                        {
                            switch ((optionsEnum)originalValue)
                            {
                                case optionsEnum.Image:   //jeżeli załącznik był obrazkiem ściągam zawartość
                                    var array = (byte[])table.Rows[i]["ZAS_Value"];
                                    using (MemoryStream ms = new MemoryStream((byte[])table.Rows[i]["ZAS_Value"]))    //wczytujemy z pamięci
                                    {
                                        // PDF is tested first, so bytes that pass as a PDF are
                                        // never decoded as an image.
                                        if (EvvoZa.Helpers.Helper.IsValidPdf(array))
                                        {
                                            zalacznik.value = array;
                                            zalacznik.typ = optionsEnum.PDF;
                                        }
                                        else if (EvvoZa.Helpers.Helper.IsValidImage(array))
                                        {
                                            // A copy is made here, because the stream is disposed at
                                            // the end of the using block; Image.FromStream
                                            // generally needs its stream kept open for the image's
                                            // lifetime.
                                            using (var obraz = Image.FromStream(ms))
                                                zalacznik.value = new Bitmap(obraz);
                                            zalacznik.typ = optionsEnum.Image;
                                        }

                                        zalacznik.name = table.Rows[i]["ZAS_Name"].ToString();
                                        zalacznik.description = table.Rows[i]["ZAS_Description"].ToString();
                                    }
                                    break;
                                case optionsEnum.Path:   //jeżeli załącznik był odnośnikiem do pliku na dysku ściągam to tylko informacja
                                    zalacznik.typ = optionsEnum.Path;
                                    zalacznik.name = table.Rows[i]["ZAS_Name"].ToString();
                                    zalacznik.description = table.Rows[i]["ZAS_Description"].ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    string tmpOrder = table.Rows[i]["ZAS_Order"].ToString();
                    // A NULL order falls back to the row index. Example: rows returned as NULL,
                    // NULL, 1 (NULLs sort first) get orders 0, 1, 1. OrderBy is stable, so tied
                    // rows keep their query order.
                    zalacznik.order = string.IsNullOrEmpty(tmpOrder) ? i : int.Parse(tmpOrder);
                    zalaczniki.Add(zalacznik);
                }
                catch (Exception)
                {
                }
            }
            //posortowanie po kolejności
            zalaczniki = zalaczniki.OrderBy(x => x.order).ToList();
            // Ties in order keep the order the rows were read in.
            return zalaczniki;
        }

        internal bool SwiadectwoDelete(typSwiadectwa typ, long ownerID, string undoString)
        {
            // Deletes the certificate of this owner under the caller's undo label.
            string key = typ.ToString();
            return DeleteElement(key, ownerID.ToString(), undoString);
        }

        internal bool SwiadectwoDeleteAll(typSwiadectwa typ)
        {
            // Deletes every certificate of the type, without an undo label.
            string key = typ.ToString();
            return DeleteElement(key);
        }

        internal long SwiadectwoCount(typSwiadectwa typ)
        {
            // Counts certificates of the type; an error gives 0.
            string key = typ.ToString();
            return GetCoutn(key);
        }
        #endregion
    }
}
