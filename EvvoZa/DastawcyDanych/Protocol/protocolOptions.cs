/*
 * Keeps per-document settings as key/value rows in a SQLite `Settings` table, reached through the
 * `classProtokol` owner's command helpers. When an instance is built, the table is either rebuilt
 * from the program's default settings or upgraded. The upgrade runs version-gated schema steps
 * inside one transaction and then applies repairs that run on every open. The
 * `GetValue`/`SetValue` overloads are the shared primitives. Column layout
 * (`GetColumnSetup`/`SetColumnSetup`), per-table next-test dates and per-table resets are built
 * from keys shaped like `Table.Column.property` on top of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.Pomocnicze;

namespace EvvoZa.DastawcyDanych.Protocol
{
    /// <summary>
    /// Wraps one document's `Settings` table. Every SQL command it builds is run through the owner,
    /// so the owner decides the connection and transaction the command joins.
    /// </summary>
    class protocolOptions
    {
        /// <summary>
        /// The document whose connection and Execute helpers every query in this class goes
        /// through. Several methods also set its `isModified` flag.
        /// </summary>
        private classProtokol owner;
        /// <summary>
        /// Set to true by the upgrade steps' catch blocks. `UpdateIfNeed` reads it after all steps
        /// to choose commit or rollback, and to decide whether to raise the stored version.
        /// </summary>
        private bool migrationFailed;

        /// <summary>
        /// `SET_Key` is UNIQUE. Because of that, the `INSERT OR REPLACE` and `REPLACE INTO`
        /// statements used later overwrite the existing row for a key instead of adding a
        /// duplicate.
        /// </summary>
        static readonly string polecenieStruktury = @"CREATE TABLE IF NOT EXISTS `Settings`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT)";
        /// <summary>
        /// Drops any existing `Settings` table before recreating it, so every earlier key is lost.
        /// It then stamps the program's current `VersionSettin`, so a freshly built table is not
        /// upgraded again on the next open.
        /// </summary>
        private void CreateStructure()
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.CommandText = "DROP TABLE IF EXISTS `Settings`";
                owner.ExecuteNonQuery(cmd);

                cmd.CommandText = polecenieStruktury;
                owner.ExecuteNonQuery(cmd);
                SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
            }
        }

        /// <summary>
        /// Sets only the owner and does no table work. `TryCreate` uses it so it can run the
        /// create-or-upgrade logic itself and see the upgrade result.
        /// </summary>
        private protocolOptions(classProtokol _owner)
        {
            owner = _owner;
        }
        /// <summary>
        /// Falls back to a full rebuild when the table is missing, even if `createNew` is false.
        /// The result of `UpdateIfNeed` is dropped here, so a declined upgrade still leaves a
        /// usable instance.
        /// </summary>
        public protocolOptions(classProtokol _owner, bool createNew, int actualProtocolVersion)
        {
            owner = _owner;

            if (!TableExist())
            {
                createNew = true;
            }

            if (createNew)
            {
                importSettingsFromProgram(actualProtocolVersion);
            }
            else
            {
                UpdateIfNeed();
            }
        }

        /// <summary>
        /// Same decision as the public constructor. It returns null only when `UpdateIfNeed`
        /// reports false, which happens when the user answers No to the upgrade prompt. A rebuild
        /// path always returns an instance.
        /// </summary>
        public static protocolOptions TryCreate(classProtokol _owner, bool createNew, int actualProtocolVersion)
        {
            protocolOptions result = new protocolOptions(_owner);

            if (!result.TableExist())
            {
                createNew = true;
            }

            if (createNew)
            {
                result.importSettingsFromProgram(actualProtocolVersion);
            }
            else
            {
                bool ok = result.UpdateIfNeed();
                if (ok == false)
                {
                    result = null;
                }
            }
            return result;
        }

        /// <summary>
        /// Counts `sqlite_master` entries named `Settings`. A null result or "0" means absent. Any
        /// exception is logged and also treated as absent, which makes the constructors rebuild the
        /// table.
        /// </summary>
        private bool TableExist()
        {
            try
            {
                using (SQLiteCommand countCmd = new SQLiteCommand())
                {
                    countCmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name='Settings'";
                    object countResult = owner.ExecuteScalar(countCmd);

                    if (countResult is null)
                    {
                        return false;
                    }

                    if (countResult.ToString() == "0")
                    {
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("defaultSettingSQLite.TableExist('Settings'):" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Records an undo point, then rebuilds the table and copies every default row from the
        /// program, all between explicit BEGIN and END statements. `ProtocolVersionStructure` is
        /// written last inside the same transaction. On any error the whole import is rolled back
        /// and logged, not rethrown.
        /// </summary>
        internal void importSettingsFromProgram(int actualProtocolversion)
        {
            owner.UNDOSaveAllPoint();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                try
                {
                    cmd.CommandText = "BEGIN TRANSACTION;";
                    owner.ExecuteNonQuery(cmd);

                    // Runs inside the open transaction, so a later failure also rolls back the
                    // drop and recreate of the table.
                    CreateStructure();

                    System.Data.DataTable ustawieniaProgramu = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting();
                    if (ustawieniaProgramu == null)
                    {
                        throw new Exception("Can't load default setting to protocol from program!");
                    }

                    // The same command and parameter objects are reused for every row; only the
                    // two parameter values change on each pass.
                    cmd.CommandText = "INSERT OR REPLACE INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                    cmd.Parameters.Add("@SET_Value", System.Data.DbType.String);
                    for (int i = 0; i < ustawieniaProgramu.Rows.Count; i++)
                    {
                        cmd.Parameters["@SET_Key"].Value = ustawieniaProgramu.Rows[i]["SET_Key"].ToString();
                        cmd.Parameters["@SET_Value"].Value = ustawieniaProgramu.Rows[i]["SET_Value"].ToString();
                        owner.ExecuteNonQuery(cmd);
                    }

                    SetValue("ProtocolVersionStructure", actualProtocolversion.ToString());


                    cmd.CommandText = "END TRANSACTION;";
                    owner.ExecuteNonQuery(cmd);
                }
                catch (Exception ex)
                {
                    // The rollback runs on the same command object after the failed step, and it
                    // is not guarded by its own try.
                    cmd.CommandText = "ROLLBACK TRANSACTION;";
                    owner.ExecuteNonQuery(cmd);
                    Logger.WriteError("importSettingsFromProgram:" + ex.Message, true);
                }
            }
        }

        /// <summary>
        /// Returns false only when the user declines the upgrade prompt; every other path ends in
        /// true. A missing or unparsable `VersionSettin` reads as 0 and is first stored as 1.
        /// Example: with stored version 20, the steps below that run are `UpdateTableR37` (&lt;21),
        /// adding `ZAS_Order` (&lt;27), `UpdateTableR09` (&lt;37) and the settings refresh.
        /// `ConvertOldUnits` (&lt;19) and `SetColumns` (&lt;16) are skipped.
        /// </summary>
        private bool UpdateIfNeed()
        {
            int ownerversion = GetValue("VersionSettin", 0);

            if (ownerversion == 0)
            {
                ownerversion = 1;
                SetValue("VersionSettin", ownerversion.ToString());
                owner.isModified = true;
            }

            // Upgrades are needed only while the stored version is below the program's current
            // settings version. An equal or higher stored version goes straight to the repairs
            // further down.
            if (ownerversion < Program.bazaDanych.defaultProtocolSetting.VersionSettin)
            {
                if (KryptonMessageBox.Show(Program.interfaceLang.ReadString("frmFirstStart", "tableSettingsChangedInProtocol", "tableSettingsChangedInProtocol"),
                   "EvvoZa", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
                using (DataTable ustawieniaProgramu = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting())
                {
                    // The step methods catch and log their own errors and mark the upgrade as
                    // failed; a failed upgrade is rolled back instead of committed.
                    migrationFailed = false;
                    // All schema steps and the settings refresh share this one connection
                    // transaction. A failure in any of them sets `migrationFailed` and undoes the
                    // whole batch.
                    using (SQLiteTransaction sqlTrans = owner.Conneciton.BeginTransaction())
                    {
                        // The steps run in this fixed order, not in order of their thresholds, so
                        // unit conversion happens before the column renames in `SetColumns`.
                        if (ownerversion < 19)
                        {
                            ConvertOldUnits();
                        }           

                        if (ownerversion < 16)
                        {
                            SetColumns();
                        }

                        if (ownerversion < 21)
                        {
                            UpdateTableR37();
                        }

                        if (ownerversion < 27)
                        {
                            RenameOrAddColumn("ZASOBY", "ZAS_Order");
                        }

                        if (ownerversion < 37)
                        {
                            UpdateTableR09();
                        }

                        // Runs on every upgrade, whatever the stored version. It replaces every
                        // key that the program defaults contain with the default value.
                        UpdateSettingsTable(ustawieniaProgramu);
                        if (migrationFailed)
                        {
                            sqlTrans.Rollback();
                        }
                        else
                        {
                            sqlTrans.Commit();
                        }
                    }
                }

                // The version is raised only after a commit. After a rollback the stored version
                // stays low, so the same upgrade is offered again on the next open.
                if (!migrationFailed)
                {
                    SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
                }
                // Marked modified even after a rollback, because the version 0 to 1 stamp or
                // partial work outside the transaction may already have changed the file.
                owner.isModified = true;
            }

            // NIE USUWAC !!!! To naprawia protokoły jak mają brak "kierunek, wspolczynnik, rezystywnoscCalc, User1,User2, User3" w 'VersionSettin' = "29"
            string columnList = GetValue("TableR26..ColumnList");
            // Runs on every open, not only after an upgrade. A list that is missing or empty is
            // left alone. Each name is checked by substring; if any one of the six is absent, all
            // six are appended, newline-separated, and the leading or trailing newlines are
            // trimmed.
            if (!string.IsNullOrEmpty(columnList))
            {
                if (!columnList.Contains("TAB_kierunek") || !columnList.Contains("TAB_wspolczynnik") || !columnList.Contains("TAB_rezystywnoscCalc") ||
                    !columnList.Contains("TAB_User1") || !columnList.Contains("TAB_User2") || !columnList.Contains("TAB_User3"))
                {
                    columnList += "\n" + "TAB_kierunek" + "\n" + "TAB_wspolczynnik" + "\n" + "TAB_rezystywnoscCalc" +
                                                           "\n" + "TAB_User1" + "\n" + "TAB_User2" + "\n" + "TAB_User3";
                    SetValue("TableR26..ColumnList", columnList.Trim(new char[] { '\n' }));
                }
            }

            // NIE USUWAC !!!! To naprawia protokoły jak mają brak ustawień od 38 od TableR38..ColumnList
            columnList = GetValue("TableR38..ColumnList");
            // For each of `TableR38` to `TableR42`, an empty or missing column list triggers
            // `FillDefaultSetting`. That method writes nothing unless the program marks the
            // section for copying.
            if (string.IsNullOrEmpty(columnList))
            {
                FillDefaultSetting("TableR38");
            }
            columnList = GetValue("TableR39..ColumnList");
            if (string.IsNullOrEmpty(columnList))
            {
                FillDefaultSetting("TableR39");
            }
            columnList = GetValue("TableR40..ColumnList");
            if (string.IsNullOrEmpty(columnList))
            {
                FillDefaultSetting("TableR40");
            }
            columnList = GetValue("TableR41..ColumnList");
            if (string.IsNullOrEmpty(columnList))
            {
                FillDefaultSetting("TableR41");
            }
            columnList = GetValue("TableR42..ColumnList");
            if (string.IsNullOrEmpty(columnList))
            {
                FillDefaultSetting("TableR42");
            }


            // Sprawdzenie czy jest przystosowane do wszystkich języków.
            UpdateLangInProtocol();
            // Called after every successful pass, including opens where nothing needed upgrading.
            owner.Defragmentacja();
            return true;
        }

        /// <summary>
        /// Acts only when the program's section option `copyAsDefaultProtocol` reads exactly
        /// "True". For each item in the section, every stored value plus localized `text` and
        /// `hint` is written as `section.column.property`. The column names are joined into
        /// `section..ColumnList`, with an empty middle part. Example: columns A and B give "A\nB"
        /// after the trailing newline is trimmed.
        /// </summary>
        internal void FillDefaultSetting(string tablica)
        {
            if (Program.bazaDanych.defaultSetting.ReadSectionOpcje(tablica, "copyAsDefaultProtocol", bool.FalseString) == bool.TrueString)
            {
                string sectionName = tablica;
                string columns = "";
                for (int j = 0; j < Program.bazaDanych.defaultSetting.GetSectionItemsCount(sectionName); j++)
                {
                    Dictionary<string, string> values = Program.bazaDanych.defaultSetting.ReadeAllValues(sectionName, j);
                    string value = Program.bazaDanych.defaultSetting.ReadeNameField(sectionName, j);
                    columns += value + "\n";
                    // `Dictionary.Add` throws if the program's values already hold a `text` or
                    // `hint` entry for this column.
                    values.Add("text", Program.interfaceLang.ReadString(sectionName, value, value));
                    values.Add("hint", Program.interfaceLang.ReadStringFromValue(sectionName, value, "hint", value));

                    foreach (var item in values)
                    {
                        SetValue(sectionName + "." + value + "." + item.Key, item.Value);
                    }
                }

                SetValue(sectionName + "." + "." + "ColumnList", columns.Trim(new char[] { '\n' }));
            }
        }
        /// <summary>
        /// Acts only when `TableR37` has a `TABk_1_ID` column. Because `isColumnExist` returns
        /// false for a table that does not exist, a missing table is skipped as well.
        /// </summary>
        private void UpdateTableR37()
        {
            string table = "TableR37";
            if (isColumnExist(table, "TABk_1_ID"))
            {
                RenameOrAddColumn(table, "TAB_Norm");
            }
        }
        /// <summary>
        /// Same guard as `UpdateTableR37`: `TAB_Uiso` is added only to an existing `TableR09` that
        /// has a `TABk_1_ID` column.
        /// </summary>
        private void UpdateTableR09()
        {
            string table = "TableR09";
            if (isColumnExist(table, "TABk_1_ID"))
            {
                RenameOrAddColumn(table, "TAB_Uiso");
            }
        }
        /// <summary>
        /// Each hint is rewritten only when it holds a specific outdated text, or for `TableR03`,
        /// any text other than the current one. Hints a user has changed to something else are left
        /// as they are.
        /// </summary>
        private void UpdateLangInProtocol()
        {
            if (GetValue("TableR03.TAB_Ra.hint") != "Wymagana rezystancja pętli zwarciowej pierwszego doziemienia Ra=Ul/Id")
            {
                SetValue("TableR03.TAB_Ra.hint", "Wymagana rezystancja pętli zwarciowej pierwszego doziemienia Ra=Ul/Id");
            }

            if (GetValue("TableR32.TAB_RaPV.hint") == "Prąd nominalny bezpiecznika")
            {
                SetValue("TableR32.TAB_RaPV.hint", "Wymagana wartość rezystancji izolacji");
            }

            if (GetValue("TableR32.TAB_Evaluate.hint") == "Ocena pomiaru:\npozytywna, gdy każda zmierzona rezystancja jest większa od Ra")
            {
                SetValue("TableR32.TAB_Evaluate.hint", "Ocena pomiaru:\n pozytywna, gdy każda zmierzona rezystancja jest większa od Ra");
            }

            if (GetValue("TableR32.TAB_RisPVPLUS.hint") == "Oznaczenie mierzonego przewodu")
            {
                SetValue("TableR32.TAB_RisPVPLUS.hint", "Zmierzona wartość rezystancji izolacji");
            }

            if (GetValue("TableR32.TAB_RisPVMINUS.hint") == "Oznaczenie mierzonego przewodu")
            {
                SetValue("TableR32.TAB_RisPVMINUS.hint", "Zmierzona wartość rezystancji izolacji");
            }

            // Matched by prefix, so any text that begins with the old wording is replaced in full.
            // The empty default keeps `StartsWith` from running on null.
            if (GetValue("TableR23.TAB_Evaluate.hint", "").StartsWith("Ocena pomiaru:\npozytywna, gdy Ra<=Riso oraz Uo>=Un"))
            {
                SetValue("TableR23.TAB_Evaluate.hint", "Ocena pomiaru:\npozytywna, gdy Ra<=Riso oraz Uo<=Un");
            }
        }

        /// <summary>
        /// Reads -1 when the key is missing or is not an integer. It is written by
        /// `importSettingsFromProgram` on every rebuild.
        /// </summary>
        internal int ProtocolVersionStructure
        {
            get
            {
                return GetValue("ProtocolVersionStructure", -1);
            }
            set
            {
                SetValue("ProtocolVersionStructure", value.ToString());
            }
        }

        /// <summary>
        /// Returns null both when the key is absent and when the query fails; the failure is
        /// logged. The typed overloads below treat either case as "use the default".
        /// </summary>
        public string GetValue(string key)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.CommandText = "SELECT `SET_Value` FROM `Settings` WHERE (`SET_Key`=@SET_Key)";
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                    cmd.Parameters["@SET_Key"].Value = key;
                    object res = owner.ExecuteScalar(cmd);
                    if (res != null)
                    {
                        return res.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                if (key == null)
                {
                    key = "[null]";
                }
                Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + ex.Message, true);
            }
            return null;
        }
        public string GetValue(string key, string defaultValue)
        {
            string result = GetValue(key);
            if (result == null)
            {
                result = defaultValue;
            }
            return result;
        }
        /// <summary>
        /// Falls back to the default when the key is absent or the stored text is not an integer.
        /// Example: "abc" or "" returns `defaultValue`, while "27" returns 27.
        /// </summary>
        public int GetValue(string key, int defaultValue)
        {
            string result = GetValue(key);
            if (result == null)
            {
                return defaultValue;
            }
            if (!int.TryParse(result, out int result2))
            {
                return defaultValue;
            }
            return result2;
        }
        /// <summary>
        /// Uses `bool.TryParse`, which accepts "True" or "false" in any letter case. Any other
        /// text, such as "yes" or "1", returns the default.
        /// </summary>
        public bool GetValue(string key, bool defaultValue)
        {
            string result = GetValue(key);
            if (result == null)
            {
                return defaultValue;
            }
            if (!bool.TryParse(result, out bool result2))
            {
                return defaultValue;
            }
            return result2;
        }

        /// <summary>
        /// Upgrade step for stored versions below 16. It renames the `TAB_G` text keys to `TAB_E`
        /// in `Settings`, and adds or renames columns in tables R03, R32, R33 and R34, each only
        /// when that table has `TABk_1_ID`. It then splits `TAB_RisoPV` values into the new plus
        /// and minus columns. Any exception marks the whole upgrade as failed.
        /// </summary>
        public void SetColumns()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                // These key renames run before the column renames below; both must finish for the
                // `TAB_E` text key and the `TAB_E` column to line up.
                RenameSettingsColumn("TableR33.TAB_G.text", "TableR33.TAB_E.text");
                RenameSettingsColumn("TableR34.TAB_G.text", "TableR34.TAB_E.text");

                if (isColumnExist("TableR03", "TABk_1_ID"))
                {
                    RenameOrAddColumn("TableR03", "TAB_U");
                }
                if (isColumnExist("TableR33", "TABk_1_ID"))
                {
                    // Renames `TAB_G` to `TAB_E` when `TAB_G` exists. Otherwise it adds `TAB_E`
                    // only if that column is also missing.
                    RenameOrAddColumn("TableR33", "TAB_E", "TAB_G");
                    RenameOrAddColumn("TableR33", "TAB_TA", "TAB_TCTA");
                    RenameOrAddColumn("TableR33", "TAB_TPV");

                    RenameOrAddColumn("TableR33", "TAB_Azymuth");
                    RenameOrAddColumn("TableR33", "TAB_Angle");
                }
                if (isColumnExist("TableR34", "TABk_1_ID"))
                {
                    RenameOrAddColumn("TableR34", "TAB_E", "TAB_G");
                    RenameOrAddColumn("TableR34", "TAB_TA", "TAB_TCTA");
                    RenameOrAddColumn("TableR34", "TAB_TPV");

                    RenameOrAddColumn("TableR34", "TAB_Azymuth");
                    RenameOrAddColumn("TableR34", "TAB_Angle");
                }

                if (isColumnExist("TableR32", "TABk_1_ID"))
                {
                    RenameOrAddColumn("TableR32", "TAB_RisPVPLUS");
                    RenameOrAddColumn("TableR32", "TAB_RisPVMINUS");
                    // The split runs only while the old `TAB_RisoPV` column still exists. Each
                    // row's value goes to `TAB_RisPVMINUS` when its `TAB_Ris` equals "MINUS" in
                    // any letter case, and to `TAB_RisPVPLUS` otherwise.
                    if (isColumnExist("TableR32", "TAB_RisoPV"))
                    {
                        // Visits every existing TABk_1_ID, whatever gaps the IDs have.
                        foreach (long i in GetRowIds("TableR32"))
                        {
                            cmd.CommandText = "SELECT TAB_RisoPV FROM TableR32 WHERE TABk_1_ID = " + i;
                            // `ToString` is called on the scalar result directly, so a row the
                            // query cannot find throws here and ends in the catch below.
                            string rezystancja = owner.ExecuteScalar(cmd).ToString();
                            cmd.CommandText = "SELECT TAB_Ris FROM TableR32 WHERE TABk_1_ID = " + i;

                            if (String.Equals(owner.ExecuteScalar(cmd).ToString(), "MINUS", StringComparison.OrdinalIgnoreCase))
                            {
                                cmd.CommandText = string.Format("UPDATE OR IGNORE `TableR32` SET 'TAB_RisPVMINUS' = @rezystancja WHERE TABk_1_ID = {0}", i);
                                cmd.Parameters.Add("@rezystancja", System.Data.DbType.String);
                                cmd.Parameters["@rezystancja"].Value = rezystancja;
                                owner.ExecuteNonQuery(cmd);
                                // The parameter is cleared after each update because the same
                                // command is reused for the next row's SELECTs, which use none.
                                cmd.Parameters.Clear();
                            }
                            else
                            {
                                cmd.CommandText = string.Format("UPDATE OR IGNORE `TableR32` SET 'TAB_RisPVPLUS' = @rezystancja WHERE TABk_1_ID = {0}", i);
                                cmd.Parameters.Add("@rezystancja", System.Data.DbType.String);
                                cmd.Parameters["@rezystancja"].Value = rezystancja;
                                owner.ExecuteNonQuery(cmd);
                                cmd.Parameters.Clear();
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("protocolOptions.SetColumn() error: " + ex.Message, true);
                migrationFailed = true;
            }
            finally
            {
                cmd?.Dispose();
            }
        }
        /// <summary>
        /// Upgrade step for stored versions below 19. It lists every table through the connection
        /// schema, skips the fixed set of non-measurement tables, and passes each column whose
        /// declared type is exactly "TEXT" to `ConvertMajorityMinority`. Any exception marks the
        /// upgrade as failed.
        /// </summary>
        private void ConvertOldUnits()
        {
            SQLiteCommand cmd = new SQLiteCommand();

            try
            {
                using (DataTable schema = owner.Conneciton.GetSchema("Tables"))
                {
                    // Column index 2 of the "Tables" schema rows holds the table name.
                    List<string> tables = schema.Rows.Cast<DataRow>().Select(dataRow => new { dataRow, table = (string)dataRow[2] }).Select(a => a.table).ToList();
                    foreach (string table in tables)
                    {
                        switch (table)
                        {
                            case "AktyPrawne":
                            case "LinkedTable":
                            case "SettingShortString":
                            case "SettingShortTable":
                            case "Settings":
                            case "Tree":
                            case "ZASOBY":
                                break;
                            default:
                                cmd.CommandText = "SELECT name, type FROM pragma_table_info('" + table + "')";
                                using (SQLiteDataReader reader = owner.ExecuteDataReader(cmd))
                                {
                                    if (reader.HasRows)
                                    {
                                        while (reader.Read())
                                        {
                                            // Only columns declared exactly "TEXT" are considered.
                                            // Columns with no declared type, such as those added
                                            // by `RenameOrAddColumn`, report an empty type and are
                                            // skipped.
                                            if (reader.GetString(1) == "TEXT")
                                            {
                                                ConvertMajorityMinority(table, reader.GetString(0));
                                            }

                                        }
                                    }
                                }

                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("protocolOptions.ConvertOldUnits() error: " + ex.Message, true);
                migrationFailed = true;
            }
            finally
            {
                cmd?.Dispose();
            }
        }
        /// <summary>
        /// Visits every row by its TABk_1_ID, as SetColumns does. A table without that column is
        /// skipped.
        /// </summary>
        private void ConvertMajorityMinority(string table, string columnName)
        {
            if (!isColumnExist(table, "TABk_1_ID"))
            {
                return;
            }
            // Only values that start with '>' or '<' after trimming are touched. For each, the
            // number after the sign is converted from the column's stored `prefix` setting to
            // `EnumPrefix.NaN`, and the same sign is written back. Example: "  >12.5 " is trimmed
            // to ">12.5", 12.5 is converted, and the row becomes ">" plus the result.
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                foreach (long i in GetRowIds(table))
                {
                    cmd.CommandText = string.Format("SELECT {0} FROM {1} WHERE TABk_1_ID = {2}", columnName, table, i);

                    // The `as string` cast makes non-text values, such as numbers or NULL, null,
                    // and those rows are left unchanged.
                    string oldString = owner.ExecuteScalar(cmd) as string;
                    if (oldString != null && !string.IsNullOrWhiteSpace(oldString))
                    {
                        string edit = oldString.Trim();
                        if (edit[0] == '>')
                        {
                            // `decimal.TryParse` and the later `string.Format` both use the
                            // current culture, so the decimal separator read and written follows
                            // that culture.
                            if (decimal.TryParse(edit.Substring(1), out decimal value))
                            {
                                cmd.CommandText = "SELECT SET_Value FROM Settings WHERE SET_Key = @SET_Key";
                                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                                cmd.Parameters["@SET_Key"].Value = table + "." + columnName + ".prefix";
                                object prefixValue = owner.ExecuteScalar(cmd);
                                cmd.Parameters.Clear();
                                // A missing prefix setting makes the cast value null, and
                                // `Enum.TryParse` then fails. Such rows, like rows with an unknown
                                // prefix name, are not converted.
                                if (Enum.TryParse((string)prefixValue, out EnumPrefix prefix))
                                {
                                    decimal convResult = BraroraUnit.ConvertFromTo(value, prefix, EnumPrefix.NaN);
                                    cmd.CommandText = string.Format("UPDATE OR IGNORE {0} SET {1} = '>{2}' WHERE TABk_1_ID = {3}", table, columnName, convResult, i);
                                    owner.ExecuteNonQuery(cmd);
                                }
                            }
                        }
                        else if (edit[0] == '<')
                        {
                            if (decimal.TryParse(edit.Substring(1), out decimal value))
                            {
                                cmd.CommandText = "SELECT SET_Value FROM Settings WHERE SET_Key = @SET_Key";
                                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                                cmd.Parameters["@SET_Key"].Value = table + "." + columnName + ".prefix";
                                object prefixValue = owner.ExecuteScalar(cmd);
                                cmd.Parameters.Clear();
                                if (Enum.TryParse((string)prefixValue, out EnumPrefix prefix))
                                {
                                    decimal convResult = BraroraUnit.ConvertFromTo(value, prefix, EnumPrefix.NaN);
                                    cmd.CommandText = string.Format("UPDATE OR IGNORE {0} SET {1} = '<{2}' WHERE TABk_1_ID = {3}", table, columnName, convResult, i);
                                    owner.ExecuteNonQuery(cmd);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs SQL `REPLACE` over every key in the table, so any key that contains `oldName` as a
        /// substring is rewritten. `OR IGNORE` skips rows whose new key would collide with an
        /// existing unique key. Example: "TableR33.TAB_G.text" becomes "TableR33.TAB_E.text".
        /// </summary>
        private void RenameSettingsColumn(string oldName, string newName)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.CommandText = "UPDATE OR IGNORE `Settings` SET 'SET_Key' = REPLACE(SET_KEY,@oldName,@newName)";
                cmd.Parameters.Add("@oldName", System.Data.DbType.String);
                cmd.Parameters["@oldName"].Value = oldName;
                cmd.Parameters.Add("@newName", System.Data.DbType.String);
                cmd.Parameters["@newName"].Value = newName;
                owner.ExecuteNonQuery(cmd);
            }
        }
        /// <summary>
        /// A rename needs `columnOld` to be given and to exist; after renaming, the method returns
        /// without further checks. Otherwise `columnNew` is added with no declared type, and only
        /// when it is not already present, so repeated calls change nothing.
        /// </summary>
        private void RenameOrAddColumn(string table, string columnNew, string columnOld = null)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {

                if (columnOld != null && isColumnExist(table, columnOld))
                {
                    cmd.CommandText = "ALTER TABLE '" + table + "' RENAME COLUMN '" + columnOld + "' to '" + columnNew + "'";
                    owner.ExecuteNonQuery(cmd);
                    return;
                }

                if (!isColumnExist(table, columnNew))
                {
                    cmd.CommandText = "ALTER TABLE '" + table + "' ADD '" + columnNew + "'";
                    owner.ExecuteNonQuery(cmd);
                }

            }
        }
        private bool isColumnExist(string table, string column)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) AS CNTREC FROM pragma_table_info(@table) WHERE name=@column";
                cmd.Parameters.Add("@table", System.Data.DbType.String);
                cmd.Parameters["@table"].Value = table;
                cmd.Parameters.Add("@column", System.Data.DbType.String);
                cmd.Parameters["@column"].Value = column;
                int count = System.Convert.ToInt32(owner.ExecuteScalar(cmd));
                return count > 0;
            }
        }

        /// <summary>
        /// Reads every non-null `TABk_1_ID` into a list and closes the reader before returning.
        /// Callers then run their per-row commands against that list, not against an open reader.
        /// </summary>
        private List<long> GetRowIds(string table)
        {
            List<long> ids = new List<long>();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.CommandText = "SELECT TABk_1_ID FROM " + table + " WHERE TABk_1_ID IS NOT NULL";
                using (SQLiteDataReader reader = owner.ExecuteDataReader(cmd))
                {
                    while (reader.Read())
                    {
                        ids.Add(System.Convert.ToInt64(reader.GetValue(0)));
                    }
                }
            }
            return ids;
        }

        /// <summary>
        /// Writes every program default row with `REPLACE INTO` through `SetKeyValue`. Every 101
        /// rows it shows progress in the status bar, as a 0-dp percentage of rows done, after the
        /// document's file name. Example: with 400 rows, the first update comes at i = 100 and
        /// shows 25%. Any error marks the upgrade as failed.
        /// </summary>
        private void UpdateSettingsTable(DataTable ustawieniaProgramu)
        {
            int itemCounter = 0;
            string basicText = Program.interfaceLang.ReadString(Program.mainForm.Name, "OpenDocumentStatus", "OpenDocumentStatus").Replace("%1%", Path.GetFileName(owner.FileName));

            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                try
                {
                    // The parameters are added once here; `SetKeyValue` only sets their values and
                    // expects both to exist.
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                    cmd.Parameters.Add("@SET_Value", System.Data.DbType.String);
                    for (int i = 0; i < ustawieniaProgramu.Rows.Count; i++)
                    {
                        string key = ustawieniaProgramu.Rows[i]["SET_Key"].ToString();
                        string value = ustawieniaProgramu.Rows[i]["SET_Value"].ToString();
                        SetKeyValue(cmd, key, value);
                        itemCounter++;
                        if (itemCounter > 100)
                        {
                            Program.mainForm.ShowStatusBarText(basicText + " - " + ((double)i / ustawieniaProgramu.Rows.Count).ToString("P0"));
                            itemCounter = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("protocolOptions.UpdateSettingsTable() error: " + ex.Message, true);
                    migrationFailed = true;
                }
                finally
                {
                    cmd?.Dispose();
                }
            }
        }

        private void SetKeyValue(SQLiteCommand cmd, string key, string value)
        {
            cmd.Parameters["@SET_Key"].Value = key;
            cmd.Parameters["@SET_Value"].Value = value;

            cmd.CommandText = "REPLACE INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
            owner.ExecuteNonQuery(cmd);
        }


        /// <summary>
        /// Deletes any row for the key and then inserts the new value; a missing key is simply
        /// created. Errors are logged and not rethrown, so callers cannot tell that a write failed.
        /// </summary>
        public void SetValue(string key, string value)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                cmd.Parameters.Add("@SET_Value", System.Data.DbType.String);
                try
                {
                    cmd.CommandText = "DELETE FROM `Settings` WHERE `SET_Key`=@SET_Key";
                    cmd.Parameters["@SET_Key"].Value = key;
                    owner.ExecuteNonQuery(cmd);

                    cmd.Parameters["@SET_Value"].Value = value;

                    cmd.CommandText = "INSERT OR REPLACE INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    owner.Execute(cmd);
                }
                catch (Exception ex)
                {
                    if (key == null)
                    {
                        key = "[null]";
                    }
                    Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + ex.Message, true);
                }
            }
        }


        /// <summary>
        /// Builds the key as `table.column.key` and always overwrites any existing value.
        /// </summary>
        public void SetValue(string tableName, string columnsName, string key, string value)
        {
            AddValue(tableName + "." + columnsName + "." + key, value, true);
        }

        /// <summary>
        /// With `owerrideIfExists` set, the old row is deleted and `OR REPLACE` is used. Without
        /// it, `OR IGNORE` combined with the unique key keeps any existing value. `value.Length`
        /// runs inside the try, so a null value ends in the catch and is only logged.
        /// </summary>
        public void AddValue(string key, string value, bool owerrideIfExists)
        {
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                if (owerrideIfExists)
                    DeleteValue(key);
                cmd.CommandText = "INSERT ";
                if (owerrideIfExists)
                    cmd.CommandText += "OR REPLACE ";
                else
                {
                    cmd.CommandText += "OR IGNORE ";
                }
                cmd.CommandText += "INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
                cmd.Parameters.Add("@SET_Value", System.Data.DbType.String, value.Length);
                cmd.Parameters["@SET_Value"].Value = value;
                owner.ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                Logger.LogError("defaultSettingSQLite.SetValue(" + key + "," + value + "):" + ex.Message);
            }
            cmd?.Dispose();
        }

        /// <summary>
        /// Removes the row for an exact key match. A missing key deletes nothing, and errors are
        /// logged and not rethrown.
        /// </summary>
        public void DeleteValue(string key)
        {
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM `Settings` WHERE `SET_Key` = @SET_Key";
                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
                owner.Execute(cmd);

            }
            catch (Exception ex)
            {
                if (key == null)
                {
                    key = "[null]";
                }
                Logger.WriteError("defaultSettingSQLite.DeleteValue(" + key + "):" + ex.Message, true);
            }
            cmd?.Dispose();
        }

        /// <summary>
        /// Rebuilds one column's layout from keys `table.column.property`, filling each missing
        /// property with a default. Example: with no stored keys, `typ` becomes NaN, `index`
        /// becomes `defIndex`, the column is editable but hidden and not printed, and `text` and
        /// `hint` fall back to the column name.
        /// </summary>
        internal ColumnSetup GetColumnSetup(string tableName, string kolumnName, int defIndex)
        {
            ColumnSetup kolumna = new ColumnSetup();
            kolumna.columnName = kolumnName;

            string value = GetValue(tableName + "." + kolumnName + ".typ", "");
            switch (value)
            {
                case "ComboBox":
                    string sourceTable = GetValue(tableName + "." + kolumnName + ".source", "");
                    kolumna.typ = ColumnSetup.EnumTypKolumny.ComboBox;
                    kolumna.dataSource = sourceTable;
                    break;

                case "PunktyPomiarowe":
                    kolumna.typ = ColumnSetup.EnumTypKolumny.PunktPomirowy;
                    break;

                case "Fuses":
                    kolumna.typ = ColumnSetup.EnumTypKolumny.Fuses;
                    // Matching is by substring on the stored list. With the default "1;2;", every
                    // `FuseType` whose integer value appears as text anywhere in that list is
                    // added.
                    string fu = GetValue(tableName + "." + kolumnName + ".fusesTyp", "1;2;");
                    foreach (EvvoZa.DastawcyDanych.BazaDanych.FuseType item in Enum.GetValues(typeof(EvvoZa.DastawcyDanych.BazaDanych.FuseType)))
                    {
                        if (fu.Contains(((int)item).ToString()))
                        {
                            kolumna.fuseTyp.Add(item);
                        }
                    }
                    break;
                case "CheckBox":
                    kolumna.typ = ColumnSetup.EnumTypKolumny.CheckBox;
                    break;

                case "StateAndEvaluation":
                    sourceTable = GetValue(tableName + "." + kolumnName + ".source", "");
                    kolumna.typ = ColumnSetup.EnumTypKolumny.StateAndEvaluation;
                    kolumna.dataSource = sourceTable;
                    break;

                case "EditTableRowForm":
                    sourceTable = GetValue(tableName + "." + kolumnName + ".source", "");
                    kolumna.typ = ColumnSetup.EnumTypKolumny.EditTableRowForm;
                    kolumna.dataSource = sourceTable;
                    break;

                default:
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "NaN";
                    }
                    // Unlisted type names are parsed ignoring case, and an empty value becomes
                    // "NaN". A name that is not in `EnumTypKolumny` throws here, and this method
                    // does not catch it.
                    kolumna.typ = (ColumnSetup.EnumTypKolumny)System.Enum.Parse(typeof(ColumnSetup.EnumTypKolumny), value, true);
                    break;
            }

            // If the stored index or lock is not an integer, `TryParse` leaves 0, not `defIndex`.
            int.TryParse(GetValue(tableName + "." + kolumnName + ".index", defIndex.ToString()), out int result);
            kolumna.index = result;

            value = GetValue(tableName + "." + kolumnName + ".readOnly", bool.FalseString);
            // Only the exact text "True" makes the column read-only. Any other stored value, or
            // none, leaves it editable.
            kolumna.canEdit = (value == bool.TrueString) ? false : true;

            value = GetValue(tableName + "." + kolumnName + ".visible", bool.FalseString);
            kolumna.visible = value == bool.TrueString;

            value = GetValue(tableName + "." + kolumnName + ".print", bool.FalseString);
            kolumna.print = value == bool.TrueString;

            value = GetValue(tableName + "." + kolumnName + ".print_legend", bool.FalseString);
            kolumna.printLegend = value == bool.TrueString;

            int.TryParse(GetValue(tableName + "." + kolumnName + ".lock", "0"), out result);
            kolumna.lockStatus = result;

            kolumna.unit = BraroraUnit.ParseUnit(GetValue(tableName + "." + kolumnName + ".unit"));
            kolumna.prefix = BraroraUnit.ParsePrefix(GetValue(tableName + "." + kolumnName + ".prefix"));
            kolumna.round = GetValue(tableName + "." + kolumnName + ".round");

            string th = "";
            kolumna.text = GetValue(tableName + "." + kolumnName + ".text", kolumna.columnName);
            kolumna.headerText = kolumna.text;
            // A unit is appended to the header only when it is not NaN. The prefix is included
            // only when it is non-zero, and the unit name is localized. Example: header "R"
            // becomes "R [" + prefix + unit + "]".
            if (kolumna.unit != EnumUnit.NaN)
            {
                th += " [";


                if (kolumna.prefix != 0)
                {
                    th += kolumna.prefix.ToString();
                }


                th += Program.Lang.ReadString("Units", kolumna.unit.ToString(), kolumna.unit.ToString()) + "]";
                kolumna.headerText += th;
            }


            kolumna.hint = GetValue(tableName + "." + kolumnName + ".hint", kolumna.columnName);

            int.TryParse(GetValue(tableName + "." + kolumnName + ".width", "0"), out result);
            // Width is stored with `ConvertPixelXToMM` in `SetColumnSetup` and turned back into
            // pixels here, so the two must stay paired.
            kolumna.width = BraroRaTools.ConvertToPixelX(result);
            return kolumna;
        }

        /// <summary>
        /// Writes the same keys that `GetColumnSetup` reads. Optional properties that are null,
        /// empty, NaN or 0 are deleted rather than stored. Fuse types are saved as integers each
        /// followed by ';', for example "1;2;". Errors are shown in a message box, not rethrown.
        /// </summary>
        internal void SetColumnSetup(TableAndElements tableName, ColumnSetup opcje)
        {
            try
            {
                owner.isModified = true;
                string mainKey = tableName.ToString() + "." + opcje.columnName + ".";

                SetValue(mainKey + "typ", opcje.typ.ToString());

                if (opcje.dataSource == null)
                {
                    DeleteValue(mainKey + "source");
                }
                else
                {
                    SetValue(mainKey + "source", opcje.dataSource);
                }

                if (opcje.fuseTyp == null || opcje.fuseTyp.Count == 0)
                {
                    DeleteValue(mainKey + "fusesTyp");
                }
                else
                {
                    string val = "";
                    for (int i = 0; i < opcje.fuseTyp.Count; i++)
                    {
                        val += ((int)opcje.fuseTyp[i]).ToString() + ';';
                    }
                    SetValue(mainKey + "fusesTyp", val);
                }

                SetValue(mainKey + "index", opcje.index.ToString());
                // Stored inverted, as `readOnly`, to match the reader, which treats anything but
                // "True" as editable.
                SetValue(mainKey + "readOnly", (!opcje.canEdit).ToString());
                SetValue(mainKey + "visible", opcje.visible.ToString());
                SetValue(mainKey + "print", opcje.print.ToString());
                SetValue(mainKey + "print_legend", opcje.printLegend.ToString());
                SetValue(mainKey + "lock", (opcje.lockStatus).ToString());

                if (opcje.unit == EnumUnit.NaN)
                {
                    DeleteValue(mainKey + "unit");
                }
                else
                {
                    SetValue(mainKey + "unit", opcje.unit.ToString());
                }

                if (opcje.prefix == 0)
                {
                    DeleteValue(mainKey + "prefix");
                }
                else
                {
                    SetValue(mainKey + "prefix", opcje.prefix.ToString());
                }

                if (opcje.round == null)
                {
                    DeleteValue(mainKey + "round");
                }
                else
                {
                    SetValue(mainKey + "round", opcje.round);
                }

                SetValue(mainKey + "text", opcje.text);

                SetValue(mainKey + "hint", opcje.hint);
                SetValue(mainKey + "width", BraroRaTools.ConvertPixelXToMM(opcje.width).ToString());

            }
            catch (Exception ex)
            {
                MyKryptonMessageBox.Show("protocolOptions.SetColumnSetup: " + ex.Message);
            }
        }


        /// <summary>
        /// Updates only the width key, using the same pixel-to-stored conversion as
        /// `SetColumnSetup`.
        /// </summary>
        internal void SetColumnWidth(TableAndElements tableName, ColumnSetup opcje)
        {
            try
            {
                owner.isModified = true;
                string mainKey = tableName.ToString() + "." + opcje.columnName + ".";
                SetValue(mainKey + "width", BraroRaTools.ConvertPixelXToMM(opcje.width).ToString());
            }
            catch (Exception ex)
            {
                MyKryptonMessageBox.Show("protocolOptions.SetColumnWidth: " + ex.Message);
            }
        }

        /// <summary>
        /// Resets one table's settings to the program defaults. It deletes every key that starts
        /// with the table name and a dot, reinserts the table's default rows, and copies or removes
        /// its `Title` key. Errors are rethrown with a prefixed message, unlike most methods here.
        /// </summary>
        internal void ImportFromProgramSettingForTable(TableAndElements tableName)
        {
            DataTable ustawieniaProgramu = Program.bazaDanych.defaultProtocolSetting.GetDefaultSettingForTable(tableName);
            if (ustawieniaProgramu == null)
            {
                throw new Exception("Can't load default setting to protocol from program!");
            }
            owner.isModified = true;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                try
                {
                    cmd.CommandText = "DELETE FROM `Settings` WHERE `SET_Key` LIKE @SET_Key";
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                    cmd.Parameters["@SET_Key"].Value = tableName.ToString() + ".%";
                    // The owner's `ExecuteNonQuery` returns a success flag. A false result is
                    // turned into an exception so that the import stops before any rows are
                    // reinserted.
                    if (owner.ExecuteNonQuery(cmd) == false)
                    {
                        throw new Exception();
                    }
                    // Cleared because the insert below reuses the same command with a second
                    // parameter.
                    cmd.Parameters.Clear();


                    cmd.CommandText = "INSERT OR REPLACE INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                    cmd.Parameters.Add("@SET_Value", System.Data.DbType.String);
                    for (int i = 0; i < ustawieniaProgramu.Rows.Count; i++)
                    {
                        cmd.Parameters["@SET_Key"].Value = ustawieniaProgramu.Rows[i]["SET_Key"].ToString();
                        cmd.Parameters["@SET_Value"].Value = ustawieniaProgramu.Rows[i]["SET_Value"].ToString();
                        owner.ExecuteNonQuery(cmd);
                    }


                    // The title lives outside the table's own prefix, so it was not removed by the
                    // delete above and is handled separately. An empty program value removes it
                    // from the document.
                    string key = "TableAndElements." + Enum.GetName(typeof(TableAndElements), tableName) + ".Title";
                    string val = Program.bazaDanych.defaultProtocolSetting.GetValue(key, null);
                    if (string.IsNullOrEmpty(val))
                    {
                        DeleteValue(key);
                    }
                    else
                    {
                        SetValue(key, val);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Error in ImportFromProgramSettingForTable: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns the program's default column names for the table, split on newlines. It throws
        /// when the program has no list.
        /// </summary>
        internal List<string> GetColumnsFromProgramSettingForTable(TableAndElements tableName)
        {
            string val = Program.bazaDanych.defaultProtocolSetting.GetColumnsForTable(tableName.ToString() + "..ColumnList");
            if (string.IsNullOrEmpty(val))
            {
                throw new Exception("Can't load default setting to protocol from program!");
            }
            return val.Split('\n').ToList();
        }

        internal string GetNextDataTestForTable(long treeID, TableAndElements tableName)
        {
            // One key per tree element and table. Example: tree id 15 with `TableR03` gives
            // "TableNextTestDate.15.TableR03".
            string key = "TableNextTestDate." + treeID.ToString() + "." + tableName.ToString();
            return GetValue(key, null);
        }

        internal void SetNextDataTestForTable(long treeID, TableAndElements tableName, string nextDate)
        {
            string key = "TableNextTestDate." + treeID.ToString() + "." + tableName.ToString();
            owner.isModified = true;
            // An empty or null date removes the key instead of storing an empty value.
            if (string.IsNullOrEmpty(nextDate))
            {
                DeleteValue(key);
            }
            else
            {
                SetValue(key, nextDate);
            }
        }

        /// <summary>
        /// Sprawdza czy wystąpiłe Next dla ekranie i wszystkich urządzeń
        /// </summary>
        internal bool ExistsNextDataTestForAnyTableInTreeElement(List<TableAndElements> listaTabel)
        {
            // The % in the LIKE pattern matches any tree id. The method returns true at the first
            // table that has at least one date, and false if none do. A query error for one table
            // is ignored and the loop moves to the next table.
            for (int i = 0; i < listaTabel.Count; i++)
            {
                string key = "TableNextTestDate.%." + listaTabel[i].ToString();
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.CommandText = "SELECT COUNT(*) FROM `Settings` WHERE (`SET_Key` LIKE @SET_Key)";
                        cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                        cmd.Parameters["@SET_Key"].Value = key;
                        object res = owner.ExecuteScalar(cmd);

                        // `COUNT(*)` is expected to come back as a long; any other result type
                        // counts as no match.
                        if (res is long && (long)res > 0)
                        {
                            return true;
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            return false;
        }
    }
}
