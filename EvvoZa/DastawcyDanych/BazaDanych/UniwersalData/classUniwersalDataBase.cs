using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;


using EvvoZa.Enums;
using EvvoZa.Pomocnicze;
using EvvoZa.DastawcyDanych.BazaDanych;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    internal class classUniwersalDataBase : IDisposable
    {
        public static readonly string fileName = "uniwersalData.db5";
        private string _PlikBazyDanych;
        private SQLiteConnection _connection;
        public string PlikBazyDanych { get { return _PlikBazyDanych; } }

        //wzorzec
        private string plikWorcowy;
        private bool transactionIsOn;

        private ProgramDataSource currentSource = ProgramDataSource.EvvoZa;
        private string BuildConnectionString(string dataBaseFilePath)
        {
            return $"Data Source={dataBaseFilePath};Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
        }

        long thisFileVersion = -1;
        long programFilesFileVersion = -1;

        public classUniwersalDataBase(string katalogDanych)
        {
            plikWorcowy = Program.katalogEXE + @"Data\" + fileName;
            _PlikBazyDanych = Path.Combine(katalogDanych, fileName);



            //test czy baza jest w docelowym miejscu
            bool needCreateStructure = false;



            if (!File.Exists(_PlikBazyDanych) && File.Exists(plikWorcowy))
            {
                //kopiujemy bazę

                File.Copy(plikWorcowy, _PlikBazyDanych, true);
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);
            }

            if (!File.Exists(_PlikBazyDanych))
            {
                //to stwórzmy ją
                needCreateStructure = true;
            }



            //otwórzmy bazę
            _connection = new SQLiteConnection($"Data Source=\"{_PlikBazyDanych}\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;");
            _connection.ParseViaFramework = true;
            _connection.Open();

            if (needCreateStructure)
            {
                //zamkniemy bazę i czekamy
                _connection.Close();
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);
                Thread.Sleep(100);
                Application.DoEvents();
                _connection.Open();
                CreateStructure();
            }

            CheckVersion();

            UpateIfNeed();
        }



        private void CreateStructure()
        {
            //tworzenie struktury bazy
            string sql =
              "CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY," +
                                                    "CON_Key TEXT," +
                                                    "CON_Value TEXT);";


            SQLiteCommand command = new SQLiteCommand(_connection);
            command.CommandText = sql;
            command.ExecuteNonQuery();

            thisFileVersion = 5;
            command.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + thisFileVersion.ToString() + "')";
            command.ExecuteNonQuery();


            sql =
              "CREATE TABLE IF NOT EXISTS `Wlasciciele` (WLAk_1_ID INTEGER PRIMARY KEY," +
                                                    "WLA_Nazwa TEXT," +
                                                    "WLA_ShortNazwa TEXT," +
                                                    "WLA_Adres TEXT," +
                                                    "WLA_MiastoIKod TEXT," +
                                                    "WLA_Telefon TEXT," +
                                                    "WLA_FAX TEXT," +
                                                    "WLA_Email TEXT," +
                                                    "WLA_WWW TEXT," +
                                                    "WLA_Opis TEXT," +
                                                    "WLA_NIP TEXT);";
            SQLiteCommand command2 = new SQLiteCommand(_connection);
            command2.CommandText = sql;
            command2.ExecuteNonQuery();

            sql =
              "CREATE TABLE IF NOT EXISTS `MiejscaPomiarowe` (MIEk_1_ID INTEGER PRIMARY KEY," +
                                                    "WLA_ID INTEGER," +
                                                    "MIE_Nazwa TEXT," +
                                                    "MIE_ShortNazwa TEXT," +
                                                    "MIE_Adres TEXT," +
                                                    "MIE_MiastoIKod TEXT," +
                                                    "MIE_Telefon TEXT," +
                                                    "MIE_FAX TEXT," +
                                                    "MIE_Email TEXT," +
                                                    "MIE_WWW TEXT," +
                                                    "MIE_Opis TEXT);";
            SQLiteCommand command3 = new SQLiteCommand(_connection);
            command3.CommandText = sql;
            command3.ExecuteNonQuery();

            //Mierniki do obsługi
            sql =
              "CREATE TABLE IF NOT EXISTS `MIERNIKI` (MIEk_1_ID INTEGER PRIMARY KEY," +
                                                    "MIE_Producent TEXT," +
                                                    "MIE_Nazwa TEXT," +
                                                    "MIE_SN TEXT," +
                                                    "MIE_PIN TEXT," +
                                                    "MIE_DateCalibration DATE," +
                                                    "MIE_CalibrationDocument BLOB);";
            SQLiteCommand command4 = new SQLiteCommand(_connection);
            command4.CommandText = sql;
            command4.ExecuteNonQuery();

            sql =
              "CREATE TABLE IF NOT EXISTS `OSOBY` (OSOk_1_ID INTEGER PRIMARY KEY,OSO_Imie TEXT,OSO_Nazwisko TEXT,OSO_Adres TEXT,OSO_NrUprawnien TEXT,OSO_Stanowisko TEXT,OSO_Podpis BLOB,OSO_DataUprawnien DATE,OSO_Uprawnienia BLOB);";
            SQLiteCommand com = new SQLiteCommand(_connection);
            com.CommandText = sql;
            com.ExecuteNonQuery();
            com.Dispose();
        }

        private bool TableExist(string tableName)
        {
            try
            {
                if (string.IsNullOrEmpty(tableName))
                {
                    return false;
                }

                SQLiteCommand command = new SQLiteCommand
                {
                    CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name",
                    Parameters =
                    {
                    { "@name", System.Data.DbType.String, 255 }
                },
                };
                command.Parameters["@name"].Value = tableName;
                command.Connection = _connection;
                object count = command.ExecuteScalar();

                if (count == null)
                {
                    return false;
                }

                if (count.ToString() == "0")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("bazaFuses.TableExist('" + tableName + "'):" + ex.Message);
                return false;
            }
        }

        private void CheckVersion()
        {
            object count = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = _connection }.ExecuteScalar();
            if (count is long a)
            {
                thisFileVersion = a;
            }
            else if (count != null)
            {
                if (long.TryParse(count.ToString(), out long b))
                {
                    thisFileVersion = b;
                }
            }


            SQLiteConnection opdb = null;

            try
            {
                if (File.Exists(plikWorcowy))
                {
                    opdb = new SQLiteConnection();
                    opdb.ConnectionString = $"Data Source=\"{plikWorcowy}\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
                    opdb.ParseViaFramework = true;
                    opdb.Open();

                    count = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = opdb }.ExecuteScalar();
                    if (count is long d)
                    {
                        programFilesFileVersion = d;
                    }
                    else if (count != null)
                    {
                        if (long.TryParse(count.ToString(), out long b))
                        {
                            programFilesFileVersion = b;
                        }
                    }

                    opdb.Close();
                    opdb.Dispose();
                    opdb = null;
                    SQLiteConnection.ClearAllPools();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("classUniwersalDataBase.CheckVersion:" + ex.Message, true);
                programFilesFileVersion = -1;
                if (opdb != null)
                {
                    if (opdb.State == ConnectionState.Open)
                    {
                        opdb.Close();
                    }
                    opdb.Dispose();
                }
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        private void UpateIfNeed()
        {
            if (thisFileVersion == programFilesFileVersion)
            {
                return;
            }

            if (programFilesFileVersion == -1)
            {
                return;
            }

            if (programFilesFileVersion <= 2)
            {
                try
                {

                    //zamykamy bazę
                    _connection.Close();
                    SQLiteConnection.ClearAllPools();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    File.Copy(plikWorcowy, _PlikBazyDanych, true);
                    _connection.Open();
                    thisFileVersion = 2;
                }
                catch (Exception ex)
                {

                    Logger.WriteError("classUniwersalDataBase.UpateIfNeed:" + ex.Message, true);
                    MyKryptonMessageBox.Show("classUniwersalDataBase.UpateIfNeed:" + ex.Message);
                }

            }



            if (thisFileVersion < 4)//4
            {
                try
                {
                    SQLiteCommand com = new SQLiteCommand();
                    com.Connection = _connection;
                    com.CommandText =
                        "BEGIN TRANSACTION;" +
                        "CREATE TABLE t1_new (OSOk_1_ID INTEGER PRIMARY KEY,OSO_Imie TEXT,OSO_Nazwisko TEXT,OSO_Adres TEXT,OSO_NrUprawnien TEXT,OSO_Stanowisko TEXT,OSO_Podpis BLOB,OSO_DataUprawnien DATE,OSO_Uprawnienia BLOB);" +
                        "INSERT INTO t1_new SELECT OSOk_1_ID, OSO_Imie, OSO_Nazwisko, OSO_Adres, OSO_NrUprawnien, OSO_Stanowisko, OSO_Podpis,NULL,OSO_Uprawnienia FROM `OSOBY`;" +
                        "DROP TABLE `OSOBY`;" +
                        "ALTER TABLE t1_new RENAME TO `OSOBY`;" +
                        "COMMIT;";
                    com.ExecuteNonQuery();

                    programFilesFileVersion = 4;
                    com.CommandText = "UPDATE `Config` SET `CON_Value` = " + programFilesFileVersion.ToString() + " WHERE `CON_Key`='Version';";
                    com.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("classUniwersalDataBase.UpateIfNeed:" + ex.Message, true);
                    //zamykamy bazę: closing rolls the unfinished step back; the file keeps its data
                    //and its version, so the next start tries the step again
                    _connection.Close();
                    SQLiteConnection.ClearAllPools();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    _connection.Open();
                    return;
                }
            }

            if (thisFileVersion < 5)
            {
                try
                {
                    SQLiteCommand com = new SQLiteCommand();
                    com.Connection = _connection;
                    com.CommandText =
                        "BEGIN TRANSACTION;" +
                        "ALTER TABLE `Wlasciciele` ADD COLUMN `WLA_NIP` TEXT;" +
                        "COMMIT;";
                    com.ExecuteNonQuery();

                    programFilesFileVersion = 5;
                    com.CommandText = "UPDATE `Config` SET `CON_Value` = " + programFilesFileVersion.ToString() + " WHERE `CON_Key`='Version';";
                    com.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("classUniwersalDataBase.UpateIfNeed:" + ex.Message, true);
                    //zamykamy bazę: closing rolls the unfinished step back; the file keeps its data
                    //and its version, so the next start tries the step again
                    _connection.Close();
                    SQLiteConnection.ClearAllPools();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    _connection.Open();
                    return;
                }
            }


        }

        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand beginTransaction = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                beginTransaction.ExecuteNonQuery();
                beginTransaction.Dispose();
                transactionIsOn = true;
            }

        }

        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand commitTransaction = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                commitTransaction.ExecuteNonQuery();
                commitTransaction.Dispose();
                transactionIsOn = false;
            }
        }

        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand rollbackTransaction = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                rollbackTransaction.ExecuteNonQuery();
                rollbackTransaction.Dispose();
                transactionIsOn = false;
            }
        }

        public void Defragmentacja()
        {
            try
            {
                SQLiteCommand sqLiteCommand = new SQLiteCommand() { CommandText = "VACUUM;", Connection = _connection };
                sqLiteCommand.ExecuteNonQuery();

                sqLiteCommand.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true);
            }
        }

        public void Dispose()
        {
            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    Defragmentacja();
                    _connection.Close();
                }

                _connection.Dispose();
                _connection = null;
            }

            SQLiteConnection.ClearAllPools();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        //firmy
        public DataTable DajFirmy(string nameFiltr)
        {
            DataTable dt = new DataTable();
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = _connection;
                string cmd = "SELECT * FROM `Wlasciciele`";

                if (!string.IsNullOrEmpty(nameFiltr))
                {
                    cmd += " WHERE `WLA_Nazwa` LIKE @WLA_Nazwa";
                    command.Parameters.Add("@WLA_Nazwa", DbType.String, 255);
                    command.Parameters["@WLA_Nazwa"].Value = '%' + nameFiltr + '%';
                }

                cmd += " ORDER BY `WLA_Nazwa`";
                command.CommandText = cmd;

                SQLiteDataAdapter sQLiteAdapter = new SQLiteDataAdapter(command);

                sQLiteAdapter.Fill(dt);

                sQLiteAdapter.Dispose();
                command.Dispose();
                command = null;
            }
            catch (Exception ex)
            {
                MyKryptonMessageBox.Show(ex.Message);
            }


            return dt;
        }

        public DataTable DajObiektyFirmy(int FIRk_1_ID, string filtr)
        {
            DataTable dt = new DataTable();
            try
            {
                if (FIRk_1_ID > -1)
                {
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = _connection;
                    string cmd = "SELECT * FROM `MiejscaPomiarowe`";

                    cmd += " WHERE ((`WLA_ID`=@WLA_ID)";
                    command.Parameters.Add("@WLA_ID", DbType.Int32);
                    command.Parameters["@WLA_ID"].Value = FIRk_1_ID;

                    if (!string.IsNullOrEmpty(filtr))
                    {
                        cmd += " AND ((`MIE_Nazwa` LIKE @MIE_Nazwa) OR (`MIE_ShortNazwa` LIKE @MIE_ShortNazwa) OR (`MIE_Adres` LIKE @MIE_Adres))";
                        command.Parameters.Add("@MIE_Nazwa", DbType.String);
                        command.Parameters["@MIE_Nazwa"].Value = '%' + filtr + '%';

                        command.Parameters.Add("@MIE_ShortNazwa", DbType.String);
                        command.Parameters["@MIE_ShortNazwa"].Value = '%' + filtr + '%';

                        command.Parameters.Add("@MIE_Adres", DbType.String);
                        command.Parameters["@MIE_Adres"].Value = '%' + filtr + '%';
                    }


                    cmd += ")";
                    command.CommandText = cmd;

                    SQLiteDataAdapter sQLiteAdapter = new SQLiteDataAdapter(command);

                    sQLiteAdapter.Fill(dt);

                    sQLiteAdapter.Dispose();
                    command.Dispose();
                    command = null;
                }




            }
            catch (Exception ex)
            {
                MyKryptonMessageBox.Show(ex.Message);
            }


            return dt;
        }

        public long DodajWlasciciel(string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon,
            string FAX, string Email, string WWW, string opis, string nip)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"INSERT  INTO `Wlasciciele` (`WLA_Nazwa`,`WLA_ShortNazwa`,`WLA_Adres`,`WLA_MiastoIKod`,`WLA_Telefon`,`WLA_FAX`,`WLA_Email`,`WLA_WWW`,`WLA_Opis`,`WLA_NIP`)" +
              @" VALUES (@WLA_Nazwa,@WLA_ShortNazwa,@WLA_Adres,@WLA_MiastoIKod,@WLA_Telefon,@WLA_FAX,@WLA_Email,@WLA_WWW,@WLA_Opis,@WLA_NIP)", _connection)
                {
                    Parameters = { { "@WLA_Nazwa", DbType.String, nazwa.Length } }
                };
                command.Parameters["@WLA_Nazwa"].Value =
                  nazwa;


                command.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length);
                command.Parameters["@WLA_ShortNazwa"].Value =
                  shortNazwa;


                command.Parameters.Add("@WLA_Adres", DbType.String, 255);
                command.Parameters["@WLA_Adres"].Value =
                  adres;

                command.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length);
                command.Parameters["@WLA_MiastoIKod"].Value =
                  miastoIKod;

                command.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length);
                command.Parameters["@WLA_Telefon"].Value =
                  telefon;

                command.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length);
                command.Parameters["@WLA_FAX"].Value =
                  FAX;

                command.Parameters.Add("@WLA_Email", DbType.String, Email.Length);
                command.Parameters["@WLA_Email"].Value =
                  Email;

                command.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length);
                command.Parameters["@WLA_WWW"].Value =
                  WWW;

                command.Parameters.Add("@WLA_Opis", DbType.String, opis.Length);
                command.Parameters["@WLA_Opis"].Value =
                  opis;

                command.Parameters.Add("@WLA_NIP", DbType.String, nip.Length);
                command.Parameters["@WLA_NIP"].Value =
                  nip;

                command.ExecuteNonQuery();

                command.CommandText = "SELECT last_insert_rowid();";
                command.Parameters.Clear();
                object tempO = command.ExecuteScalar();

                if (tempO is long a)
                {
                    return a;
                }

                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem firmy w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }


        public bool EdytujWlasciciela(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon,
            string FAX, string Email, string WWW, string opis, string nip)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"UPDATE `Wlasciciele` SET `WLA_Nazwa`=@WLA_Nazwa," +
                  @"`WLA_ShortNazwa`=@WLA_ShortNazwa,`WLA_Adres`=@WLA_Adres,`WLA_MiastoIKod`=@WLA_MiastoIKod," +
                  @"`WLA_Telefon`=@WLA_Telefon,`WLA_FAX`=@WLA_FAX,`WLA_Email`=@WLA_Email,`WLA_WWW`=@WLA_WWW,`WLA_Opis`=@WLA_Opis,`WLA_NIP`=@WLA_NIP"
                   + " WHERE `WLAk_1_ID`=@id", _connection)
                {
                    Parameters = { { "@WLA_Nazwa", DbType.String, nazwa.Length } }
                };
                command.Parameters["@WLA_Nazwa"].Value =
                  nazwa;


                command.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length);
                command.Parameters["@WLA_ShortNazwa"].Value =
                  shortNazwa;


                command.Parameters.Add("@WLA_Adres", DbType.String, adres.Length);
                command.Parameters["@WLA_Adres"].Value =
                  adres;

                command.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length);
                command.Parameters["@WLA_MiastoIKod"].Value =
                  miastoIKod;

                command.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length);
                command.Parameters["@WLA_Telefon"].Value =
                  telefon;

                command.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length);
                command.Parameters["@WLA_FAX"].Value =
                  FAX;

                command.Parameters.Add("@WLA_Email", DbType.String, Email.Length);
                command.Parameters["@WLA_Email"].Value =
                  Email;

                command.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length);
                command.Parameters["@WLA_WWW"].Value =
                  WWW;

                command.Parameters.Add("@WLA_Opis", DbType.String, opis.Length);
                command.Parameters["@WLA_Opis"].Value =
                  opis;

                command.Parameters.Add("@WLA_NIP", DbType.String, nip.Length);
                command.Parameters["@WLA_NIP"].Value =
                  nip;

                command.Parameters.AddWithValue("@id", id);

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja właściciela w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool UsunWlasiciela(string id)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"DELETE FROM `Wlasciciele` WHERE `WLAk_1_ID`=@id", _connection);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();

                command.CommandText = @"DELETE FROM `MiejscaPomiarowe` WHERE `WLA_ID`=@id";
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool UsunWlasiciele()
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"DELETE FROM `MiejscaPomiarowe`", _connection);
                command.ExecuteNonQuery();

                command.CommandText = @"DELETE FROM `Wlasciciele`";
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public long DodajMiejsce(string WLA_ID, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon,
            string FAX, string Email, string WWW, string opis)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"INSERT  INTO `MiejscaPomiarowe` (`WLA_ID`,`MIE_Nazwa`,`MIE_ShortNazwa`,`MIE_Adres`,`MIE_MiastoIKod`,`MIE_Telefon`,`MIE_FAX`,`MIE_Email`,`MIE_WWW`,`MIE_Opis`)" +
              @" VALUES (@WLA_ID,@MIE_Nazwa,@MIE_ShortNazwa,@MIE_Adres,@MIE_MiastoIKod,@MIE_Telefon,@MIE_FAX,@MIE_Email,@MIE_WWW,@MIE_Opis)", _connection)
                {
                    Parameters = { { "@WLA_ID", DbType.String, 255 } }
                };
                command.Parameters["@WLA_ID"].Value =
                  WLA_ID;

                command.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                command.Parameters["@MIE_Nazwa"].Value =
                  nazwa;


                command.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255);
                command.Parameters["@MIE_ShortNazwa"].Value =
                  shortNazwa;


                command.Parameters.Add("@MIE_Adres", DbType.String, 255);
                command.Parameters["@MIE_Adres"].Value =
                  adres;

                command.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255);
                command.Parameters["@MIE_MiastoIKod"].Value =
                  miastoIKod;

                command.Parameters.Add("@MIE_Telefon", DbType.String, 255);
                command.Parameters["@MIE_Telefon"].Value =
                  telefon;

                command.Parameters.Add("@MIE_FAX", DbType.String, 255);
                command.Parameters["@MIE_FAX"].Value =
                  FAX;

                command.Parameters.Add("@MIE_Email", DbType.String, 255);
                command.Parameters["@MIE_Email"].Value =
                  Email;

                command.Parameters.Add("@MIE_WWW", DbType.String, 255);
                command.Parameters["@MIE_WWW"].Value =
                  WWW;

                command.Parameters.Add("@MIE_Opis", DbType.String, 255);
                command.Parameters["@MIE_Opis"].Value =
                  opis;

                command.ExecuteNonQuery();

                command.CommandText = "SELECT last_insert_rowid();";
                command.Parameters.Clear();
                object tempO = command.ExecuteScalar();

                if (tempO is long a)
                {
                    return a;
                }

                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }

        public bool EdytujMiejsce(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon,
            string FAX, string Email, string WWW, string opis)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"UPDATE `MiejscaPomiarowe` SET `MIE_Nazwa`=@MIE_Nazwa," +
                    @"`MIE_ShortNazwa`=@MIE_ShortNazwa,`MIE_Adres`=@MIE_Adres,`MIE_MiastoIKod`=@MIE_MiastoIKod," +
                    @"`MIE_Telefon`=@MIE_Telefon,`MIE_FAX`=@MIE_FAX,`MIE_Email`=@MIE_Email,`MIE_WWW`=@MIE_WWW,`MIE_Opis`=@MIE_Opis"
                   + " WHERE `MIEk_1_ID`=@id", _connection)
                {
                    Parameters = { { "@MIE_Nazwa", DbType.String, 255 } }
                };
                command.Parameters["@MIE_Nazwa"].Value =
                  nazwa;


                command.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255);
                command.Parameters["@MIE_ShortNazwa"].Value =
                  shortNazwa;


                command.Parameters.Add("@MIE_Adres", DbType.String, 255);
                command.Parameters["@MIE_Adres"].Value =
                  adres;

                command.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255);
                command.Parameters["@MIE_MiastoIKod"].Value =
                  miastoIKod;

                command.Parameters.Add("@MIE_Telefon", DbType.String, 255);
                command.Parameters["@MIE_Telefon"].Value =
                  telefon;

                command.Parameters.Add("@MIE_FAX", DbType.String, 255);
                command.Parameters["@MIE_FAX"].Value =
                  FAX;

                command.Parameters.Add("@MIE_Email", DbType.String, 255);
                command.Parameters["@MIE_Email"].Value =
                  Email;

                command.Parameters.Add("@MIE_WWW", DbType.String, 255);
                command.Parameters["@MIE_WWW"].Value =
                  WWW;

                command.Parameters.Add("@MIE_Opis", DbType.String, 255);
                command.Parameters["@MIE_Opis"].Value =
                  opis;

                command.Parameters.AddWithValue("@id", id);

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool ChangeDataSource(ProgramDataSource programDataSource)
        {
            try
            {
                switch (programDataSource)
                {
                    case ProgramDataSource.EvvoZa:
                        return DataSourceToPE6();

                    case ProgramDataSource.Foton3:
                        return DataSourceToFoton3();

                    default:
                        return DataSourceToPE5(programDataSource);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("classUniwersalDataBase.ChangeDataSource.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);

                return false;
            }
        }

        public ProgramDataSource GetCurrentSource()
        {
            return currentSource;
        }

        private bool DataSourceToPE6()
        {
            try
            {
                currentSource = ProgramDataSource.EvvoZa;
                _connection.Close();

                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                _connection.ConnectionString = BuildConnectionString(_PlikBazyDanych);
                _connection.Open();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("classUniwersalDataBase.DataSourceToPE6.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);

                return false;
            }
        }

        private bool DataSourceToFoton3()
        {
            try
            {
                currentSource = ProgramDataSource.Foton3;
                _connection.Close();

                string path = Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
                path = path.Replace(Application.ProductName, ProgramDataSource.Foton3.ToString());
                string pathUserMainConfig = $"{path}userMainConfig.xml";
                if (File.Exists(pathUserMainConfig))
                {
                    Napisy nUserConfig = new Napisy(pathUserMainConfig, false);
                    string val = nUserConfig.ReadString("default", "dataLocation", null, false);
                    if (!string.IsNullOrEmpty(val))
                    {
                        path = val; //użytkownik ma ustawiony inny folder.
                    }
                }
                path = Path.Combine(path, fileName);

                if (File.Exists(path))
                {
                    _connection.ConnectionString = BuildConnectionString(path);
                    _connection.Open();

                    if (TableExist("Config"))
                    {
                        return true;
                    }

                    return false;
                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.WriteError("classUniwersalDataBase.DataSourceToPE5.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);

                return false;
            }
        }

        private bool DataSourceToPE5(ProgramDataSource programDataSource)
        {
            try
            {
                currentSource = programDataSource;
                _connection.Close();

                string path = Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
                path = path.Replace(Application.ProductName, programDataSource.ToString());
                path = path + fileName;

                if (File.Exists(path))
                {
                    _connection.ConnectionString = BuildConnectionString(path);
                    _connection.Open();

                    if (TableExist("Config"))
                    {
                        return true;
                    }

                    return false;
                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.WriteError("classUniwersalDataBase.DataSourceToPE5.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);

                return false;
            }
        }
        public bool UsunMiejsce(string id)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"DELETE FROM `MiejscaPomiarowe` WHERE `MIEk_1_ID`=@id", _connection);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miejsca pomiarowego z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        //Pomiarowcy
        public DataTable DajOsoby(string filtr)
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                //filtr


                SQLiteDataAdapter sqLiteDataReader;

                DataTable d1 = new DataTable();
                string cmd = "SELECT * FROM `Osoby`";

                if (filtr?.Length > 0)
                {
                    cmd += " WHERE ((`OSO_Nazwisko` LIKE @filtr) OR (`OSO_Imie` LIKE @filtr) OR" +
                        " (`OSO_NrUprawnien` LIKE @filtr) OR (`OSO_Stanowisko` LIKE @filtr))";
                }

                SQLiteCommand command = new SQLiteCommand(cmd, _connection);
                if (filtr?.Length > 0)
                {
                    command.Parameters.AddWithValue("@filtr", "%" + filtr + "%");
                }

                sqLiteDataReader = new SQLiteDataAdapter(command);
                sqLiteDataReader.Fill(d1);

                return d1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Osoby.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }


            return null;
        }

        /// <summary>
        /// Uprawnienia
        /// </summary>
        public byte[] GetPermissionImageById(long id)
        {
            byte[] bytes = null;
            using (SQLiteCommand cmd = new SQLiteCommand($"SELECT OSO_Uprawnienia FROM OSOBY WHERE OSOk_1_ID = '{id}'", _connection))
            {
                SQLiteDataReader r = cmd.ExecuteReader();

                if (r != null)
                {
                    if (r.Read())
                    {
                        if (r["OSO_Uprawnienia"] is byte[] imgBase64)
                        {
                            bytes = (byte[])r["OSO_Uprawnienia"];
                        }
                    }
                }
            }
            return bytes;
        }

        /// <summary>
        /// Certyfikaty
        /// </summary>
        public byte[] GetCertificateCalibrationImageById(long id)
        {
            byte[] bytes = null;
            using (SQLiteCommand cmd = new SQLiteCommand($"SELECT MIE_CalibrationDocument FROM MIERNIKI WHERE MIEk_1_ID = '{id}'", _connection))
            {
                SQLiteDataReader r = cmd.ExecuteReader();

                if (r != null)
                {
                    if (r.Read())
                    {
                        if (r["MIE_CalibrationDocument"] is byte[] imgBase64)
                        {
                            bytes = (byte[])r["MIE_CalibrationDocument"];
                        }
                    }
                }
            }
            return bytes;
        }

        public byte[] GetByteArrayById(long id, string cmd, string columnName)
        {
            byte[] bytes = null;
            cmd = $"{cmd} = '{id}'";
            using (SQLiteCommand cmds = new SQLiteCommand(cmd, _connection))
            {
                SQLiteDataReader r = cmds.ExecuteReader();

                if (r != null)
                {
                    if (r.Read())
                    {
                        if (r[columnName] is byte[] imgBase64)
                        {
                            bytes = (byte[])r[columnName];
                        }
                    }
                }
            }
            return bytes;
        }

        public bool DajOsobe(long id, out string imie, out string nazwisko, out string adres, out string nrUprawnien,
                                    out string stanowisko, out DateTime dataUprawnien, out byte[] podpis, out byte[] skanUprawnien)
        {
            imie = null;
            nazwisko = null;
            adres = null;
            nrUprawnien = null;
            stanowisko = null;
            dataUprawnien = DateTime.MinValue;
            podpis = null;
            skanUprawnien = null;

            if (_connection == null)
            {
                return false;
            }

            SQLiteDataReader sqLiteDataReader = null;
            bool flag = false;
            try
            {
                sqLiteDataReader = new SQLiteCommand(@"SELECT * FROM `Osoby` WHERE `OSOk_1_ID`=" + id.ToString(), _connection).ExecuteReader();
                if (sqLiteDataReader != null && sqLiteDataReader.Read())
                {
                    if (sqLiteDataReader["OSO_Imie"] is string)
                    {
                        imie = sqLiteDataReader["OSO_Imie"].ToString();
                    }
                    else
                    {
                        imie = "";
                    }

                    if (sqLiteDataReader["OSO_Nazwisko"] is string)
                    {
                        nazwisko = sqLiteDataReader["OSO_Nazwisko"].ToString();
                    }
                    else
                    {
                        nazwisko = "";
                    }

                    if (sqLiteDataReader["OSO_Adres"] is string)
                    {
                        adres = sqLiteDataReader["OSO_Adres"].ToString();
                    }
                    else
                    {
                        adres = "";
                    }

                    if (sqLiteDataReader["OSO_NrUprawnien"] is string)
                    {
                        nrUprawnien = sqLiteDataReader["OSO_NrUprawnien"].ToString();
                    }
                    else
                    {
                        nrUprawnien = "";
                    }

                    if (sqLiteDataReader["OSO_Stanowisko"] is string)
                    {
                        stanowisko = sqLiteDataReader["OSO_Stanowisko"].ToString();
                    }
                    else
                    {
                        stanowisko = "";
                    }

                    if (sqLiteDataReader["OSO_Podpis"] is byte[])
                    {
                        podpis = (byte[])sqLiteDataReader["OSO_Podpis"];
                    }
                    else
                    {
                        podpis = null;
                    }

                    if (sqLiteDataReader["OSO_DataUprawnien"] is DateTime)
                    {
                        dataUprawnien = ((DateTime)sqLiteDataReader["OSO_DataUprawnien"]).Date;
                    }
                    else
                    {
                        dataUprawnien = DateTime.MinValue;
                    }

                    if (sqLiteDataReader["OSO_Uprawnienia"] is byte[])
                    {
                        skanUprawnien = (byte[])sqLiteDataReader["OSO_Uprawnienia"];
                    }
                    else
                    {
                        skanUprawnien = null;
                    }

                    flag = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }

            if (sqLiteDataReader != null)
            {
                if (!sqLiteDataReader.IsClosed)
                {
                    sqLiteDataReader.Close();
                }

                sqLiteDataReader.Dispose();
            }

            return flag;
        }

        public bool DajOsobe(string imie, string nazwisko, string nrUprawnien, out long id, out string adres,
                                                  out string stanowisko, out DateTime dataUprawnien, out byte[] podpis, out byte[] skanUprawnien)
        {
            id = -1;
            adres = null;
            stanowisko = null;
            dataUprawnien = DateTime.MinValue;
            podpis = null;
            skanUprawnien = null;

            if (_connection == null)
            {
                return false;
            }

            SQLiteDataReader sqLiteDataReader = null;
            bool flag = false;
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"SELECT * FROM `Osoby` WHERE ((`OSO_Imie` = @OSO_Imie) AND (`OSO_Nazwisko` = @OSO_Nazwisko) AND (`OSO_NrUprawnien` = @OSO_NrUprawnien))", _connection)
                {
                    Parameters = { { "@OSO_Imie", DbType.String, imie.Length } }
                };
                command.Parameters["@OSO_Imie"].Value =
                  imie;


                command.Parameters.Add("@OSO_Nazwisko", DbType.String, nazwisko.Length);
                command.Parameters["@OSO_Nazwisko"].Value =
                  nazwisko;

                command.Parameters.Add("@OSO_NrUprawnien", DbType.String, nrUprawnien.Length);
                command.Parameters["@OSO_NrUprawnien"].Value =
                  nrUprawnien;

                sqLiteDataReader = command.ExecuteReader();


                if (GetCurrentSource().ToString() == ProgramDataSource.TelbetorPE5.ToString())
                {
                    id = -3;
                    //wygląda na to, ze to PE5 i nie ma pola z ID
                }
                else if (sqLiteDataReader != null && sqLiteDataReader.Read())
                {
                    id = (long)sqLiteDataReader["OSOk_1_ID"];

                    if (sqLiteDataReader["OSO_Adres"] is string)
                    {
                        adres = sqLiteDataReader["OSO_Adres"].ToString();
                    }
                    else
                    {
                        adres = "";
                    }


                    if (sqLiteDataReader["OSO_Stanowisko"] is string)
                    {
                        stanowisko = sqLiteDataReader["OSO_Stanowisko"].ToString();
                    }
                    else
                    {
                        stanowisko = "";
                    }

                    if (sqLiteDataReader["OSO_Podpis"] is byte[])
                    {
                        podpis = (byte[])sqLiteDataReader["OSO_Podpis"];
                    }
                    else
                    {
                        podpis = null;
                    }

                    if (sqLiteDataReader["OSO_DataUprawnien"] is DateTime)
                    {
                        dataUprawnien = ((DateTime)sqLiteDataReader["OSO_DataUprawnien"]).Date;
                    }
                    else
                    {
                        dataUprawnien = DateTime.MinValue;
                    }

                    if (sqLiteDataReader["OSO_Uprawnienia"] is byte[])
                    {
                        skanUprawnien = (byte[])sqLiteDataReader["OSO_Uprawnienia"];
                    }
                    else
                    {
                        skanUprawnien = null;
                    }

                    flag = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }

            if (sqLiteDataReader != null)
            {
                if (!sqLiteDataReader.IsClosed)
                {
                    sqLiteDataReader.Close();
                }

                sqLiteDataReader.Dispose();
            }

            return flag;
        }

        public bool DodajOsobe(string nazwisko, string imie, string adres, string nrUprawnien,
            string stanowisko, byte[] podpis, DateTime dataWaznosciUprawnien, byte[] swiadectwoUprawnien)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"INSERT  INTO `OSOBY` (`OSO_Nazwisko`,`OSO_Adres`,`OSO_Imie`,`OSO_NrUprawnien`,`OSO_Stanowisko`,`OSO_Podpis`,`OSO_DataUprawnien`,`OSO_Uprawnienia`)" +
              @" VALUES (@OSO_Nazwisko,@OSO_Adres,@OSO_Imie,@OSO_NrUprawnien,@OSO_Stanowisko,@OSO_Podpis,@OSO_DataUprawnien,@OSO_Uprawnienia)", _connection);

                command.Parameters.Add("@OSO_Nazwisko", DbType.String, 255);
                command.Parameters["@OSO_Nazwisko"].Value =
                  nazwisko;

                command.Parameters.Add("@OSO_Adres", DbType.String, 255);
                command.Parameters["@OSO_Adres"].Value =
                  adres;

                command.Parameters.Add("@OSO_Imie", DbType.String, 255);
                command.Parameters["@OSO_Imie"].Value =
                  imie;


                command.Parameters.Add("@OSO_NrUprawnien", DbType.String, 255);
                command.Parameters["@OSO_NrUprawnien"].Value =
                  nrUprawnien;

                command.Parameters.Add("@OSO_Stanowisko", DbType.String, 255);
                command.Parameters["@OSO_Stanowisko"].Value =
                  stanowisko;

                //podpis
                if (podpis == null)
                {
                    command.Parameters.Add("@OSO_Podpis", DbType.Binary);
                    command.Parameters["@OSO_Podpis"].Value =
                    null;
                    command.Parameters["@OSO_Podpis"].IsNullable = true;
                }
                else
                {
                    if (podpis.Length <= 256) // w bazie niema nic
                    {
                        command.Parameters.Add("@OSO_Podpis", DbType.Binary);
                        command.Parameters["@OSO_Podpis"].Value =
                        null;
                        command.Parameters["@OSO_Podpis"].IsNullable = true;
                    }
                    else //w bazie jest coś
                    {
                        command.Parameters.Add("@OSO_Podpis", DbType.Binary, podpis.Length);
                        command.Parameters["@OSO_Podpis"].Value =
                          podpis;
                    }
                }

                command.Parameters.Add("@OSO_DataUprawnien", DbType.Date);
                if (dataWaznosciUprawnien == DateTime.MinValue)
                {
                    command.Parameters["@OSO_DataUprawnien"].IsNullable = true;
                    command.Parameters["@OSO_DataUprawnien"].Value =
                           (null);
                }
                else
                {
                    command.Parameters["@OSO_DataUprawnien"].Value =
                        dataWaznosciUprawnien.Date;
                }


                if (swiadectwoUprawnien == null)
                {
                    command.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                    command.Parameters["@OSO_Uprawnienia"].Value =
                    null;
                    command.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                }
                else
                {
                    if (swiadectwoUprawnien.Length <= 256) //w bazie jest pusty obraz to jest po konstruktorze
                    {
                        command.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                        command.Parameters["@OSO_Uprawnienia"].Value =
                        null;
                        command.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                    }
                    else //w bazie jest coś sensownego
                    {
                        command.Parameters.Add("@OSO_Uprawnienia", DbType.Binary, swiadectwoUprawnien.Length);
                        command.Parameters["@OSO_Uprawnienia"].Value =
                          swiadectwoUprawnien;
                    }
                }


                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem osoby:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool EdytujOsobe(string id, string nazwisko, string imie, string adres, string nrUprawnien,
            string stanowisko, byte[] podpis, DateTime dataWaznosciUprawnien, byte[] swiadectwoUprawnien)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"UPDATE `OSOBY` SET `OSO_Nazwisko`=@OSO_Nazwisko," +
                    @"`OSO_Adres`=@OSO_Adres,`OSO_Imie`=@OSO_Imie,`OSO_NrUprawnien`=@OSO_NrUprawnien,`OSO_Stanowisko`=@OSO_Stanowisko" +
                    @",`OSO_Podpis`=@OSO_Podpis,`OSO_DataUprawnien`=@OSO_DataUprawnien,`OSO_Uprawnienia`=@OSO_Uprawnienia"
                   + " WHERE `OSOk_1_ID`=@id", _connection);

                command.Parameters.AddWithValue("@id", id);

                command.Parameters.Add("@OSO_Nazwisko", DbType.String, 255);
                command.Parameters["@OSO_Nazwisko"].Value =
                  nazwisko;

                command.Parameters.Add("@OSO_Adres", DbType.String, 255);
                command.Parameters["@OSO_Adres"].Value =
                  adres;

                command.Parameters.Add("@OSO_Imie", DbType.String, 255);
                command.Parameters["@OSO_Imie"].Value =
                  imie;


                command.Parameters.Add("@OSO_NrUprawnien", DbType.String, 255);
                command.Parameters["@OSO_NrUprawnien"].Value =
                  nrUprawnien;

                command.Parameters.Add("@OSO_Stanowisko", DbType.String, 255);
                command.Parameters["@OSO_Stanowisko"].Value =
                  stanowisko;

                //podpis
                if (podpis == null)
                {
                    command.Parameters.Add("@OSO_Podpis", DbType.Binary);
                    command.Parameters["@OSO_Podpis"].Value =
                    null;
                    command.Parameters["@OSO_Podpis"].IsNullable = true;
                }
                else
                {
                    if (podpis.Length <= 256) // w bazie niema nic
                    {
                        command.Parameters.Add("@OSO_Podpis", DbType.Binary);
                        command.Parameters["@OSO_Podpis"].Value =
                        null;
                        command.Parameters["@OSO_Podpis"].IsNullable = true;
                    }
                    else //w bazie jest coś
                    {
                        command.Parameters.Add("@OSO_Podpis", DbType.Binary, podpis.Length);
                        command.Parameters["@OSO_Podpis"].Value =
                          podpis;
                    }
                }

                command.Parameters.Add("@OSO_DataUprawnien", DbType.Date);

                if (dataWaznosciUprawnien == DateTime.MinValue)
                {
                    command.Parameters["@OSO_DataUprawnien"].IsNullable = true;
                    command.Parameters["@OSO_DataUprawnien"].Value =
                           (null);
                }
                else
                {
                    command.Parameters["@OSO_DataUprawnien"].Value =
                        dataWaznosciUprawnien.Date;
                }


                if (swiadectwoUprawnien == null)
                {
                    command.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                    command.Parameters["@OSO_Uprawnienia"].Value =
                    null;
                    command.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                }
                else
                {
                    if (swiadectwoUprawnien.Length <= 256) //w bazie jest pusty obraz to jest po konstruktorze
                    {
                        command.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                        command.Parameters["@OSO_Uprawnienia"].Value =
                        null;
                        command.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                    }
                    else //w bazie jest coś sensownego
                    {
                        command.Parameters.Add("@OSO_Uprawnienia", DbType.Binary, swiadectwoUprawnien.Length);
                        command.Parameters["@OSO_Uprawnienia"].Value =
                          swiadectwoUprawnien;
                    }
                }


                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja osoby w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public long UpdateOsobaInMainBase(Form parent, string imie, string nazwisko, string numerUprawnien)
        {
            return UpdateOsobaInMainBase(parent, imie, nazwisko, numerUprawnien, false);
        }

        public long UpdateOsobaInMainBase(Form parent, string imie, string nazwisko, string numerUprawnien, bool okEnable)
        {
            if (DajOsobe(imie, nazwisko, numerUprawnien, out long id,
                out string adres2, out string stanowisko, out DateTime dataWazności, out byte[] podpis, out byte[] bUprawnienia))
            {
                frmDodajPomiarowca frmDodajPomiarowca = new frmDodajPomiarowca();
                frmDodajPomiarowca.ID = id.ToString();
                frmDodajPomiarowca.imie = imie;
                frmDodajPomiarowca.nazwisko = nazwisko;
                frmDodajPomiarowca.nrUprawnien = numerUprawnien;
                frmDodajPomiarowca.adres = adres2;
                frmDodajPomiarowca.stanowisko = stanowisko;
                frmDodajPomiarowca.dataWaznosciUprawnien = dataWazności;
                frmDodajPomiarowca.podpis = podpis;
                frmDodajPomiarowca.PermissionScan = bUprawnienia;
                frmDodajPomiarowca.trybEdit = true;
                frmDodajPomiarowca.SetButton(Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobe", "EdytujOsobe")
                    , Properties.Resources.edit_32, Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobeTytul", "EdytujOsobeTytul"));

                frmDodajPomiarowca.buttonOK.Enabled = okEnable;

                DialogResult result = frmDodajPomiarowca.ShowDialog(parent);
                if (result == DialogResult.OK)
                {
                    if (Program.bazaDanych.Zasoby.EdytujOsobe(frmDodajPomiarowca.ID, frmDodajPomiarowca.nazwisko,
                        frmDodajPomiarowca.imie, frmDodajPomiarowca.adres, frmDodajPomiarowca.nrUprawnien,
                        frmDodajPomiarowca.stanowisko, frmDodajPomiarowca.podpis, frmDodajPomiarowca.dataWaznosciUprawnien, frmDodajPomiarowca.PermissionScan))
                    {
                        return long.Parse(frmDodajPomiarowca.ID);
                    }
                }
                else
                {
                    id = -2;
                }
            }

            return id;
        }

        public bool UsunOsobe(string id)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"DELETE FROM `OSOBY` WHERE `OSOk_1_ID`=@id", _connection);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem osoby z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool UsunOsoby()
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"DELETE FROM `OSOBY`", _connection);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wszystkich osób bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        //Mierniki
        public DataTable DajMierniki(string filtr)
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                //filtr


                SQLiteDataAdapter sqLiteDataReader;

                DataTable d1 = new DataTable();
                string cmd = "SELECT * FROM `MIERNIKI`";

                if (filtr?.Length > 0)
                {
                    cmd += " WHERE ((`MIE_Nazwa` LIKE @filtr) OR (`MIE_Producent` LIKE @filtr) OR (`MIE_SN` LIKE @filtr))";
                }

                cmd += " ORDER BY `MIE_Producent`,`MIE_Nazwa`,`MIE_SN`";

                SQLiteCommand command = new SQLiteCommand(cmd, _connection);
                if (filtr?.Length > 0)
                {
                    command.Parameters.AddWithValue("@filtr", "%" + filtr + "%");
                }

                sqLiteDataReader = new SQLiteDataAdapter(command);
                sqLiteDataReader.Fill(d1);

                return d1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Miernik﻿\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }


            return null;
        }

        public long UpdateMeterInMainBase(Form parent, string producent, string name, string serialNumber)
        {
            return UpdateMeterInMainBase(parent, producent, name, serialNumber, false);
        }

        public long UpdateMeterInMainBase(Form parent, string producent, string name, string serialNumber, bool okEnable)
        {
            long num;
            if (GetMeter(producent, name, serialNumber, out num, out string pin, out DateTime dataWzrocowaniaKolejna, out byte[] swiadectwo))
            {
                frmDodajMiernik frmDodajMiernik = new frmDodajMiernik();
                frmDodajMiernik.ID = num.ToString();
                frmDodajMiernik.producent = producent;
                frmDodajMiernik.nazwa = name;
                frmDodajMiernik.SN = serialNumber;
                frmDodajMiernik.PIN = pin;
                frmDodajMiernik.SetDataWzorcowania(dataWzrocowaniaKolejna);
                frmDodajMiernik.swiadectwo = swiadectwo;
                frmDodajMiernik.trybEdit = true;
                frmDodajMiernik.SetButton(Program.interfaceLang.ReadString("frmMierniki", "EdytujMiernik", "EdytujMiernik"),
                    Properties.Resources.edit_32, Program.interfaceLang.ReadString("frmMierniki", "EdytujMiernikTytul", "EdytujMiernikTytul"));

                frmDodajMiernik.ribbonButton1.Enabled = okEnable;

                DialogResult result = frmDodajMiernik.ShowDialog(parent);
                if (result == DialogResult.OK)
                {
                    if (Program.bazaDanych.Zasoby.EdytujMiernik(frmDodajMiernik.ID, frmDodajMiernik.producent,
                        frmDodajMiernik.nazwa, frmDodajMiernik.SN, frmDodajMiernik.PIN, frmDodajMiernik.GetDataWzorcowania(), frmDodajMiernik.swiadectwo))
                    {
                        return long.Parse(frmDodajMiernik.ID);
                    }
                }
                else
                {
                    num = -1L;
                }
            }

            return num;
        }



        public long LocaliseMeterID(string producent, string name, string serialNumber)
        {
            if (_connection == null)
            {
                return -1;
            }

            try
            {
                DataTable d1 = new DataTable();
                string cmd = "SELECT `MIEk_1_ID` FROM `MIERNIKI` WHERE ((`MIE_Nazwa` = @MIE_Nazwa) AND (`MIE_Producent` = @MIE_Producent) AND (`MIE_SN` = @MIE_SN))";

                SQLiteCommand command = new SQLiteCommand(cmd, _connection)
                {
                    Parameters = { { "@MIE_Nazwa", DbType.String, producent.Length } }
                };
                command.Parameters["@MIE_Nazwa"].Value =
          name;

                command.Parameters.Add("@MIE_Producent", DbType.String, producent.Length);
                command.Parameters["@MIE_Producent"].Value =
                  producent;


                command.Parameters.Add("@MIE_SN", DbType.String, producent.Length);
                command.Parameters["@MIE_SN"].Value =
                  serialNumber;

                object tempO = command.ExecuteScalar();

                if (tempO is long tempL)
                {
                    return tempL;
                }

                return -1;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Miernik﻿\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }

        public bool GetMeter(string producent, string name, string serialNumber, out long id, out string pin,
            out DateTime dataWzorcowania, out byte[] swiadectwo)
        {
            id = -1;
            pin = null;
            dataWzorcowania = DateTime.MinValue;
            swiadectwo = null;

            if (_connection == null)
            {
                return false;
            }

            bool flag = false;
            SQLiteDataReader sqLiteDataReader = null;
            try
            {
                string cmd = @"SELECT * FROM `MIERNIKI` WHERE ((`MIE_Nazwa` = @MIE_Nazwa) AND (`MIE_Producent` = @MIE_Producent) AND (`MIE_SN` = @MIE_SN))";

                SQLiteCommand command = new SQLiteCommand(cmd, _connection)
                {
                    Parameters = { { "@MIE_Nazwa", DbType.String, producent.Length } }
                };
                command.Parameters["@MIE_Nazwa"].Value =
                      name;

                command.Parameters.Add("@MIE_Producent", DbType.String, producent.Length);
                command.Parameters["@MIE_Producent"].Value =
                  producent;


                command.Parameters.Add("@MIE_SN", DbType.String, producent.Length);
                command.Parameters["@MIE_SN"].Value =
                  serialNumber;



                sqLiteDataReader = command.ExecuteReader();
                if (sqLiteDataReader != null && sqLiteDataReader.Read())
                {
                    id = (long)sqLiteDataReader["MIEk_1_ID"];

                    if (sqLiteDataReader["MIE_PIN"] is string)
                    {
                        pin = sqLiteDataReader["MIE_PIN"].ToString();
                    }
                    else
                    {
                        pin = "";
                    }

                    if (sqLiteDataReader["MIE_DateCalibration"] is DateTime)
                    {
                        dataWzorcowania = (DateTime)sqLiteDataReader["MIE_DateCalibration"];
                    }
                    else
                    {
                        dataWzorcowania = DateTime.MinValue;
                    }

                    if (sqLiteDataReader["MIE_CalibrationDocument"] is byte[])
                    {
                        swiadectwo = (byte[])sqLiteDataReader["MIE_CalibrationDocument"];
                    }
                    else
                    {
                        swiadectwo = null;
                    }
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem załadowaniem miernika z danych GetMeter(),\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }


            if (sqLiteDataReader != null)
            {
                if (!sqLiteDataReader.IsClosed)
                {
                    sqLiteDataReader.Close();
                }

                sqLiteDataReader.Dispose();
            }


            return flag;
        }

        public bool GetMeter(long id, out string producent, out string name, out string serialNumber,
            out string pin, out DateTime dataWzorcowania, out byte[] swiadectwo)
        {

            producent = null;
            name = null;
            serialNumber = null;
            pin = null;
            dataWzorcowania = DateTime.MinValue;
            swiadectwo = null;

            if (_connection == null)
            {
                return false;
            }

            bool flag = false;
            SQLiteDataReader sqLiteDataReader = null;
            try
            {
                DataTable d1 = new DataTable();
                string cmd = @"SELECT * FROM `MIERNIKI` WHERE (`MIEk_1_ID` = @MIEk_1_ID)";

                SQLiteCommand command = new SQLiteCommand(cmd, _connection)
                {
                    Parameters = { { "@MIEk_1_ID", DbType.Int64 } }
                };
                command.Parameters["@MIEk_1_ID"].Value =
                      id;


                sqLiteDataReader = command.ExecuteReader();
                if (sqLiteDataReader != null && sqLiteDataReader.Read())
                {

                    id = (long)sqLiteDataReader["MIEk_1_ID"];

                    if (sqLiteDataReader["MIE_Producent"] is string)
                    {
                        producent = sqLiteDataReader["MIE_Producent"].ToString();
                    }
                    else
                    {
                        producent = "";
                    }

                    if (sqLiteDataReader["MIE_Nazwa"] is string)
                    {
                        name = sqLiteDataReader["MIE_Nazwa"].ToString();
                    }
                    else
                    {
                        name = "";
                    }

                    if (sqLiteDataReader["MIE_SN"] is string)
                    {
                        serialNumber = sqLiteDataReader["MIE_SN"].ToString();
                    }
                    else
                    {
                        serialNumber = "";
                    }

                    if (sqLiteDataReader["MIE_PIN"] is string)
                    {
                        pin = sqLiteDataReader["MIE_PIN"].ToString();
                    }
                    else
                    {
                        pin = "";
                    }

                    if (sqLiteDataReader["MIE_DateCalibration"] is DateTime)
                    {
                        dataWzorcowania = (DateTime)sqLiteDataReader["MIE_DateCalibration"];
                    }
                    else
                    {
                        dataWzorcowania = DateTime.MinValue;
                    }

                    if (sqLiteDataReader["MIE_CalibrationDocument"] is byte[])
                    {
                        swiadectwo = (byte[])sqLiteDataReader["MIE_CalibrationDocument"];
                    }
                    else
                    {
                        swiadectwo = null;
                    }
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem załadowaniem miernika z danych GetMeter(),\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }


            if (sqLiteDataReader != null)
            {
                if (!sqLiteDataReader.IsClosed)
                {
                    sqLiteDataReader.Close();
                }

                sqLiteDataReader.Dispose();
            }


            return flag;
        }

        public bool DodajMiernik(string producent, string nazwa, string sn,
            string pin, DateTime dataKolejengoWzorcowania, byte[] swiadectwoWzorcowania)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"INSERT  INTO `MIERNIKI` (`MIE_Producent`,`MIE_Nazwa`,`MIE_SN`,`MIE_PIN`,`MIE_DateCalibration`,`MIE_CalibrationDocument`)" +
              @" VALUES (@MIE_Producent,@MIE_Nazwa,@MIE_SN,@MIE_PIN,@MIE_DateCalibration,@MIE_CalibrationDocument)", _connection);


                command.Parameters.Add("@MIE_Producent", DbType.String, 255);
                command.Parameters["@MIE_Producent"].Value =
                  producent;

                command.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                command.Parameters["@MIE_Nazwa"].Value =
                  nazwa;


                command.Parameters.Add("@MIE_SN", DbType.String, 255);
                command.Parameters["@MIE_SN"].Value =
                  sn;

                command.Parameters.Add("@MIE_PIN", DbType.String, 255);
                command.Parameters["@MIE_PIN"].Value =
                  pin;


                if (dataKolejengoWzorcowania == DateTime.MinValue)
                {
                    command.Parameters.Add("@MIE_DateCalibration", DbType.String);
                    command.Parameters["@MIE_DateCalibration"].Value =
                           (null);
                    command.Parameters["@MIE_DateCalibration"].IsNullable = true;
                }
                else
                {
                    command.Parameters.Add("@MIE_DateCalibration", DbType.Date);
                    command.Parameters["@MIE_DateCalibration"].Value =
                        dataKolejengoWzorcowania.Date;
                }


                if (swiadectwoWzorcowania == null)
                {
                    command.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary);
                    command.Parameters["@MIE_CalibrationDocument"].Value =
                           (null);
                    command.Parameters["@MIE_CalibrationDocument"].IsNullable = true;
                }
                else
                {
                    command.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary, swiadectwoWzorcowania.Length);
                    command.Parameters["@MIE_CalibrationDocument"].Value =
                        swiadectwoWzorcowania;
                }

                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem Miernika:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool EdytujMiernik(string id, string producent, string nazwa, string sn,
            string pin, DateTime dataKolejengoWzorcowania, byte[] swiadectwoWzorcowania)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"UPDATE `MIERNIKI` SET `MIE_Producent`=@MIE_Producent,`MIE_Nazwa`=@MIE_Nazwa," +
                    @"`MIE_SN`=@MIE_SN,`MIE_PIN`=@MIE_PIN,`MIE_DateCalibration`=@MIE_DateCalibration,`MIE_CalibrationDocument`=@MIE_CalibrationDocument"
                   + " WHERE `MIEk_1_ID`=@id", _connection);

                command.Parameters.AddWithValue("@id", id);

                command.Parameters.Add("@MIE_Producent", DbType.String, 255);
                command.Parameters["@MIE_Producent"].Value =
                  producent;

                command.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                command.Parameters["@MIE_Nazwa"].Value =
                  nazwa;


                command.Parameters.Add("@MIE_SN", DbType.String, 255);
                command.Parameters["@MIE_SN"].Value =
                  sn;

                command.Parameters.Add("@MIE_PIN", DbType.String, 255);
                command.Parameters["@MIE_PIN"].Value =
                  pin;


                if (dataKolejengoWzorcowania == DateTime.MinValue)
                {
                    command.Parameters.Add("@MIE_DateCalibration", DbType.Date);
                    command.Parameters["@MIE_DateCalibration"].Value =
                           (null);
                    command.Parameters["@MIE_DateCalibration"].IsNullable = true;
                }
                else
                {
                    command.Parameters.Add("@MIE_DateCalibration", DbType.Date);
                    command.Parameters["@MIE_DateCalibration"].Value =
                        dataKolejengoWzorcowania.Date;
                }


                if (swiadectwoWzorcowania == null)
                {
                    command.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary);
                    command.Parameters["@MIE_CalibrationDocument"].Value =
                           (null);
                    command.Parameters["@MIE_CalibrationDocument"].IsNullable = true;
                }
                else
                {
                    command.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary, swiadectwoWzorcowania.Length);
                    command.Parameters["@MIE_CalibrationDocument"].Value =
                        swiadectwoWzorcowania;
                }

                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miernika w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }



        public bool UsunMiernik(string id)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"DELETE FROM `MIERNIKI` WHERE `MIEk_1_ID`=@id", _connection);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miernika z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public bool UsunMierniki()
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(@"DELETE FROM `MIERNIKI`", _connection);
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wszystkich mierników bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
    }
}
