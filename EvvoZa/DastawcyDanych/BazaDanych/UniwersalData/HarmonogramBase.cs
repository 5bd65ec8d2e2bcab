/*
 * Stores schedule tasks in a local SQLite file and lets the rest of the program query, add, edit
 * and delete them. The constructor builds the file path, opens the database (copying a template or
 * creating a new file if needed) and adds the Google event id column when it is missing. All query
 * methods share one open connection, which stays open until Dispose or ClearDataBase closes it.
 * GetNotification counts overdue and upcoming tasks, and RuncheckNotification runs it on a
 * BackgroundWorker before handing the two counts to a caller-supplied callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using EvvoZa.Helpers;
using EvvoZa.Models;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    class HarmonogramBase
    {
        /// <summary>
        /// Task kinds are stored in HAR_Typ as their integer values, so the numbers must stay
        /// stable. Renumbering a member would change which rows the type filters and GetTask's cast
        /// map to.
        /// </summary>
        internal enum TaskTyp { All = 0, Other = 1, NewTestProtocol = 2, MeterLegalisation = 3, UserEndPowers = 4, GoogleCalendar = 5 };

        /// <summary>
        /// Full path of the database file, built in the constructor by appending the file name to
        /// the data directory. OpenDatabase and ClearDataBase both work on this path.
        /// </summary>
        string _PlikBazyFuses;
        public String PlikBazyFuses
        {
            get
            {
                return _PlikBazyFuses;
            }
        }
        private const string tableSchedule = "Harmonogram";

        private SQLiteConnection _connection = null;
        private const string nazwaPliku = "Harmonogram.db5";
        private const string googleEventId = "HAR_GoogleEventId";
        /// <summary>
        /// Guards the transaction helpers so BEGIN is sent only when no transaction is open, and
        /// COMMIT or ROLLBACK only when one is.
        /// </summary>
        private bool transactionIsOn = false;


        /// <summary>
        /// The data directory is joined by plain concatenation, so it must already end with a path
        /// separator. For example, a directory ending in "Data\\" gives "...Data\\Harmonogram.db5".
        /// </summary>
        public HarmonogramBase(string katalogDanych)
        {
            _PlikBazyFuses = katalogDanych + nazwaPliku;
            // The connection must be open before the column check, because
            // CheckDatabaseAndAddColumnIfNotExist reads the table's columns through it.
            this.OpenDatabase();
            this.CheckDatabaseAndAddColumnIfNotExist(googleEventId, tableSchedule);
        }
        private void OpenDatabase()
        {
            // Set only when neither the target file nor a template next to the executable exists.
            // SQLite then creates an empty file on Open, and the table has to be built afterwards.
            bool czyStworzycNowaBazeDanych = false;
            if (!System.IO.File.Exists(_PlikBazyFuses))
            {
                // A missing database is first seeded from the template copy in the executable's
                // Data folder, so an existing table layout carries over.
                if (System.IO.File.Exists(Program.katalogEXE + "Data\\" + nazwaPliku))
                {
                    System.IO.File.Copy(Program.katalogEXE + "Data\\" + nazwaPliku, _PlikBazyFuses, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFuses);
                }
                else
                {
                    czyStworzycNowaBazeDanych = true;
                }
            }
            if ((System.IO.File.Exists(_PlikBazyFuses)) || (czyStworzycNowaBazeDanych))
            {

                _connection = new SQLiteConnection("Data Source=\"" + _PlikBazyFuses + "\";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;");

                _connection.ParseViaFramework = true;
                _connection.Open();
            }

            if (czyStworzycNowaBazeDanych)
            {
                // The new file is closed, pools are cleared and finalizers are run so the file
                // handle is released before its attributes are changed. The short sleeps and
                // DoEvents give that release time to complete before the connection is reopened.
                _connection.Close();
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(100);
                Application.DoEvents();

                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFuses);
                Thread.Sleep(100);
                Application.DoEvents();

                _connection.Open();
                // The table is created only for a brand-new file; a copied template is assumed to
                // already contain it.
                CreateStructure();
            }
        }
        private void CheckDatabaseAndAddColumnIfNotExist(string columnName, string tableName)
        {
            var result = Helper.GetColumnName(_connection, tableName);
            // Nothing is added when the column list is empty, for example when the table does not
            // exist. A column is added only when the table exists and lacks the named column.
            if (result.Count > 0 && !result.Contains(columnName))
            {
                this.AddColumnToTable(tableName, columnName);
            }
        }
        private void AddColumnToTable(string tableName, string columnName)
        {
            // The shared connection is already open and stays open after the ALTER finishes, so
            // later calls on this instance can keep using _connection.
            using (var command = new SQLiteCommand($@"alter table [{tableName}] add [{columnName}] TEXT", this._connection))
            {
                command.ExecuteNonQuery();
            }
        }
        //--------- edytowanie bazy danych --------------
        /// <summary>
        /// metoda tworzaca strukture bazy danych
        /// </summary>
        private void CreateStructure()
        {
            // HARk_1_ID is an INTEGER PRIMARY KEY and so takes SQLite's rowid. An insert that
            // leaves it out gets a new id, which the LocaliseTask overloads and the id-based
            // methods rely on.
            string sqlQuery = "CREATE TABLE IF NOT EXISTS `Harmonogram` (" +
                "HARk_1_ID INTEGER PRIMARY KEY," +
                "HAR_Typ TEXT," +
                "HAR_Date DATE," +
                "HAR_User TEXT," +
                "HAR_Adres TEXT," +
                "HAR_Description TEXT," +
                "HAR_Comments TEXT," +
                "HAR_Path TEXT," +
                "HAR_GoogleEventId TEXT" +
                ");";

            SQLiteCommand command = new SQLiteCommand(sqlQuery, _connection);
            command.ExecuteNonQuery();
            command.Dispose();

        }
        private void BeginTransaction()
        {
            // Calling BeginTransaction twice sends only one BEGIN; the second call does nothing
            // until a commit or rollback clears the flag.
            if (!this.transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = true;
            }
        }
        private void CommitTransaction()
        {
            if (this.transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = false;
            }
        }
        private void RollBackTransaction()
        {
            if (this.transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// VACUUM rebuilds the file to reclaim space left by deleted rows. A failure is only
        /// logged, so callers such as Dispose carry on.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                SQLiteCommand myCommand = new SQLiteCommand();
                myCommand.CommandText = "VACUUM;";
                myCommand.Connection = _connection;
                myCommand.ExecuteNonQuery();
                myCommand.Dispose();

            }
            catch (Exception e)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + e.Message, true);
            }
        }
        /// <summary>
        /// The database is vacuumed only while the connection is open. Clearing pools and forcing
        /// garbage collection afterwards makes sure the file handle is released, so the file can
        /// later be deleted or copied.
        /// </summary>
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
                SQLiteConnection.ClearAllPools();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// The file is deleted and OpenDatabase runs again, which either copies the template back
        /// or creates an empty database with a fresh table. The old connection object is replaced
        /// by the one OpenDatabase creates.
        /// </summary>
        internal void ClearDataBase()
        {
            _connection.Close();
            GC.Collect();
            Application.DoEvents();
            File.Delete(_PlikBazyFuses);
            this.OpenDatabase();
        }

        internal DataTable GetHarmonogram(DateTime dataStart, DateTime dataEnd, DateTime oneDay, TaskTyp typ, string user, string adres, string description, string comments, string path)
        {
            DataTable myDataTable = new DataTable();
            SQLiteDataAdapter myDataAdapter = null;
            SQLiteCommand myCommand = null;
            try
            {
                myCommand = new SQLiteCommand();
                myCommand.Connection = _connection;
                myCommand.CommandText = "";
                if (oneDay != DateTime.MinValue)
                {
                    // CommandText starts empty, so this check adds " AND " only between conditions
                    // and never before the first one. The same pattern is repeated for every
                    // filter below.
                    if (myCommand.CommandText.Length > 0)
                    {
                        myCommand.CommandText += " AND ";
                    }
                    myCommand.CommandText += "(`HAR_Date`=@HAR_Date)";
                    myCommand.Parameters.Add("@HAR_Date", System.Data.DbType.Date);
                    myCommand.Parameters["@HAR_Date"].Value = oneDay;
                }
                else
                {
                    if (dataStart != DateTime.MinValue)
                    {
                        if (myCommand.CommandText.Length > 0)
                        {
                            myCommand.CommandText += " AND ";
                        }
                        myCommand.CommandText += "(`HAR_Date`>=@HAR_DateStart)";
                        myCommand.Parameters.Add("@HAR_DateStart", System.Data.DbType.Date);
                        myCommand.Parameters["@HAR_DateStart"].Value = dataStart;
                    }
                    if (dataEnd != DateTime.MaxValue)
                    {
                        if (myCommand.CommandText.Length > 0)
                        {
                            myCommand.CommandText += " AND ";
                        }
                        myCommand.CommandText += "(`HAR_Date`<=@HAR_DateEnd)";
                        myCommand.Parameters.Add("@HAR_DateEnd", System.Data.DbType.Date);
                        myCommand.Parameters["@HAR_DateEnd"].Value = dataEnd;
                    }

                }

                if (!String.IsNullOrEmpty(user))
                {
                    if (myCommand.CommandText.Length > 0)
                    {
                        myCommand.CommandText += " AND ";
                    }
                    myCommand.CommandText += "(`HAR_User` LIKE @HAR_User)";
                    // LIKE with % on both sides matches the value anywhere in the column. For
                    // example, "kow" matches any user name that contains kow.
                    myCommand.Parameters.Add("@HAR_User", System.Data.DbType.String, user.Length + 2);
                    myCommand.Parameters["@HAR_User"].Value = "%" + user + "%";
                }

                if (!String.IsNullOrEmpty(adres))
                {
                    if (myCommand.CommandText.Length > 0)
                    {
                        myCommand.CommandText += " AND ";
                    }
                    myCommand.CommandText += "(`HAR_Adres` LIKE @HAR_Adres)";
                    myCommand.Parameters.Add("@HAR_Adres", System.Data.DbType.String, adres.Length);
                    myCommand.Parameters["@HAR_Adres"].Value = "%" + adres + "%";
                }

                if (!String.IsNullOrEmpty(description))
                {
                    if (myCommand.CommandText.Length > 0)
                    {
                        myCommand.CommandText += " AND ";
                    }
                    myCommand.CommandText += "(`HAR_Description` LIKE @HAR_Description)";
                    myCommand.Parameters.Add("@HAR_Description", System.Data.DbType.String, description.Length);
                    myCommand.Parameters["@HAR_Description"].Value = "%" + description + "%";
                }

                if (!String.IsNullOrEmpty(path))
                {
                    if (myCommand.CommandText.Length > 0)
                    {
                        myCommand.CommandText += " AND ";
                    }
                    myCommand.CommandText += "(`HAR_Path` LIKE @HAR_Path)";
                    myCommand.Parameters.Add("@HAR_Path", System.Data.DbType.String, path.Length);
                    myCommand.Parameters["@HAR_Path"].Value = "%" + path + "%";
                }

                if (!String.IsNullOrEmpty(comments))
                {
                    if (myCommand.CommandText.Length > 0)
                    {
                        myCommand.CommandText += " AND ";
                    }
                    myCommand.CommandText += "(`HAR_Comments` LIKE @HAR_Comments)";
                    myCommand.Parameters.Add("@HAR_Comments", System.Data.DbType.String, comments.Length);
                    myCommand.Parameters["@HAR_Comments"].Value = "%" + comments + "%";
                }


                // The collected conditions become the WHERE clause only when at least one filter
                // was set. Otherwise all rows are returned.
                if (myCommand.CommandText.Length > 0)
                {
                    myCommand.CommandText = " WHERE (" + myCommand.CommandText + ")";
                }

                // The SELECT and ORDER BY are wrapped around the conditions last, because the
                // conditions were built first in the same CommandText.
                myCommand.CommandText = "SELECT * FROM `Harmonogram`" + myCommand.CommandText + " ORDER BY `HAR_Date`";



                myDataAdapter = new SQLiteDataAdapter(myCommand);
                myDataAdapter.Fill(myDataTable);

            }
            catch (Exception e)
            {
                Logger.WriteError("HarmonogramBase.GetHarmonogram:" + e.Message, true);
            }


            myDataAdapter?.Dispose();
            myCommand?.Dispose();

            return myDataTable;
        }
        /// <summary>
        /// Starts with the column name as the default value and overwrites it with the column's
        /// value from each row read. When the id matches no row, the default is returned unchanged;
        /// errors are logged and return the same default.
        /// </summary>
        internal string GetGoogleEventId(long id)
        {
            string eventId = googleEventId;
            try
            {
                SQLiteCommand myCommand = new SQLiteCommand();
                myCommand.Connection = _connection;
                myCommand.CommandText = $"SELECT {eventId} FROM `Harmonogram` WHERE `HARk_1_ID` = '" + id.ToString() + "'";

                SQLiteDataReader myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    // The reader is indexed by the column name held in eventId before eventId is
                    // overwritten, so one variable serves as both lookup key and result.
                    eventId = myReader[eventId].ToString();
                }

                myReader.Close();
            }
            catch (Exception e)
            {
                Logger.WriteError("HarmonogramBase.GetGoogleEventId:" + e.Message, true);
            }
            return eventId;
        }

        /// <summary>
        /// Out values are given defaults first so they are set on every path. The method returns
        /// true only when exactly one row has the id; otherwise it returns false and the defaults
        /// stay as they are.
        /// </summary>
        internal bool GetTask(long id, out TaskTyp typ, out DateTime data, out string user, out string adres, out string description, out string comments, out string path)
        {
            DataTable myDataTable = new DataTable();
            SQLiteDataAdapter myDataAdapter = null;
            SQLiteCommand myCommand = null;
            bool resultVal = false;
            typ = TaskTyp.Other;
            data = DateTime.Now;
            user = null;
            adres = null;
            description = null;
            comments = null;
            path = null;

            try
            {
                myCommand = new SQLiteCommand();
                myCommand.Connection = _connection;
                myCommand.CommandText = "SELECT * FROM `Harmonogram` WHERE `HARk_1_ID`=" + id.ToString();
                myDataAdapter = new SQLiteDataAdapter(myCommand);
                myDataAdapter.Fill(myDataTable);

                if (myDataTable.Rows.Count == 1)
                {
                    // HAR_Typ holds the enum's integer value as stored by AddTask and EditTask, so
                    // it is parsed as a long and cast back to TaskTyp.
                    typ = (TaskTyp)long.Parse(myDataTable.Rows[0]["HAR_Typ"].ToString());
                    // DateTime.Parse uses the current culture to read the stored date text, so the
                    // text form has to be one that this culture can parse.
                    data = DateTime.Parse(myDataTable.Rows[0]["HAR_Date"].ToString());
                    user = myDataTable.Rows[0]["HAR_User"].ToString();
                    adres = myDataTable.Rows[0]["HAR_Adres"].ToString();
                    description = myDataTable.Rows[0]["HAR_Description"].ToString();
                    comments = myDataTable.Rows[0]["HAR_Comments"].ToString();
                    path = myDataTable.Rows[0]["HAR_Path"].ToString();
                    resultVal = true;
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("HarmonogramBase.GetHarmonogram:" + e.Message, true);
                resultVal = false;
            }

            myDataAdapter?.Dispose();
            myCommand?.Dispose();

            return resultVal;
        }
        internal long LocaliseTask(string[] description)
        {
            SQLiteCommand myCommand = new SQLiteCommand();
            myCommand.Connection = _connection;
            myCommand.CommandText = "SELECT `HARk_1_ID` FROM `Harmonogram` WHERE ";
            string tempCommand = "";
            for (int i = 0; i < description.Length; i++)
            {

                if (tempCommand.Length > 0)
                {
                    tempCommand += " AND ";
                }
                tempCommand += "(`HAR_Description` LIKE @HAR_Description" + i.ToString() + ")";
                myCommand.Parameters.Add("@HAR_Description" + i.ToString(), System.Data.DbType.String);
                myCommand.Parameters["@HAR_Description" + i.ToString()].Value = "%" + description[i] + "%";

            }
            myCommand.CommandText += "(" + tempCommand + ")";


            var result = myCommand.ExecuteScalar();
            myCommand.Dispose();

            // ExecuteScalar yields null when no row matches, and the integer key is read as a
            // long. Any non-long result is therefore reported as -1.
            if (result is long)
            {
                return (long)result;
            }

            return -1;
        }
        /// <summary>
        /// Looks up by substring match on user, address and description, skipping any empty
        /// argument. It returns the first matching id, or -1 when nothing matches.
        /// </summary>
        internal long LocaliseTask(string name, string adres, string description)
        {
            SQLiteCommand myCommand = new SQLiteCommand();
            myCommand.Connection = _connection;
            myCommand.CommandText = "SELECT `HARk_1_ID` FROM `Harmonogram` WHERE ";
            string tempCommand = "";

            if (!String.IsNullOrEmpty(name))
            {
                if (tempCommand.Length > 0)
                {
                    tempCommand += " AND ";
                }
                tempCommand += "(`HAR_User` LIKE @HAR_User)";
                myCommand.Parameters.Add("@HAR_User", System.Data.DbType.String);
                myCommand.Parameters["@HAR_User"].Value = "%" + name + "%";
            }
            if (!String.IsNullOrEmpty(adres))
            {
                if (tempCommand.Length > 0)
                {
                    tempCommand += " AND ";
                }
                tempCommand += "(`HAR_Adres` LIKE @HAR_Adres)";
                myCommand.Parameters.Add("@HAR_Adres", System.Data.DbType.String);
                // Carriage returns are removed from the address, as AddTask and EditTask remove
                // them before storing. Without this, text that still contains "\r" would not match
                // the stored value.
                myCommand.Parameters["@HAR_Adres"].Value = "%" + adres.Replace("\r", null) + "%";
            }

            if (!String.IsNullOrEmpty(description))
            {
                if (tempCommand.Length > 0)
                {
                    tempCommand += " AND ";
                }
                tempCommand += "(`HAR_Description` LIKE @HAR_Description)";
                myCommand.Parameters.Add("@HAR_Description", System.Data.DbType.String);
                myCommand.Parameters["@HAR_Description"].Value = "%" + description + "%";
            }
            myCommand.CommandText += "(" + tempCommand + ")";


            var result = myCommand.ExecuteScalar();
            myCommand.Dispose();

            if (result is long)
            {
                return (long)result;
            }

            return -1;
        }
        /// <summary>
        /// Looks for an exact match rather than a substring match. Type and day are always
        /// compared, and each non-empty text argument adds an equality test. Values are cleaned the
        /// same way AddTask stores them (time of day dropped, "\r" removed), so a task just added
        /// with the same arguments is found again. The first matching id is returned, or -1 if
        /// none.
        /// </summary>
        internal long LocaliseTask(TaskTyp typ, DateTime data, string user, string adres, string description, string comments, string path)
        {
            SQLiteCommand myCommand = new SQLiteCommand();
            myCommand.Connection = _connection;
            myCommand.CommandText = "SELECT `HARk_1_ID` FROM `Harmonogram` WHERE ";
            string tempCommand = "";

            if (tempCommand.Length > 0)
            {
                tempCommand += " AND ";
            }
            tempCommand += "(`HAR_Typ` = @HAR_Typ)";
            myCommand.Parameters.Add("@HAR_Typ", System.Data.DbType.Int64);
            myCommand.Parameters["@HAR_Typ"].Value = (long)typ;


            if (tempCommand.Length > 0)
            {
                tempCommand += " AND ";
            }
            tempCommand += "(`HAR_Date` = @HAR_Date)";
            myCommand.Parameters.Add("@HAR_Date", System.Data.DbType.Date);
            // The date is compared without its time of day because AddTask stores only data.Date.
            myCommand.Parameters["@HAR_Date"].Value = data.Date;


            if (!String.IsNullOrEmpty(user))
            {
                if (tempCommand.Length > 0)
                {
                    tempCommand += " AND ";
                }
                tempCommand += "(`HAR_User` = @HAR_User)";
                myCommand.Parameters.Add("@HAR_User", System.Data.DbType.String, user.Length);
                myCommand.Parameters["@HAR_User"].Value = user.Replace("\r", null);
            }
            if (!String.IsNullOrEmpty(adres))
            {
                if (tempCommand.Length > 0)
                {
                    tempCommand += " AND ";
                }
                tempCommand += "(`HAR_Adres` = @HAR_Adres)";
                myCommand.Parameters.Add("@HAR_Adres", System.Data.DbType.String);
                myCommand.Parameters["@HAR_Adres"].Value = adres.Replace("\r", null);
            }

            if (!String.IsNullOrEmpty(description))
            {
                if (tempCommand.Length > 0)
                {
                    tempCommand += " AND ";
                }
                tempCommand += "(`HAR_Description` = @HAR_Description)";
                myCommand.Parameters.Add("@HAR_Description", System.Data.DbType.String);
                myCommand.Parameters["@HAR_Description"].Value = description.Replace("\r", null);
            }
            if (!String.IsNullOrEmpty(comments))
            {
                if (tempCommand.Length > 0)
                {
                    tempCommand += " AND ";
                }
                tempCommand += "(`HAR_Comments` = @HAR_Comments)";
                myCommand.Parameters.Add("@HAR_Comments", System.Data.DbType.String);
                myCommand.Parameters["@HAR_Comments"].Value = comments.Replace("\r", null);
            }
            if (!String.IsNullOrEmpty(path))
            {
                if (tempCommand.Length > 0)
                {
                    tempCommand += " AND ";
                }
                tempCommand += "(`HAR_Path` = @HAR_Path)";
                myCommand.Parameters.Add("@HAR_Path", System.Data.DbType.String);
                myCommand.Parameters["@HAR_Path"].Value = path.Replace("\r", null);
            }
            myCommand.CommandText += "(" + tempCommand + ")";


            var result = myCommand.ExecuteScalar();
            myCommand.Dispose();

            if (result is long)
            {
                return (long)result;
            }

            return -1;
        }
        /// <summary>
        /// offTime counts tasks dated today or earlier. inTime counts tasks from today through
        /// seven days ahead, so tasks dated today appear in both counts. For example, one task
        /// dated yesterday, one today and one in five days give offTime 2 and inTime 2. Both counts
        /// stay 0 if a query fails.
        /// </summary>
        internal void GetNotification(out long offTime, out long inTime)
        {
            SQLiteCommand myCommand = null;
            offTime = 0;
            inTime = 0;
            try
            {
                myCommand = new SQLiteCommand();
                myCommand.Connection = _connection;
                myCommand.CommandText = "SELECT COUNT(*) FROM `Harmonogram` WHERE (`HAR_Date`<=@HAR_Date) ORDER BY `HAR_Date`";
                myCommand.Parameters.Add("@HAR_Date", System.Data.DbType.Date);
                myCommand.Parameters["@HAR_Date"].Value = DateTime.Now.Date;


                var result = myCommand.ExecuteScalar();
                if (result is long)
                {
                    offTime = (long)result;
                }


                // The same command object is reused for the second count, so the first query's
                // parameter is cleared before the new ones are added.
                myCommand.Parameters.Clear();
                myCommand.CommandText = "SELECT COUNT(*) FROM `Harmonogram` WHERE ((`HAR_Date`<=@HAR_Date1) AND (`HAR_Date`>=@HAR_Date2)) ORDER BY `HAR_Date`";
                myCommand.Parameters.Add("@HAR_Date1", System.Data.DbType.Date);
                myCommand.Parameters["@HAR_Date1"].Value = DateTime.Now.AddDays(7).Date;
                myCommand.Parameters.Add("@HAR_Date2", System.Data.DbType.Date);
                myCommand.Parameters["@HAR_Date2"].Value = DateTime.Now.Date;


                result = myCommand.ExecuteScalar();
                if (result is long)
                {
                    inTime = (long)result;
                }


            }
            catch (Exception e)
            {
                Logger.WriteError("HarmonogramBase.GetHarmonogram:" + e.Message, true);
            }


            myCommand?.Dispose();
        }

        /// <summary>
        /// Inserts one row and leaves HARk_1_ID for SQLite to assign. A null text argument fails on
        /// .Length; the exception is caught and logged, and the method returns false. The time of
        /// day is dropped, and carriage returns are removed from every text field except path and
        /// the Google event id.
        /// </summary>
        internal bool AddTask(TaskTyp typ, DateTime data, string user, string adres, string description, string comments, string path, string googleEventId = "")
        {
            SQLiteCommand myCommand = null;
            bool resultVal = false;
            try
            {
                myCommand = new SQLiteCommand();
                myCommand.Connection = _connection;
                myCommand.CommandText = "INSERT INTO `Harmonogram`(`HAR_Typ`,`HAR_Date`,`HAR_User`,`HAR_Adres`,`HAR_Description`,`HAR_Comments`,`HAR_Path`,`HAR_GoogleEventId`) " +
                    "VALUES (@HAR_Typ,@HAR_Date,@HAR_User,@HAR_Adres,@HAR_Description,@HAR_Comments,@HAR_Path,@HAR_GoogleEventId)";
                myCommand.Parameters.Add("@HAR_Typ", System.Data.DbType.Int64);
                myCommand.Parameters["@HAR_Typ"].Value = (long)typ;
                myCommand.Parameters.Add("@HAR_Date", System.Data.DbType.Date);
                myCommand.Parameters["@HAR_Date"].Value = data.Date;
                myCommand.Parameters.Add("@HAR_User", System.Data.DbType.String, user.Length);
                myCommand.Parameters["@HAR_User"].Value = user.Replace("\r", null);
                myCommand.Parameters.Add("@HAR_Adres", System.Data.DbType.String, adres.Length);
                myCommand.Parameters["@HAR_Adres"].Value = adres.Replace("\r", null);
                myCommand.Parameters.Add("@HAR_Description", System.Data.DbType.String, description.Length);
                myCommand.Parameters["@HAR_Description"].Value = description.Replace("\r", null);
                myCommand.Parameters.Add("@HAR_Comments", System.Data.DbType.String, comments.Length);
                myCommand.Parameters["@HAR_Comments"].Value = comments.Replace("\r", null);
                myCommand.Parameters.Add("@HAR_Path", System.Data.DbType.String, path.Length);
                myCommand.Parameters["@HAR_Path"].Value = path;
                myCommand.Parameters.Add("@HAR_GoogleEventId", System.Data.DbType.String, googleEventId.Length);
                myCommand.Parameters["@HAR_GoogleEventId"].Value = googleEventId;
                myCommand.ExecuteNonQuery();
                resultVal = true;
            }
            catch (Exception e)
            {
                Logger.WriteError("HarmonogramBase.AddTask:" + e.Message, true);
                resultVal = false;
            }


            myCommand?.Dispose();
            return resultVal;
        }

        /// <summary>
        /// Returns Google calendar tasks dated from one month before today to one month after, both
        /// ends included. The bounds are passed as yyyy-MM-dd text, so BETWEEN compares them
        /// against the stored date values. The reader is not wrapped in a using block, so it stays
        /// open until it is collected.
        /// </summary>
        internal List<GoogleEventDto> GetAllGoogleEvent()
        {
            var previousMonth = DateTime.Today.AddMonths(-1);
            string dateFrom = previousMonth.ToString("yyyy-MM-dd");

            var nextMonth = DateTime.Today.AddMonths(1);
            string dateTo = nextMonth.ToString("yyyy-MM-dd");

            var events = new List<GoogleEventDto>();
            using (var myCommand = new SQLiteCommand())
            {
                myCommand.Connection = _connection;

                myCommand.CommandText = String.Format("SELECT * FROM {0} WHERE HAR_Typ = {1} AND HAR_Date BETWEEN '{2}' AND '{3}'", tableSchedule, (int)TaskTyp.GoogleCalendar, dateFrom, dateTo);
                var myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    var date = Convert.ToDateTime(myReader["HAR_Date"]);
                    // The date is formatted to a day string and parsed back, so the Date given to
                    // the event carries no time of day.
                    var adres = date.ToString("yyyy-MM-dd");
                    // An empty HAR_Adres becomes null in FileLocationType, so callers can check
                    // for null instead of an empty string.
                    var fileLocation = myReader["HAR_Adres"].ToString().Length > 0 ? myReader["HAR_Adres"].ToString() : null;

                    GoogleEventDto googleEventDto = new GoogleEventDto
                    {
                        Date = Convert.ToDateTime(adres),
                        Name = myReader["HAR_Description"].ToString(),
                        Id = myReader[HarmonogramBase.googleEventId].ToString(),
                        FileLocationType = fileLocation
                    };
                    events.Add(googleEventDto);
                }
            }

            return events;
        }
        /// <summary>
        /// Overwrites every field except HAR_GoogleEventId for the given id. A null address is
        /// stored as an empty string. Any other null text argument fails on .Length, and the method
        /// then logs and returns false. An id that matches no row still returns true, because no
        /// row count is checked.
        /// </summary>
        internal bool EditTask(long id, TaskTyp typ, DateTime data, string user, string adres, string description, string comments, string path)
        {
            SQLiteCommand myCommand = null;
            bool resultVal = false;
            try
            {
                myCommand = new SQLiteCommand();
                myCommand.Connection = _connection;
                myCommand.CommandText = "UPDATE `Harmonogram` SET " +
                    "`HAR_Typ` = @HAR_Typ," +
                    "`HAR_Date` =@HAR_Date," +
                    "`HAR_User` = @HAR_User," +
                    "`HAR_Adres` = @HAR_Adres," +
                    "`HAR_Description`= @HAR_Description," +
                    "`HAR_Comments` = @HAR_Comments," +
                    "`HAR_Path` = @HAR_Path " +
                    "WHERE `HARk_1_ID`=" + id.ToString();
                myCommand.Parameters.Add("@HAR_Typ", System.Data.DbType.Int64);
                myCommand.Parameters["@HAR_Typ"].Value = (long)typ;
                myCommand.Parameters.Add("@HAR_Date", System.Data.DbType.Date);
                myCommand.Parameters["@HAR_Date"].Value = data.Date;
                myCommand.Parameters.Add("@HAR_User", System.Data.DbType.String, user.Length);
                myCommand.Parameters["@HAR_User"].Value = user.Replace("\r", null);
                myCommand.Parameters.Add("@HAR_Adres", System.Data.DbType.String, adres==null?0:adres.Length);
                myCommand.Parameters["@HAR_Adres"].Value = (adres == null) ? String.Empty : adres.Replace("\r", null);
                myCommand.Parameters.Add("@HAR_Description", System.Data.DbType.String, description.Length);
                myCommand.Parameters["@HAR_Description"].Value = description.Replace("\r", null);
                myCommand.Parameters.Add("@HAR_Comments", System.Data.DbType.String, comments.Length);
                myCommand.Parameters["@HAR_Comments"].Value = comments.Replace("\r", null);
                myCommand.Parameters.Add("@HAR_Path", System.Data.DbType.String, path.Length);
                myCommand.Parameters["@HAR_Path"].Value = path;
                myCommand.ExecuteNonQuery();
                resultVal = true;
            }
            catch (Exception e)
            {
                Logger.WriteError("HarmonogramBase.EditTask:" + e.Message, true);
                resultVal = false;
            }


            myCommand?.Dispose();
            return resultVal;


        }
        /// <summary>
        /// Returns true whenever the DELETE runs without an exception, even when no row had that
        /// id.
        /// </summary>
        internal bool DeleteTask(long id)
        {
            SQLiteCommand myCommand = null;
            bool resultVal = false;

            try
            {
                myCommand = new SQLiteCommand();
                myCommand.Connection = _connection;
                myCommand.CommandText = "DELETE FROM `Harmonogram` WHERE `HARk_1_ID`=" + id.ToString();
                myCommand.ExecuteNonQuery();
                resultVal = true;
            }
            catch (Exception e)
            {
                Logger.WriteError("HarmonogramBase.GetHarmonogram:" + e.Message, true);
                resultVal = false;
            }


            myCommand?.Dispose();
            return resultVal;
        }


        /// <summary>
        /// Carries both counts from the worker thread to the completion handler through
        /// DoWorkEventArgs.Result.
        /// </summary>
        private struct eventNotificationData
        {
            public long outTimeElemntsCount;
            public long onTimeElementsCount;
        }
        public delegate void DelegateCallbackNotification(long offTime, long onTime);
        /// <summary>
        /// Static, so it is shared by every instance: the callback most recently passed to
        /// RuncheckNotification by any instance is the one invoked.
        /// </summary>
        private static DelegateCallbackNotification notificationEvent;
        /// <summary>
        /// GetNotification runs on a background thread. The callback runs from RunWorkerCompleted,
        /// which BackgroundWorker raises on the starting thread's synchronization context, such as
        /// the UI thread when started from a form.
        /// </summary>
        internal void RuncheckNotification(DelegateCallbackNotification _callBackFunction)
        {
            notificationEvent = _callBackFunction;

            System.ComponentModel.BackgroundWorker worker = new BackgroundWorker();
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerAsync(null);
        }
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            eventNotificationData abc;
            abc = new eventNotificationData();

            // The struct is a local variable, so its fields can be passed directly as out
            // arguments. The filled struct is then boxed into e.Result.
            this.GetNotification(out abc.outTimeElemntsCount, out abc.onTimeElementsCount);
            e.Result = abc;

        }
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The callback is invoked only when a callback is set and DoWork produced the expected
            // struct. If DoWork throws, e.Result is not usable and nothing is reported.
            if ((notificationEvent != null) && (e.Result is eventNotificationData))
            {
                eventNotificationData abc = (eventNotificationData)e.Result;
                notificationEvent(abc.outTimeElemntsCount, abc.onTimeElementsCount);
                ((BackgroundWorker)sender)?.Dispose();
            }
        }

    }
}
