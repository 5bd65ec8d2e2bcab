/*
 * Maps each attachment kind (ZalcznikiType) to a UI label, a protocol table identifier and an
 * editor control, and reads, writes and deletes attachment data through the owning classProtokol.
 * Most attachment data is stored in SettingShortTable under keys of the form ZALACZNIK.<enum
 * name>.<row id>.<suffix>, built from the Key prefix. The presence checks and deletes for
 * Zalacznik5 and Zalacznik9 instead go to the TableAndProtocolElements tables ZalacznikE and
 * ZalacznikK. A tabular attachment is stored as one database row per DataTable row, all sharing
 * one exact key, and tableName picks how its columns map onto SET_Value1 to SET_Value5;
 * LoadAttachmentDataTable and SaveAttachmentDataTable must agree on that mapping. Saves delete the
 * old entries first, write only if the delete reported success, and mark the owner as modified.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using static EvvoZa.DastawcyDanych.Protocol.classProtokol;

namespace EvvoZa.DastawcyDanych.Protocol
{
    /// <summary>
    /// Combines static lookups keyed by ZalcznikiType with instance methods that run their SQL
    /// through the classProtokol given to the constructor.
    /// </summary>
    class ProtocolZalaczniki
    {
        /// <summary>
        /// The protocol whose database, settings helpers, undo stack and isModified flag every
        /// instance method uses; it is set once in the constructor.
        /// </summary>
        classProtokol owner;
        /// <summary>
        /// Returns the localized caption for an attachment kind. The name of the matching control
        /// class is passed as all three ReadString arguments, so the text comes from the interface
        /// language entry stored under that class name.
        /// </summary>
        public static string ZalacznikLabel(ZalcznikiType typ)
        {
            switch (typ)
            {
                case ZalcznikiType.Ogledziny: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik1).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik1).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik1).Name);
                case ZalcznikiType.Zalacznik2: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik2).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik2).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik2).Name);
                case ZalcznikiType.Zalacznik3: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik3).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik3).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik3).Name);
                case ZalcznikiType.Zalacznik4: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik4).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik4).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik4).Name);
                case ZalcznikiType.Zalacznik5: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik5).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik5).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik5).Name);
                case ZalcznikiType.Zalacznik6: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik6).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik6).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik6).Name);
                case ZalcznikiType.Zalacznik7: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik7).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik7).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik7).Name);
                case ZalcznikiType.Zalacznik8: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik8).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik8).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik8).Name);
                case ZalcznikiType.Zalacznik9: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik9).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik9).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznik9).Name);
                case ZalcznikiType.Zalacznikelv: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.ControlZalacznikelv).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznikelv).Name, typeof(KontrolkiGlowne.zalaczniki.ControlZalacznikelv).Name);
                case ZalcznikiType.PVM_Cat2: return Program.interfaceLang.ReadString(typeof(KontrolkiGlowne.zalaczniki.Pvm_cat2_report).Name, typeof(KontrolkiGlowne.zalaczniki.Pvm_cat2_report).Name, typeof(KontrolkiGlowne.zalaczniki.Pvm_cat2_report).Name);
                // Empty and any value not listed here have no label, so callers get null and must
                // handle it.
                default: return null;
            }
        }
        /// <summary>
        /// Translates an attachment kind into the TableAndElements value that names its protocol
        /// table. The letters do not follow the enum order: Zalacznikelv maps to ZalacznikI and
        /// Zalacznik9 maps to ZalacznikK.
        /// </summary>
        public static TableAndElements ConvertToTableAndObjecElements(ZalcznikiType typ)
        {
            switch (typ)
            {
                case ZalcznikiType.Ogledziny: return TableAndElements.ZalacznikA;
                case ZalcznikiType.Zalacznik2: return TableAndElements.ZalacznikB;
                case ZalcznikiType.Zalacznik3: return TableAndElements.ZalacznikC;
                case ZalcznikiType.Zalacznik4: return TableAndElements.ZalacznikD;
                case ZalcznikiType.Zalacznik5: return TableAndElements.ZalacznikE;
                case ZalcznikiType.Zalacznik6: return TableAndElements.ZalacznikF;
                case ZalcznikiType.Zalacznik7: return TableAndElements.ZalacznikG;
                case ZalcznikiType.Zalacznik8: return TableAndElements.ZalacznikH;
                case ZalcznikiType.Zalacznikelv: return TableAndElements.ZalacznikI;
                case ZalcznikiType.Zalacznik9: return TableAndElements.ZalacznikK;
                case ZalcznikiType.PVM_Cat2: return TableAndElements.PVM_Cat2;
                // Unlisted kinds, including Empty, map to NoTableTyp instead of null.
                default: return TableAndElements.NoTableTyp;
            }
        }
        /// <summary>
        /// Creates the editor control for an attachment kind and passes the row id TRE_ID to its
        /// constructor. Every call returns a new instance.
        /// </summary>
        public static KontrolkiGlowne.zalaczniki.ControlZalacznik UtworzKontrolkeZalacznika(ZalcznikiType typ,int TRE_ID)
        {
            switch (typ)
            {
                case ZalcznikiType.Ogledziny: return new KontrolkiGlowne.zalaczniki.ControlZalacznik1(TRE_ID);
                case ZalcznikiType.Zalacznik2: return new KontrolkiGlowne.zalaczniki.ControlZalacznik2(TRE_ID);
                case ZalcznikiType.Zalacznik3: return new KontrolkiGlowne.zalaczniki.ControlZalacznik3(TRE_ID);
                case ZalcznikiType.Zalacznik4: return new KontrolkiGlowne.zalaczniki.ControlZalacznik4(TRE_ID);
                case ZalcznikiType.Zalacznik5: return new KontrolkiGlowne.zalaczniki.ControlZalacznik5(TRE_ID);
                case ZalcznikiType.Zalacznik6: return new KontrolkiGlowne.zalaczniki.ControlZalacznik6(TRE_ID);
                case ZalcznikiType.Zalacznik7: return new KontrolkiGlowne.zalaczniki.ControlZalacznik7(TRE_ID);
                case ZalcznikiType.Zalacznik8: return new KontrolkiGlowne.zalaczniki.ControlZalacznik8(TRE_ID);
                case ZalcznikiType.Zalacznikelv: return new KontrolkiGlowne.zalaczniki.ControlZalacznikelv(TRE_ID);
                case ZalcznikiType.Zalacznik9: return new KontrolkiGlowne.zalaczniki.ControlZalacznik9(TRE_ID);
                case ZalcznikiType.PVM_Cat2: return new KontrolkiGlowne.zalaczniki.Pvm_cat2_report(TRE_ID);
                // Empty and unlisted kinds produce no control, so the caller receives null.
                default: return null;
            }
        }
        /// <summary>
        /// Returns every declared ZalcznikiType except Empty, in the ascending numeric order that
        /// Enum.GetValues yields.
        /// </summary>
        public static ZalcznikiType[] GetOnlyWorkAttachmet()
        {
            List<ZalcznikiType> lst = new List<ZalcznikiType>();
            lst.AddRange((ZalcznikiType[])Enum.GetValues(typeof(ZalcznikiType)));
            // Only Empty is filtered out. Any enum value added later appears in the result
            // automatically, even if the switch statements above return null for it.
            lst.Remove(ZalcznikiType.Empty);
            return lst.ToArray();
        }

        /// <summary>
        /// Prefix shared by every SettingShortTable key this class reads or writes. For example,
        /// kind Zalacznik3, row 42 and table Table_C give the key ZALACZNIK.Zalacznik3.42.Table_C.
        /// </summary>
        private const string Key = @"ZALACZNIK.";

        /// <summary>
        /// The owner must be non-null, because every instance method dereferences it without
        /// checking.
        /// </summary>
        public ProtocolZalaczniki(classProtokol _owner)
        {
            this.owner = _owner;
        }

        /// <summary>
        /// Reports whether any attachment of any kind exists for a row. It tests each kind's key
        /// prefix in turn, then the ZalacznikE and ZalacznikK tables, and stops at the first hit.
        /// Unlike the typed overload, Zalacznik5 and Zalacznik9 are checked both by settings key
        /// and by table row count.
        /// </summary>
        public bool CzyDodanoZalacznik(long TREk_1_ID)
        {
            // The key ends in ".%" and is passed with the flag true, so the check covers every
            // entry under ZALACZNIK.Ogledziny.<id>., not one exact key.
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Ogledziny.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zalacznik2.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zalacznik3.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zalacznik4.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zalacznik5.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zalacznik6.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zalacznik7.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zalacznik8.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zalacznik9.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.Zalacznikelv.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            if (owner.SettingShortStringExistKey(Key + ZalcznikiType.PVM_Cat2.ToString() + "." + TREk_1_ID.ToString() + ".%", true)) return true;
            // Counts rows for this id in the protocol element tables, where Zalacznik5 and
            // Zalacznik9 data is checked instead of the settings keys.
            if (owner.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikE, TREk_1_ID) > 0) return true;
            if (owner.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikK, TREk_1_ID) > 0) return true;
            return false;
        }
        /// <summary>
        /// Checks a single kind. Zalacznik5 and Zalacznik9 are decided only by a row count in their
        /// protocol tables, and every other kind by whether any settings key exists under its
        /// prefix.
        /// </summary>
        public bool CzyDodanoZalacznik(ZalcznikiType typ, long TREk_1_ID)
        {
            switch (typ)
            {
                // A count of zero or less means no attachment.
                case ZalcznikiType.Zalacznik5: return owner.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikE, TREk_1_ID) > 0;
                case ZalcznikiType.Zalacznik9: return owner.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikK, TREk_1_ID) > 0;
                // Uses the same prefix form as the parameterless overload, so for example
                // ZALACZNIK.Zalacznik7.42.% covers every table or field saved for row 42.
                default: return owner.SettingShortStringExistKey(Key + typ.ToString() + "." + TREk_1_ID.ToString() + ".%", true);
            }
        }
        /// <summary>
        /// Loads every entry under the kind and row prefix into a dictionary through the owner.
        /// This is the read side of SaveAttachmentDictionary, which writes entries one key at a
        /// time under the same prefix.
        /// </summary>
        public Dictionary<String, String> LoadAttachmentDictionary(ZalcznikiType typ, long TREk_1_ID)
        {
            return owner.LoadToDictionaryWithKeySettingShort(Key + typ.ToString() + "." + TREk_1_ID.ToString() + ".%", true);
        }
        /// <summary>
        /// Reads a tabular attachment back into a DataTable. The SELECT renames the generic
        /// SET_Value columns to the names the editor expects, such as A_Name, A_Value and
        /// A_Description for Table_A. The method returns null when the owner reports that the query
        /// failed.
        /// </summary>
        public DataTable LoadAttachmentDataTable(ZalcznikiType typ, long TREk_1_ID, string tableName)
        {
            DataTable dt = new DataTable();
            using (SQLiteCommand com = new SQLiteCommand())
            {
                // The aliases chosen here must match the column names that SaveAttachmentDataTable
                // reads from the rows. Otherwise loaded data would not round-trip on the next
                // save.
                switch (tableName)
                {
                    case "Table_A":
                        com.CommandText = "SELECT `SETk_1_ID` AS 'Ak_1_ID',`SET_Value1` AS 'A_Name',`SET_Value2` AS 'A_Value',`SET_Value3` AS 'A_Description'";
                        break;
                    case "Table_B":
                        com.CommandText = "SELECT `SETk_1_ID` AS 'Bk_1_ID',`SET_Value1` AS 'B_Name',`SET_Value2` AS 'B_Dobor',`SET_Value3` AS 'B_Montaz',`SET_Value4` AS 'B_Description'";
                        break;
                    case "Table_C":
                        com.CommandText = "SELECT `SETk_1_ID` AS 'Ck_1_ID',`SET_Value1` AS 'C_Name',`SET_Value2` AS 'C_Obecnosc',`SET_Value3` AS 'C_Umiejscowienie',`SET_Value4` AS 'C_Sformulowanie',`SET_Value5` AS 'C_Description'";
                        break;
                    case "ZALACZNIK_6_Table1":
                        com.CommandText = "SELECT `SETk_1_ID` AS 'COLk_1_ID',`SET_Value1` AS 'COL_Lp',`SET_Value2` AS 'COL_Name',`SET_Value3` AS 'COL_State',`SET_Value4` AS 'COL_Evaluate'";
                        break;
                    case "TableAttachmentsImage":
                    case "AttachmentControl":
                        // Image tables keep the name, image and description in SET_Value1 to
                        // SET_Value3 and select no id column.
                        com.CommandText = "SELECT `SET_Value1` AS 'Name',`SET_Value2` AS 'Image',`SET_Value3` AS 'Description'";
                        break;
                }
                // Both SELECT variants share the same FROM and WHERE tail, so the column list must
                // always be set before this line appends it.
                com.CommandText += " FROM `SettingShortTable` WHERE `SET_Key`=@SET_Key";
                com.Parameters.Add("@SET_Key", DbType.String);
                // Matches the key exactly (for example ZALACZNIK.Zalacznik2.42.Table_A), so every
                // saved row of this table comes back while other tables of the same attachment are
                // excluded.
                com.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID.ToString() + "." + tableName;
                if (!owner.Execute(com, dt)) return null;
            }
            return dt;
        }
        /// <summary>
        /// Records an undo point first when undoText is non-empty, so that the delete and inserts
        /// which follow can be undone as one step.
        /// </summary>
        public void SaveAttachmentDataTable(ZalcznikiType typ, int TREk_1_ID, string tableName, DataTable tabela,string undoText)
        {
            // An empty or null undoText skips the undo point and behaves exactly like the
            // four-argument overload.
            if(!string.IsNullOrEmpty(undoText)) owner.UNDOSetNewPoint(undoText);
            SaveAttachmentDataTable(typ, TREk_1_ID, tableName, tabela);
        }

        /// <summary>
        /// Appends rows to a Table_A attachment from (name, value, description) tuples. Any other
        /// tableName returns without writing anything. Existing rows are not deleted first, so
        /// calling this twice stores duplicates.
        /// </summary>
        public void SaveAttachmentInShortTableFromDictionary(ZalcznikiType typ,long TREk_1_ID,string tableName, List<Tuple<string,string,string>>dane)
        {
            // Only the three-column Table_A layout matches the three tuple items, so other tables
            // are ignored.
            if (tableName != "Table_A") return;
            foreach(var o in dane)
            {
                using (SQLiteCommand insN = new SQLiteCommand())
                {
                    insN.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,`SET_Value1`,`SET_Value2`,`SET_Value3`)";
                    string SET_Name = o.Item1;
                    string SET_Value = o.Item2;
                    string SET_Description = o.Item3;
                    insN.CommandText += " VALUES (@SET_Key,";
                    insN.Parameters.Add("@SET_Key", DbType.String);
                    // Every tuple is written under the same exact key, so LoadAttachmentDataTable
                    // with Table_A returns them together with any rows already stored.
                    insN.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID.ToString() + "." + tableName;
                    insN.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3)";

                    // Each value is cut to its first 256 characters before use. For example, a
                    // 300-character name is stored as characters 0 to 255, and the parameter size
                    // equals the cut length.
                    if (SET_Name.Length > 256) SET_Name = SET_Name.Substring(0, 256);
                    insN.Parameters.Add("@SET_Value1", DbType.String, SET_Name.Length);
                    insN.Parameters["@SET_Value1"].Value = SET_Name;
                    if (SET_Value.Length > 256) SET_Value = SET_Value.Substring(0, 256);
                    insN.Parameters.Add("@SET_Value2", DbType.String, SET_Value.Length);
                    insN.Parameters["@SET_Value2"].Value = SET_Value;
                    if (SET_Description.Length > 256) SET_Description = SET_Description.Substring(0, 256);
                    insN.Parameters.Add("@SET_Value3", DbType.String, SET_Description.Length);
                    insN.Parameters["@SET_Value3"].Value = SET_Description;

                    // The result of the insert is not checked. The loop continues and the protocol
                    // is marked modified either way.
                    owner.WykonajPolecenie(insN, null);
                    owner.isModified = true;
                }
            }
        }

        /// <summary>
        /// Replaces a tabular attachment. It removes the old rows for the exact key, then inserts
        /// one SettingShortTable row per live DataTable row, mapping the columns according to
        /// tableName. If the delete fails, nothing is inserted and the old data stays.
        /// </summary>
        public void SaveAttachmentDataTable(ZalcznikiType typ, int TREk_1_ID, string tableName, DataTable tabela)
        {
            // For Zalacznik5 and Zalacznik9, this delete call removes the row's element from the
            // protocol tables and returns true instead of deleting by key.
            if (!DeleteAttachment(typ, TREk_1_ID, tableName)) return;
            {
                // A null table still lets the delete run, so passing null clears the stored rows
                // and writes nothing.
                if (tabela != null)
                    for (int i = 0; i < tabela.Rows.Count; i++)
                    {
                        // Rows marked Deleted are skipped both because they should not be stored
                        // and because reading the fields of a deleted DataRow throws.
                        if (tabela.Rows[i].RowState != DataRowState.Deleted)
                        {
                            using (SQLiteCommand insN = new SQLiteCommand())
                            {
                                insN.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,";
                                // Picks the column list for this table. The VALUES list built
                                // below must name the same number of parameters.
                                switch (tableName)
                                {
                                    case "Table_A":
                                    case "TableAttachmentsImage":
                                    case "AttachmentControl":
                                        insN.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`)";
                                        break;
                                    case "Table_B":
                                        insN.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`)";
                                        break;
                                    case "Table_C":
                                        insN.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`,`SET_Value5`)";
                                        break;
                                    case "ZALACZNIK_6_Table1":
                                        insN.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`)";
                                        break;
                                }
                                insN.CommandText += " VALUES (@SET_Key,";
                                insN.Parameters.Add("@SET_Key", DbType.String);
                                // All rows of one table share this exact key, which is the same
                                // one that LoadAttachmentDataTable queries and that
                                // DeleteAttachment with tableName removes.
                                insN.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID.ToString() + "." + tableName;
                                switch (tableName)
                                {
                                    case "Table_A":
                                        insN.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3)";

                                        // Text longer than 256 characters is cut both in the
                                        // caller's DataRow and in the parameter. The truncation
                                        // therefore changes the DataTable passed in, and the
                                        // displayed data matches what was stored.
                                        if (tabela.Rows[i]["A_Name"].ToString().Length > 256) tabela.Rows[i]["A_Name"] = tabela.Rows[i]["A_Name"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value1", DbType.String, tabela.Rows[i]["A_Name"].ToString().Length);
                                        insN.Parameters["@SET_Value1"].Value = tabela.Rows[i]["A_Name"].ToString();
                                        if (tabela.Rows[i]["A_Value"].ToString().Length > 256) tabela.Rows[i]["A_Value"] = tabela.Rows[i]["A_Value"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value2", DbType.String, tabela.Rows[i]["A_Value"].ToString().Length);
                                        insN.Parameters["@SET_Value2"].Value = tabela.Rows[i]["A_Value"].ToString();
                                        if (tabela.Rows[i]["A_Description"].ToString().Length > 256) tabela.Rows[i]["A_Description"] = tabela.Rows[i]["A_Description"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value3", DbType.String, tabela.Rows[i]["A_Description"].ToString().Length);
                                        insN.Parameters["@SET_Value3"].Value = tabela.Rows[i]["A_Description"].ToString();

                                        break;
                                    case "Table_B":
                                        insN.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4)";

                                        if (tabela.Rows[i]["B_Name"].ToString().Length > 256) tabela.Rows[i]["B_Name"] = tabela.Rows[i]["B_Name"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value1", DbType.String, tabela.Rows[i]["B_Name"].ToString().Length);
                                        insN.Parameters["@SET_Value1"].Value = tabela.Rows[i]["B_Name"].ToString();
                                        if (tabela.Rows[i]["B_Dobor"].ToString().Length > 256) tabela.Rows[i]["B_Dobor"] = tabela.Rows[i]["B_Dobor"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value2", DbType.String, tabela.Rows[i]["B_Dobor"].ToString().Length);
                                        insN.Parameters["@SET_Value2"].Value = tabela.Rows[i]["B_Dobor"].ToString();
                                        if (tabela.Rows[i]["B_Montaz"].ToString().Length > 256) tabela.Rows[i]["B_Montaz"] = tabela.Rows[i]["B_Montaz"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value3", DbType.String, tabela.Rows[i]["B_Montaz"].ToString().Length);
                                        insN.Parameters["@SET_Value3"].Value = tabela.Rows[i]["B_Montaz"].ToString();
                                        if (tabela.Rows[i]["B_Description"].ToString().Length > 256) tabela.Rows[i]["B_Description"] = tabela.Rows[i]["B_Description"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value4", DbType.String, tabela.Rows[i]["B_Description"].ToString().Length);
                                        insN.Parameters["@SET_Value4"].Value = tabela.Rows[i]["B_Description"].ToString();
                                        break;
                                    case "Table_C":
                                        insN.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4,@SET_Value5)";

                                        if (tabela.Rows[i]["C_Name"].ToString().Length > 256) tabela.Rows[i]["C_Name"] = tabela.Rows[i]["C_Name"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value1", DbType.String, tabela.Rows[i]["C_Name"].ToString().Length);
                                        insN.Parameters["@SET_Value1"].Value = tabela.Rows[i]["C_Name"].ToString();
                                        if (tabela.Rows[i]["C_Obecnosc"].ToString().Length > 256) tabela.Rows[i]["C_Obecnosc"] = tabela.Rows[i]["C_Obecnosc"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value2", DbType.String, tabela.Rows[i]["C_Obecnosc"].ToString().Length);
                                        insN.Parameters["@SET_Value2"].Value = tabela.Rows[i]["C_Obecnosc"].ToString();
                                        if (tabela.Rows[i]["C_Umiejscowienie"].ToString().Length > 256) tabela.Rows[i]["C_Umiejscowienie"] = tabela.Rows[i]["C_Umiejscowienie"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value3", DbType.String, tabela.Rows[i]["C_Umiejscowienie"].ToString().Length);
                                        insN.Parameters["@SET_Value3"].Value = tabela.Rows[i]["C_Umiejscowienie"].ToString();
                                        if (tabela.Rows[i]["C_Sformulowanie"].ToString().Length > 256) tabela.Rows[i]["C_Sformulowanie"] = tabela.Rows[i]["C_Sformulowanie"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value4", DbType.String, tabela.Rows[i]["C_Sformulowanie"].ToString().Length);
                                        insN.Parameters["@SET_Value4"].Value = tabela.Rows[i]["C_Sformulowanie"].ToString();
                                        if (tabela.Rows[i]["C_Description"].ToString().Length > 256) tabela.Rows[i]["C_Description"] = tabela.Rows[i]["C_Description"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value5", DbType.String, tabela.Rows[i]["C_Description"].ToString().Length);
                                        insN.Parameters["@SET_Value5"].Value = tabela.Rows[i]["C_Description"].ToString();                                      
                                        break;
                                    case "ZALACZNIK_6_Table1":
                                        insN.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4)";

                                        if (tabela.Rows[i]["COL_Lp"].ToString().Length > 256) tabela.Rows[i]["COL_Lp"] = tabela.Rows[i]["COL_Lp"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value1", DbType.String, tabela.Rows[i]["COL_Lp"].ToString().Length);
                                        insN.Parameters["@SET_Value1"].Value = tabela.Rows[i]["COL_Lp"].ToString();
                                        if (tabela.Rows[i]["COL_Name"].ToString().Length > 256) tabela.Rows[i]["COL_Name"] = tabela.Rows[i]["COL_Name"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value2", DbType.String, tabela.Rows[i]["COL_Name"].ToString().Length);
                                        insN.Parameters["@SET_Value2"].Value = tabela.Rows[i]["COL_Name"].ToString();
                                        if (tabela.Rows[i]["COL_State"].ToString().Length > 256) tabela.Rows[i]["COL_State"] = tabela.Rows[i]["COL_State"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value3", DbType.String, tabela.Rows[i]["COL_State"].ToString().Length);
                                        insN.Parameters["@SET_Value3"].Value = tabela.Rows[i]["COL_State"].ToString();
                                        if (tabela.Rows[i]["COL_Evaluate"].ToString().Length > 256) tabela.Rows[i]["COL_Evaluate"] = tabela.Rows[i]["COL_Evaluate"].ToString().Substring(0, 256);
                                        insN.Parameters.Add("@SET_Value4", DbType.String, tabela.Rows[i]["COL_Evaluate"].ToString().Length);
                                        insN.Parameters["@SET_Value4"].Value = tabela.Rows[i]["COL_Evaluate"].ToString();

                                        break;
                                    case "TableAttachmentsImage":
                                    case "AttachmentControl":
                                        insN.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3)";

                                        // Image rows are neither truncated nor given a parameter
                                        // size, so long image text is stored in full.
                                        insN.Parameters.Add("@SET_Value1", DbType.String);
                                        insN.Parameters["@SET_Value1"].Value = tabela.Rows[i]["Name"].ToString();
                                        insN.Parameters.Add("@SET_Value2", DbType.String);
                                        insN.Parameters["@SET_Value2"].Value = tabela.Rows[i]["Image"].ToString();
                                        insN.Parameters.Add("@SET_Value3", DbType.String);
                                        insN.Parameters["@SET_Value3"].Value = tabela.Rows[i]["Description"].ToString();
                                        break;
                                }
                                // The insert result is ignored, and isModified is set after every
                                // row, whether or not it was written.
                                owner.WykonajPolecenie(insN, null);
                                owner.isModified = true;
                            }
                        }
                    }
            }
        }
        /// <summary>
        /// Records an undo point when undoText is non-empty, then saves the entries through the
        /// three-argument overload.
        /// </summary>
        public void SaveAttachmentDictionary(ZalcznikiType typ, int TREk_1_ID, Dictionary<string, string> dane, string undoText)
        {
            if (!string.IsNullOrEmpty(undoText)) owner.UNDOSetNewPoint(undoText);
            SaveAttachmentDictionary(typ, TREk_1_ID, dane);
        }
        /// <summary>
        /// Writes each dictionary entry as its own settings key,
        /// ZALACZNIK.&lt;kind&gt;.&lt;id&gt;.&lt;entry key&gt;, which LoadAttachmentDictionary
        /// later collects by prefix. Entries absent from the dictionary keep their stored values.
        /// </summary>
        public void SaveAttachmentDictionary(ZalcznikiType typ, int TREk_1_ID, Dictionary<string, string> dane)
        {
            foreach (KeyValuePair<string, string> a in dane)
            {
                // Each old value is deleted by exact key (flag false) before the new one is
                // written. If the owner reports that the delete failed, that entry is not saved
                // and the loop moves on to the next one.
                if (owner.SettingStringDelete(Key + typ.ToString() + "." + TREk_1_ID.ToString() + "." + a.Key, false))
                    owner.SettingShortStringZapisz(Key + typ.ToString() + "." + TREk_1_ID.ToString() + "." + a.Key, a.Value);
            }
        }

        /// <summary>
        /// Removes every stored part of one attachment for a row. Zalacznik5 and Zalacznik9 go
        /// through Program.protokol's TableAndProtocolElements, and the other kinds delete every
        /// settings key under the kind and row prefix. Exceptions are logged and turned into false.
        /// </summary>
        public bool DeleteAttachment(ZalcznikiType typ, long TREk_1_ID)
        {
            try
            {
                switch (typ)
                {
                    // The element is deleted from ZalacznikE and true is returned without any
                    // result check, so only an exception makes this path return false.
                    case ZalcznikiType.Zalacznik5:
                        Program.protokol.TableAndProtocolElements.DeleteElement(TREk_1_ID, TableAndElements.ZalacznikE);
                        return true;
                    case ZalcznikiType.Zalacznik9:
                        Program.protokol.TableAndProtocolElements.DeleteElement(TREk_1_ID, TableAndElements.ZalacznikK);
                        return true;
                    default:
                        SQLiteCommand com = new SQLiteCommand();
                        // Removes every SettingShortTable row whose key starts with the kind and
                        // row prefix, covering both table rows and single-value entries. The
                        // result of this statement is not used.
                        com.CommandText += "DELETE FROM `SettingShortTable` WHERE `SET_Key` LIKE '" + Key + typ.ToString() + "." + TREk_1_ID.ToString() + ".%'";
                        owner.ExecuteNonQuery(com);
                        com.Dispose();
                        // The method's result comes from this second prefix delete through the
                        // owner's settings helper, not from the SQL statement above.
                        return owner.SettingStringDelete(Key + typ.ToString() + "." + TREk_1_ID.ToString() + ".%", true);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the method then falls through to return false.
                Logger.WriteError("DeleteAttachment(): " + ex.Message, true);
            }
            return false;

        }
        /// <summary>
        /// Deletes one table of an attachment by exact key, leaving the attachment's other keys in
        /// place. SaveAttachmentDataTable relies on its result to decide whether to insert.
        /// Zalacznik5 and Zalacznik9 instead remove the whole protocol element and always return
        /// true.
        /// </summary>
        public bool DeleteAttachment(ZalcznikiType typ, int TREk_1_ID, string tableName)
        {
            try
            {
                switch (typ)
                {
                    case ZalcznikiType.Zalacznik5:
                        Program.protokol.TableAndProtocolElements.DeleteElement(TREk_1_ID, TableAndElements.ZalacznikE);
                        return true;
                    case ZalcznikiType.Zalacznik9:
                        Program.protokol.TableAndProtocolElements.DeleteElement(TREk_1_ID, TableAndElements.ZalacznikK);
                        return true;
                    default:
                        SQLiteCommand com = new SQLiteCommand();
                        // The table name is written directly after FROM, and the key is bound as a
                        // parameter.
                        com.CommandText += "DELETE FROM" +
                            "`SettingShortTable` WHERE `SET_Key`=@SET_Key";
                        com.Parameters.Add("@SET_Key", DbType.String);
                        com.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID.ToString() + "." + tableName;
                        // The owner's ExecuteNonQuery result becomes the method's result, so a
                        // failed delete stops the caller from saving.
                        bool ret = owner.ExecuteNonQuery(com);
                        com.Dispose();
                        com = null;
                        return ret;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false, which makes
                // SaveAttachmentDataTable skip its inserts.
                Logger.WriteError("DeleteAttachment(): " + ex.Message, true);
                return false;
            }

        }
    }
}
