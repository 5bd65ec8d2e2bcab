using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;

namespace EvvoZa.DastawcyDanych.BazaDanych
{
    /// <summary>
    /// A key-value settings store in an SQLite file (table `Settings`, the same layout as the
    /// protocol's settings). The file lies in the folder given to the constructor, or in the
    /// program's data folder when none is given.
    /// </summary>
    internal abstract class defaultSettingSQLite : IDisposable
    {
        internal const string fileName = "settings.db5";

        private readonly string _manualLocalisation;
        private SQLiteConnection _connection;

        /// <param name="fillDefaultOnOpen">True: FillDefaultSetting runs at every open (it adds only the
        /// keys that are missing); false: only when the file is created.</param>
        /// <param name="manualLocalisation">The folder of the file; null or empty for the default folder.</param>
        protected defaultSettingSQLite(bool fillDefaultOnOpen, string manualLocalisation)
        {
            _manualLocalisation = manualLocalisation;
            string path = GeneratePath();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            bool isNew = !File.Exists(path + fileName);
            _connection = new SQLiteConnection("Data Source=\"" + path + fileName + "\";Version=3;", true);
            _connection.Open();
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "CREATE TABLE IF NOT EXISTS `Settings`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT)";
                cmd.ExecuteNonQuery();
            }
            if (isNew || fillDefaultOnOpen)
            {
                FillDefaultSetting();
            }
        }

        /// <summary>Writes the program's defaults into the store.</summary>
        internal abstract void FillDefaultSetting();

        /// <summary>The folder of the settings file, with a trailing separator.</summary>
        internal string GeneratePath()
        {
            string path = string.IsNullOrEmpty(_manualLocalisation)
                ? Path.GetFullPath(System.Windows.Forms.Application.CommonAppDataPath + "\\..\\")
                : _manualLocalisation;
            if (!path.EndsWith("\\") && !path.EndsWith("/"))
            {
                path += "\\";
            }
            return path;
        }

        protected SQLiteConnection Connection
        {
            get { return _connection; }
        }

        /// <summary>Returns the stored text, or defaultValue when the key is missing or on error.</summary>
        public string GetValue(string key, string defaultValue)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT `SET_Value` FROM `Settings` WHERE `SET_Key`=@SET_Key", _connection))
                {
                    cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
                    object result = cmd.ExecuteScalar();
                    if (result == null || result is DBNull)
                    {
                        return defaultValue;
                    }
                    return result.ToString();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + ex.Message, true);
                return defaultValue;
            }
        }

        public int GetIntValue(string key, int defaultValue)
        {
            int result;
            return int.TryParse(GetValue(key, null), out result) ? result : defaultValue;
        }

        public decimal GetDecimalValue(string key, decimal defaultValue)
        {
            decimal result;
            return decimal.TryParse(GetValue(key, null), out result) ? result : defaultValue;
        }

        public float GetFloatValue(string key, float defaultValue)
        {
            float result;
            return float.TryParse(GetValue(key, null), out result) ? result : defaultValue;
        }

        public bool GetBoolValue(string key, bool defaultValue)
        {
            bool result;
            return bool.TryParse(GetValue(key, null), out result) ? result : defaultValue;
        }

        /// <summary>Writes the value, replacing a stored one.</summary>
        public void SetValue(string key, string value)
        {
            AddValue(key, value, true);
        }

        /// <summary>Writes the value; with replace false a key already stored keeps its value.</summary>
        public void AddValue(string key, string value, bool replace)
        {
            try
            {
                string sql = replace
                    ? "INSERT OR REPLACE INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)"
                    : "INSERT OR IGNORE INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                using (SQLiteCommand cmd = new SQLiteCommand(sql, _connection))
                {
                    cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
                    cmd.Parameters.Add("@SET_Value", DbType.String).Value = (object)value ?? DBNull.Value;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("defaultSettingSQLite.AddValue(" + key + "):" + ex.Message, true);
            }
        }

        public void DeleteValue(string key)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `Settings` WHERE `SET_Key`=@SET_Key", _connection))
                {
                    cmd.Parameters.Add("@SET_Key", DbType.String).Value = key;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("defaultSettingSQLite.DeleteValue(" + key + "):" + ex.Message, true);
            }
        }

        /// <summary>The rows whose key starts with the prefix (all rows for an empty one), as SET_Key, SET_Value.</summary>
        protected DataTable GetRows(string keyPrefix)
        {
            DataTable table = new DataTable();
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT `SET_Key`,`SET_Value` FROM `Settings` WHERE substr(`SET_Key`,1,length(@prefix))=@prefix ORDER BY `SETk_1_ID`", _connection))
            {
                cmd.Parameters.Add("@prefix", DbType.String).Value = keyPrefix ?? "";
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
            }
            return table;
        }

        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
                SQLiteConnection.ClearAllPools();
            }
        }
    }
}
