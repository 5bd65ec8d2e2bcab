/*
 * Maps the protocol's table kinds, named by the TableAndElements enum, onto SQLite tables reached
 * through the owning classProtokol. It upgrades their columns, loads rows, and inserts, updates,
 * deletes and moves rows for one tree element, whose id is kept in TAB_TreID and whose row order
 * is kept in TAB_Index. Column layout and captions are read from the owner's settings under
 * 'table.column.key' names; LoadColumnsOptions turns them into ColumnSetup lists and LoadColumns
 * turns those into DataGridView columns. Most write methods set owner.isModified and pass undo
 * text to the owner. The constructor builds grupyPomiarow, and combo-box lookup tables are cached
 * in one static dictionary shared by all instances.
 */
using BraroRa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using EvvoZa.DastawcyDanych.BazaDanych;
using EvvoZa.Wydruk.WzorceTabel;
using EvvoZa.DastawcyDanych.Protocol.Table;

namespace EvvoZa.DastawcyDanych.Protocol
{
    /// <summary>
    /// One instance serves one classProtokol owner. Every query runs through that owner's
    /// connection and its Execute, ExecuteNonQuery and ExecuteScalar helpers, and settings are read
    /// from and written to owner.ustawienia.
    /// </summary>
    internal class ProtocolClassTableAndElements
    {
        /// <summary>
        /// Lookup tables for combo-box columns, keyed by language-file section name. The field is
        /// static, so each section is read once per process and shared by all instances. Nothing in
        /// this class removes entries, so a section that changes later is not read again. Callers
        /// only ever receive copies of the cached tables.
        /// </summary>
        private static Dictionary<string, DataTable> tabeleComboBox = new Dictionary<string, DataTable>();

        #region Definicje

        #region TableAndElements

        /// <summary>
        /// Returns the enum member name, which is also the SQLite table name used by every query
        /// here. Enum.GetName returns null for a value that has no named member.
        /// </summary>
        internal static string TableName(Protocol.TableAndElements element)
        {
            return Enum.GetName(typeof(Protocol.TableAndElements), element);
        }

        /// <summary>
        /// Picks the table kinds used for measurement grouping and for the default comment scan.
        /// The kinds come back in the order Enum.GetValues yields them.
        /// </summary>
        internal static Protocol.TableAndElements[] GetOnlyTable()
        {
            List<TableAndElements> tab = new List<TableAndElements>();
            foreach (TableAndElements t in Enum.GetValues(typeof(TableAndElements)))
            {
                // Keeps a member when its integer value is 3 to 39 or 50 and above. For example,
                // 2, 40 and 49 are dropped, while 3, 39 and 50 are kept.
                if ((int)t > 2 && ((int)t < 40 || (int)t > 49))
                {
                    tab.Add(t);
                }
            }
            return tab.ToArray();
        }

        /// <summary>
        /// Set once by the constructor. Every query uses this owner's connection, settings, undo
        /// list and isModified flag.
        /// </summary>
        private classProtokol owner = null;
        /// <summary>
        /// Section name in the interface language file that holds the default titles and
        /// descriptions of table kinds.
        /// </summary>
        private const string Key = "TableAndElements";

        /// <summary>
        /// Pairs each attachment table kind with its ZalcznikiType by a fixed case, not by name. So
        /// ZalacznikA becomes Ogledziny, ZalacznikK becomes Zalacznik9 and ZalacznikI becomes
        /// Zalacznikelv.
        /// </summary>
        internal static ZalcznikiType ConvertToZalacznikTyp(TableAndElements typ)
        {
            
            switch (typ)
            {
                case TableAndElements.ZalacznikA:
                    return ZalcznikiType.Ogledziny;
                case TableAndElements.ZalacznikB:
                    return ZalcznikiType.Zalacznik2;
                case TableAndElements.ZalacznikC:
                    return ZalcznikiType.Zalacznik3;
                case TableAndElements.ZalacznikD:
                    return ZalcznikiType.Zalacznik4;
                case TableAndElements.ZalacznikE:
                    return ZalcznikiType.Zalacznik5;
                case TableAndElements.ZalacznikF:
                    return ZalcznikiType.Zalacznik6;
                case TableAndElements.ZalacznikG:
                    return ZalcznikiType.Zalacznik7;
                case TableAndElements.ZalacznikH:
                    return ZalcznikiType.Zalacznik8;
                case TableAndElements.ZalacznikK:
                    return ZalcznikiType.Zalacznik9;
                case TableAndElements.ZalacznikI:
                    return ZalcznikiType.Zalacznikelv;
                case TableAndElements.PVM_Cat2:
                    return ZalcznikiType.PVM_Cat2;
                // Every other kind, including the ordinary measurement tables, yields
                // ZalcznikiType.Empty.
                default:
                    return ZalcznikiType.Empty;
            }
        }
        #endregion

        #endregion

        #region ProtocolClassTableAndObject(classProtokol _owner)

        /// <summary>
        /// Konstruktor klasy ProtocolClassTableAndObject z ustawieniem wartości zmiennej owner.
        /// </summary>
        /// <param name="_owner">Wskaźnik na właściciela klasy (classProtokol).</param>
        public ProtocolClassTableAndElements(classProtokol _owner)
        {
            owner = _owner;
            // Builds grupyPomiarow from the program-wide default settings. It does not read owner,
            // so running it before the null check below cannot fail on a null owner.
            PrepareProtocolGroup();
            // A null owner is rejected here because every other method of the class dereferences
            // it.
            if (owner == null) { throw new Exception("ProtocolClassTableAndObject:Owner is null!"); }
        }

        #endregion

        #region Update

        #region UpdateTree(int currentVersion)

        /// <summary>
        /// Aktualizuje strukturę tabeli drzewa obiektów do aktualnej wersji.
        /// </summary>
        /// <param name="currentVersion">Bieżąca wersja bazy danych.</param>
        /// <returns>
        /// True, jeśli aktualizacja zakończyła się powodzeniem, false w przeciwnym przypadku.
        /// </returns>
        internal bool UpdateTree(int currentVersion)
        {
            try
            {
                // Databases below version 2 get the TRE_ShortName column in the Tree table. At
                // version 2 or above nothing changes and the method returns true.
                if (currentVersion < 2)
                {
                    this.AddColumn("Tree", "TRE_ShortName", "TEXT");
                    this.owner.isModified = true;
                }
            }
            catch (Exception)
            {
                // AddColumn catches its own errors, so false comes back only when something
                // outside it throws, such as setting isModified on the owner.
                return false;
            }
            return true;
        }

        #endregion

        #region UpdateStructure(int currentversion)

        /// <summary>
        /// Metoda odpowiedzialna za aktualizację struktury bazy danych do aktualnej wersji na podstawie przekazanej wersji bieżącej.
        /// </summary>
        /// <param name="currentVersion">Bieżąca wersja bazy danych.</param>
        /// <returns>
        /// True, jeśli aktualizacja zakończyła się powodzeniem, false w przeciwnym przypadku.
        /// </returns>
        internal bool UpdateStructure(int currentVersion)
        {
            // Only version 0 is upgraded here. Any other version returns true without touching the
            // database.
            switch (currentVersion)
            {
                case 0:
                    // TableList yields only the kinds that already exist as tables in this file,
                    // so tables that were never created get no upgrade.
                    foreach (TableAndElements table in TableList())
                    {
                        if (TableExists(table))
                        {
                            // Every existing table gets TAB_LinkID and TAB_NameID. If a column is
                            // already present, SQLite rejects the ALTER and AddColumn returns
                            // false without throwing, so a rerun leaves the column as it is.
                            this.AddColumn(table.ToString(), "TAB_LinkID", "TEXT");
                            this.AddColumn(table.ToString(), "TAB_NameID", "TEXT");
                            // Copies the program-wide default ColumnSetup for TAB_NameID into this
                            // protocol's own settings, so the new column has a caption, width and
                            // other display options in this file.
                            ColumnSetup cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_NameID", -1);
                            owner.ustawienia.SetColumnSetup(table, cs);
                            // The stored ColumnList is a newline-separated list of column names.
                            // With an empty column part its key is 'Table..ColumnList'. It is read
                            // and written straight back here; the cases below edit this copy and
                            // store it again.
                            string orygin = LoadTableConfigValue(table.ToString(), "", "ColumnList", "");
                            owner.ustawienia.SetValue(table.ToString() + "..ColumnList", orygin);

                            switch (table)
                            {
                                // Fuse tables get four fuse columns. Each one is added to the
                                // table, given its default setup, and then appended to ColumnList
                                // unless its name already appears there. TableR07, TableR20 and
                                // TableR21 repeat the same block.
                                case TableAndElements.TableR08:
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseName", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseName", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseType", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseType", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseIn", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseIn", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseSetup", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseSetup", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    // updateColumnList appends at the end, so the fuse columns
                                    // follow whatever was listed. For example,
                                    // 'TAB_Symbol\nTAB_Name' becomes
                                    // 'TAB_Symbol\nTAB_Name\nTAB_FuseName\nTAB_FuseType\nTAB_FuseIn\nTAB_FuseSetup'.
                                    orygin = updateColumnList(orygin, "TAB_FuseName");
                                    orygin = updateColumnList(orygin, "TAB_FuseType");
                                    orygin = updateColumnList(orygin, "TAB_FuseIn");
                                    orygin = updateColumnList(orygin, "TAB_FuseSetup");
                                    owner.ustawienia.SetValue(table.ToString() + "..ColumnList", orygin);
                                    break;
                                // Same four fuse columns and ColumnList additions as for TableR08.
                                case TableAndElements.TableR07:
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseName", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseName", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseType", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseType", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseIn", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseIn", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseSetup", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseSetup", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    orygin = updateColumnList(orygin, "TAB_FuseName");
                                    orygin = updateColumnList(orygin, "TAB_FuseType");
                                    orygin = updateColumnList(orygin, "TAB_FuseIn");
                                    orygin = updateColumnList(orygin, "TAB_FuseSetup");
                                    owner.ustawienia.SetValue(table.ToString() + "..ColumnList", orygin);
                                    break;
                                // Same four fuse columns and ColumnList additions as for TableR08.
                                case TableAndElements.TableR20:
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseName", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseName", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseType", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseType", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseIn", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseIn", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseSetup", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseSetup", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    orygin = updateColumnList(orygin, "TAB_FuseName");
                                    orygin = updateColumnList(orygin, "TAB_FuseType");
                                    orygin = updateColumnList(orygin, "TAB_FuseIn");
                                    orygin = updateColumnList(orygin, "TAB_FuseSetup");
                                    owner.ustawienia.SetValue(table.ToString() + "..ColumnList", orygin);
                                    break;
                                // Same four fuse columns and ColumnList additions as for TableR08.
                                case TableAndElements.TableR21:
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseName", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseName", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseType", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseType", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseIn", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseIn", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseSetup", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseSetup", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    orygin = updateColumnList(orygin, "TAB_FuseName");
                                    orygin = updateColumnList(orygin, "TAB_FuseType");
                                    orygin = updateColumnList(orygin, "TAB_FuseIn");
                                    orygin = updateColumnList(orygin, "TAB_FuseSetup");
                                    owner.ustawienia.SetValue(table.ToString() + "..ColumnList", orygin);
                                    break;
                                case TableAndElements.TableR06:
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_I", -1);
                                    this.AddColumn(table.ToString(), "TAB_I", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    // TAB_I is placed directly after TAB_Ra instead of at the end:
                                    // Replace turns 'TAB_Ra' into 'TAB_Ra\nTAB_I'. The Contains
                                    // check stops a second run from inserting it again. If TAB_Ra
                                    // is not listed, Replace changes nothing and TAB_I stays out
                                    // of the list.
                                    if (!orygin.Contains("TAB_I"))
                                    {
                                        orygin = orygin.Replace("TAB_Ra", "TAB_Ra\nTAB_I");
                                    }
                                    owner.ustawienia.SetValue(table.ToString() + "..ColumnList", orygin);
                                    break;
                                case TableAndElements.TableR18:
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_Uiso", -1);
                                    this.AddColumn(table.ToString(), "TAB_Uiso", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseName", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseName", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseType", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseType", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseIn", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseIn", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    cs = Program.bazaDanych.defaultProtocolSetting.GetColumnSetup(table.ToString(), "TAB_FuseSetup", -1);
                                    this.AddColumn(table.ToString(), "TAB_FuseSetup", "TEXT");
                                    owner.ustawienia.SetColumnSetup(table, cs);
                                    // TAB_Uiso is placed right after TAB_Ra by the same Replace
                                    // used for TAB_I in TableR06. The four fuse columns then go to
                                    // the end through updateColumnList.
                                    orygin = orygin.Replace("TAB_Ra", "TAB_Ra\nTAB_Uiso");
                                    orygin = updateColumnList(orygin, "TAB_FuseName");
                                    orygin = updateColumnList(orygin, "TAB_FuseType");
                                    orygin = updateColumnList(orygin, "TAB_FuseIn");
                                    orygin = updateColumnList(orygin, "TAB_FuseSetup");
                                    owner.ustawienia.SetValue(table.ToString() + "..ColumnList", orygin);
                                    break;
                                // TableR19, like every kind without a case here, gets only the two
                                // columns added above the switch.
                                case TableAndElements.TableR19:

                                    break;
                            }
                            // Set for every existing table visited, whether or not any ALTER
                            // succeeded.
                            this.owner.isModified = true;
                        }
                    }
                    break;
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Appends columnName on a new line unless the list text already contains it anywhere. For
        /// 'A\nB' and 'C' it returns 'A\nB\nC'. For an empty list it returns '\nC', whose blank
        /// first entry is skipped by the column loaders through IsNullOrEmpty. A null list throws
        /// on Contains.
        /// </summary>
        private string updateColumnList(string odp, string columnName)
        {
            if (!odp.Contains(columnName))
            {
                return odp += "\n" + columnName;
            }
            return odp;
        }

        /// <summary>
        /// Dodaje nową kolumnę do tabeli w bazie danych.
        /// </summary>
        /// <param name="table">Nazwa tabeli.</param>
        /// <param name="column">Nazwa kolumny.</param>
        /// <param name="type">Typ kolumny.</param>
        /// <returns>
        /// True, jeśli dodanie kolumny zakończyło się powodzeniem, false w przeciwnym przypadku.
        /// </returns>
        public bool AddColumn(string table, string column, string type)
        {
            try
            {
                SQLiteCommand sqlite_cmd;
                sqlite_cmd = new SQLiteCommand();
                sqlite_cmd.Connection = this.owner.Conneciton;
                // Table and column names are quoted with backticks. The type is appended as SQLite
                // type text, such as TEXT, which every caller in this class passes.
                sqlite_cmd.CommandText = "ALTER TABLE `" + table + "` ADD COLUMN `" + column + "` " + type + ";";
                bool w = this.owner.ExecuteNonQuery(sqlite_cmd);
                // Only a successful ALTER sets isModified. A false result or any exception, such
                // as one for a duplicate column, returns false and leaves the flag unchanged.
                if (w) { this.owner.isModified = true; }
                sqlite_cmd.Dispose();
                return w;
            }
            catch (Exception)
            { }
            return false;
        }

        /// <summary>
        /// Tworzy nowe wersje danych na podstawie danych starych każdego elementu.
        /// </summary>
        /// <returns>True, jeśli operacja zakończyła się powodzeniem, false w przeciwnym przypadku.</returns>
        public bool CreateNewFromOld()
        {
            // For each table whose kind names columns to clear, copies the current values of those
            // columns on test rows into a text column TAB_Old as 'Header = value' lines. It then
            // blanks those columns. The same command object is reused for every statement, inside
            // one transaction opened and closed with plain SQL.
            SQLiteCommand sqlite_cmd = new SQLiteCommand();
            // rozpoczeica nowej transakcji
            sqlite_cmd.CommandText = "BEGIN TRANSACTION;";
            // SQLite transactions belong to a connection, so the statements below fall inside this
            // one only when owner.ExecuteNonQuery runs them on the same connection as this BEGIN.
            owner.ExecuteNonQuery(sqlite_cmd);
            // tworzenie nowej wersji oznaczania  
            // pobiranei listy kolumn do usunięcia
            foreach (Protocol.TableAndElements table in TableList())
            {
                // Kinds with no columns to clear (a null or empty array) are left untouched.
                string[] column = Table.ProtocolTableBase.ColumnToClearWheCreateNewFromOld(table);
                if (column != null && column.Length > 0)
                {
                    // When TAB_Old is missing it is added and appended to ColumnList. When it
                    // already exists from an earlier run, only the data is read again. The new
                    // description then replaces the old TAB_Old text of every row that gets a
                    // non-empty description; other rows keep their old text.
                    DataTable Dane = new DataTable();
                    // Definicja nowej kolumny
                    if (!columnExists(table.ToString(), "TAB_Old"))
                    {
                        // Dodawanie kolumny na nowe dane
                        sqlite_cmd.CommandText = "ALTER TABLE `" + table.ToString() + "` ADD 'TAB_Old' TEXT";
                        owner.ExecuteNonQuery(sqlite_cmd);

                        // pobranie danych z tabeli
                        sqlite_cmd.CommandText = "SELECT * FROM `" + table.ToString() + "` WHERE `TAB_RowTyp`=" + ((int)ProtocolTableBase.rowType.TestRow).ToString();
                        // Only test rows (TAB_RowTyp equal to TestRow) are read, so title and
                        // other rows never get TAB_Old text.
                        owner.Execute(sqlite_cmd, Dane);

                        // dodanie kolumny starego oznaczania
                        string listaKolumn = LoadTableConfigValue(table.ToString(), "", "ColumnList", "");
                        // TAB_Old goes to the end of the column list. A missing list becomes
                        // '\nTAB_Old', whose blank first entry the loaders skip.
                        listaKolumn = listaKolumn + "\nTAB_Old";
                        owner.ustawienia.SetValue(table.ToString() + "..ColumnList", listaKolumn);
                    }
                    else
                    {
                        // pobranie danych z tabeli
                        sqlite_cmd.CommandText = "SELECT * FROM `" + table.ToString() + "` WHERE `TAB_RowTyp`=" + ((int)ProtocolTableBase.rowType.TestRow).ToString();
                        owner.Execute(sqlite_cmd, Dane);
                    }

                    // przygotownaoe wyliczenia
                    List<ColumnSetup> listCol = LoadColumnsOptions(table);

                    // dodanie informacji o starych statusach
                    ColumnSetup newColumnOld = new ColumnSetup();
                    newColumnOld.canEdit = false;
                    newColumnOld.columnName = "TAB_Old";
                    newColumnOld.dataSource = null;
                    // The caption and hint come from the 'Other' language section. They fall back
                    // to the column name and to an empty hint.
                    newColumnOld.headerText = newColumnOld.text = Program.Lang.ReadStringFromValue("Other", "TAB_Old", "value", "TAB_Old");
                    newColumnOld.hint = Program.Lang.ReadStringFromValue("Other", "TAB_Old", "hint", "");
                    // Places TAB_Old one position after the last entry of listCol as sorted by
                    // LoadColumnsOptions. listCol must not be empty, or indexing Count - 1 throws.
                    newColumnOld.index = listCol[listCol.Count - 1].index + 1;
                    newColumnOld.lockStatus = 1;
                    newColumnOld.print = true;
                    newColumnOld.printLegend = true;
                    newColumnOld.typ = ColumnSetup.EnumTypKolumny.Text;
                    newColumnOld.visible = true;
                    // A width of 30 program units, converted to pixels the same way
                    // LoadColumns_old converts stored widths.
                    newColumnOld.width = BraroRaTools.ConvertToPixelX(30);

                    // Stored as a column setup so TAB_Old has a caption, hint and width when the
                    // table is shown or printed.
                    owner.ustawienia.SetColumnSetup(table, newColumnOld);

                    // przetworzenie danych.
                    for (int dr = 0; dr < Dane.Rows.Count; dr++)
                    {
                        string opis = "";
                        for (int cl = 0; cl < column.Length; cl++)
                        {
                            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
                            // A cleared column with no ColumnSetup in listCol contributes nothing
                            // to the description.
                            ColumnSetup cs = listCol.Find(c => c.columnName == column[cl]);
                            if (cs != null)
                            {
                                string k = WzorTabelBase.FormatowanieKomorki(Dane, dr, cs, out sf);
                                if (!string.IsNullOrEmpty(k))
                                {
                                    opis = opis + cs.headerText + " = " + k + "\n";
                                }
                            }
                        }
                        // zapisanie
                        if (!string.IsNullOrEmpty(opis))
                        {
                            // The description goes back to the row it was read from, by its key.
                            sqlite_cmd.CommandText = "UPDATE `" + table.ToString() + "` SET `TAB_Old`=@TAB_Old WHERE `TABk_1_ID`=@TABk_1_ID";
                            // Parameters are cleared before and after because sqlite_cmd is
                            // reused. The blanking UPDATE that follows has no parameters and must
                            // not carry stale ones.
                            sqlite_cmd.Parameters.Clear();
                            sqlite_cmd.Parameters.Add("@TAB_Old", System.Data.DbType.String);
                            sqlite_cmd.Parameters["@TAB_Old"].Value = opis;
                            sqlite_cmd.Parameters.Add("@TABk_1_ID", System.Data.DbType.Int64);
                            sqlite_cmd.Parameters["@TABk_1_ID"].Value = Dane.Rows[dr]["TABk_1_ID"];
                            owner.ExecuteNonQuery(sqlite_cmd);
                            sqlite_cmd.Parameters.Clear();
                        }
                    }

                    // czyszczenie danych
                    sqlite_cmd.CommandText = "UPDATE `" + table.ToString() + "` SET ";

                    // Builds one UPDATE with no WHERE clause that sets each listed column to an
                    // empty string. Every row of the table is blanked, not only the test rows. For
                    // columns A and B the text becomes "UPDATE `T` SET  `A`='', `B`=''" once the
                    // trailing comma is trimmed.
                    for (int i = 0; i < column.Length; i++)
                    {
                        sqlite_cmd.CommandText = sqlite_cmd.CommandText + " `" + column[i] + "`='',";
                    }
                    sqlite_cmd.CommandText = sqlite_cmd.CommandText.TrimEnd(',');
                    // A failed blanking rolls back the whole transaction and returns false,
                    // including work already done on tables handled earlier in this call.
                    if (!this.owner.ExecuteNonQuery(sqlite_cmd))
                    {
                        sqlite_cmd.CommandText = "ROLLBACK TRANSACTION;";
                        owner.ExecuteNonQuery(sqlite_cmd);
                        return false;
                    }
                }
            }
            // Commits all tables processed in the loop and marks the file as changed.
            sqlite_cmd.CommandText = "END TRANSACTION;";
            owner.ExecuteNonQuery(sqlite_cmd);
            owner.isModified = true;

            return true;
        }

        /// <summary>
        /// Sprawdza, czy dana kolumna istnieje w tabeli.
        /// </summary>
        /// <param name="table">Nazwa tabeli.</param>
        /// <param name="column">Nazwa kolumny.</param>
        /// <returns>True, jeśli kolumna istnieje, false w przeciwnym przypadku.</returns>
        public bool columnExists(string table, string column)
        {
            // Locks on the shared connection object, so other code that locks the same object
            // cannot use the connection while this reader is open.
            lock (owner.Conneciton)
            {
                using (var cmd = new SQLiteCommand("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @Table"))
                {
                    cmd.Connection = this.owner.Conneciton;
                    cmd.Parameters.Add("@Table", System.Data.DbType.String, table.Length).Value = table;
                    using (var r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            // Reads the CREATE TABLE text that SQLite keeps in sqlite_master and
                            // checks whether the column name occurs anywhere in it. A table that
                            // does not exist gives false.
                            return r.GetString(0).IndexOf(column) > -1;
                        }
                        else return false;
                    }
                }
            }
        }
        /// <summary>
        /// Sprawdza, czy dana kolumna istnieje w tabeli.
        /// </summary>
        /// <param name="table">Nazwa tabeli.</param>
        /// <param name="column">Nazwa kolumny.</param>
        /// <returns>True, jeśli kolumna istnieje, false w przeciwnym przypadku.</returns>
        public bool columnExists(TableAndElements table, string column)
        {
            lock (owner.Conneciton)
            {
                using (var cmd = new SQLiteCommand("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @Table"))
                {
                    cmd.Connection = this.owner.Conneciton;
                    cmd.Parameters.Add("@Table", System.Data.DbType.String, table.ToString().Length).Value = table;
                    using (var r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                        {
                            return r.GetString(0).IndexOf(column) > 0;
                        }
                        else return false;
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Ustawienia

        /// <summary>
        /// Pobiera tytuł dla danego elementu z obiektu klasy TableAndElements.
        /// </summary>
        /// <param name="element">Element, dla którego pobierany jest tytuł.</param>
        /// <returns>
        /// Tytuł dla danego elementu.
        /// </returns>
        internal string TableAndObjectElements_Title(Protocol.TableAndElements element)
        {
            // Looks up the title in three layers: this protocol's settings, then the user's
            // program-wide settings, then the language file under section Key, where the member
            // name is the last fallback. For ZalacznikA the settings key is
            // 'TableAndElements.ZalacznikA.Title'. An empty string at any layer counts as missing.
            string key = "TableAndElements." + Enum.GetName(typeof(Protocol.TableAndElements), element) + ".Title";
            string wartosc = owner.ustawienia.GetValue(key);
            if (string.IsNullOrEmpty(wartosc))
            {
                wartosc = Program.bazaDanych.userProgramSetting.GetValue(key, null);
                if (string.IsNullOrEmpty(wartosc))
                {
                    wartosc = Program.interfaceLang.ReadString(Key, Enum.GetName(typeof(Protocol.TableAndElements), element), Enum.GetName(typeof(Protocol.TableAndElements), element));
                }
            }
            return wartosc;
        }

        /// <summary>
        /// Ustawia tytuł dla danego elementu w obiekcie klasy TableAndElements.
        /// </summary>
        /// <param name="element">Element, dla którego ustawiany jest tytuł.</param>
        /// <param name="newTitle">Nowy tytuł do ustawienia.</param>
        internal void TableAndObjectElements_SetTitle(Protocol.TableAndElements element, string newTitle)
        {
            string key = "TableAndElements." + Enum.GetName(typeof(Protocol.TableAndElements), element) + ".Title";
            // Writes only the protocol layer, so the new title takes precedence over the user and
            // language defaults in this protocol only.
            owner.ustawienia.SetValue(key, newTitle);
        }

        /// <summary>
        /// Pobiera opis dla danego elementu w klasie TableAndElements.
        /// </summary>
        /// <param name="element">Element, dla którego pobierany jest opis.</param>
        /// <returns>
        /// Opis dla danego elementu.
        /// </returns>
        internal string TableAndObjectElements_Description(Protocol.TableAndElements element)
        {
            string key = "TableAndElements." + Enum.GetName(typeof(Protocol.TableAndElements), element) + ".Description";
            // Same three-layer fallback as the title. The protocol layer is read through
            // owner.SettingShortStringGet, and the language fallback is the 'description' value of
            // the kind's entry.
            string wartosc = owner.SettingShortStringGet(key, null);
            if (string.IsNullOrEmpty(wartosc))
            {
                wartosc = Program.bazaDanych.userProgramSetting.GetValue(key, null);
                if (string.IsNullOrEmpty(wartosc))
                {
                    wartosc = Program.interfaceLang.ReadStringFromValue(Key, Enum.GetName(typeof(Protocol.TableAndElements), element), "description", Enum.GetName(typeof(Protocol.TableAndElements), element));
                }
            }
            return wartosc;
        }

        #endregion

        #region AddRowInTreeForObject(...) 

        /// <summary>
        /// Sprawdza licznik danych w tabeli dla konkretnego identyfikatora TRE.
        /// </summary>
        /// <param name="element">Protokół element.</param>
        /// <param name="TREk_1_ID">Identyfikator TRE (k_1_ID).</param>
        /// <returns>
        /// Liczba rekordów w tabeli dla danego identyfikatora TRE.
        /// </returns>
        internal int CheckCountDataInTableForTRE_ID(TableAndElements element, long TREk_1_ID)
        {
            try
            {
                // The existence check goes through the global Program.protokol rather than owner.
                // A missing table counts as 0 rows.
                if (!Program.protokol.TableAndProtocolElements.TableExists(element)) { return 0; }
                SQLiteCommand sqlite_cmd = new SQLiteCommand();
                // Counts the rows of one tree element; SQLite accepts == as equality.
                sqlite_cmd.CommandText = " SELECT COUNT(*) FROM `" + TableName(element) + "` WHERE `TAB_TreID`==@TAB_TreID";
                sqlite_cmd.Parameters.Add("@TAB_TreID", System.Data.DbType.Int64);
                sqlite_cmd.Parameters["@TAB_TreID"].Value = TREk_1_ID;
                Object o = owner.ExecuteScalar(sqlite_cmd, true);
                sqlite_cmd.Dispose();
                // The scalar is parsed from its text form into an int. A null or unparsable
                // result, or any exception, gives 0, the same as an empty table.
                if (o != null)
                {
                    if (int.TryParse(o.ToString(), out int i))
                    {
                        return i;
                    }
                }
            }
            catch { }
            return 0;
        }
        #endregion

        #region TableExists(protokolTableAndObject_Tabele tabela)

        /// <summary>
        /// Tworzenie nowej tabeli w bazie danych.
        /// </summary>
        /// <param name="commandText">Tekst polecenia tworzącego tabelę.</param>
        /// <returns>True, jeśli tabela została utworzona pomyślnie, false w przeciwnym przypadku.</returns>
        internal bool CreateTable(string commandText)
        {
            // Runs the given statement text unchanged. Only success sets isModified.
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = new SQLiteCommand();
            sqlite_cmd.CommandText = commandText;
            bool w = this.owner.ExecuteNonQuery(sqlite_cmd);
            if (w) { this.owner.isModified = true; }
            return w;
        }

        /// <summary>
        /// Sprawdza, czy dana tabela istnieje w bazie danych.
        /// </summary>
        /// <param name="tabela">Element tabeli.</param>
        /// <returns>True, jeśli tabela istnieje, false w przeciwnym przypadku.</returns>
        internal bool TableExists(Protocol.TableAndElements tabela)
        {
            try
            {
                SQLiteCommand sqlite_cmd;
                sqlite_cmd = new SQLiteCommand();
                // Looks the name up among the tables listed in sqlite_master. The name is passed
                // as a parameter.
                sqlite_cmd.CommandText = "SELECT `name` FROM `sqlite_master` WHERE `type`='table' AND `name`=@name;";
                sqlite_cmd.Parameters.Add("@name", DbType.String, tabela.ToString().Length);
                sqlite_cmd.Parameters["@name"].Value = tabela.ToString();
                Object o = this.owner.ExecuteScalar(sqlite_cmd);
                sqlite_cmd.Dispose();
                // Compares the returned name exactly with the enum name. Any exception is treated
                // as the table not existing.
                if (o != null && o.ToString() == tabela.ToString()) { return true; }
            }
            catch
            {
            }
            return false;
        }
        #endregion

        #region TableIsEmpty(protokolTableAndObject_Tabele tabela)

        /// <summary>
        /// Sprawdza, czy tabela jest pusta.
        /// </summary>
        /// <param name="tabela">Tabela.</param>
        /// <returns>
        /// True, jeśli tabela jest pusta, false w przeciwnym przypadku.
        /// </returns>
        internal bool TableIsEmpty(Protocol.TableAndElements tabela)
        {
            try
            {
                // A table that does not exist counts as empty and returns true.
                if (TableExists(tabela))
                {
                    SQLiteCommand sqlite_cmd;
                    sqlite_cmd = new SQLiteCommand();
                    sqlite_cmd.CommandText = "SELECT COUNT(*) FROM `" + tabela.ToString() + "`";
                    Object o = this.owner.ExecuteScalar(sqlite_cmd);
                    sqlite_cmd.Dispose();
                    // COUNT(*) comes back as a long. An error, or a result of any other type,
                    // returns false, meaning not empty.
                    if (o is long i) { return (long)i == 0; }
                }
                else { return true; }
            }
            catch
            {
            }
            return false;
        }
        #endregion

        #region GetAllZalaczniki()

        /// <summary>
        /// Pobranie wszystkich załączników z bazy danych.
        /// </summary>
        /// <returns>A ZalcznikiType[] object.</returns>
        internal ZalcznikiType[] GetAllZalaczniki()
        {
            // Collects the attachment kinds that have at least one key in SettingShortString, by
            // matching the second dot-separated part of each key against the ZalcznikiType names.
            // For example, 'x.Zalacznik3.Title' adds Zalacznik3.
            List<ZalcznikiType> odp = new List<ZalcznikiType>();
            try
            {
                using (SQLiteCommand sqlite_cmd = new SQLiteCommand())
                {
                    sqlite_cmd.CommandText = "SELECT `SET_Key` FROM `SettingShortString`";
                    DataTable tabela = new DataTable();

                    owner.Execute(sqlite_cmd, tabela);
                    for (int i = 0; i < tabela.Rows.Count; i++)
                    {
                        string value = tabela.Rows[i].ItemArray[0].ToString();
                        // Keys are expected in "prefix.Name..." form. A key without a dot, or with a
                        // name that is not in the enum (keys of other settings), is skipped.
                        string[] czesci = value.Split('.');
                        if (czesci.Length < 2 || !Enum.IsDefined(typeof(ZalcznikiType), czesci[1])) { continue; }
                        // Only names that start with 'zalacznik' or 'ogledziny', ignoring case,
                        // are kept, so Empty and PVM_Cat2 never appear. Contains keeps each kind
                        // once, in the order the keys are returned. Enum.IsDefined above is
                        // case-sensitive, so the second part must match the enum spelling exactly.
                        if (value.Split('.')[1].StartsWith("zalacznik", StringComparison.OrdinalIgnoreCase) == true && !odp.Contains((ZalcznikiType)Enum.Parse(typeof(ZalcznikiType), value.Split('.')[1]))) { odp.Add((ZalcznikiType)Enum.Parse(typeof(ZalcznikiType), value.Split('.')[1])); ; }
                        else if (value.Split('.')[1].StartsWith("ogledziny", StringComparison.OrdinalIgnoreCase) == true && !odp.Contains((ZalcznikiType)Enum.Parse(typeof(ZalcznikiType), value.Split('.')[1]))) { odp.Add((ZalcznikiType)Enum.Parse(typeof(ZalcznikiType), value.Split('.')[1])); ; }
                    }
                }
            }
            catch (Exception)
            {
            }
            // An exception ends the scan, and the kinds found up to then are still returned.
            return odp.ToArray();
        }
        #endregion

        #region TableList()

        /// <summary>
        /// Zwraca dostępne typy tabel w bazie danych. 
        /// </summary>
        /// <returns>Zwraca tablicę tabel typu TableAndElements.</returns>
        internal Protocol.TableAndElements[] TableList()
        {
            List<Protocol.TableAndElements> odp = new List<Protocol.TableAndElements>();
            try
            {
                SQLiteCommand sqlite_cmd = new SQLiteCommand();
                // Tables are listed sorted by name, so the result follows alphabetical order, not
                // enum order.
                sqlite_cmd.CommandText = "SELECT `name` FROM `sqlite_master` WHERE `type`='table' ORDER BY `name`;";
                DataTable tabela = new DataTable();
                owner.Execute(sqlite_cmd, tabela);
                sqlite_cmd.Dispose();
                for (int i = 0; i < tabela.Rows.Count; i++)
                {
                    string value = tabela.Rows[i]["name"].ToString();
                    // Keeps only table names that are exactly TableAndElements member names
                    // (case-sensitive); every other table in the file is ignored. If the query
                    // fails, the result is empty.
                    if (Enum.IsDefined(typeof(Protocol.TableAndElements), value))
                    {
                        odp.Add((Protocol.TableAndElements)Enum.Parse(typeof(Protocol.TableAndElements), value));
                    }
                }
            }
            catch
            {
            }
            return odp.ToArray();
        }
        #endregion

        #region Table Load

        #region LoadRowsLinkTable(protokolTableAndObject_Tabele element, long TRE_Id)

        /// <summary>
        /// Loads the rows link table.
        /// </summary>
        /// <param name="TRE_Id">The protokol table and object tabele.</param>
        /// <param name="element">The element.</param>
        /// <returns>A DataTable object.</returns>
        internal DataTable LoadRowsLinkTable(Protocol.TableAndElements element, long TRE_Id)

        {
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = new SQLiteCommand();
            // Returns only the row keys of one tree element in TAB_Index order. CAST makes them
            // come back as integers even where they are stored as text.
            sqlite_cmd.CommandText = "SELECT CAST(`TABk_1_ID` AS INTEGER) AS 'TABk_1_ID' FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
            sqlite_cmd.Parameters.Add("@TAB_TreID", System.Data.DbType.Int64);
            sqlite_cmd.Parameters["@TAB_TreID"].Value = TRE_Id;
            DataTable odp = new DataTable();
            this.owner.Execute(sqlite_cmd, odp);
            return odp;
        }

        #endregion

        #region LoadNegativeTable(Protocol.TableAndObject.protokolTableAndObject_Tabele element, long TRE_Id)

        /// <summary>
        /// Ładuje negatywną tabelę.
        /// </summary>
        /// <param name="TRE_Id">Element protokolu.</param>
        /// <param name="element">Obiekt i tabela protokolu.</param>
        /// <returns>Zwraca tabelę DataTable zawierającą negatywne dane z wybranej tabeli.</returns>
        internal DataTable LoadNegativeTable(Protocol.TableAndElements element, long TRE_Id)
        {
            // Returns null in two cases: when the table has no TAB_Evaluate column and when no row
            // matches. Callers therefore test for null, never for an empty table.
            if (!columnExists(element, "TAB_Evaluate")) { return null; }
            SQLiteCommand sqlite_cmd = new SQLiteCommand();
            // Selects all columns of the element's rows whose TAB_Evaluate equals 2, in TAB_Index
            // order.
            sqlite_cmd.CommandText = "SELECT * FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID AND `TAB_Evaluate` = 2 ORDER BY `TAB_Index`";
            sqlite_cmd.Parameters.Add("@TAB_TreID", DbType.Int64);
            sqlite_cmd.Parameters["@TAB_TreID"].Value = TRE_Id;
            DataTable odp = new DataTable();
            this.owner.Execute(sqlite_cmd, odp);
            if (odp.Rows.Count == 0) { return null; }
            return odp;
        }

        #endregion

        #region LoadFullTable(Protocol.TableAndObject.protokolTableAndObject_Tabele element, long TRE_Id)

        /// <summary>
        /// Ładuje całą tabelę dla określonego elementu protokołu i tabeli protokołu.
        /// </summary>
        /// <param name="TRE_Id">Element protokołu.</param>
        /// <param name="element">Obiekt i tabela protokołu.</param>
        /// <returns>Tablica typu <see cref="System.Data.DataTable"/>, zawierająca zawartość wybranej tabeli.</returns>
        internal DataTable LoadFullTable(Protocol.TableAndElements element, long TRE_Id)
        {
            SQLiteCommand sqlite_cmd = new SQLiteCommand();
            // All columns of one tree element's rows in TAB_Index order. An element with no rows
            // gives an empty DataTable, not null.
            sqlite_cmd.CommandText = "SELECT * FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
            sqlite_cmd.Parameters.Add("@TAB_TreID", System.Data.DbType.Int64);
            sqlite_cmd.Parameters["@TAB_TreID"].Value = TRE_Id;
            DataTable odp = new DataTable();
            this.owner.Execute(sqlite_cmd, odp);
            return odp;
        }

        #endregion

        #region LoadRows(protokolTableAndObject_Tabele element, long TRE_Id, int[] tablicaIndexow)

        /// <summary>
        /// Loads the rows.
        /// </summary>
        /// <param name="TRE_Id">The protokol table and object tabele.</param>
        /// <param name="element">The element.</param>
        /// <param name="tablicaIndexow">The tablica indexOw.</param>
        /// <returns>A DataTable object.</returns>
        internal DataTable LoadRows(Protocol.TableAndElements element, long TRE_Id, int[] tablicaIndexow)
        {
            DataTable odp = new DataTable();
            StringBuilder order = new StringBuilder();
            // The key list is written into the SQL directly from the integer array. For keys 3 and
            // 7 the text ends with 'IN (3,7) ORDER BY `TAB_Index`'. An empty array yields 'IN ()',
            // which SQLite accepts and which matches no row.
            order.Append("SELECT * FROM `").Append(element.ToString()).Append("` WHERE `TAB_TreID`=@TAB_TreID AND `TABk_1_ID` IN (");
            for (int i = 0; i < tablicaIndexow.Length; i++)
            {
                if (i > 0) { order.Append(','); }
                order.Append(tablicaIndexow[i].ToString());
            }
            order.Append(") ORDER BY `TAB_Index`");
            SQLiteCommand sqlite_cmd = new SQLiteCommand();
            sqlite_cmd.CommandText = order.ToString();
            sqlite_cmd.Parameters.Add("@TAB_TreID", System.Data.DbType.Int32);
            sqlite_cmd.Parameters["@TAB_TreID"].Value = TRE_Id;
            owner.Execute(sqlite_cmd, odp);
            return odp;
        }

        #endregion

        #region LoadTitleRows(protokolTableAndObject_Tabele element, long TRE_Id, protokolTableTyp titleTypSymbol)

        /// <summary>
        /// Loads the title rows.
        /// </summary>
        /// <param name="TRE_Id">The protokol table and object tabele.</param>
        /// <param name="element">The element.</param>
        /// <returns>A DataTable object.</returns>
        internal DataTable LoadTitleRows(Protocol.TableAndElements element, long TRE_Id, Protocol.Table.ProtocolTableBase.rowType titleTypSymbol)

        {
            DataTable odp = new DataTable();
            // The row-type and index column names come from SpecificColumnNameClass for this kind,
            // while TAB_TreID is written literally. The row type is inlined as its integer value.
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(element);
            string order = "SELECT * FROM `" + element.ToString() + "` WHERE `TAB_TreID`=@TAB_TreID AND `" + specyficzneKolumny.ColumnNameRowTyp + "`=" + ((int)titleTypSymbol).ToString() + " ORDER BY `" + specyficzneKolumny.ColumnNameTAB_Index + "`";
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = new SQLiteCommand();
            sqlite_cmd.CommandText = order;
            sqlite_cmd.Parameters.Add("@TAB_TreID", System.Data.DbType.Int32);
            sqlite_cmd.Parameters["@TAB_TreID"].Value = TRE_Id;
            owner.Execute(sqlite_cmd, odp);
            return odp;
        }

        #endregion

        #region LoadFullTableForSendStrucutre(protokolTableAndObject_Tabele element, long TRE_Id)

        /// <summary>
        /// Ładuje pełną strukturę tabeli dla określonego elementu protokołu i tabeli protokołu.
        /// </summary>
        /// <param name="TRE_Id">Element protokołu.</param>
        /// <param name="element">Obiekt i tabela protokołu.</param>
        /// <returns>Tablica typu <see cref="System.Data.DataTable"/>, zawierająca pełną strukturę wybranej tabeli.</returns>
        internal DataTable LoadFullTableForSendStrucutre(Protocol.TableAndElements element, long TRE_Id)
        {
            SQLiteCommand sqlite_cmd = new SQLiteCommand();
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(element);
            // Returns three columns per row: TAB_RowTyp, plus the kind's own title-text and symbol
            // columns renamed to TAB_Name and TAB_Symbol. Callers thus see the same column names
            // for every kind.
            sqlite_cmd.CommandText = "SELECT `TAB_RowTyp`,`" + specyficzneKolumny.ColumnTitleText + "` AS 'TAB_Name', `" + specyficzneKolumny.ColumnSymbol + "` AS 'TAB_Symbol' FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
            sqlite_cmd.Parameters.Add("@TAB_TreID", System.Data.DbType.Int64);
            sqlite_cmd.Parameters["@TAB_TreID"].Value = TRE_Id;
            DataTable odp = new DataTable();
            this.owner.Execute(sqlite_cmd, odp);
            return odp;
        }



        /// <summary>
        /// TableR07, R08, R20, R21 and R29 have their own FillStatisticForFactura; every other kind
        /// uses ProtocolTableBase. The results are written into the tabela supplied by the caller.
        /// </summary>
        internal void GetStatystykiForFaktura(Protocol.TableAndElements typ, DataTable tabela)
        {
            switch (typ)
            {
                case TableAndElements.TableR07:
                    ProtocolTableR07.FillStatisticForFactura( typ,  tabela);
                    break;
                case TableAndElements.TableR08:
                    ProtocolTableR08.FillStatisticForFactura( typ, tabela);
                    break;
                case TableAndElements.TableR20:
                    ProtocolTableR20.FillStatisticForFactura( typ, tabela);
                    break;
                case TableAndElements.TableR21:
                    ProtocolTableR21.FillStatisticForFactura( typ, tabela); 
                    break;
                case TableAndElements.TableR29:
                    ProtocolTableR29.FillStatisticForFactura(typ, tabela);
                    break;
                default:
                    ProtocolTableBase.FillStatisticForFactura( typ, tabela);
                    break;
            }
        }


        /// <summary>
        /// Same dispatch for protocol statistics. Here TableR28 also has its own handler, while its
        /// invoice statistics above use the base class.
        /// </summary>
        internal void GetStatystykiProtocol(Protocol.TableAndElements typ, DataTable tabela)
        {
            switch (typ)
            {
                case TableAndElements.TableR07:
                    ProtocolTableR07.FillStatisticProtocol(typ, tabela);
                    break;
                case TableAndElements.TableR08:
                    ProtocolTableR08.FillStatisticProtocol(typ, tabela);
                    break;
                case TableAndElements.TableR20:
                    ProtocolTableR20.FillStatisticProtocol(typ, tabela);
                    break;
                case TableAndElements.TableR21:
                    ProtocolTableR21.FillStatisticProtocol(typ, tabela);
                    break;
                case TableAndElements.TableR29:
                    ProtocolTableR29.FillStatisticProtocol(typ, tabela);
                    break;
                case TableAndElements.TableR28:
                    ProtocolTableR28.FillStatisticProtocol(typ, tabela);
                    break;

                default:
                    ProtocolTableBase.FillStatisticProtocol(typ, tabela);
                    break;
            }
        }


        #endregion

        #endregion 

        #region GetColumnList()

        /// <summary>
        /// Pobiera listę kolumn z konfiguracji tabeli protokołu.
        /// </summary>
        /// <param name="table">Nazwa tabeli protokołu.</param>
        /// <returns>Tablica nazw kolumn.</returns>
        internal string[] GetColumnsList(string table)
        {
            // Splits the stored list on '\n'. A missing list gives a single empty entry.
            // Duplicates and blank lines are kept for callers to filter.
            return LoadTableConfigValue(table, "", "ColumnList", "").Split('\n');
        }

        #endregion

        #region tableFunctionControl

        /// <summary>
        /// Function to load table of function in combo.
        /// </summary>
        /// <param name="Name">The name of the function.</param>
        /// <returns>DataTable object.</returns>
        internal DataTable LoadTableFunctionToComboBox(string Name)
        {
            // Builds and caches the table only on the first request for a section; later calls
            // reuse the cache.
            if (!tabeleComboBox.ContainsKey(Name))
            {
                // A Description column is added when item 0 has one, or at the first later item
                // that has one (earlier rows keep it empty).
                Dictionary<string, string> slownik = Program.interfaceLang.langfile.ReadeAllValues(Name, 0);

                DataTable odp = new DataTable();
                // Key holds the item position and Value its text. Description is added only when
                // item 0 or a later item has a description.
                odp.Columns.Add("Key");
                odp.Columns.Add("Value");
                if (slownik.ContainsKey("description"))
                {
                    odp.Columns.Add("Description");
                }
                // Items are read by position, from 0 to count - 1, and Key is that position. A
                // stored combo value is therefore the item's index within the section. A null item
                // adds no row, which leaves a gap in the keys.
                int w = Program.interfaceLang.langfile.GetSectionItemsCount(Name);
                for (int i = 0; i < w; i++)
                {
                    DataRow wiersz = odp.NewRow();
                    Dictionary<string, string> ss = Program.interfaceLang.langfile.ReadeAllValues(Name, i);
                    if (ss != null)
                    {
                        wiersz["Key"] = i;
                        // An item without a 'value' entry makes this indexer throw
                        // KeyNotFoundException.
                        wiersz["Value"] = ss["value"];
                        if (ss.ContainsKey("description"))
                        {
                            if (!odp.Columns.Contains("Description")) { odp.Columns.Add("Description"); }
                            wiersz["Description"] = ss["description"];
                        }
                        odp.Rows.Add(wiersz);
                    }
                }
                // The table is cached only after it has been built in full.
                tabeleComboBox.Add(Name, odp);
            }
            // Each caller gets a copy, so binding or editing the result never changes the cached
            // table.
            return tabeleComboBox[Name].Copy();
        }

        /// <summary>
        /// Gets the value for combo box column.
        /// </summary>
        /// <param name="comboBoxName">The combo box name.</param>
        /// <param name="value">The value.</param>
        /// <returns>A string.</returns>
        internal string GetValueForComboBoxColumn(string comboBoxName, string value)
        {
            // Compares the text of Key with value, so value must be the item index as a string.
            // For example, '2' returns the text of the section's third item. No match returns an
            // empty string.
            DataTable tab = LoadTableFunctionToComboBox(comboBoxName);
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                if (tab.Rows[i]["Key"].ToString() == value) { return tab.Rows[i]["Value"].ToString(); }
            }
            return "";
        }

        /// <summary>
        /// Binds a fresh copy of the lookup. The grid stores Key, the item index, and shows Value.
        /// </summary>
        internal void SetFieldToComboBox(string Name, DataGridViewComboBoxColumn kolumna)
        {
            DataTable tab = LoadTableFunctionToComboBox(Name);
            kolumna.DataSource = tab;
            kolumna.ValueMember = "Key";
            kolumna.DisplayMember = "Value";
        }

        #endregion

        #region LoadColumnsOptions(Protocol.TableAndObject.protokolTableAndObject_Tabele tabela)

        /// <summary>
        /// Loads the column options for the specified table.
        /// </summary>
        /// <param name="table">The protokol table and object tabele.</param>
        /// <returns>A list of ColumnSetup.</returns>
        internal List<ColumnSetup> LoadColumnOptionsInDialog(Protocol.TableAndElements table)
        {
            List<ColumnSetup> odp = new List<ColumnSetup>();

            string tableName = table.ToString();
            // Uses a fixed set of ten system columns instead of the stored ColumnList. Each call
            // to GetColumnSetup gets the current list count, 0 to 9 here.
            string[] kolumny = new string[] { "TABk_1_ID", "TAB_TreID", "TAB_RowTyp", "TAB_Index", "TAB_ImportFrom", "TAB_1", "TAB_LinkID", "TAB_Symbol", "TAB_Name", "TAB_Evaluate" };
            for (int i = 0; i < kolumny.Length; i++)
            {
                if (!string.IsNullOrEmpty(kolumny[i]))
                {
                    ColumnSetup kol = owner.ustawienia.GetColumnSetup(tableName, kolumny[i], odp.Count);
                    odp.Add(kol);
                }
            }

            // Sort uses ColumnSetup's own ordering, so the final order can differ from the array
            // above.
            odp.Sort();
            return odp;
        }

        /// <summary>
        /// Loads the column options for the specified table.
        /// </summary>
        /// <param name="table">The protokol table and object tabele.</param>
        /// <returns>A list of ColumnSetup.</returns>
        internal List<ColumnSetup> LoadColumnsOptions(Protocol.TableAndElements table)
        {
            List<ColumnSetup> odp = new List<ColumnSetup>();

            string tableName = table.ToString();
            // Reads the stored ColumnList, drops duplicate names and skips blank entries, so the
            // count passed to GetColumnSetup counts only real columns. For 'A\nB\nA\n' the columns
            // are A with 0 and B with 1.
            string[] kolumny = GetColumnsList(tableName);
            kolumny = kolumny.Distinct().ToArray();
            for (int i = 0; i < kolumny.Length; i++)
            {
                if (!string.IsNullOrEmpty(kolumny[i]))
                {
                    ColumnSetup kol = owner.ustawienia.GetColumnSetup(tableName, kolumny[i], odp.Count);
                    odp.Add(kol);
                }
            }

            // Sorted by ColumnSetup's own ordering before it is returned; CreateNewFromOld relies
            // on the last entry of this sorted list.
            odp.Sort();
            return odp;
        }

        /// <summary>
        /// Loads the column options for the specified table.
        /// </summary>
        /// <param name="table">The protokol table and object tabele.</param>
        /// <returns>A list of ColumnSetup.</returns>
        internal List<ColumnSetup> LoadColumnsOptions(string table)
        {
            // Same as the enum overload, for a table given by its name.
            List<ColumnSetup> odp = new List<ColumnSetup>();

            string tableName = table;
            string[] kolumny = GetColumnsList(tableName);
            kolumny = kolumny.Distinct().ToArray();
            for (int i = 0; i < kolumny.Length; i++)
            {
                if (!string.IsNullOrEmpty(kolumny[i]))
                {
                    ColumnSetup kol = owner.ustawienia.GetColumnSetup(tableName, kolumny[i], odp.Count);
                    odp.Add(kol);
                }
            }

            odp.Sort();
            return odp;
        }
        #endregion

        #region Columns

        #region LoadColumns_old(DataGridView dgv, string tableName)

        /// <summary>
        /// Loads the columns from the database table into the DataGridView.
        /// </summary>
        /// <param name="dgv">The DataGridView to be populated with columns.</param>
        /// <param name="tableName">The name of the table to load columns from.</param>
        internal int LoadColumns_old(DataGridView dgv, string tableName)
        {
            // Builds grid columns directly from per-column settings keys (typ, source, readOnly,
            // unit, prefix, round, visible, width) instead of from ColumnSetup lists. It returns
            // the summed pixel width of the visible columns.
            int minWidth = 0;
            dgv.Columns.Clear();
            string[] kolumny = GetColumnsList(tableName);
            for (int i = 0; i < kolumny.Length; i++)
            {
                if (!string.IsNullOrEmpty(kolumny[i]))
                {
                    ColumnSetup columnInfo = new ColumnSetup();
                    DataGridViewColumn kol;
                    string column_type = LoadTableConfigValue(tableName, kolumny[i], "typ", "");
                    // The typ setting picks the grid column class. Only ComboBox gets a combo
                    // column; the other named types are text columns that differ only in
                    // columnInfo.typ.
                    switch (column_type)
                    {
                        case "ComboBox":
                            kol = new DataGridViewComboBoxColumn();
                            ((DataGridViewComboBoxColumn)kol).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            ((DataGridViewComboBoxColumn)kol).DisplayStyleForCurrentCellOnly = true;
                            // A combo column without a source setting gets no lookup table bound.
                            string tabelaSource = LoadTableConfigValue(tableName, kolumny[i], "source", "");
                            if (!string.IsNullOrEmpty(tabelaSource))
                            {
                                SetFieldToComboBox(tabelaSource, (DataGridViewComboBoxColumn)kol);
                            }
                            columnInfo.typ = ColumnSetup.EnumTypKolumny.ComboBox;
                            columnInfo.dataSource = tabelaSource;
                            break;
                        case "PunktyPomiarowe":
                            kol = new DataGridViewTextBoxColumn();
                            columnInfo.typ = ColumnSetup.EnumTypKolumny.PunktPomirowy;
                            break;
                        case "Fuses":
                            kol = new DataGridViewTextBoxColumn();
                            columnInfo.typ = ColumnSetup.EnumTypKolumny.Fuses;
                            // fusesTyp is text such as '1;2;'. A FuseType is included when its
                            // integer appears anywhere in that text, so the default '1;2;'
                            // includes the values 1 and 2.
                            string fuse_type = LoadTableConfigValue(tableName, kolumny[i], "fusesTyp", "1;2;");
                            foreach (FuseType ft in Enum.GetValues(typeof(FuseType)))
                            {
                                if (fuse_type.Contains(((int)ft).ToString()))
                                {
                                    columnInfo.fuseTyp.Add(ft);
                                }
                            }
                            break;
                        case "CheckBox":
                            kol = new DataGridViewTextBoxColumn();
                            columnInfo.typ = ColumnSetup.EnumTypKolumny.CheckBox;
                            break;
                        case "EditTableRowForm":
                            kol = new DataGridViewTextBoxColumn();
                            columnInfo.typ = ColumnSetup.EnumTypKolumny.EditTableRowForm;
                            break;
                        default:
                            kol = new DataGridViewTextBoxColumn();
                            if (string.IsNullOrEmpty(column_type)) { column_type = "NaN"; }
                            // An empty type becomes 'NaN'. Names are parsed into EnumTypKolumny
                            // ignoring case, and an unknown name throws ArgumentException out of
                            // this method.
                            columnInfo.typ = (ColumnSetup.EnumTypKolumny)Enum.Parse(typeof(ColumnSetup.EnumTypKolumny), column_type, true);
                            break;
                    }
                    kol.Name = kolumny[i];

                    columnInfo.columnName = kol.Name;
                    kol.DataPropertyName = kol.Name;
                    // The column name serves as grid name, binding property and setup name. Tag
                    // must be set here, before SetColumnName_old below, which reads the unit and
                    // prefix from it.
                    kol.Tag = columnInfo;

                    // readOnly
                    column_type = LoadTableConfigValue(tableName, kol.Name, "readOnly", bool.FalseString);
                    // Only the exact text 'True' (bool.TrueString) makes a column read-only;
                    // anything else, including 'true', leaves it editable. The visible setting
                    // below follows the same rule.
                    columnInfo.canEdit = (column_type == bool.TrueString) ? false : true;

                    // unit
                    columnInfo.unit = BraroraUnit.ParseUnit(LoadTableConfigValue(tableName, kol.Name, "unit", null));
                    // prefix
                    columnInfo.prefix = BraroraUnit.ParsePrefix(LoadTableConfigValue(tableName, kol.Name, "prefix", null));
                    // round
                    columnInfo.round = LoadTableConfigValue(tableName, kol.Name, "round", null);
                    // Visible
                    kol.Visible = LoadTableConfigValue(tableName, kol.Name, "visible", bool.FalseString) == bool.TrueString;
                    //width 
                    SetColumnName_old(tableName, kol);
                    // A missing or unparsable width gives 0. The value is converted to pixels by
                    // ConvertToPixelX.
                    Int32.TryParse(LoadTableConfigValue(tableName, kol.Name, "width", "0"), out int width);

                    kol.Width = BraroRaTools.ConvertToPixelX(width);

                    // Only visible columns add to the returned minimum width.
                    if (kol.Visible) { minWidth += kol.Width; }
                    dgv.Columns.Add(kol);
                }
            }
            return minWidth;
        }

        #endregion

        #region LoadColumns(DataGridView dgv, Protocol.Table.ProtocolTableBase protocolBase)

        /// <summary>
        /// Loads the columns into the DataGridView control.
        /// </summary>
        /// <param name="dgv">The DataGridView control to load the columns into.</param>
        /// <param name="protocolBase">The table whose columns are loaded.</param>
        internal int LoadColumns(DataGridView dgv, Protocol.Table.ProtocolTableBase protocolBase)
        {
            // Normal load from the stored ColumnList at zoom 1.0.
            return LoadColumns(dgv, protocolBase, 1.0);
        }

        /// <summary>
        /// Loads the columns into the DataGridView control.
        /// </summary>
        /// <param name="dgv">The DataGridView control to load the columns into.</param>
        /// <param name="protocolBase">The table whose columns are loaded.</param>
        internal int LoadColumnsInDialog(DataGridView dgv, Protocol.Table.ProtocolTableBase protocolBase)
        {
            // Dialog load: fixed system columns, each made not sortable.
            return LoadColumns(dgv, protocolBase, 1.0, true);
        }

        /// <summary>
        /// Loads the columns into the DataGridView control.
        /// </summary>
        /// <param name="dgv">The DataGridView control to load the columns into.</param>
        /// <param name="protocolBase">The table whose columns are loaded.</param>
        /// <param name="zoom">Współczynnik skalowania szerokości kolumn.</param>
        /// <param name="isDialog">Flaga określająca, czy ładować kolumny okna dialogowego.</param>
        internal int LoadColumns(DataGridView dgv, Protocol.Table.ProtocolTableBase protocolBase, double zoom, bool isDialog = false)
        {
            int minWidth = 0;
            // dgv may be null. Then only protocolBase.columnOptions is rebuilt, and 0 is returned.
            // Otherwise selection, rows and columns are cleared before new columns are added.
            if (dgv != null)
            {
                dgv.ClearSelection();
                dgv.Rows.Clear();
                dgv.Columns.Clear();
            }
            List<ColumnSetup> columns = (isDialog) ? LoadColumnOptionsInDialog(protocolBase.TypProtokolu) : LoadColumnsOptions(protocolBase.TypProtokolu);
            // Replaced with a new dictionary, so options from an earlier load do not remain. Add
            // below throws if two setups share a columnName.
            protocolBase.columnOptions = new Dictionary<string, ColumnSetup>();
            for (int i = 0; i < columns.Count; i++)
            {
                ColumnSetup columnInfo = columns[i];
                if (dgv != null)
                {
                    DataGridViewColumn kol;
                    // Only ComboBox setups get a combo column, bound to the cached lookup named by
                    // dataSource. Every other type, including unknown ones, becomes a text box
                    // column.
                    switch (columnInfo.typ)
                    {
                        case ColumnSetup.EnumTypKolumny.ComboBox:
                            kol = new DataGridViewComboBoxColumn();
                            ((DataGridViewComboBoxColumn)kol).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            ((DataGridViewComboBoxColumn)kol).DisplayStyleForCurrentCellOnly = true;
                            if (!string.IsNullOrEmpty(columnInfo.dataSource))
                            {
                                SetFieldToComboBox(columnInfo.dataSource, (DataGridViewComboBoxColumn)kol);
                            }
                            break;
                        case ColumnSetup.EnumTypKolumny.PunktPomirowy:
                            kol = new DataGridViewTextBoxColumn();
                            break;
                        case ColumnSetup.EnumTypKolumny.Fuses:
                            kol = new DataGridViewTextBoxColumn();
                            break;
                        case ColumnSetup.EnumTypKolumny.CheckBox:
                            kol = new DataGridViewTextBoxColumn();
                            break;
                        case ColumnSetup.EnumTypKolumny.StateAndEvaluation:
                            kol = new DataGridViewTextBoxColumn();
                            break;
                        case ColumnSetup.EnumTypKolumny.EditTableRowForm:
                            kol = new DataGridViewTextBoxColumn();
                            break;
                        default:
                            kol = new DataGridViewTextBoxColumn();
                            break;
                    }
                    kol.Tag = columnInfo;
                    kol.Name = columnInfo.columnName;
                    kol.DataPropertyName = columnInfo.columnName;
                    kol.Visible = columnInfo.visible;
                    kol.HeaderText = columnInfo.headerText;
                    kol.ToolTipText = columnInfo.hint;
                    if (isDialog) { kol.SortMode = DataGridViewColumnSortMode.NotSortable; }
                    // The stored width times zoom, rounded by Convert.ToInt32, which rounds .5 to
                    // the even number. For width 120 and zoom 1.25 the column is 150 wide.
                    kol.Width = Convert.ToInt32(columnInfo.width * zoom);
                    if (kol.Visible) { minWidth += kol.Width; }
                    dgv.Columns.Add(kol);
                }
                // Every setup is registered in columnOptions, even when no grid was given.
                protocolBase.columnOptions.Add(columnInfo.columnName, columnInfo);
            }
            return minWidth;
        }

        /// <summary>
        /// Gets value from config table by path.
        /// </summary>
        /// <param name="tableName">The data base name of table.</param>
        /// <param name="columnsName">The column name.</param>
        /// <param name="key">The key name in config column.</param>
        /// <param name="defaultValue">The default value if value not exist.</param>
        /// <returns>The string.</returns>
        internal string LoadTableConfigValue(string tableName, string columnsName, string key, string defaultValue)
        {
            // Builds the settings key 'table.column.key'. With an empty column part the key has
            // two dots, as in 'TableR08..ColumnList'. defaultValue is handed to
            // owner.ustawienia.GetValue for an absent key.
            return owner.ustawienia.GetValue(tableName + "." + columnsName + "." + key, defaultValue);
        }

        /// <summary>
        /// Sets the name of the column.
        /// </summary>
        /// <param name="tableName">The name of the table.</param>
        /// <param name="kolumna">The kolumna.</param>
        internal void SetColumnName_old(string tableName, DataGridViewColumn kolumna)
        {
            string jednostki = "";
            // The header comes from the 'text' setting and falls back to the column name.
            kolumna.HeaderText = LoadTableConfigValue(tableName, kolumna.DataPropertyName, "text", kolumna.DataPropertyName);
            // A column with a unit gets ' [PU]' appended to both header and hint, where P is the
            // prefix name (left out when it is the default prefix) and U the unit name. The hint
            // is then copied into the ColumnSetup in Tag.
            if (((ColumnSetup)kolumna.Tag).unit != EnumUnit.NaN)
            {
                jednostki += " [";
                if (((ColumnSetup)kolumna.Tag).prefix != default(EnumPrefix))
                {
                    jednostki += ((ColumnSetup)kolumna.Tag).prefix.ToString();
                }
                jednostki += ((ColumnSetup)kolumna.Tag).unit.ToString() + "]";
                kolumna.HeaderText += jednostki;
            }
            kolumna.HeaderCell.ToolTipText = LoadTableConfigValue(tableName, kolumna.DataPropertyName, "hint", kolumna.DataPropertyName) + jednostki;
            ((ColumnSetup)kolumna.Tag).hint = kolumna.HeaderCell.ToolTipText;
        }

        /// <summary>
        /// Sets the name of the column.
        /// </summary>
        /// <param name="tableName">The name of the table.</param>
        /// <param name="kolumna">The kolumna.</param>
        internal void SetColumnName(string tableName, ColumnSetup kolumna)
        {
            string jednostki = "";
            // text keeps the plain caption, while headerText and hint get the unit suffix. Unlike
            // SetColumnName_old, the unit name is translated through the 'Units' language section,
            // while the prefix stays its enum name.
            kolumna.text = LoadTableConfigValue(tableName, kolumna.columnName, "text", kolumna.columnName);
            kolumna.headerText = kolumna.text;
            if (kolumna.unit != EnumUnit.NaN)
            {
                jednostki += " [";
                if (kolumna.prefix != default(EnumPrefix))
                {
                    jednostki += kolumna.prefix.ToString();
                }
                jednostki += Program.Lang.ReadString("Units", kolumna.unit.ToString(), kolumna.unit.ToString()) + "]";
                kolumna.headerText += jednostki;
            }
            kolumna.hint = LoadTableConfigValue(tableName, kolumna.columnName, "hint", kolumna.columnName) + jednostki;
        }

        #endregion

        #endregion

        #region electricalBoxNames()

        /// <summary>
        /// Returns a dictionary of electrical box names with their corresponding unique identifiers.
        /// </summary>
        /// <returns>
        /// A dictionary where the keys are the unique identifiers of the electrical boxes and the values are the names of the electrical boxes.
        /// </returns>
        internal Dictionary<int, string> electricalBoxNames()
        {
            // Maps each ElectricalBox row's ID to its Name.
            Dictionary<int, string> odp = new Dictionary<int, string>();
            SQLiteCommand sqlite_cmd = new SQLiteCommand();
            sqlite_cmd.CommandText = "SELECT * FROM `ElectricalBox`";
            SQLiteDataReader r = owner.ExecuteDataReader(sqlite_cmd);
            // An error while reading, such as a duplicate or non-numeric ID, ends the loop, and
            // the entries read so far are returned. An error from ExecuteDataReader itself is not
            // caught here.
            try
            {
                while (r.Read())
                {
                    odp.Add(Convert.ToInt32(r["ID"].ToString()), r["Name"].ToString());
                }
            }
            catch (Exception)
            {
            }
            return odp;
        }

        /// <summary>
        /// Add electrical box if not exists.
        /// </summary>
        /// <param name="name">The box the name.</param>
        /// <returns>Unique id of box.</returns>
        internal int addElectricalBoxIfNotExists(string name)
        {
            // Returns the existing id when the name is found. Otherwise it inserts the box and
            // returns the new id, or -1 if that fails.
            int odp = getElectricalBoxIndex(name);
            if (odp == -1)
            {
                odp = addElectricalBox(name);
            }
            return odp;
        }

        /// <summary>
        /// Adds an electrical box into the database.
        /// </summary>
        /// <param name="name">Name of box.</param>
        /// <returns>Unique id of box or -1 for error.</returns>
        private int addElectricalBox(string name)
        {
            try
            {
                SQLiteCommand sqlite_cmd = new SQLiteCommand();
                sqlite_cmd.CommandText = "INSERT INTO `ElectricalBox`(`Name`) VALUES (@NAME)";
                sqlite_cmd.Parameters.Add("@NAME", System.Data.DbType.String);
                sqlite_cmd.Parameters["@NAME"].Value = name;
                // After a successful insert the id is read back by name. With duplicate names, the
                // id of whichever matching row the query returns first is used.
                return owner.ExecuteNonQuery(sqlite_cmd) ? getElectricalBoxIndex(name) : -1;
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the electrical box.
        /// </summary>
        /// <param name="name">The name of the electrical box.</param>
        /// <returns>
        /// The index of the electrical box. Returns -1 if there was an error.
        /// </returns>
        private int getElectricalBoxIndex(string name)
        {
            try
            {
                SQLiteCommand sqlite_cmd = new SQLiteCommand();
                sqlite_cmd.CommandText = "Select ID FROM `ElectricalBox` WHERE `Name` = @NAME";
                sqlite_cmd.Parameters.Add("@NAME", System.Data.DbType.String);
                sqlite_cmd.Parameters["@NAME"].Value = name;
                // A missing name or any error during the query or the conversion ends in the
                // catch, which returns -1.
                return Convert.ToInt32(owner.ExecuteScalar(sqlite_cmd).ToString());
            }
            catch (Exception)
            {
            }
            return -1;
        }

        #endregion

        #region Table JOIN functions

        /// <summary>
        /// Retrieves the maximum value of a specified field from a table for a given tree element ID and table type.
        /// </summary>
        /// <param name="TREk_1_ID">The tree element ID.</param>
        /// <param name="typ">The type of the table.</param>
        /// <param name="field">The field to retrieve the maximum value from.</param>
        /// <returns>
        /// The maximum value of the specified field. Returns int.MinValue if the value could not be retrieved.
        /// </returns>
        internal int GetLastIntValue(int TREk_1_ID, TableAndElements typ, string field)
        {
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = new SQLiteCommand();
            // Takes the MAX of the given field over one tree element's rows. Backticks in the
            // field name are doubled so the name stays one quoted identifier.
            sqlite_cmd.CommandText = "SELECT MAX(`" + field.Replace("`", "``") + "`) FROM `" + typ.ToString() + "` WHERE (`TAB_TreID`=" + TREk_1_ID.ToString() + ")";
            object pom = owner.ExecuteScalar(sqlite_cmd);
            // With no rows MAX is NULL, which does not parse, so int.MinValue means 'none'. The
            // same happens for a maximum that is not an integer.
            if (pom != null && int.TryParse(pom.ToString(), out int i))
            {
                return i;
            }
            return int.MinValue;
        }

        /// <summary>
        /// Do wymiaru tabeli Można dodawać wiersze.
        /// </summary>
        /// <param name="TREk_1_ID">Unikalny identyfikator TRE_1_ID.</param>
        /// <param name="typ">Typ tablicy.</param>
        /// <param name="dane">Dane do dodania do tablicy.</param>
        /// <param name="undoText">Opis punktu cofania.</param>
        internal void AddRow(long TREk_1_ID, TableAndElements typ, List<Dictionary<string, object>> dane, string undoText)
        {
            // With undo text, one undo point is opened before all inserts. Each failed insert
            // rolls back to the newest undo entry, and the loop then goes on with the next row.
            if (!string.IsNullOrEmpty(undoText)) { owner.UNDOSetNewPoint(undoText); }
            for (int i = 0; i < dane.Count; i++)
            {
                SQLiteCommand sqlite_cmd;
                sqlite_cmd = new SQLiteCommand();
                // The row key and tree id are removed from the caller's dictionaries in place. The
                // key is then left out of the INSERT, and the tree id always comes from TREk_1_ID.
                if (dane[i].ContainsKey("TABk_1_ID")) { dane[i].Remove("TABk_1_ID"); }
                if (dane[i].ContainsKey("TAB_TreID")) { dane[i].Remove("TAB_TreID"); }
                sqlite_cmd.CommandText = "INSERT INTO `" + typ.ToString() + "`";
                // The tree id is written into the VALUES text directly, while every other value
                // goes in as a parameter.
                StringBuilder kolumny = new StringBuilder("`TAB_TreID`"), values = new StringBuilder(TREk_1_ID.ToString());
                foreach (KeyValuePair<string, object> par in dane[i])
                {
                    string kol = par.Key;
                    // Keys that are not columns of the table are skipped. Each check runs its own
                    // sqlite_master query.
                    if (columnExists(typ.ToString(), kol))
                    {
                        kolumny.Append(",`").Append(par.Key).Append('`');
                        values.Append(",@").Append(par.Key);
                        // int and long are bound as Int64, null and DBNull become an empty string
                        // rather than NULL, and everything else is bound as a String.
                        if (par.Value is int || par.Value is long)
                        {
                            sqlite_cmd.Parameters.Add("@" + par.Key, System.Data.DbType.Int64);
                            sqlite_cmd.Parameters["@" + par.Key].Value = par.Value;
                        }
                        else if (par.Value == null || par.Value is System.DBNull)
                        {
                            sqlite_cmd.Parameters.Add("@" + par.Key, System.Data.DbType.String);
                            sqlite_cmd.Parameters["@" + par.Key].Value = "";
                        }
                        else
                        {
                            sqlite_cmd.Parameters.Add("@" + par.Key, System.Data.DbType.String);
                            sqlite_cmd.Parameters["@" + par.Key].Value = par.Value;
                        }
                    }
                }
                // With no matching columns nothing is inserted, but isModified is still set below.
                if (sqlite_cmd.Parameters.Count > 0)
                {
                    // For tree id 12 and keys TAB_Index and TAB_Name the text becomes 'INSERT INTO
                    // `T`(`TAB_TreID`,`TAB_Index`,`TAB_Name`) VALUES (12,@TAB_Index,@TAB_Name)'.
                    sqlite_cmd.CommandText += "(" + kolumny + ") VALUES (" + values + ")";
                    if (!owner.ExecuteNonQuery(sqlite_cmd))
                    {
                        if (!string.IsNullOrEmpty(undoText)) { owner.UNDORollbackTo(owner.UNDOList.Count - 1); }
                    }
                }
                sqlite_cmd.Dispose();
                this.owner.isModified = true;
            }
        }

        /// <summary>
        /// Adds a row to the specified table in the protocol.
        /// </summary>
        /// <param name="TREk_1_ID">The unique ID of the TRE_1.</param>
        /// <param name="typ">The table type.</param>
        /// <param name="dane">The data to be added to the table.</param>
        internal void AddRow(long TREk_1_ID, TableAndElements typ, DataTable dane, string undoText)
        {
            // Same undo handling as the dictionary overload.
            if (!string.IsNullOrEmpty(undoText)) { owner.UNDOSetNewPoint(undoText); }
            // The row key and tree id columns are removed from the caller's DataTable itself,
            // before any row is built.
            if (dane.Columns.IndexOf("TABk_1_ID") > -1) { dane.Columns.Remove("TABk_1_ID"); }
            if (dane.Columns.IndexOf("TAB_TreID") > -1) { dane.Columns.Remove("TAB_TreID"); }
            for (int i = 0; i < dane.Rows.Count; i++)
            {
                SQLiteCommand sqlite_cmd;
                sqlite_cmd = new SQLiteCommand();
                sqlite_cmd.CommandText = "INSERT INTO `" + typ.ToString() + "`";
                StringBuilder kolumny = new StringBuilder("`TAB_TreID`"), values = new StringBuilder(TREk_1_ID.ToString());
                // Every remaining DataTable column is inserted; there is no columnExists filter
                // here, so each column must exist in the target table.
                for (int k = 0; k < dane.Columns.Count; k++)
                {
                    string kol = dane.Columns[k].ColumnName;
                    object wartosc = dane.Rows[i][k];
                    kolumny.Append(",`").Append(kol).Append('`');
                    values.Append(",@").Append(kol);
                    // Cells are typed by exact GetType. int and long go in as Int64, DBNull
                    // becomes an empty string, and everything else is bound as a String.
                    if (wartosc.GetType() == typeof(int) || wartosc.GetType() == typeof(long))
                    {
                        sqlite_cmd.Parameters.Add("@" + kol, System.Data.DbType.Int64);
                        sqlite_cmd.Parameters["@" + kol].Value = wartosc;
                    }
                    else if (wartosc == null || wartosc is System.DBNull)
                    {
                        sqlite_cmd.Parameters.Add("@" + kol, System.Data.DbType.String);
                        sqlite_cmd.Parameters["@" + kol].Value = "";
                    }
                    else
                    {
                        sqlite_cmd.Parameters.Add("@" + kol, System.Data.DbType.String);
                        sqlite_cmd.Parameters["@" + kol].Value = wartosc;
                    }
                }
                if (sqlite_cmd.Parameters.Count > 0)
                {
                    sqlite_cmd.CommandText += "(" + kolumny + ") VALUES (" + values + ")";

                    if (!owner.ExecuteNonQuery(sqlite_cmd))
                    {
                        if (!string.IsNullOrEmpty(undoText)) { owner.UNDORollbackTo(owner.UNDOList.Count - 1); }
                        // A failed insert is logged with the tree id, table and row count, and the
                        // loop then continues with the next row.
                        Logger.WriteError("ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Rows.Count.ToString() + ") - nie udało się wykonać.", true);
                    }
                }
                sqlite_cmd.Dispose();
                this.owner.isModified = true;
            }
        }

        /// <summary>
        /// Inserts new rows in the specified protocol table at the index given in the data.
        /// Recalculates the specified fields after the changes.
        /// </summary>
        /// <param name="TREk_1_ID">The unique ID of the TRE_1.</param>
        /// <param name="typ">The type of the table.</param>
        /// <param name="fieldToRecalculate">The fields to be recalculated after the changes.</param>
        /// <param name="dane">The data to be inserted in the table.</param>
        internal void InsertRow(long TREk_1_ID, TableAndElements typ, List<string> fieldToRecalculate, List<Dictionary<string, object>> dane, string undoText)
        {
            if (!string.IsNullOrEmpty(undoText)) { owner.UNDOSetNewPoint(undoText); }
            // The insertion position is read from the first row's TAB_Index and written as text
            // into the shift and recalculation statements.
            string index = dane[0]["TAB_Index"].ToString();
            string TreID = TREk_1_ID.ToString();
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = new SQLiteCommand();
            // Every row of this tree element at or after the insertion index is shifted down by
            // the number of inserted rows, so the new rows can take indexes index..index+Count-1
            // without duplicates. The first dictionary must carry TAB_Index; an empty list
            // throws before anything is written. For example, inserting 3 rows at index
            // 5 moves old rows 5, 6 and 7 to 8, 9 and 10.
            sqlite_cmd.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`=`TAB_Index`+" + dane.Count.ToString() + " WHERE ((TAB_TreID = " + TreID + ") AND (TAB_Index>= " + index + "))";
            owner.ExecuteNonQuery(sqlite_cmd);
            sqlite_cmd.Dispose();

            if (fieldToRecalculate == null) { fieldToRecalculate = new List<string>(); }
            int pomiary = 0;
            for (int i = 0; i < dane.Count; i++)
            {
                // Every dictionary must carry TAB_RowTyp, or this count throws
                // KeyNotFoundException. Only test rows are counted.
                if (dane[i]["TAB_RowTyp"].ToString() == ((int)ProtocolTableBase.rowType.TestRow).ToString())
                {
                    pomiary++;
                }
            }
            // Each listed field is raised by the number of inserted test rows, on test rows from
            // the insertion index on whose field is not NULL. The rows shifted above now start at
            // index plus Count and still pass TAB_Index >= index. For example, inserting one title
            // row and two test rows at 5 adds 2 to the listed fields of test rows now at 8 and
            // beyond.
            for (int k = 0; k < fieldToRecalculate.Count; k++)
            {
                sqlite_cmd = new SQLiteCommand();
                sqlite_cmd.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + fieldToRecalculate[k] + "`=`" + fieldToRecalculate[k] + "`+" + pomiary.ToString() + " WHERE ((TAB_TreID = " + TreID + ") AND (TAB_Index>= " + index + ") AND (`" + fieldToRecalculate[k] + "` IS NOT NULL) AND (TAB_RowTyp == " + ((int)ProtocolTableBase.rowType.TestRow).ToString() + "))";
                owner.ExecuteNonQuery(sqlite_cmd);
                sqlite_cmd.Dispose();
            }
            // Rows are then inserted the same way as in AddRow. Each keeps the TAB_Index the
            // caller gave it; the shift above only frees those slots.
            for (int i = 0; i < dane.Count; i++)
            {
                sqlite_cmd = new SQLiteCommand();
                sqlite_cmd.CommandText = "INSERT INTO `" + typ.ToString() + "` ";
                if (dane[i].ContainsKey("TABk_1_ID")) { dane[i].Remove("TABk_1_ID"); }
                if (dane[i].ContainsKey("TAB_TreID")) { dane[i].Remove("TAB_TreID"); }
                StringBuilder kolumny = new StringBuilder("`TAB_TreID`"), values = new StringBuilder(TREk_1_ID.ToString());
                foreach (KeyValuePair<string, object> par in dane[i])
                {
                    string kol = par.Key;
                    if (columnExists(typ.ToString(), kol))
                    {
                        kolumny.Append(",`").Append(par.Key).Append('`');
                        values.Append(",@").Append(par.Key);
                        if (par.Value is int || par.Value is long)
                        {
                            sqlite_cmd.Parameters.Add("@" + par.Key, System.Data.DbType.Int64);
                            sqlite_cmd.Parameters["@" + par.Key].Value = par.Value;
                        }
                        else if (par.Value == null || par.Value is System.DBNull)
                        {
                            sqlite_cmd.Parameters.Add("@" + par.Key, System.Data.DbType.String);
                            sqlite_cmd.Parameters["@" + par.Key].Value = "";
                        }
                        else
                        {
                            sqlite_cmd.Parameters.Add("@" + par.Key, System.Data.DbType.String);
                            sqlite_cmd.Parameters["@" + par.Key].Value = par.Value;
                        }
                    }
                }
                if (sqlite_cmd.Parameters.Count > 0)
                {
                    sqlite_cmd.CommandText += "(" + kolumny + ") VALUES (" + values + ")";
                    if (!owner.ExecuteNonQuery(sqlite_cmd))
                    {
                        if (!string.IsNullOrEmpty(undoText)) { owner.UNDORollbackTo(owner.UNDOList.Count - 1); }
                        Logger.WriteError("ProtocolClassTableAndElements.InsertRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count.ToString() + ") - nie udało się wykonać.", true);
                    }
                }
                sqlite_cmd.Dispose();
                this.owner.isModified = true;
            }
        }

        /// <summary>
        /// Updates a row in the specified table of the protocol database.
        /// </summary>
        /// <param name="TREk_1_ID">Unique row ID of the table.</param>
        /// <param name="typ">The protocol table.</param>
        /// <param name="TABk_1_ID">Unique row ID of the TABk.</param>
        /// <param name="dane">The data to be updated.</param>
        internal void UpdateRow(long TREk_1_ID, TableAndElements typ, int TABk_1_ID, Dictionary<string, object> dane, string undoText = null)
        {
            if (!string.IsNullOrEmpty(undoText)) { owner.UNDOSetNewPoint(undoText); }
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = new SQLiteCommand();
            sqlite_cmd.CommandText = "UPDATE `" + typ.ToString() + "` SET ";
            StringBuilder update = new StringBuilder();
            // Builds 'SET `a`=@a,`b`=@b' from the keys that are columns of the table. int is bound
            // as Int32, long as Int64 and everything else as a String. A null value throws at
            // GetType.
            foreach (KeyValuePair<string, object> par in dane)
            {
                string kol = par.Key;
                if (columnExists(typ.ToString(), kol))
                {
                    if (update.Length > 0) { update.Append(','); }
                    update.Append('`').Append(par.Key).Append("`=@").Append(par.Key);
                    if (par.Value.GetType() == typeof(int))
                    {
                        sqlite_cmd.Parameters.Add("@" + par.Key, System.Data.DbType.Int32);
                        sqlite_cmd.Parameters["@" + par.Key].Value = par.Value;
                    }
                    else if (par.Value.GetType() == typeof(long))
                    {
                        sqlite_cmd.Parameters.Add("@" + par.Key, System.Data.DbType.Int64);
                        sqlite_cmd.Parameters["@" + par.Key].Value = par.Value;
                    }
                    else
                    {
                        sqlite_cmd.Parameters.Add("@" + par.Key, System.Data.DbType.String);
                        sqlite_cmd.Parameters["@" + par.Key].Value = par.Value;
                    }
                }
            }
            if (sqlite_cmd.Parameters.Count > 0)
            {
                // The WHERE clause tests both TAB_TreID and TABk_1_ID, so a row of another tree
                // element is not changed even when its key matches.
                sqlite_cmd.CommandText += update.ToString() + " WHERE ((`TAB_TreID` = " + TREk_1_ID.ToString() + ") AND (`TABk_1_ID`=" + TABk_1_ID.ToString() + "))";
                if (!owner.ExecuteNonQuery(sqlite_cmd))
                {
                    if (!string.IsNullOrEmpty(undoText)) { owner.UNDORollbackTo(owner.UNDOList.Count - 1); }
                    Logger.WriteError("ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count.ToString() + ") - nie udało się wykonać.", true);
                }
            }
            sqlite_cmd.Dispose();
            // Set even when no column matched and no statement ran.
            this.owner.isModified = true;
        }

        /// <summary>
        /// Update value in specyfic row.
        /// </summary>
        /// <param name="TREk_1_ID">The protokol place id identificatio.</param>
        /// <param name="typ">The protokol table.</param>
        /// <param name="TABk_1_ID">The row id in table.</param>
        /// <param name="columnName">The column name.</param>
        /// <param name="value">The value to update.</param>
        /// <param name="undoString">The undo description.</param>
        internal void InsertValue(long TREk_1_ID, TableAndElements typ, long TABk_1_ID, string columnName, string value, string undoString)
        {
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = new SQLiteCommand();
            // Updates one column of one row, found by its key alone without a TAB_TreID test. The
            // value is always bound as a string, under a parameter named after the column.
            sqlite_cmd.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + columnName + "` = @" + columnName + " WHERE `TABk_1_ID` = " + TABk_1_ID.ToString();
            sqlite_cmd.Parameters.Add("@" + columnName, DbType.String);
            sqlite_cmd.Parameters["@" + columnName].Value = value;
            // The undo text goes to owner.Execute together with the command.
            owner.Execute(sqlite_cmd, undoString);
            this.owner.isModified = true;
        }

        /// <summary>
        /// One row selected for DeleteRows. id is compared with TABk_1_ID, index with TAB_Index,
        /// and typ decides whether the row is deleted as a title row or as a test row.
        /// </summary>
        internal struct paraIdTypWiersza : IEquatable<paraIdTypWiersza>, IComparable<paraIdTypWiersza>
        {
            internal int rowIndex;
            internal long id;
            internal long index;
            internal ProtocolTableBase.rowType typ;
            internal paraIdTypWiersza(int _rowIndex, long _id, long _index, ProtocolTableBase.rowType _typ)
            {
                rowIndex = _rowIndex;
                id = _id;
                typ = _typ;
                index = _index;
            }

            /// <summary>
            /// Only rowIndex is compared; id, index and typ are ignored.
            /// </summary>
            public bool Equals(paraIdTypWiersza other)
            {
                return other.rowIndex == this.rowIndex;
            }

            /// <summary>
            /// Orders entries by rowIndex, ascending.
            /// </summary>
            public int CompareTo(paraIdTypWiersza other)
            {
                return this.rowIndex.CompareTo(other.rowIndex);
            }
        }

        /// <summary>
        /// Deletes multiple rows from a table in the protocol database.
        /// </summary>
        /// <param name="TREk_1_ID">The ID of the TRE_1 table.</param>
        /// <param name="typ">The type of the protocol table and object tabele.</param>
        /// <param name="listaDoUsuniecia">The list of rows to be deleted.</param>
        /// <param name="fieldToRecalculate">The field to be recalculated.</param>
        internal void DeleteRows(long TREk_1_ID, TableAndElements typ, List<paraIdTypWiersza> listaDoUsuniecia, List<string> fieldToRecalculate, string UndoString)
        {
            // TAB_Index is always added to the recalculated fields, so index renumbering runs
            // alongside the caller's fields. A list passed by the caller is changed in place.
            if (fieldToRecalculate == null) { fieldToRecalculate = new List<string>(); }
            fieldToRecalculate.Add("TAB_Index");
            SQLiteCommand sqlite_cmd = new SQLiteCommand();
            List<long> usunieteIndeksy = new List<long>();
            // usuwanie wierszy do tytółowych
            for (int i = listaDoUsuniecia.Count - 1; i >= 0; i--)
            {
                // Title rows are handled first, walking the list from the end so RemoveAt keeps
                // earlier positions valid. For a list in ascending index order, no deletion
                // changes the index of a title row still waiting. Each title row is deleted on its
                // own, and every row at or after its index moves up by one.
                if (listaDoUsuniecia[i].typ == ProtocolTableBase.rowType.TitleRow)
                {
                    sqlite_cmd.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString() + " AND `TAB_RowTyp` = " + ((int)ProtocolTableBase.rowType.TitleRow).ToString() + " AND `TABk_1_ID` = " + listaDoUsuniecia[i].id.ToString();
                    owner.Execute(sqlite_cmd, UndoString);
                    // Only the first statement that runs gets the undo text; every later one gets
                    // null.
                    UndoString = null;
                    sqlite_cmd = new SQLiteCommand();
                    sqlite_cmd.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`=`TAB_Index`-1 WHERE ((TAB_TreID = " + TREk_1_ID.ToString() + ") AND (TAB_Index>= " + listaDoUsuniecia[i].index.ToString() + ") AND (`TAB_Index` IS NOT NULL))";
                    owner.ExecuteNonQuery(sqlite_cmd);
                    // The deleted index is recorded so later runs of test rows can correct their
                    // start position.
                    usunieteIndeksy.Add(listaDoUsuniecia[i].index);
                    listaDoUsuniecia.RemoveAt(i);
                }
            }

            List<paraIdTypWiersza> temp = new List<paraIdTypWiersza>();
            for (int i = 0; i < listaDoUsuniecia.Count; i++)
            {
                temp.Add(listaDoUsuniecia[i]);
                // The remaining rows form runs of consecutive TAB_Index values. A run ends at the
                // last entry or where the next index is not exactly one higher. Indexes 4, 5, 6
                // and 9 give the runs {4,5,6} and {9}.
                if (i >= listaDoUsuniecia.Count - 1 || listaDoUsuniecia[i].index + 1 != listaDoUsuniecia[i + 1].index)
                {
                    sqlite_cmd = new SQLiteCommand();
                    // Each run is removed by one DELETE over its keys, limited to test rows of
                    // this tree element.
                    StringBuilder separatorIdToDelete = new StringBuilder("DELETE FROM `" + typ.ToString() + "` WHERE");
                    separatorIdToDelete.Append("`TAB_TreID` = ").Append(TREk_1_ID.ToString());
                    separatorIdToDelete.Append(" AND `TAB_RowTyp` = ").Append(((int)ProtocolTableBase.rowType.TestRow).ToString());
                    separatorIdToDelete.Append(" AND `TABk_1_ID` IN (");
                    for (int k = 0; k < temp.Count; k++)
                    {
                        if (k > 0) { separatorIdToDelete.Append(','); }
                        separatorIdToDelete.Append(temp[k].id.ToString());
                    }
                    separatorIdToDelete.Append(')');
                    sqlite_cmd.CommandText = separatorIdToDelete.ToString();
                    owner.Execute(sqlite_cmd, UndoString);
                    UndoString = null;

                    // The run's first index less the rows already deleted before it.
                    string indexStart = (temp[0].index - usunieteIndeksy.Count(x => x < temp[0].index)).ToString();
                    // Every field, the caller's and TAB_Index, shifts by the run length on rows of
                    // any type from indexStart on whose value is not NULL.
                    for (int k = 0; k < fieldToRecalculate.Count; k++)
                    {
                        sqlite_cmd = new SQLiteCommand();
                        // Rows at or after the run's first index move up by the run length. For
                        // example, deleting run {4, 5, 6} turns index 7 into 4.
                        sqlite_cmd.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + fieldToRecalculate[k] + "`=`" + fieldToRecalculate[k] + "`-" + temp.Count.ToString() + " WHERE ((`TAB_TreID` = " + TREk_1_ID.ToString() + ") AND (`TAB_Index`>= " + indexStart + ") AND (`" + fieldToRecalculate[k] + "` IS NOT NULL))";
                        owner.ExecuteNonQuery(sqlite_cmd);
                    }
                    // The run's original indexes join the deleted list before the next run's start
                    // is computed.
                    usunieteIndeksy.AddRange(temp.Select(x => x.index));
                    temp.Clear();
                }
            }
            this.owner.isModified = true;
        }

        /// <summary>
        /// Usuwanie wierszy z tabeli.
        /// </summary>
        /// <param name="TREk_1_ID">The protokol place id.</param>
        /// <param name="typ">The protokol table pako f protokol.</param>
        internal void DeleteRows(long TREk_1_ID, TableAndElements typ, string UndoString)
        {
            SQLiteCommand sqlite_cmd = new SQLiteCommand();
            // Removes every row of one tree element in a single statement; no renumbering is
            // needed because none of that element's rows remain.
            sqlite_cmd.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString();
            owner.Execute(sqlite_cmd, UndoString);
            this.owner.isModified = true;
        }


        internal void DeleteElement(long TREk_1_ID, TableAndElements typ, string UndoString = null)
        {
            // Before the delete, the element's setting for this table is reset through the global
            // Program.protokol by calling SetNextDataTestForTable with null.
            Program.protokol.ustawienia.SetNextDataTestForTable(TREk_1_ID, typ, null);

            SQLiteCommand sqlite_cmd = new SQLiteCommand();

            sqlite_cmd.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString();
            owner.Execute(sqlite_cmd, UndoString);
            this.owner.isModified = true;
        }

        /// <summary>
        /// One block of adjacent rows that moves past a single neighbour row. idMoveRowList lists
        /// the block's keys, moveRowsCount counts them, idSasiada is the neighbour's key and
        /// typSasiada its row type. testRowCount is applied to the neighbour's number column.
        /// </summary>
        internal class moveSegment
        {
            internal ProtocolTableBase.rowType typSasiada;
            internal int testRowCount;
            internal int moveRowsCount;
            internal long idSasiada = -1;
            internal string idMoveRowList = "";
            /// <summary>
            /// Appends a key with a comma separator and counts it. Adding 4 and then 7 gives '4,7'
            /// with moveRowsCount 2.
            /// </summary>
            internal void AddMovedIDList(long id)
            {
                if (this.idMoveRowList.Length > 0) { this.idMoveRowList += ","; }
                this.idMoveRowList += id.ToString();
                this.moveRowsCount += 1;
            }
        }

        /// <summary>
        /// Przesuwa wybrane wiersze w protokole.
        /// </summary>
        /// <param name="TREk_1_ID">Identyfikator elementu drzewa, do którego należą przesuwane wiersze.</param>
        /// <param name="typ">Typ tabeli, w której przesuwane są wiersze.</param>
        /// <param name="up">Wartość typu bool określająca, czy wiersze mają być przesunięte w górę (true) czy w dół (false).</param>
        /// <param name="segmenty">Lista bloków przesuwanych wierszy wraz z ich sąsiadami.</param>
        /// <param name="specyficzneKolumny">Nazwy kolumn specyficznych dla tabeli.</param>
        /// <param name="undoText">Opis punktu cofania.</param>
        internal bool MoveRows(long TREk_1_ID, TableAndElements typ, bool up, List<moveSegment> segmenty, SpecificColumnNameClass specyficzneKolumny, string undoText)
        {
            // One undo point covers all segments. Any failed step undoes it with UNDORollbackLast
            // and returns false, so later segments are not processed.
            if (!string.IsNullOrEmpty(undoText)) { this.owner.UNDOSetNewPoint(undoText); }
            // wszystkie pokolejt bloki
            SQLiteCommand sqlite_cmd = new SQLiteCommand();
            // Step 1: the index column of each moved row goes down by 1 when moving up and up by 1
            // when moving down. Rows at 5 and 6 moving up past a neighbour at 4 become 4 and 5.
            for (int i = 0; i < segmenty.Count; i++)
            {
                StringBuilder zapytanie = new StringBuilder("UPDATE `" + typ.ToString() + "` SET ");
                if (up)
                {
                    zapytanie.Append('`').Append(specyficzneKolumny.ColumnNameTAB_Index).Append("` = `").Append(specyficzneKolumny.ColumnNameTAB_Index).Append("`- 1 ");
                }
                else
                {
                    zapytanie.Append('`').Append(specyficzneKolumny.ColumnNameTAB_Index).Append("` = `").Append(specyficzneKolumny.ColumnNameTAB_Index).Append("`+ 1 ");
                }
                zapytanie.Append(" WHERE `").Append(specyficzneKolumny.ColumnNameTABk_1_ID).Append("` IN (").Append(segmenty[i].idMoveRowList).Append(')');
                sqlite_cmd.CommandText = zapytanie.ToString();
                if (!owner.ExecuteNonQuery(sqlite_cmd))
                {
                    if (!string.IsNullOrEmpty(undoText)) { this.owner.UNDORollbackLast(); }
                    Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok1.", true);
                    sqlite_cmd.Dispose();
                    return false;
                }


                // Przesuwanie indexu
                if (segmenty[i].typSasiada == Table.ProtocolTableBase.rowType.DataRow)
                {
                    // Przesuwanie indexu

                    zapytanie = new StringBuilder("UPDATE `" + typ.ToString() + "` SET ");
                    if (up)
                    {
                        zapytanie.Append('`').Append(specyficzneKolumny.ColumnNo).Append("` = `").Append(specyficzneKolumny.ColumnNo).Append("`- 1 ");
                    }
                    else
                    {
                        zapytanie.Append('`').Append(specyficzneKolumny.ColumnNo).Append("` = `").Append(specyficzneKolumny.ColumnNo).Append("`+ 1 ");
                    }
                    zapytanie.Append(" WHERE `").Append(specyficzneKolumny.ColumnNameTABk_1_ID).Append("` IN (").Append(segmenty[i].idMoveRowList).Append(')');
                    zapytanie.Append(" AND `").Append(specyficzneKolumny.ColumnNameRowTyp).Append("`=").Append((int)Table.ProtocolTableBase.rowType.TestRow);
                    sqlite_cmd.CommandText = zapytanie.ToString();
                    if (!owner.ExecuteNonQuery(sqlite_cmd))
                    {
                        if (!string.IsNullOrEmpty(undoText)) { this.owner.UNDORollbackLast(); }
                        Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok1A.", true);
                        sqlite_cmd.Dispose();
                        return false;
                    }
                }
                // Step 2: the neighbour jumps over the whole block the other way by moveRowsCount.
                // In the example it goes from 4 to 6, the slot the block left. This step uses the
                // literal TAB_Index and TABk_1_ID names, not the kind's specific names.
                sqlite_cmd.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`= `TAB_Index`";
                if (up) { sqlite_cmd.CommandText += "+"; }
                else { sqlite_cmd.CommandText += "-"; }
                sqlite_cmd.CommandText += segmenty[i].moveRowsCount.ToString();
                sqlite_cmd.CommandText += " WHERE `TABk_1_ID`=" + segmenty[i].idSasiada.ToString();

                if (!owner.ExecuteNonQuery(sqlite_cmd))
                {
                    if (!string.IsNullOrEmpty(undoText)) { this.owner.UNDORollbackLast(); }
                    Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok2.", true);
                    sqlite_cmd.Dispose();
                    return false;
                }

                // Przesuwanie indexu
                if (segmenty[i].typSasiada == Table.ProtocolTableBase.rowType.DataRow)
                {
                    // Przesuwanie indexu
                    sqlite_cmd.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + specyficzneKolumny.ColumnNo + "`= `" + specyficzneKolumny.ColumnNo + "`";
                    if (up) { sqlite_cmd.CommandText += "+"; }
                    else { sqlite_cmd.CommandText += "-"; }
                    sqlite_cmd.CommandText += segmenty[i].testRowCount.ToString();
                    sqlite_cmd.CommandText += " WHERE `" + specyficzneKolumny.ColumnNameTABk_1_ID + "`=" + segmenty[i].idSasiada.ToString();
                    if (!owner.ExecuteNonQuery(sqlite_cmd))
                    {
                        if (!string.IsNullOrEmpty(undoText)) { this.owner.UNDORollbackLast(); }
                        Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok2A.", true);
                        sqlite_cmd.Dispose();
                        return false;
                    }
                }
            }
            this.owner.isModified = true;
            return true;
        }

        #endregion

        #region Table ValueSetting

        #region DeleteData(protokolTableAndObject_Tabele typ, long TREk_1_ID, string name)

        /// <summary>
        /// Deletes data from the specified table in the protocol.
        /// </summary>
        /// <param name="typ">The type of protokol table and object tabele.</param>
        /// <param name="TREk_1_ID">The unique ID of the TRE_1 table.</param>
        /// <param name="name">The variable name.</param>
        internal void DeleteData(Protocol.TableAndElements typ, long TREk_1_ID, string name)
        {
            // Per-element values are stored under 'TableAndElements.<kind>.<tree id>.<name>', for
            // example 'TableAndElements.TableR08.12.Note'. This removes the value through
            // SettingStringDelete, passing false.
            owner.SettingStringDelete("TableAndElements." + typ.ToString() + "." + TREk_1_ID.ToString() + "." + name, false);
        }

        #endregion

        #region SaveData(protokolTableAndObject_Tabele typ, long TREk_1_ID, string name, string value)

        /// <summary>
        /// Saves the data in the specified protokol table and object tabele.
        /// </summary>
        /// <param name="typ">The protokol table and object tabele.</param>
        /// <param name="TREk_1_ID">The unique ID of the TRE_1.</param>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        internal void SaveData(Protocol.TableAndElements typ, long TREk_1_ID, string name, string value)
        {
            // Writes to the short-string settings store under the same key shape used by
            // DeleteData and LoadData.
            owner.SettingShortStringZapisz("TableAndElements." + typ.ToString() + "." + TREk_1_ID.ToString() + "." + name, value);
        }

        #endregion

        #region LoadData(protokolTableAndObject_Tabele typ, long TREk_1_ID, string name)

        /// <summary>
        /// Loads the data for the specified protocol table and object tabele.
        /// </summary>
        /// <param name="typ">The protokol table and object tabele.</param>
        /// <param name="TREk_1_ID">The element ID.</param>
        /// <param name="name">The name.</param>
        /// <returns>A string.</returns>
        internal string LoadData(Protocol.TableAndElements typ, long TREk_1_ID, string name)
        {
            // Returns whatever SettingShortStringGet returns for a key that is absent, given null
            // as its default.
            return this.owner.SettingShortStringGet("TableAndElements." + typ.ToString() + "." + TREk_1_ID.ToString() + "." + name, null);
        }

        #endregion

        #endregion

        #region Table PomiaryGrupowe

        private void PrepareProtocolGroup()
        {
            // Rebuilt on every call. Each kind from GetOnlyTable is placed by the 'group' and
            // 'indexOfGroup' options of its section in the default settings. Both default to -1,
            // so a kind with neither option lands in group -1.
            grupyPomiarow = new Dictionary<int, Group>();
            TableAndElements[] pomiary = Protocol.ProtocolClassTableAndElements.GetOnlyTable();
            foreach (TableAndElements element in pomiary)
            {
                string group = Program.bazaDanych.defaultSetting.ReadSectionOpcje(element.ToString(), "group", "-1");
                string numer = Program.bazaDanych.defaultSetting.ReadSectionOpcje(element.ToString(), "indexOfGroup", "-1");
                if (int.TryParse(group, out int numerGroup) && int.TryParse(numer, out int numerIndex))
                {
                    if (grupyPomiarow.ContainsKey(numerGroup))
                    {
                        // indexOfGroup is an insert position within the list built so far; a value
                        // at or beyond its count appends. The final order depends on reading
                        // order: kinds A, B and C with indexes 2, 0 and 1, read in that order, end
                        // as B, C, A.
                        if (numerIndex < grupyPomiarow[numerGroup].elementy.Count)
                        { grupyPomiarow[numerGroup].elementy.Insert(numerIndex, element); }
                        else { grupyPomiarow[numerGroup].elementy.Add(element); }
                    }
                    else
                    {
                        // The first kind of a group creates that group, with its caption read from
                        // the 'Group' language section under 'Group<n>' and defaulting to that
                        // key.
                        Group hh = new Group(numerGroup, Program.interfaceLang.ReadString("Group", "Group" + numerGroup.ToString(), "Group" + numerGroup.ToString()));
                        hh.elementy.Add(element);
                        grupyPomiarow.Add(numerGroup, hh);
                    }
                }
            }
            // A catch-all group keyed int.MaxValue, captioned from 'GroupOther', is added last and
            // is left empty here.
            grupyPomiarow.Add(int.MaxValue, new Group(int.MaxValue, Program.interfaceLang.ReadString("Group", "GroupOther", "Other")));
        }

        /// <summary>
        /// Group number mapped to its Group; filled by PrepareProtocolGroup in the constructor.
        /// </summary>
        internal Dictionary<int, Group> grupyPomiarow;

        #endregion

        #region UwagiForObiects(TabName)

        /// <summary>
        /// Retrieves comments from test rows in the specified tables.
        /// </summary>
        /// <param name="tabele">The list of tables to retrieve comments from. If null, all tables are used.</param>
        /// <returns>DataTable with comments</returns>
        internal DataTable GetUwagiFromTestRow(List<TableAndElements> tabele)
        {
            DataTable odp = new DataTable();
            odp.BeginInit();
            // Eight untyped columns. UWA_RowTyp tells the rows apart: '0' is a tree-element
            // header, '1' a table title, '2' a comment row copied from a table.
            odp.Columns.Add("TAB_TreID"); //TAB_TreID
            odp.Columns.Add("UWA_TableTyp"); //UWA_TableTyp
            odp.Columns.Add("UWA_RowTyp"); //UWA_RowTyp
            odp.Columns.Add("UWA_No"); //UWA_No
            odp.Columns.Add("UWA_Symbol"); //UWA_Symbol
            odp.Columns.Add("UWA_Name"); //UWA_Name
            odp.Columns.Add("UWA_Comments"); //UWA_Comments
            odp.Columns.Add("UWA_TAB_ID"); //UWA_TAB_ID
            odp.EndInit();
            // null means every kind from GetOnlyTable except ZalacznikE.
            if (tabele == null)
            {
                tabele = new List<TableAndElements>();
                tabele.AddRange(GetOnlyTable());
                tabele.Remove(TableAndElements.ZalacznikE);
            }
            // Kinds whose table does not exist are removed, walking backwards so RemoveAt skips
            // nothing. A list passed by the caller is changed in place.
            for (int i = tabele.Count - 1; i > -1; i--)
            {
                if (!owner.TableExist(tabele[i].ToString()))
                {
                    tabele.RemoveAt(i);
                }
            }
            // ZalacznikE is dropped even when the caller lists it.
            if (tabele.Contains(TableAndElements.ZalacznikE))
            {
                tabele.Remove(TableAndElements.ZalacznikE);
            }

            odp.BeginLoadData();
            // The walk starts from the children of id 0 and visits each element before its
            // children, so rows follow the tree's top-down order.
            TreeNode[] nodes = Program.protokol.ObiectTree.GetNodsChildFor(0);
            AnalizeUwagiForChildren(nodes, odp, tabele);
            odp.EndLoadData();
            return odp;
        }
        /// <summary>
        /// Recursive pre-order walk: an element's comments go in before those of its children. The
        /// recursion depth equals the depth of the tree.
        /// </summary>
        private void AnalizeUwagiForChildren(TreeNode[] dzieci, DataTable tabelaUwagi, List<TableAndElements> tabele)
        {
            for (int i = 0; i < dzieci.Length; i++)
            {
                GetUwagiDlaObiektu((ProtocolClassTree.TreeObject)dzieci[i].Tag, tabelaUwagi, tabele);
                var dzieciWezla = Program.protokol.ObiectTree.GetNodsChildFor(((ProtocolClassTree.TreeObject)dzieci[i].Tag).TREk_1_ID);
                AnalizeUwagiForChildren(dzieciWezla, tabelaUwagi, tabele);
            }
        }

        private void GetUwagiDlaObiektu(ProtocolClassTree.TreeObject objekt, DataTable tabelaUwag, List<TableAndElements> tabele)
        {
            // dodano makes sure the element's header row is written only once, just before its
            // first table that has comments. An element with no comments adds no rows.
            bool dodano = false;
            for (int i = 0; i < tabele.Count; i++)
            {
                SpecificColumnNameClass sp = new SpecificColumnNameClass(tabele[i]);
                SQLiteCommand sqlite_cmd;
                sqlite_cmd = new SQLiteCommand();
                // Selects this element's rows whose comment column is not '', renaming each kind's
                // own columns to the common UWA_ names and adding the kind number and row type '2'
                // as constants. Rows are sorted by the number column. NULL comments are left out
                // too, since NULL <> '' is not true in SQL.
                sqlite_cmd.CommandText = "SELECT `TAB_TreID`,'" + ((int)tabele[i]).ToString() + "' AS `UWA_TableTyp`,'2' AS `UWA_RowTyp`,`" + sp.ColumnNo + "` AS `UWA_No`,`" + sp.ColumnSymbol + "` AS `UWA_Symbol`,`" + sp.ColumnTitleText + "` AS `UWA_Name`,`" + sp.ColumnUwagi + "` AS `UWA_Comments`,`" + sp.ColumnNameTABk_1_ID + "` AS `UWA_TAB_ID` FROM `" + tabele[i].ToString() + "` WHERE `" + sp.ColumnTreeID + "`=" + objekt.TREk_1_ID.ToString() + " AND `" + sp.ColumnUwagi + "`<>'' ORDER BY `" + sp.ColumnNo + "`";
                DataTable comments = new DataTable();
                if (owner.Execute(sqlite_cmd, comments) && comments.Rows.Count > 0)
                {
                    if (!dodano)
                    {
                        DataRow nw = tabelaUwag.NewRow();
                        nw["TAB_TreID"] = objekt.TREk_1_ID;
                        nw["UWA_TableTyp"] = (int)tabele[i];
                        nw["UWA_RowTyp"] = "0";
                        nw["UWA_No"] = -1;
                        // The header row carries the element's full path from GetFullStringPathTo;
                        // UWA_No is -1 for the header and 0 for the table title.
                        nw["UWA_Name"] = owner.ObiectTree.GetFullStringPathTo(objekt.TREk_1_ID);
                        tabelaUwag.Rows.Add(nw);
                        dodano = true;
                    }
                    DataRow nwx = tabelaUwag.NewRow();
                    nwx["TAB_TreID"] = objekt.TREk_1_ID;
                    nwx["UWA_TableTyp"] = (int)tabele[i];
                    nwx["UWA_RowTyp"] = "1";
                    nwx["UWA_No"] = 0;
                    // The title row uses the same layered lookup as TableAndObjectElements_Title.
                    nwx["UWA_Name"] = TableAndObjectElements_Title(tabele[i]);
                    tabelaUwag.Rows.Add(nwx); ;
                    for (int j = 0; j < comments.Rows.Count; j++)
                    {
                        // ImportRow matches columns by name, so the SQL aliases must equal the
                        // result's column names.
                        tabelaUwag.ImportRow(comments.Rows[j]);
                    }
                }
            }
        }

        #endregion

        #region GetOcenaDlaPomiaru(TableAndElements tabela, long TREk_1_ID)

        /// <summary>
        /// Gets Evaluation the specified TAB and TRE identifiers.
        /// </summary>
        /// <param name="tabela">The TAB (table).</param>
        /// <param name="TREk_1_ID">The TRE (test row) identifier.</param>
        /// <returns>Identifier of Evaluation</returns>
        public long GetOcenaDlaPomiaru(TableAndElements tabela, long TREk_1_ID)
        {
            SpecificColumnNameClass sp = new SpecificColumnNameClass(tabela);
            SQLiteCommand sqlite_cmd;
            sqlite_cmd = new SQLiteCommand();
            // TREk_1_ID is compared with the kind's row key column, not with its tree-id column,
            // and the kind's evaluation column is read.
            sqlite_cmd.CommandText = "SELECT `" + sp.ColumnOcena + "` FROM `" + tabela.ToString() + "` WHERE `" + sp.ColumnNameTABk_1_ID + "`=" + TREk_1_ID.ToString();
            object result = owner.ExecuteScalar(sqlite_cmd);
            // A missing row, NULL or non-numeric value gives -1.
            if (result != null && long.TryParse(result.ToString(), out long wynik))
            {
                return wynik;
            }
            return -1;
        }

        #endregion
    }
}
