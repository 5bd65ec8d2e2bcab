/*
 * Backs one protocol table in SQLite for one tree object. The static factories map a
 * TableAndElements value to the matching subclass, to its general-conditions control and to its
 * list of columns that are cleared when copying. Instances load the row keys for TREk_1_ID into
 * tabelaPowiazan, then fill the parallel CacheRow list with full rows in windows, on demand,
 * through ValueNeed. Writes build column dictionaries carrying row type, TAB_Index, TAB_1
 * numbering and an optional auto symbol, let subclasses fill calculated fields through
 * CalculateField, and pass the result to Program.protokol.TableAndProtocolElements; the cached
 * slot is then nulled. ReLoadRow must run before any row access, because it creates both the link
 * table and the cache. The file also maps measurement key/value dictionaries to protocol column
 * names and appends statistics rows to a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EvvoZa.DastawcyDanych.BazaDanych;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Kiota.Abstractions.Extensions;

namespace EvvoZa.DastawcyDanych.Protocol.Table

{
    /// <summary>
    /// Each instance is tied to one tree object ID and one table type. Row indexes used by its
    /// methods are positions in CacheRow, not database keys. Dispose releases the link table and
    /// the cache, after which ValueNeed returns String.Empty for every row.
    /// </summary>
    internal class ProtocolTableBase : IDisposable

    {

        /// <summary>
        /// Static, so it applies to every instance at once. When true, ValueNeed does not fetch
        /// rows that are not cached and returns String.Empty, except for the TAB_Index and TAB_1
        /// columns. Those two are still loaded because the numbering and index calculations depend
        /// on them.
        /// </summary>
        internal static bool disableCaching = false;
        //Pole przechowujące wszystkie ważne parametry dla danego wiersza
        [FlagsAttribute]
        internal enum rowType : long
        {
                /// <summary>
                /// GetRowType returns this when the stored row type is not a 64-bit integer, for
                /// example DBNull, text, or an index outside the table.
                /// </summary>
                NaN=0,
                DataRow = 1,
                /// <summary>
                /// Has the same value 1 as DataRow, so a comparison cannot tell a TestRow from a
                /// DataRow.
                /// </summary>
                TestRow = DataRow,
                /// <summary>
                /// Value 2 matches the 2L written by the title-row dictionary builders and the `=
                /// 2` filter in the title-count statistics query.
                /// </summary>
                TitleRow = 2,
            
        }
        #region Pola

        /// <summary>
        /// Stays -1 when the parameterless constructor is used. It is then sent as the tree ID in
        /// every database call.
        /// </summary>
        protected long _TREk_1_ID = -1;
        /// <summary>
        /// ID Obj w bazie
        /// </summary>
        internal long TREk_1_ID
        {
            get
            {
                return _TREk_1_ID;
            }
        }
        /// <summary>
        /// Its ToString() is used directly as the SQLite table name in the CREATE, ALTER and
        /// statistics SQL, and it chooses the column names through SpecificColumnNameClass. Neither
        /// constructor assigns it, so it must be set before SpecyficzneKolumny is first read,
        /// because that property caches an object built from the value it sees at that moment.
        /// </summary>
        internal TableAndElements TypProtokolu;

        /// <summary>
        /// Some methods read this field directly rather than through SpecyficzneKolumny, for
        /// example DictionaryForDataRowOnAfter, DictionaryForTitleRowOnBefore, CanCalculateRow and
        /// MoveRows. Those methods see a value only after the property has already created it.
        /// </summary>
        protected SpecificColumnNameClass specyficzneKolumny = null;


        internal Dictionary<string, ColumnSetup> columnOptions;

        /// <summary>
        /// Filled by ReLoadRow with one row per protocol row of this tree object. Column 0 holds
        /// the key that addToCache passes to LoadRows. Its row count fixes the length of CacheRow.
        /// </summary>
        protected DataTable tabelaPowiazan;

        /// <summary>
        /// Parallel to tabelaPowiazan, with one slot per row. A null slot means the full row has
        /// not been loaded yet, or was invalidated after a write. ValueNeed fills slots in windows,
        /// and ValuePush, UpdateDataRow and UpdateTitleRow null them again.
        /// </summary>
        protected List<DataRow> CacheRow;

        internal string ProtocolTitle
        {      
            get
            {
                // Looked up again on every read, for the current TypProtokolu.
                return Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(TypProtokolu);
            }
        }
        #endregion
        #region Enumeration

        #endregion
        #region constructor
        /// <summary>
        /// Leaves the ID at -1 and does not call SetGroupField, so groupFuseField stays the empty
        /// list from its initializer.
        /// </summary>
        public ProtocolTableBase()
        {

        }
        public ProtocolTableBase(long TREk_1_ID)
        {
            _TREk_1_ID = TREk_1_ID;
            // SetGroupField is virtual and is called from the base constructor. An override
            // therefore runs after the subclass field initializers but before the body of the
            // subclass constructor.
            SetGroupField();

        }

        #endregion
        #region Metoda
        /// <summary>
        /// Tworzy obiekt
        /// </summary>
        /// <param name="typ">Typ tabeli i protokołu</param>
        /// <param name="TREk_1_ID">Id obiektu w W drzewie</param>
        /// <returns></returns>
        internal static ProtocolTableBase CreateProtocolTable( TableAndElements typ, long TREk_1_ID)
        {
            // Each listed table type gets its own subclass built with the same tree ID. Any value
            // not listed falls to the default and yields null, so callers must check the result
            // before using it.
            switch (typ)
            {
                case TableAndElements.TableH:
                    return new ProtocolTableH(TREk_1_ID);

                case TableAndElements.Table2016:
                    return new ProtocolTable2016(TREk_1_ID);

                case TableAndElements.TableR01:
                    return new ProtocolTableR01(TREk_1_ID);

                case TableAndElements.TableR02:
                    return new ProtocolTableR02(TREk_1_ID);

                case TableAndElements.TableR03:
                    return new ProtocolTableR03(TREk_1_ID);

                case TableAndElements.TableR05:
                    return new ProtocolTableR05(TREk_1_ID);

                case TableAndElements.TableR06:
                    return new ProtocolTableR06(TREk_1_ID);

                case TableAndElements.TableR07:
                    return new ProtocolTableR07(TREk_1_ID);

                case TableAndElements.TableR08:
                    return new ProtocolTableR08(TREk_1_ID);

                case TableAndElements.TableR09:
                    return new ProtocolTableR09(TREk_1_ID);

                case TableAndElements.TableR10:
                    return new ProtocolTableR10(TREk_1_ID);

                case TableAndElements.TableR12:
                    return new ProtocolTableR12(TREk_1_ID);

                case TableAndElements.TableR13:
                    return new ProtocolTableR13(TREk_1_ID);

                case TableAndElements.TableR14:
                    return new ProtocolTableR14(TREk_1_ID);

                case TableAndElements.TableR15:
                    return new ProtocolTableR15(TREk_1_ID);

                case TableAndElements.TableR16:
                    return new ProtocolTableR16(TREk_1_ID);

                case TableAndElements.TableR17:
                    return new ProtocolTableR17(TREk_1_ID);

                case TableAndElements.TableR18:
                    return new ProtocolTableR18(TREk_1_ID);

                case TableAndElements.TableR19:
                    return new ProtocolTableR19(TREk_1_ID);

                case TableAndElements.TableR20:
                    return new ProtocolTableR20(TREk_1_ID);

                case TableAndElements.TableR21:

                    return new ProtocolTableR21(TREk_1_ID);

                case TableAndElements.TableR22:
                    return new ProtocolTableR22(TREk_1_ID);

                case TableAndElements.TableR23:
                    return new ProtocolTableR23(TREk_1_ID);

                case TableAndElements.TableR24:
                    return new ProtocolTableR24(TREk_1_ID);

                case TableAndElements.TableR25:
                    return new ProtocolTableR25(TREk_1_ID);

                case TableAndElements.TableR26:
                    return new ProtocolTableR26(TREk_1_ID);

                case TableAndElements.TableR27:
                    return new ProtocolTableR27(TREk_1_ID);

                case TableAndElements.TableR28:
                    return new ProtocolTableR28(TREk_1_ID);

                case TableAndElements.TableR29:
                    return new ProtocolTableR29(TREk_1_ID);

                case TableAndElements.TableR30:
                    return new ProtocolTableR30(TREk_1_ID);

                case TableAndElements.TableR31:
                    return new ProtocolTableR31(TREk_1_ID);

                case TableAndElements.TableR32:
                    return new ProtocolTableR32(TREk_1_ID);

                case TableAndElements.TableR33:
                    return new ProtocolTableR33(TREk_1_ID);

                case TableAndElements.TableR34:
                    return new ProtocolTableR34(TREk_1_ID);

                case TableAndElements.TableR35:
                    return new ProtocolTableR35(TREk_1_ID);

                case TableAndElements.TableR36:
                    return new ProtocolTableR36(TREk_1_ID);

                case TableAndElements.TableR37:
                    return new ProtocolTableR37(TREk_1_ID);

                case TableAndElements.TableR38:
                    return new ProtocolTableR38(TREk_1_ID);

                case TableAndElements.TableR39:
                    return new ProtocolTableR39(TREk_1_ID);

                case TableAndElements.TableR40:
                    return new ProtocolTableR40(TREk_1_ID);

                case TableAndElements.TableR41:
                    return new ProtocolTableR41(TREk_1_ID);

                case TableAndElements.TableR42:
                    return new ProtocolTableR42(TREk_1_ID);

                case TableAndElements.TableR43:
                    return new ProtocolTableR43(TREk_1_ID);

                case TableAndElements.TableR44:
                    return new ProtocolTableR44(TREk_1_ID);
   


                default:
                    return null;
            }
        }

        internal static KontrolkiGlowne.badania.tabele.warunkiOgolne CreateProtocolTableWarunki(TableAndElements typ)
        {
            // TableH, Table2016, TableR15 and TableR16 return null explicitly. Table types without
            // a case, such as TableR26, TableR28 and TableR33 to TableR36, fall to the default, so
            // those protocols have no general-conditions control either.
            switch (typ)
            {
                case TableAndElements.TableH:
                    return null;

                case TableAndElements.Table2016:
                    return null;

                case TableAndElements.TableR01:
                    return new KontrolkiGlowne.badania.tabele.tableR01WarunkiOgolne();

                case TableAndElements.TableR02:
                    return new KontrolkiGlowne.badania.tabele.tableR02WarunkiOgolne();

                case TableAndElements.TableR03:
                    return new KontrolkiGlowne.badania.tabele.tableR03WarunkiOgolne();

                case TableAndElements.TableR05:
                    return new KontrolkiGlowne.badania.tabele.tableR05WarunkiOgolne();

                case TableAndElements.TableR06:
                    return new KontrolkiGlowne.badania.tabele.tableR06WarunkiOgolne();

                case TableAndElements.TableR07:
                    return new KontrolkiGlowne.badania.tabele.tableR07WarunkiOgolne();

                case TableAndElements.TableR08:
                    return new KontrolkiGlowne.badania.tabele.tableR08WarunkiOgolne();

                case TableAndElements.TableR09:
                    return new KontrolkiGlowne.badania.tabele.tableR09WarunkiOgolne();

                case TableAndElements.TableR10:
                    return new KontrolkiGlowne.badania.tabele.tableR10WarunkiOgolne();

                case TableAndElements.TableR12:
                    return new KontrolkiGlowne.badania.tabele.tableR12WarunkiOgolne();

                case TableAndElements.TableR13:
                    return new KontrolkiGlowne.badania.tabele.tableR13WarunkiOgolne();

                case TableAndElements.TableR14:
                    return new KontrolkiGlowne.badania.tabele.tableR14WarunkiOgolne();

                case TableAndElements.TableR15:
                    return null;

                case TableAndElements.TableR16:
                    return null;

                case TableAndElements.TableR17:
                    return new KontrolkiGlowne.badania.tabele.tableR17WarunkiOgolne();

                case TableAndElements.TableR18:
                    return new KontrolkiGlowne.badania.tabele.tableR18WarunkiOgolne();

                case TableAndElements.TableR19:
                    return new KontrolkiGlowne.badania.tabele.tableR19WarunkiOgolne();

                case TableAndElements.TableR20:
                    return new KontrolkiGlowne.badania.tabele.tableR20WarunkiOgolne();

                case TableAndElements.TableR21:

                    return new KontrolkiGlowne.badania.tabele.tableR21WarunkiOgolne();

                case TableAndElements.TableR22:
                    return new KontrolkiGlowne.badania.tabele.tableR22WarunkiOgolne();

                case TableAndElements.TableR23:
                    return new KontrolkiGlowne.badania.tabele.tableR23GeneralConditions();

                case TableAndElements.TableR24:
                    return new KontrolkiGlowne.badania.tabele.tableR24GeneralConditions();

                case TableAndElements.TableR25:
                    return new KontrolkiGlowne.badania.tabele.tableR25WarunkiOgolne();

                case TableAndElements.TableR27:
                    return new KontrolkiGlowne.badania.tabele.tableR27GeneralConditions();

              

                case TableAndElements.TableR29:
                    return new KontrolkiGlowne.badania.tabele.tableR29WarunkiOgolne();

                case TableAndElements.TableR30:
                    return new KontrolkiGlowne.badania.tabele.tableR30WarunkiOgolne();

                case TableAndElements.TableR31:
                    return new KontrolkiGlowne.badania.tabele.tableR31WarunkiOgolne();

                case TableAndElements.TableR32:
                    return new KontrolkiGlowne.badania.tabele.tableR32WarunkiOgolne();

                case TableAndElements.TableR37:
                    return new KontrolkiGlowne.badania.tabele.tableR37WarunkiOgolne();


                default:
                    return null;
            }
        }
        /// <summary>
        /// Zwraca nazwy kolumn czyszczonych przy tworzeniu nowego protokołu na podstawie starego
        /// </summary>
        /// <param name="typ">Typ protokołu</param>
        /// <returns></returns>
        public static string[] ColumnToClearWheCreateNewFromOld(TableAndElements typ)
        {
           
            // Delegates to the static columnToClear of each subclass. TableH, Table2016, TableR13
            // to TableR16, TableR19, TableR43 and TableR44 have no case and return null, so
            // callers must treat null as nothing to clear.
            switch (typ)
            {
                case TableAndElements.TableR01:
                    return ProtocolTableR01.columnToClear();
                   

                case TableAndElements.TableR02:
                    return ProtocolTableR02.columnToClear();
                   

                case TableAndElements.TableR03:
                    return ProtocolTableR03.columnToClear();
                  

                case TableAndElements.TableR05:
                    return ProtocolTableR05.columnToClear();
                    

                case TableAndElements.TableR06:
                    return ProtocolTableR06.columnToClear();
                   

                case TableAndElements.TableR07:
                    return ProtocolTableR07.columnToClear();
                   

                case TableAndElements.TableR08:
                    return ProtocolTableR08.columnToClear();
                  

                case TableAndElements.TableR09:
                    return ProtocolTableR09.columnToClear();
                   

                case TableAndElements.TableR10:
                    return ProtocolTableR10.columnToClear();
                   

                case TableAndElements.TableR12:
                    return ProtocolTableR12.columnToClear();
                   

                case TableAndElements.TableR17:
                    return ProtocolTableR17.columnToClear();
                    

                case TableAndElements.TableR18:
                    return ProtocolTableR18.columnToClear();
                   
               

                case TableAndElements.TableR20:
                    return ProtocolTableR20.columnToClear();
                   

                case TableAndElements.TableR21:

                    return ProtocolTableR21.columnToClear();
                  

                case TableAndElements.TableR22:
                    return ProtocolTableR22.columnToClear();
                  

                case TableAndElements.TableR23:
                    return ProtocolTableR23.columnToClear();

                case TableAndElements.TableR24:
                    return ProtocolTableR24.columnToClear();
                  

                case TableAndElements.TableR25:
                    return ProtocolTableR25.columnToClear();
                   

                case TableAndElements.TableR26:
                    return ProtocolTableR26.columnToClear();
                   

                case TableAndElements.TableR27:
                    return ProtocolTableR27.columnToClear();                    

                case TableAndElements.TableR28:
                    return ProtocolTableR28.columnToClear();
                    
                case TableAndElements.TableR29:
                    return ProtocolTableR29.columnToClear();
                   

                case TableAndElements.TableR30:
                    return ProtocolTableR30.columnToClear();
                    

                case TableAndElements.TableR31:
                    return ProtocolTableR31.columnToClear();
                    

                case TableAndElements.TableR32:
                    return ProtocolTableR32.columnToClear();
                    

                case TableAndElements.TableR33:
                    return ProtocolTableR33.columnToClear();
                    

                case TableAndElements.TableR34:
                    return ProtocolTableR34.columnToClear();
                   

                case TableAndElements.TableR35:
                    return ProtocolTableR35.columnToClear();
                   

                case TableAndElements.TableR36:
                    return ProtocolTableR36.columnToClear();
                  

                case TableAndElements.TableR37:
                    return ProtocolTableR37.columnToClear();
                
                case TableAndElements.TableR38:
                    return ProtocolTableR38.columnToClear();
                    

                case TableAndElements.TableR39:
                    return ProtocolTableR39.columnToClear();            

                case TableAndElements.TableR40:
                    return ProtocolTableR40.columnToClear();                    

                case TableAndElements.TableR41:
                    return ProtocolTableR41.columnToClear();
                    

                case TableAndElements.TableR42:
                    return ProtocolTableR42.columnToClear();
               

                default:
                    return null;
            }
        }
        /// <summary>
        /// Tworzy Obiekt zawierający dane na temat nazw kolumn o szczegółowym znaczeniu dla poszczególnych tabel
        /// </summary>
        internal SpecificColumnNameClass SpecyficzneKolumny
        {

            get
            {
                // Created once per instance and then reused, so changing TypProtokolu after the
                // first read does not change the column names returned.
                if (specyficzneKolumny == null)
                {
                    specyficzneKolumny = new SpecificColumnNameClass(TypProtokolu);
                }
                return specyficzneKolumny;
            }
        }


        /// <summary>
        /// The ref parameter lets a null list from the caller be replaced by a new one that reaches
        /// InsertRow or DeleteRows. A non-null caller list is changed in place, so reusing it for a
        /// second call adds "TAB_1" again. Subclasses can override this to add more columns that
        /// the database layer must renumber.
        /// </summary>
        protected virtual void GenerateExtraFieldToRecalculate(ref List<string> lista)
        {
        
        
            if (lista == null)
            {
                lista = new List<string>();
            }
            lista.Add("TAB_1");
        }
        
        /// <summary>
        /// generuje kolejne oznaczenia w tabelach
        /// </summary>
        protected long GetLastTAB_1()
        {
            // An empty link table gives 0, so the next TAB_1 computed from it is 1.
            if (tabelaPowiazan.Rows.Count == 0)
            {
                return 0;
            }
            object TAB_1 =null ;
            int licznik = 0;
            // Walks backward from the last row until ValueNeed returns a long. Example: with 5
            // rows where rows 4 and 3 are titles with no TAB_1 and row 2 holds 7, licznik 1 reads
            // row 4, licznik 2 reads row 3, licznik 3 reads row 2 and returns 7.
            while(!(TAB_1 is long))
            {
                licznik++;
                // Every row has been tried without finding a long, so numbering starts again from
                // 0.
                if (licznik > tabelaPowiazan.Rows.Count)
                {
                    TAB_1 = 0L;
                    break;
                }
                // Each probe goes through ValueNeed, so it may load a cache window around a row
                // that is not yet cached.
                TAB_1 = ValueNeed(tabelaPowiazan.Rows.Count - licznik, "TAB_1");
            }
            return (long)TAB_1;
        }
        /// <summary>
        /// Znajduje symbol poprzedniego wiersza. jeśli poprzedni wiersz jest tytułem zwraca null. jeśli nie znajduje zmiennej pod kolumną "TAB_Symbol" zwaraca wartosć "null" 
        /// </summary>
        /// <returns></returns>
        protected virtual string GetLastSybol()
        {
            if (tabelaPowiazan.Rows.Count == 0)
            {
                return null;
            }


            // A title row directly before the end means the next data row starts without a
            // previous symbol.
            if (GetRowType(tabelaPowiazan.Rows.Count - 1) == rowType.TitleRow)
            {
                return null;
            }
            // ValueNeed returns null only for an empty column name. A missing row or column comes
            // back as String.Empty and DBNull becomes "" through ToString, so callers test with
            // String.IsNullOrEmpty rather than null.
            object o = ValueNeed(tabelaPowiazan.Rows.Count - 1, SpecyficzneKolumny.ColumnSymbol);

            if (o == null)
            {
                return null;
            }
            else
            {
                return o.ToString();
            }
        }
        /// <summary>
        /// Znajduje symbol wiersza o danym indeksie. jeśli taki wiersz jest tytułem zwraca null. jeśli nie znajduje zmiennej pod kolumną "TAB_Symbol" zwaraca wartosć "null" 
        /// </summary>
        /// <returns></returns>
        protected virtual string GetSybolForElement( int rowIndex)
        {
            if (tabelaPowiazan.Rows.Count == 0)
            {
                return null;
            }


            // Reads the row before rowIndex, not rowIndex itself.
            // GenerateDefaultDataToNewDataRowAfter passes currentRowIndex + 1 so it reads the
            // selected row, while GenerateDefaultDataToNewDataRowBefore passes currentRowIndex so
            // it reads the row above. For rowIndex 0 the lookup at -1 gives NaN and then
            // String.Empty, so the result is "".
            if (GetRowType(rowIndex - 1) == rowType.TitleRow)
            {
                return null;
            }
            object o = ValueNeed(rowIndex - 1, SpecyficzneKolumny.ColumnSymbol);

            if (o == null)
            {
                return null;
            }
            else
            {
                return o.ToString();
            }
        }


        /// <summary>
        /// Tworzy polecenie wykorzystywane do tworzenie tabeli TRE_1_ID nazwa tabeli to nazwa enuma i zawiera wszystkie wartości enuma
        /// </summary>
        /// <returns></returns>
        protected virtual string createString()
        {
            // The parameterless form adds all three type-specific columns: ID, symbol and title
            // text.
            return createString(true, true, true);
        }

        /// <summary>
        /// Tworzy polecenie wykorzystywane do tworzenie tabeli TRE_1_ID nazwa tabeli to nazwa enuma i zawiera wszystkie wartości enuma
        /// </summary>
        /// <returns></returns>
        protected virtual string createString(bool addID, bool addSymbol, bool addName)
        {
            // Built with the parameterless constructor only to take LinkId. The optional columns
            // below use the type-specific names from SpecyficzneKolumny instead.
            SpecificColumnNameClass niestandardoweNazwyKolumn = new SpecificColumnNameClass();
            // Fixed columns: TABk_1_ID is the integer primary key used by UpdateRow, TAB_TreID
            // links a row to a tree object, TAB_RowTyp holds the rowType value, TAB_Index orders
            // the rows and TAB_1 holds the running number. The table name is the enum name inside
            // backticks.
            string command = "CREATE TABLE IF NOT EXISTS `" + TypProtokolu.ToString() + "`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT, " + niestandardoweNazwyKolumn.LinkId + " TEXT";
            if (addID)
            {
                command += "," + SpecyficzneKolumny.ColumnNameID + " TEXT";
            }
            if (addSymbol)
            {
                command += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT";
            }
            if (addName)
            {
                command += "," + SpecyficzneKolumny.ColumnTitleText + " TEXT";
            }
            return command;
        }

        /// <summary>
        /// Tworzy tabelę w Bazie danych o ile ta nie istnieje przy okazji dodaje kolumny , jeśli nie istnieją a pole wskazuje że powinny istnieć
        /// </summary>
        /// <returns></returns>
        protected bool TRECreateTable()
        {

            // A new table is created from the virtual createString(), so a subclass override
            // controls its full column set.
            if (!Program.protokol.TableExist(TypProtokolu.ToString()))
            {
                return Program.protokol.TableAndProtocolElements.CreateTable(createString());
            }
            else
            {//w każdym protokole istnieją zagwarantowane kolumny. Jeśli jakiejś brakuje możemy ją dodać
                // Columns found to be missing are always added as TEXT, whatever type the list
                // implies.
                string[] kolumnyDoDodania = Program.protokol.TableAndProtocolElements.GetColumnsList(TypProtokolu.ToString());
                try
                {
                    foreach (string kolumna in kolumnyDoDodania)
                    {
                        if (!Program.protokol.TableAndProtocolElements.columnExists(TypProtokolu.ToString(), kolumna))
                        {
                            Program.protokol.TableAndProtocolElements.AddColumn(TypProtokolu.ToString(), kolumna, "TEXT");

                        }
                    }
                    // Compares enum names as strings, so only TableR01 gets the extra TAB_Pom
                    // column.
                    if (TypProtokolu.ToString() == TableAndElements.TableR01.ToString())
                    {//dla TableR01 mamy kolumne TAB_Pom służąca do obsługi zwłoki
                        if (!Program.protokol.TableAndProtocolElements.columnExists(TypProtokolu.ToString(), "TAB_Pom"))
                        {
                            Program.protokol.TableAndProtocolElements.AddColumn(TypProtokolu.ToString(), "TAB_Pom", "TEXT");
                        }
                    }

                }
                catch (Exception)
                {
                    // Any failure returns false, but columns added before the failure stay in the
                    // table.
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Zmienia tabelę z danymi. Wykorzystywana po edycji tabeli
        /// </summary>
        /// <returns>Zwraca liczbę rekordów pod danym id w tabeli TRE</returns>
        internal int ReLoadRow()

        {
            // Replaces the row list and drops every cached row. Inserts, deletes and moves do not
            // resize CacheRow, so this must be called after them before row indexes are used
            // again.
            tabelaPowiazan = Program.protokol.TableAndProtocolElements.LoadRowsLinkTable(TypProtokolu, _TREk_1_ID);
            CacheRow = new List<DataRow>();
            // Sizes the list with null slots so index access and FindIndex work before any row is
            // fetched.
            CacheRow.AddRange(new DataRow[tabelaPowiazan.Rows.Count]);
            return tabelaPowiazan.Rows.Count;
        }

        internal DataTable ReLoadRowDataSource()

        {
            // Returns a fresh table straight from the database and does not touch CacheRow or
            // tabelaPowiazan.
            return Program.protokol.TableAndProtocolElements.LoadFullTable(TypProtokolu, _TREk_1_ID);
        }
        protected void addToCache(int startIndex, int endIndex)
        {
            // Collects the keys from column 0 for the inclusive range. Example: startIndex 95 and
            // endIndex 105 give 11 keys.
            int[] zakres = new int[endIndex - startIndex + 1];
            int licznik = 0;
            for (int i = startIndex; i <= endIndex; i++)
            {
                zakres[licznik] = Convert.ToInt32(tabelaPowiazan.Rows[i][0]);
                licznik++;
            }
            DataTable tempCache = Program.protokol.TableAndProtocolElements.LoadRows(TypProtokolu, _TREk_1_ID, zakres);
            // Results are stored in the order LoadRows returns them, starting at startIndex. This
            // assumes the same order as the key array; if fewer rows come back, the trailing slots
            // stay null.
            licznik = startIndex;
            for (int i = 0; i < tempCache.Rows.Count; i++)
            {
                CacheRow[licznik] = tempCache.Rows[i];
                licznik++;
            }
        
        
        }

        /// <summary>
        /// Half-width, in rows, of the window that ValueNeed loads around a requested row.
        /// </summary>
        const int delta = 100;
        protected long LastIndex
        {
            get
            {
                // Uses the TAB_Index of the last row. An empty table or a value that is not a long
                // gives -1, so the first row appended gets TAB_Index 0.
                object tempIndex = ValueNeed(tabelaPowiazan.Rows.Count - 1, "TAB_Index");
                if (tempIndex is long)
                {
                    return (long)tempIndex;
                }
                return -1;
            }
        

        }




        /// <summary>
        /// Zwraca wartość obiektu wskazanej w opcjach "ColumnSetup"
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="opcjeKolumn"></param>
        /// <returns></returns>
        internal virtual object ValueNeed(int rows, ColumnSetup opcjeKolumn)
        {
            return ValueNeed(rows, opcjeKolumn.columnName);
        }

        /// <summary>
        /// Result rules: an empty column name gives null; a null cache, a negative index or one
        /// past the end gives String.Empty; an existing row gives its stored value, which may be
        /// DBNull; any exception is logged and also gives String.Empty.
        /// </summary>
        internal virtual object ValueNeed(int rows, string kolumnName)
        {
            try
            {
                if (String.IsNullOrEmpty(kolumnName))
                {
                    return null;
                }
                if (CacheRow == null || CacheRow.Count<=rows || rows<0)
                {
                    return String.Empty;
                }

                if (CacheRow[rows] == null)
                {//nie mamy wiersza w pamięci. sprawdzamy czy wiersz potrzebny do obliczeń jest załadowany do pamięci. jeśli tak to dodajemy resztę do pamięci. nie robimy tego dla pól potrzebnych w obliczeniach 

                    // With caching off, only the two numbering columns may still trigger a
                    // database read.
                    if (disableCaching == true &&
                        kolumnName!="TAB_Index" &&
                        kolumnName != "TAB_1"
                        )
                    {
                        return String.Empty;
                    }


                    // Start of the window: rows - 100, clamped at 0. Otherwise it is the first
                    // null slot in the 100 slots before rows, so rows already cached are not
                    // fetched again. Example: rows 250 with slots 150 to 199 loaded gives a start
                    // at 200. If no slot is null there, the window starts at rows.
                    int zakresPoczatek = rows - delta;
                    if (zakresPoczatek <= 0)
                    {
                        zakresPoczatek = 0;
                    }
                    else
                    {
                        zakresPoczatek = CacheRow.FindIndex(zakresPoczatek, delta, (wiersz) => wiersz == null);
                        if (zakresPoczatek < 0)
                        {
                            zakresPoczatek = rows;
                        }
                    
                    }
                    // End of the window: the last row when rows + 100 reaches the end. Otherwise
                    // FindIndex starts at rows, whose slot is known to be null, and returns rows
                    // itself. Example: rows 250 in a 1000-row table loads 200 to 250, while rows
                    // 950 loads up to 999.
                    int zakresKoniec = rows + delta;
                    if (zakresKoniec >= CacheRow.Count)
                    {
                        zakresKoniec = CacheRow.Count - 1;
                    }
                    else
                    {
                        zakresKoniec = CacheRow.FindIndex(rows, delta, (wiersz) => wiersz == null);
                    }
                    addToCache(zakresPoczatek, zakresKoniec);
                }

                DataRow dr = CacheRow[rows];

                if (dr != null)
                {
                    // Indexing with a column name the row lacks throws an exception. It is caught
                    // below, so the caller receives String.Empty.
                    return dr[kolumnName];
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, so a caller sees String.Empty instead of an exception.
                Logger.LogError("ProtocolTableBase_ValueNeed: " + e.Message);
            }
            return string.Empty;
        }


        internal virtual void ValuePush(int rows, Dictionary<string, object> dane, string undoString)
        {
            try
            {
                // The database key comes from the cached row. For an index out of range, ValueNeed
                // yields "" and int.Parse throws, which ends in the message box below without any
                // write.
                int identyfikator = int.Parse(ValueNeed(rows, "TABk_1_ID").ToString());

                // Lets the subclass add calculated columns to the same dictionary before it is
                // written.
                CalculateField(rows, dane);

                Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, identyfikator, dane, undoString);


                // The next read of this row reloads it from the database, together with the window
                // around it.
                CacheRow[rows] = null;

            }

            catch (Exception val)
            {
                MessageBox.Show(val.Message);

            }


        }
        internal virtual void ValuePush(int rows, string columnName, object value, string undoString)
        {
            try
            {
                int identyfikator = int.Parse(ValueNeed(rows, "TABk_1_ID").ToString());
                Dictionary<string, object> dane = new Dictionary<string, object>();
                // The value is stored as text. A null value throws inside the try and is shown in
                // a message box, and nothing is written.
                dane.Add(columnName, value.ToString());

                CalculateField(rows, dane);

                Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, identyfikator, dane, undoString);


                CacheRow[rows] = null;

            }

            catch (Exception val)
            {
                MessageBox.Show(val.Message);

            }


        }

        /// <summary>
        /// Zwraca typ wiersza. Jeśli nie znajdzie typu wiersza jest zwrócona wartość 0
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        internal rowType GetRowType(int rowIndex)
        {
            // Only a boxed Int64 maps to a row type. DBNull, text, or String.Empty from an index
            // out of range all give NaN, which is what stops the group loop in UpdateTitleRow at
            // the end of the table.
            object intValue = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnNameRowTyp);
            if (intValue is Int64)
            {
                return (rowType)intValue;
            }
            else
            {
                return rowType.NaN;
            }
     

        }

        internal int RowCount
        {
            get
            {

                // Equals the link-table row count at the last ReLoadRow, and 0 before the first
                // call or after Dispose.
                if (CacheRow == null)
                {
                    return 0;
                }
                else
                {
                    return CacheRow.Count;
                }
            }         
        }
        /// <summary>
        /// Zwraca zawartość pola uwagi
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        internal void GetWorningFromRow(int rowIndex, out long offEvaluate, out string uwaga)
        {

            // Only the stored values "3" and "4" are reported, and every other evaluation gives 0.
            // CanCalculateEvaluate treats these same two values as manually set.
            object ocena = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnOcena);
            if (ocena != null)
            {
                if (ocena.ToString() == "3")
                {
                    offEvaluate = 3;
                }
                else if (ocena.ToString() == "4")
                {
                    offEvaluate = 4;

                }
                else
                {
                    offEvaluate = 0;
                }
            }
            else
            {
                offEvaluate = 0;
            }
            // DBNull and the String.Empty returned for rows out of range both become "" here.
            uwaga = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnUwagi).ToString();

        }

        /// <summary>
        /// Ustawia zawartość uwag
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        internal void SetWorningToRow(int rowIndex, string value, long offEvaluate)
        {
            string undoString = Program.interfaceLang.ReadString("Undo", "editWorning", "editWorning");
            Dictionary<string, object> dane = new Dictionary<string, object>();
            dane.Add(SpecyficzneKolumny.ColumnUwagi, value);

            // Storing 3 or 4 keeps the evaluation manual. Any other value writes "", which
            // CanCalculateEvaluate treats as allowing the evaluation to be computed again.
            if (offEvaluate == 3 || offEvaluate == 4)
            {
                dane.Add(SpecyficzneKolumny.ColumnOcena, offEvaluate);
            }
            else
            {
                dane.Add(SpecyficzneKolumny.ColumnOcena, "");
            }

       

            // updateOnlyEmpty is false, so the remark and the evaluation overwrite whatever the
            // row holds.
            UpdateDataRow(rowIndex, dane, false, null, undoString);

        }


        internal void SetWorningToRow(int rowIndex,  string value)
        {
            // Changes only the remark and leaves the stored evaluation as it is.
            string undoString = Program.interfaceLang.ReadString("Undo", "editWorning", "editWorning");
           
            Dictionary<string, object> dane = new Dictionary<string, object>();
            dane.Add(SpecyficzneKolumny.ColumnUwagi, value);

            UpdateDataRow(rowIndex,dane, false, null, undoString);

        }
        protected virtual Dictionary<string, object> DictionaryForDataRowOnEnd(Dictionary<string, object> startDictionary)
        {

            // Copies the caller's dictionary so the template passed in is not changed.
            Dictionary<string, object> noweDane;
            if (startDictionary == null)
            {
                noweDane = new Dictionary<string, object>();
            }
            else
            {
                noweDane = new Dictionary<string, object>(startDictionary);
            }
            // Uses Add, so a caller dictionary that already contains the tree-ID column or
            // TAB_Index makes this throw ArgumentException. Only the row-type key is removed and
            // replaced.
            noweDane.Add(SpecyficzneKolumny.ColumnTreeID.ToString(), TREk_1_ID);
            if (noweDane.ContainsKey(SpecyficzneKolumny.ColumnNameRowTyp))
            {
                noweDane.Remove(SpecyficzneKolumny.ColumnNameRowTyp);
            }
            noweDane.Add(SpecyficzneKolumny.ColumnNameRowTyp, 1L);
            // Example: a last TAB_Index of 41 gives 42 here, and GenerateDefaultDataToNewRowOnEnd
            // then adds i for each extra row.
            noweDane.Add(SpecyficzneKolumny.ColumnNameTAB_Index, LastIndex + 1);

            return noweDane;
        }

        protected virtual Dictionary<string, object> DictionaryForDataRowOnAfter( int currentRowIndex, Dictionary<string, object> startDictionary)
        {


            Dictionary<string, object> noweDane;
            if (startDictionary == null)
            {
                noweDane = new Dictionary<string, object>();
            }
            else
            {
                noweDane = new Dictionary<string, object>(startDictionary);
            }
            if (noweDane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
            {
                noweDane.Remove(specyficzneKolumny.ColumnNameRowTyp);
            }
            noweDane.Add("TAB_TreID", TREk_1_ID);
            noweDane.Add(specyficzneKolumny.ColumnNameRowTyp, 1L);
            // The selected row's TAB_Index is stored unchanged, and
            // GenerateDefaultDataToNewDataRowAfter adds i + 1. The cast throws if that value is
            // not a long, for example the String.Empty returned for an index out of range.
            noweDane.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index"));
        

            return noweDane;
        }
        protected virtual Dictionary<string, object> DictionaryForDataRowOnBefore( int currentRowIndex, Dictionary<string, object> startDictionary)
        {


            Dictionary<string, object> noweDane;
            if (startDictionary == null)
            {
                noweDane = new Dictionary<string, object>();
            }
            else
            {
                noweDane = new Dictionary<string, object>(startDictionary);
            }
            noweDane.Add("TAB_TreID", TREk_1_ID);
            if (noweDane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
            {   
                noweDane.Remove(specyficzneKolumny.ColumnNameRowTyp);
            }
            noweDane.Add("TAB_RowTyp", 1L);
            // A selected row without a long TAB_Index falls back to 0 instead of throwing.
            object tempIndex = ValueNeed(currentRowIndex, "TAB_Index");
            long index = 0;

            if (tempIndex is long)
            {
                index = (long)tempIndex;
     
            }

            // The new rows take the selected row's own index, because
            // GenerateDefaultDataToNewDataRowBefore adds only i.
            noweDane.Add("TAB_Index", index);
               
           
            return noweDane;
        }
        /// <summary>
        /// Przygotowuje dane do wstawienia na koniec protokołu.
        /// </summary>
        /// <param name="count"></param>
        /// <param name="startDictionary"></param>
        /// <returns></returns>

        internal virtual List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            List<Dictionary<string, object>> listaSłownikowDanych = new List<Dictionary<string, object>>();
            // The next running number follows the last row that has a numeric TAB_1.
            long current_TAB_1_number = GetLastTAB_1() + 1;

            Dictionary<string, object> noweDane = DictionaryForDataRowOnEnd(startDictionary);

            string sybol = null;
            // The symbol is continued from the last row only when the user setting AutoSymbol is
            // on.
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
            {
                sybol = GetLastSybol();
            }

            for (int i = 0; i < count; i++)
            {

                // Each row gets its own copy of the template, so changes to one row do not leak
                // into the next.
                Dictionary<string, object> temp = new Dictionary<string, object>(noweDane);

                // Example: LastIndex 41, a last TAB_1 of 7 and count 3 give TAB_Index 42, 43, 44
                // and TAB_1 8, 9, 10.
                temp["TAB_Index"] = (long)temp["TAB_Index"] + i;
                if (!temp.ContainsKey("TAB_1"))
                {
                    temp.Add("TAB_1", null);
                }
                temp["TAB_1"] = current_TAB_1_number + i;

                // The symbol is advanced before each row. Example: a last symbol "G9" gives "G10",
                // "G11", "G12". With no previous symbol, the symbol from the caller's dictionary,
                // if any, is kept.
                if (!String.IsNullOrEmpty(sybol))
                {
                    sybol = TryGenerateNextSymbol(sybol);

                    if (temp.ContainsKey(SpecyficzneKolumny.ColumnSymbol))
                    {
                        temp.Remove(SpecyficzneKolumny.ColumnSymbol);
                    }
                    temp.Add(SpecyficzneKolumny.ColumnSymbol, sybol);
                }

                listaSłownikowDanych.Add(temp);




            }



            // Only the template is cleared; the returned rows are independent copies.
            noweDane.Clear();
            noweDane = null;

            return listaSłownikowDanych;
        }


        /// <summary>
        /// Przygotowuje dane do wstawienia na podane miejsce w protokole po wskazanym wierszu.
        /// </summary>
        /// <param name="currentRowIndex"></param>
        /// <param name="count"></param>
        /// <param name="polaOgolne"></param>
        /// <returns></returns>
        internal virtual List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter( int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {


            List<Dictionary<string, object>> listaSłownikowDanych = new List<Dictionary<string, object>>();

            int licznikWsteczny = -1;
            long current_TAB_1_number;
            // Searches backward from the selected row, including that row, for the first numeric
            // TAB_1. If none is found the start is 0, which the increment below turns into 1.
            // Example: the selected row 4 is a title and row 3 holds 5, so the first new row gets
            // 6.
            while (true)
            {
                licznikWsteczny++;
                if (currentRowIndex - licznikWsteczny < 0)
                {
                    //w sytuacji gdy nie ma poprzedniego wiersza ustawiany jako wartość "1"
                    current_TAB_1_number = 0;
                    break;

                }
                object tempIndex = ValueNeed(currentRowIndex - licznikWsteczny, "TAB_1");
                if (tempIndex is long)
                {
                    current_TAB_1_number = (long)tempIndex;
                    break;
                }

            }
            current_TAB_1_number++;
            //dla pozycji wiersza bierzemy pozycję do której chcemy wstawić kolejny wiersz (dlatego nie jest odejmowana ani tu ani wyżej 1
            Dictionary<string, object> noweDane = DictionaryForDataRowOnAfter(currentRowIndex, polaOgolne);

            string sybol = null;
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
            {
                // Passing currentRowIndex + 1 makes GetSybolForElement read the selected row
                // itself.
                sybol = GetSybolForElement(currentRowIndex + 1);
            }

            for (int i = 0; i < count; i++)
            {

                Dictionary<string, object> temp = new Dictionary<string, object>(noweDane);

                // Example: a selected TAB_Index of 10 and count 2 give 11 and 12, directly after
                // the selected row.
                temp["TAB_Index"] = (long)temp["TAB_Index"] + i + 1;
                temp["TAB_1"] = current_TAB_1_number + i;

                if (!String.IsNullOrEmpty(sybol))
                {
                    sybol = TryGenerateNextSymbol(sybol);
                    temp[SpecyficzneKolumny.ColumnSymbol] = sybol;
                }

                listaSłownikowDanych.Add(temp);




            }



            return listaSłownikowDanych;
        }
        internal virtual List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {

            // No extra fields, so the new rows carry only the generated columns.
            return GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, null);
        }


        internal virtual List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {

            List<Dictionary<string, object>> listaSłownikowDanych = new List<Dictionary<string, object>>();

            // Searches backward for a TAB_1 greater than 0. A number found on the selected row
            // itself is reused unchanged, because the new row takes that row's place. A number
            // found further up is incremented. If none is found the start is 1. Example: a
            // selected row holding 4 gives new rows 4 and 5; a selected title with 4 on the row
            // above gives 5.
            int licznikWsteczny = -1;
            long current_TAB_1_number;
            while (true)
            {
                licznikWsteczny++;
                if (currentRowIndex - licznikWsteczny < 0)
                {
                    //w sytuacji gdy nie ma poprzedniego wiersza ustawiany jako wartość "1"
                    current_TAB_1_number = 1;
                    break;

                }
                object tempIndex = ValueNeed(currentRowIndex - licznikWsteczny, "TAB_1");
                if (tempIndex is long && (long)tempIndex>0)
                {
                    current_TAB_1_number = (long)tempIndex;
                    if (licznikWsteczny >= 1)
                    {
                        current_TAB_1_number++;
                    }
                    break;
                }

            }

            //polaOgolne ma teraz pola TAB_TreID (bezpośrednio przepisane ze zmiennej _TREk_1_ID) 
            //,TAB_RowTyp -ma wartość 1 - co specyfikuje wiersz danych
            //TAB_Index - czyli indeks wskazanego wiersza
            Dictionary<string, object> noweDane = DictionaryForDataRowOnBefore(currentRowIndex, polaOgolne);

            string sybol = null;
            //Wprowadzamy symbol o ile jest taka potrzeba.
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
            {//Pytamy bazę z ustawieniami 
                // Passing currentRowIndex makes GetSybolForElement read the row above the
                // insertion point.
                sybol = GetSybolForElement(currentRowIndex );
            }

            for (int i = 0; i < count; i++)
            {   //na podstawie wczesniejszych danych generujemy tablicę z danymi dla i -tego wiersza.
                //w wierszu i-tym o liczonym przez nas indexie
                Dictionary<string, object> temp = new Dictionary<string, object>(noweDane);
              
                // Example: a selected TAB_Index of 10 and count 2 give 10 and 11, with the first
                // new row taking the selected row's index.
                temp["TAB_Index"] = (long)temp["TAB_Index"] + i ;
                temp["TAB_1"] = current_TAB_1_number + i;

                if (!String.IsNullOrEmpty(sybol))
                {
                    sybol = TryGenerateNextSymbol(sybol);
                    temp[SpecyficzneKolumny.ColumnSymbol] = sybol;
                }

                listaSłownikowDanych.Add(temp);


            }

            //zwracamy utworzoną tablicę
            return listaSłownikowDanych;
        }
        internal virtual Dictionary<string, object> DictionaryForTitleRowOnEnd(Dictionary<string, object> dane)
        {
            // Unlike the data-row builders, this one adds to the caller's own dictionary and
            // returns it. Because Add is used, a dictionary that already holds these keys throws.
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }
            dane.Add("TAB_TreID", TREk_1_ID);
            dane.Add("TAB_RowTyp", 2L);
            // Appends after the last row; an empty table gives index 0 because LastIndex is -1
            // there.
            dane.Add("TAB_Index", LastIndex + 1);
            return dane;
        }

        internal virtual Dictionary<string, object> DictionaryForTitleRowOnAfter(int currentRowIndex, Dictionary<string, object> dane)
        {
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }
            dane.Add("TAB_TreID", TREk_1_ID);
            dane.Add("TAB_RowTyp", 2L);
            // Placed one index after the selected row. The cast throws if the stored TAB_Index is
            // not a long.
            dane.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index") + 1);
            return dane;
        }
        internal virtual Dictionary<string, object> DictionaryForTitleRowOnBefore(int currentRowIndex, Dictionary<string, object> dane)
        {
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }
            dane.Add("TAB_TreID", TREk_1_ID);
            // Only the row type is replaced here. TAB_TreID and TAB_Index use Add and throw if the
            // key is already present.
            if (dane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
            {
                dane.Remove(specyficzneKolumny.ColumnNameRowTyp);
            }
            dane.Add(specyficzneKolumny.ColumnNameRowTyp, 2L);
            // The title takes the selected row's index, so it is placed before that row.
            dane.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index"));
            return dane;
        }
        /// <summary>
        /// Dodaje wiersz na koniec tabeli. dla wierszy typu "1"
        /// </summary>        
        internal void AddDataRowToEnd(List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            // A row index of -1 tells CalculateField overrides that the rows are new.
            // CanCalculateRow, CanCalculateEvaluate and CheckRowIndex then use only the supplied
            // values and never read a stored row.
            CalculateField(-1, listaWierszyDanych);
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
        }
        internal void AddDataRowToEndAsCopy(List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            // Skips CalculateField, so copied values are stored exactly as given.
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
        }

        /// <summary>
        /// Dodaje wiersz na koniec tabeli. dla wierszy typu "1"
        /// </summary>    
        internal void AddDataRowToEnd(Dictionary<string, object> wierszDanych, string undoString)
        {
            List<Dictionary<string, object>> listaWierszyDanych = new List<Dictionary<string, object>>();
            listaWierszyDanych.Add(wierszDanych);
            // Calculates on the single dictionary, which is the same object now held in the list
            // sent to AddRow.
            CalculateField(-1, wierszDanych);
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
        }

        /// <summary>
        /// Wstawia określoną ilość wierszy w określonym miejscu 
        /// </summary>
        /// <param name="fieldToRecalculate"></param>
        /// <param name="listaWierszyDanych"></param>
        /// <param name="undoString"></param>
        internal virtual void InsertDataRow(List<string> fieldToRecalculate, List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            // Makes sure TAB_1 is in the list of fields the database layer renumbers after the
            // insert.
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            CalculateField(-1, listaWierszyDanych);
            Program.protokol.TableAndProtocolElements.InsertRow(TREk_1_ID, TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);

        }

        internal virtual void InsertDataRowAsCopy(List<string> fieldToRecalculate, List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            // Same as InsertDataRow but without CalculateField, so copied values are kept as they
            // are.
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            Program.protokol.TableAndProtocolElements.InsertRow(TREk_1_ID, TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);
        }
        /// <summary>
        /// isnert wiersza danych do bazy danych.
        /// </summary>
        /// <param name="fieldToRecalculate"></param>
        /// <param name="wierszDanych"></param>
        /// <param name="undoString"></param>
        internal virtual void InsertDataRow(List<string> fieldToRecalculate, Dictionary<string, object> wierszDanych, string undoString)
        {
            List<Dictionary<string, object>> listaWierszyDanych = new List<Dictionary<string, object>>();
            listaWierszyDanych.Add(wierszDanych);
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            CalculateField(-1, listaWierszyDanych);
            Program.protokol.TableAndProtocolElements.InsertRow(TREk_1_ID, TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);

        }


        internal virtual void UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            // Updates rows in place while their type matches. When the list runs past the end of
            // the table, the remaining entries are inserted. A type mismatch stops both updating
            // and inserting.
            bool mapaDodawana = false;
            //podstawowa metoda dlaUpdate . modyfikuje liczbę wierszy 
            for (int i = 0; i < ListNowychDanychWierszy.Count; i++)
            {



                // Example: CacheRow.Count 10, updateRowIndex 8 and 4 entries. Rows 8 and 9 are
                // updated; at i = 2 entries 1 and 0 are removed, and the two remaining entries are
                // inserted.
                if (updateRowIndex +i >= CacheRow.Count)
                {//indeks lini do modyfikacji jest poza tabelą
                    mapaDodawana = true;// oznaczamy że mapa będzie dodawana 
                    // Removes from the highest index down so the lower indexes stay valid while
                    // deleting. This changes the caller's list.
                    for (int x = i - 1; x > -1; x--)
                    {//usuwamy wszystkie wiersze już zmodyfikowane 
                        ListNowychDanychWierszy.RemoveAt(x);
                    }


                    break;
                }

                // Each entry must contain the row-type key holding a boxed long or rowType,
                // otherwise the lookup or unboxing throws.
                if ((rowType)ListNowychDanychWierszy[i][SpecyficzneKolumny.ColumnNameRowTyp] != GetRowType(updateRowIndex + i))
                {//wiersz modyfikowany  i wiersz z danymi nie mają takiego sameggo typui
                    mapaDodawana = false;// oznaczamy że mapa nie będzie dodawana 
                    break;
                }


                UpdateDataRow(updateRowIndex + i, ListNowychDanychWierszy[i], updateOnlyEmpty, updateIfNoEmpty, undoString);
                // Only the first database call carries the undo label.
                undoString = null;
            }
            if (mapaDodawana)
            {//wykana cała setensja
                // The undo label is still set here only when no row was updated before the insert.
                InsertDataRow(null, ListNowychDanychWierszy, undoString);

            }

        }

        /// <summary>
        /// Applies count rows starting at updateRowIndex and cycles through the list. Example: 2
        /// entries with count 5 use entries 0, 1, 0, 1, 0. Returns the number of rows inserted
        /// instead of updated.
        /// </summary>
        internal virtual int UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, int count, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            int indexPrzetwarzanegoWiersza = 0;
            bool dodawanie = false;
            //wierszNoneExistOnCache =  wartosc ustwiana na true jeśli wiersza nie można modyfikować (jest poza tabelą lub ma inny typ). Dalsza część kodu działa w trybie dodawania dla pozostałych wierszy
            //dodawanie - wartość ustawiana na true jeśli modyfikujemy wiersz poza rozmiarem tablicy. Wiersze są wtedy dodawane na końcu tabeli
            bool wierszNoneExistOnCache = false;

            int countReturn = 0;
            for (int i = 0; i < count; i++)
            {
                if (!wierszNoneExistOnCache)
                {   //jeśli nie mamy wiersza w tabeli do edycji to jest dodawany nowy
                    // Past the end of the table, every remaining row is appended.
                    if (updateRowIndex >= CacheRow.Count)
                    {   //indeks modyfikoawnego wiersza jest poza tabelą - wiersze dodajemy na końcu tabeli
                        wierszNoneExistOnCache = true;
                        dodawanie = true;

                        // Example: count 5 switching at i = 3 returns 2.
                        countReturn = count - i;

                    }
                    else if ((rowType)ListNowychDanychWierszy[indexPrzetwarzanegoWiersza][SpecyficzneKolumny.ColumnNameRowTyp] == rowType.TitleRow)
                    {//jeśli wstawiany jest tytuł to wiersze są wstawiane przed wskazany wiersz   
                        wierszNoneExistOnCache = true;
                        countReturn = count - i;
                    }
                    //sprawdzamy czy jest wolny wiersz w tabeli gdzie będziemy modyfikować
                    else if ((rowType)ListNowychDanychWierszy[indexPrzetwarzanegoWiersza][SpecyficzneKolumny.ColumnNameRowTyp] != GetRowType(updateRowIndex))
                    {//wiersz modyfikowany  i wiersz z danymi nie mają takiego sameggo typui
                        wierszNoneExistOnCache = true;
                        countReturn = count - i;

                    }
                }


                // Once insert mode starts, the flag is never reset, so all later iterations insert
                // as well.
                if (wierszNoneExistOnCache)
                {//wiersz do modyfikacji nie istnieje wykonujemy metodę dodawania wierszy.
                    //jeśli jesteśmy poza tabelą dodajemy na końcu tabeli, w przeciwnym razie przed wskazany wiersz


                  rowType rz = (rowType)ListNowychDanychWierszy[indexPrzetwarzanegoWiersza][specyficzneKolumny.ColumnNameRowTyp];

                    if (dodawanie)
                    {   //logika dodawania na koniec tabeli rozgałęzia się w zależności od tego czy nowa linia będzie tytułem czy wierszem danych

                        Dictionary<string, object> daneDoDodania;
                        if (rz == rowType.DataRow)
                        {//generowanie danych jeśli dodawany jest wiersz danych
                            // A data row receives TAB_Index, TAB_1 and the symbol from the
                            // end-of-table generator, merged with the entry's own values.
                            daneDoDodania = GenerateDefaultDataToNewRowOnEnd(1, ListNowychDanychWierszy[indexPrzetwarzanegoWiersza])[0];
                        }
                        else
                        {//generwanie danych jeśli dodawany jest wiersz tytułu
                            daneDoDodania = DictionaryForTitleRowOnEnd(ListNowychDanychWierszy[indexPrzetwarzanegoWiersza]);
                        }
                        InsertDataRow(null, daneDoDodania, undoString);
                        
                    }
                    else
                    {//logika dla dodania na podany wiersz

                        Dictionary<string, object> daneDoDodania;
                        if (rz == rowType.DataRow)
                        {//generowanie danych jeśli dodawany jest wiersz danych
                            // Generates the index, number and symbol for a single row placed
                            // before updateRowIndex.
                            daneDoDodania = GenerateDefaultDataToNewDataRowBefore(updateRowIndex, 1, ListNowychDanychWierszy[indexPrzetwarzanegoWiersza])[0];
                        }
                        else
                        {//generwanie danych jeśli dodawany jest wiersz tytułu
                            daneDoDodania = DictionaryForTitleRowOnBefore(updateRowIndex, ListNowychDanychWierszy[indexPrzetwarzanegoWiersza]);
                        }
                        InsertDataRow(null, daneDoDodania, undoString);
                    }
                }
                else
                {//wiersz zaznaczony i typ wiersza jest taki sam jak typ formularza. Metoda modyfikuje dane
                    // Works on a copy because the single-row UpdateDataRow may remove keys in
                    // updateOnlyEmpty mode and rewrites the row-info value, and the same entry can
                    // be reused on a later cycle.
                    Dictionary<string, object> editRow = new Dictionary<string, object>(ListNowychDanychWierszy[indexPrzetwarzanegoWiersza]);
                    UpdateDataRow(updateRowIndex, editRow, updateOnlyEmpty, updateIfNoEmpty, undoString);
                }
                //nie potrzebuemy znać informacji zwrotnej listy wszystkie wiersze należy odświerzyć. Po zapisie okno ProtocolControlWithpanel wywołuje metode odświerzenia


                //przesuwamy indeks do modyfikacji w dół
                updateRowIndex++;
                // Only the first database call carries the undo label.
                undoString = null; //zmieniamy dane do undo
                //przesuwamy indeks przetwarzanego wiersza
                indexPrzetwarzanegoWiersza++;
                //Sprawdzamy czy nie jesteśmy po za tabelą jeśli tak to indeks do przetwarzania wiersza jest zmieniany na pierwsz wiersz
                if (indexPrzetwarzanegoWiersza >= ListNowychDanychWierszy.Count)
                {
                    // Wraps around so a short list can fill a larger count of rows.
                    indexPrzetwarzanegoWiersza = 0;
                }

            }






            
            //wszystkie wiersze powinny zostać odświerzone bez względu na zmianę
            //zwracamy liczbę wierszy dodanych zamiast zmodyfikowanych
            return countReturn;

        }

        /// <summary>
        /// Does not check row type or table bounds. Each dictionary is passed without a copy, so
        /// updateOnlyEmpty may remove keys from the caller's entries.
        /// </summary>
        internal virtual void UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, bool updateOnlyEmpty, string undoString)
        {
            //podstawowa metoda dlaUpdate . modyfikuje liczbę wierszy 
            for (int i = 0; i < ListNowychDanychWierszy.Count; i++)
            {


                UpdateDataRow(updateRowIndex+i, ListNowychDanychWierszy[i], updateOnlyEmpty, null, undoString);
                undoString = null;
            }
         



        }

        /// <summary>
        /// Modyfikuje wiersz tabeli o podanym indeksie
        /// </summary>
        /// <param name="updateRowIndex"></param>
        /// <param name="noweDaneWiersza"></param>
        /// <param name="updateOnlyEmpty">Ustwia czy ma  być zmieniona tylko ta linijka ktora nie ma wartosci</param>
        internal virtual void UpdateDataRow(int updateRowIndex, Dictionary<string, object> noweDaneWiersza, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            // In updateOnlyEmpty mode, keys whose stored value is non-empty are dropped unless
            // they are named in updateIfNoEmpty. The caller's dictionary is changed. Example:
            // stored remark "x" with an empty column C, and new data {remark:"y", C:"5"}, leaves
            // only C to write.
            if (updateOnlyEmpty)
            {//iterujemy wszystkie klucze w mapie z nowymi danymi dla wiersza. Jeśli pole o tej nazwie nie jest puste usuwamy je z mapy
                //Zależy nam sterowaniem jedynie w trybie updateOnlyEmpty maoga carą się zdarzyć takie sytyacje że
                //zmodyfikowana będzie tylko część pól
                //poniżej zrobione zabezpieczenie przed ewentualnymi takimi efektami

                List<string> keys = new List<string>(noweDaneWiersza.Keys);
                if (updateIfNoEmpty == null)
                {
                    updateIfNoEmpty = new List<string>();
                }
                // Iterates a snapshot of the keys, because removing entries from the dictionary
                // while enumerating its Keys would throw.
                foreach (string str in keys)
                {
                    if (!updateIfNoEmpty.Contains(str))
                    {
                        // Rows out of range give String.Empty and DBNull gives "", so both count
                        // as empty and their keys stay in the dictionary.
                        if (!String.IsNullOrEmpty(ValueNeed(updateRowIndex, str).ToString().Trim()))
                        {
                            noweDaneWiersza.Remove(str);
                        }
                    }
                }
            }

            // When nothing is left, there is no database call and the cache slot is left as it is.
            if (noweDaneWiersza.Count == 0)
            {//nie ma danych do modyfikacji na wskazanym polu. przerywamy proces
                return;
            }
            int identyfikator = int.Parse(ValueNeed(updateRowIndex, "TABk_1_ID").ToString());


            // Keeps the "SS" marker in the row-info column. Writing "SS" moves the marker to the
            // end of the old text without duplicating it. Writing any other value keeps the marker
            // if the old text contained "SS". Example: old "abc\nSS" and new "def" give "def\nSS";
            // old "abc\nSS" and new "SS" give "abc\nSS".
            if (noweDaneWiersza.ContainsKey(SpecyficzneKolumny.ColumnRowInfo))
            {//edytowane jest pole w którym można dokonywnać ekperymentów z symbolem w uwagach
                object uwagaObj = ValueNeed(updateRowIndex, specyficzneKolumny.ColumnRowInfo);
                if (uwagaObj != null)
                {
                    string oldNote = uwagaObj.ToString();
                    if (noweDaneWiersza[specyficzneKolumny.ColumnRowInfo].ToString() == "SS")
                    {//editowany jest symbol
                        oldNote = oldNote.Replace("\nSS", null);
                        noweDaneWiersza[specyficzneKolumny.ColumnRowInfo] = oldNote + "\nSS";

                    }
                    else
                    {//Editowana jest jakaś inna wartość. jeśli wartość uwag zawiera symbol to dodajemy to do uwag
                        string stringDoDodania;
                        if (oldNote.Contains( "SS"))
                        {
                            stringDoDodania = "\nSS";
                        }
                        else
                        {
                            stringDoDodania = "";
                        }
                        // A null new value becomes "" plus the marker instead of throwing.
                        noweDaneWiersza[specyficzneKolumny.ColumnRowInfo] = noweDaneWiersza[specyficzneKolumny.ColumnRowInfo]?.ToString() + stringDoDodania;
                    }
                }

            }


            // Runs after filtering, so calculations see only the values that will be written. The
            // real row index lets them read the other stored values.
            CalculateField(updateRowIndex, noweDaneWiersza);

            Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, identyfikator, noweDaneWiersza, undoString);


            // Forces a reload so later reads include the calculated fields that were written.
            CacheRow[updateRowIndex] = null;
        }
        /// <summary>
        /// Title rows are written without CalculateField.
        /// </summary>
        internal virtual void UpdateTitleRow(int updateRowIndex, Dictionary<string, object> noweDane, bool updateGroup, string undoString)
        {
            int identyfikator = int.Parse(ValueNeed(updateRowIndex, "TABk_1_ID").ToString());
            Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, identyfikator, noweDane, undoString);


            CacheRow[updateRowIndex] = null;
            //jeśli dane mają być przepisane do wierszy grupy

            if (updateGroup)
            {
                updateRowIndex++;
                // With updateGroup, the title text and symbol are removed from the caller's
                // dictionary, so the data rows keep their own. The remaining fields are copied to
                // the rows below.
                noweDane.Remove(SpecyficzneKolumny.ColumnTitleText);
                noweDane.Remove(SpecyficzneKolumny.ColumnSymbol);
                // Stops at the next title or at the end of the table, where GetRowType returns
                // NaN. Each update nulls that row's cache slot, so the next type check reloads
                // from the database.
                while (GetRowType(updateRowIndex) == rowType.DataRow)
                {



                    // A fresh copy is used for each row because UpdateDataRow may change the
                    // dictionary. A null undo label leaves the title update as the only call
                    // carrying one.
                    UpdateDataRow(updateRowIndex, new Dictionary<string, object>(noweDane), false,null, null);


                    updateRowIndex++;

                }


            }

        }

        internal virtual void DeleteRows(List<ProtocolClassTableAndElements.paraIdTypWiersza> listaDoUsuniecia, List<string> fieldToRecalculate, string undoString)
        {
            // The extra fields, at least TAB_1, are renumbered by the database layer after the
            // rows are removed.
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            Program.protokol.TableAndProtocolElements.DeleteRows(TREk_1_ID, TypProtokolu, listaDoUsuniecia, fieldToRecalculate, undoString);


        }
        internal virtual void DeleteAllRows( string undoString)
        {
            // Removes every row for this tree object without passing any fields to renumber.
            Program.protokol.TableAndProtocolElements.DeleteRows(TREk_1_ID, TypProtokolu, undoString);


        }



        /// <summary>
        /// Sorts by "GroupID" (each dictionary must have it) and merges each run with the same ID
        /// into the first dictionary of the run, with later values overwriting earlier ones.
        /// Example: [{GroupID:2,A:1},{GroupID:1},{GroupID:2,B:3}] gives
        /// [{GroupID:1},{GroupID:2,A:1,B:3}]. The merged dictionaries are the caller's own objects.
        /// If nothing merges, the original list is returned in its original order.
        /// </summary>
        public List<Dictionary<string, string>> AgregateManyToOne(List<Dictionary<string, string>> dane)
        {

            bool zAgregowano = false;

            List<Dictionary<string, string>> danePo = dane.OrderBy(x => x["GroupID"]).ToList();

            List<Dictionary<string, string>> daneDoZwracania = new List<Dictionary<string, string>>();
            for (int i = 0; i < danePo.Count; i++)
            {
                if (daneDoZwracania.Count == 0 || daneDoZwracania[daneDoZwracania.Count - 1]["GroupID"] != danePo[i]["GroupID"])
                {
                    daneDoZwracania.Add(danePo[i]);
                }
                else
                {
                    foreach (KeyValuePair<string, string> x in danePo[i])
                    {
                        daneDoZwracania[daneDoZwracania.Count - 1].AddOrReplace(x.Key, x.Value);
                    }
                    zAgregowano = true;
                }

            }
            if (zAgregowano)
            {
                return daneDoZwracania;
            }
            return dane;
        }

        public List<Dictionary<string, string>> TransformEsonel(List<Dictionary<string, string>> data)
        {
            // Changes each dictionary in place and returns the same list.
            foreach (Dictionary<string, string> pomiar in data)
            {
                TransformSingleEsonel(pomiar);
            }
            return data;
        }
        /// <summary>
        /// For each known measurement key, picks a protocol column name and collects it in
        /// extractedValues; the first value found for a column wins. The results are copied into
        /// data after the loop, because data cannot change while it is being enumerated.
        /// MeasureResult is also translated into Evaluate.
        /// </summary>
        public virtual void TransformSingleEsonel(Dictionary<string, string> data)
        {
            Dictionary<string, string> extractedValues = new Dictionary<string, string>();
            // One try surrounds the whole loop. An exception, for example from Substring on a
            // short value, ends extraction for the remaining keys, but the values collected so far
            // are still written below.
            try
            {
                string checkingColumn = string.Empty;
                // For TableR34 the irradiance, temperature, azimuth and tilt keys go to the
                // MIE_UOC_IRM columns instead of the MIE_ISC_IRM ones.
                bool isHeventTable = TypProtokolu == TableAndElements.TableR34;
                foreach (var pair in data)
                {
                    // Upper-casing lets keys differing only in case reach the same case.
                    var upperKey = pair.Key.ToUpperInvariant();
                    switch (upperKey)
                    {

                        case "FUNCTION":
                            checkingColumn = "MIE_Function";

                            break;
                        case "LOOPIK":
                            checkingColumn = "MIE_ZLN_IK";

                            break;
                        case "LOOPZ":
                            checkingColumn = "MIE_ZLN_ZLN";

                            break;
                        case "LOOPR":
                            checkingColumn = "MIE_ZLN_R";

                            break;
                        case "UB":

                            checkingColumn = "MIE_RCD_UB";

                            break;
                        case "RE":
                            checkingColumn = "MIE_RCD_RE";

                            break;
                        // The three RCD keys share one column, built from the measure type, the
                        // waveform suffix and the RCD settings, which are read once per
                        // dictionary.
                        case "IA":
                        case "TA":
                        case "TAI":
                            string waveform;
                            data.TryGetValue("RcdWaveOptions", out waveform);

                            string p;
                            data.TryGetValue("RcdMeasureType", out p);





                            // A measure type starting with "tA" selects the multiplier column.
                            // Otherwise the inner switch compares pair.Key in its original case,
                            // so only "IA" and "tAI" set a column there. Example: "tAMul2" with
                            // the waveform "SinPlus" gives "RCDAuto_ta2_SinPlus".
                            if (p?.StartsWith("tA") == true)
                            {
                                 
                                switch (p) {
                                    case "tAMul0_5":
                                        checkingColumn = "RCDAuto_ta05_";
                                        break;
                                    case "tAMul1":
                                        checkingColumn = "RCDAuto_ta1_";
                                        break;
                                    case "tAMul2":
                                        checkingColumn = "RCDAuto_ta2_";
                                        break;
                                    case "tAMul5":
                                        checkingColumn = "RCDAuto_ta5_";
                                        break;
                                    case "tAMul10":
                                        checkingColumn = "RCDAuto_ta10_";
                                        break;
                                    case "tAMul33":
                                        checkingColumn = "RCDAuto_ta33_";
                                        break;
                                    case "tAMul50":
                                        checkingColumn = "RCDAuto_ta50_";
                                        break;
                                }
                            }
                            else
                            {
                                switch (pair.Key)
                                {
                                    case "IA":
                                        checkingColumn = "RCDAuto_ia_";
                                        break;
                                    case "tAI":
                                        checkingColumn = "RCDAuto_ta1_";
                                        break;
                                }
                            }
                            // The waveform suffix is skipped for the measure types "Ub" and "Re".
                            // A waveform that is not listed, or null, adds nothing.
                            if (p != "Ub" && p != "Re")

                            {
                                switch (waveform)
                                {
                                    case "SinMinus":
                                        checkingColumn += "SinMinus";
                                        break;
                                    case "SinPlus":
                                        checkingColumn += "SinPlus";
                                        break;
                                    case "SinOneDirectionPlus":
                                        checkingColumn += "PulsePlus";
                                        break;
                                    case "SinOneDirectionMinus":
                                        checkingColumn += "PulseMinus";
                                        break;
                                    case "DcPlus":
                                        checkingColumn += "DCPlus";
                                        break;
                                    case "DcMinus":
                                        checkingColumn += "DCMinus";
                                        break;


                                }

                            }
                            string idn;
                            // Example: "Idn_30" is stored as "30"; a missing option is stored as
                            // null.
                            if (!extractedValues.ContainsKey("MIE_RCD_IDN"))
                            {
                                data.TryGetValue("RcdIdnOptions", out idn);
                                extractedValues.Add("MIE_RCD_IDN", idn?.Replace("Idn_", ""));

                            }

                            string breakerType;
                            if (!extractedValues.ContainsKey("MIE_RCD_TYPE"))
                            {
                                data.TryGetValue("RcdBreakerTypeOptions", out breakerType);
                                // Known breaker types become bracket codes. Other names are stored
                                // unchanged, and a missing option is stored as null.
                                switch (breakerType)
                                {
                                    case "GeneralPurpose":

                                        breakerType = "[]";
                                        break;
                                    case "ShortTime":
                                        breakerType = "[G]";
                                        break;
                                    case "Selective":
                                        breakerType = "[S]";
                                        break;
                                }

                                extractedValues.Add("MIE_RCD_TYPE", breakerType);
                            }
                            if (extractedValues.ContainsKey("RCDAuto_results.%.RCD_EV_STANDARD") == false)
                            {
                                string norm;

                                data.TryGetValue("RcdNorm", out norm);
                                extractedValues.Add("RCDAuto_results.%.RCD_EV_STANDARD", norm);
                            }
                            
                            break;


                        case "RCONT":
                            checkingColumn = "MIE_RCONT_R";

                            break;
                        case "EPARPP":
                        case "RISOONEPAIR":
                            string pairname;
                            // The pair comes from RisoPairName with "-" removed, or from
                            // EvseRisoMeasureType after dropping a leading three characters.
                            // Example: "L1-PE" and "OutL1PE" both give "L1PE" and so
                            // MIE_RISO_R1PE. Both orders of a pair map to the same column.
                            if (data.TryGetValue("RisoPairName", out pairname))
                            {
                                pairname = pairname.Replace("-", null);


                            }
                            else if ((data.TryGetValue("EvseRisoMeasureType", out pairname))) { pairname = pairname.Substring("Out".Length); }
                            switch ((pairname)?.ToUpperInvariant())
                            {
                                // With no pair information, the value goes to the general
                                // insulation column.
                                case null:
                                    checkingColumn = "MIE_RISO_RISO";
                                    break;
                                case "L2L1":
                                case "L1L2":
                                    checkingColumn = "MIE_RISO_R12";
                                    break;
                                case "NL1":
                                case "L1N":
                                    checkingColumn = "MIE_RISO_R1N";
                                    break;
                                case "L1PE":
                                case "PEL1":
                                    checkingColumn = "MIE_RISO_R1PE";
                                    break;
                                case "L2L3":
                                case "L3L2":
                                    checkingColumn = "MIE_RISO_R23";
                                    break;
                                case "NL2":
                                case "L2N":
                                    checkingColumn = "MIE_RISO_R2N";
                                    break;
                                case "L2PE":
                                case "PEL2":
                                    checkingColumn = "MIE_RISO_R2PE";
                                    break;
                                case "L1L3":
                                case "L3L1":
                                    checkingColumn = "MIE_RISO_R31";
                                    break;
                                case "NL3":
                                case "L3N":
                                    checkingColumn = "MIE_RISO_R3N";
                                    break;
                                case "PEL3":
                                case "L3PE":
                                    checkingColumn = "MIE_RISO_R3PE";
                                    break;
                                case "PEN":
                                case "NPE":
                                    checkingColumn = "MIE_RISO_RPEN";
                                    break;
                                    

                                default:
                                    Console.WriteLine("Unsupported pair : " + pairname);
                                    // Inside the foreach this continue skips the current key
                                    // without adding any value.
                                    continue;
                            }

                            break;


                        case "RISOL1L2":
                            checkingColumn = "MIE_RISO_R12";

                            break;
                        case "RISOL2L3":
                            checkingColumn = "MIE_RISO_R23";

                            break;
                        case "RISOL3L1":
                            checkingColumn = "MIE_RISO_R31";

                            break;
                        case "RISOL1N":
                            checkingColumn = "MIE_RISO_R1N";

                            break;
                        case "RISOL2N":
                            checkingColumn = "MIE_RISO_R2N";

                            break;
                        case "RISOL3N":
                            checkingColumn = "MIE_RISO_R3N";

                            break;
                        case "RISONPE":
                            checkingColumn = "MIE_RISO_RPEN";

                            break;
                        case "RISOL1PE":
                            checkingColumn = "MIE_RISO_R1PE";

                            break;
                        case "RISOL2PE":
                            checkingColumn = "MIE_RISO_R2PE";

                            break;
                        case "RISOL3PE":
                            checkingColumn = "MIE_RISO_R3PE";

                            break;
                        case "RISOL1PEN":
                            checkingColumn = "MIE_RISO_R1";

                            break;
                        case "RISOL2PEN":
                            checkingColumn = "MIE_RISO_R2";

                            break;
                        case "RISOL3PEN":
                            checkingColumn = "MIE_RISO_R3";

                            break;
                        case "RISOU":
                            checkingColumn = "MIE_RISO_UISO";

                            break;
                        case "RISOI":
                            checkingColumn = "MIE_RISO_IISO";

                            break;
                        case "RISOPLUS":
                            checkingColumn = "MIE_RISOPV_RISOPV_PLUS";

                            break;
                        case "RISOMINUS":
                            checkingColumn = "MIE_RISOPV_RISOPV_MIN";

                            break;
                        case "ISC":
                            checkingColumn = "MIE_ISC_ISC";

                            break;
                        case "ISCSTC":
                            checkingColumn = "MIE_ISC_ISC_STC";

                            break;
                        case "UOC":
                        case "U":
                            checkingColumn = "MIE_UOC_UOC";

                            break;
                        case "UOCSTC":
                            checkingColumn = "MIE_UOC_UOC_STC";

                            break;
                        case "IMPP":
                            // These three keys map to dotted column names rather than MIE_ names.
                            checkingColumn = "Isc_pvModule.Impp.formattedWithUnit";
                            break;
                        case "UMPP":
                            checkingColumn = "Isc_pvModule.Umpp.formattedWithUnit";
                            break;
                        case "PMPP":
                            checkingColumn = "Isc_pvModule.Pmax.formattedWithUnit";
                            break;
                        case "IRRADIATION":
                            checkingColumn = "MIE_ISC_IRM_IRRADIANCE";
                            if (isHeventTable)
                            {
                                checkingColumn = "MIE_UOC_IRM_IRRADIANCE";
                            }
                            break;
                        case "TEMPERATUREPV":
                            checkingColumn = "MIE_ISC_IRM_TEMP_PV";
                            if (isHeventTable)
                            {
                                checkingColumn = "MIE_UOC_IRM_TEMP_PV";
                            }
                            break;
                        case "TEMPERATUREA":
                            checkingColumn = "MIE_ISC_IRM_TEMP_AMBIENT";
                            if (isHeventTable)
                            {
                                checkingColumn = "MIE_UOC_IRM_TEMP_AMBIENT";
                            }
                            break;
                        case "AZIMUTH":
                            checkingColumn = "MIE_ISC_IRM_AZIMUTH";
                            if (isHeventTable)
                            {
                                checkingColumn = "MIE_UOC_IRM_AZIMUTH";
                            }
                            break;
                        case "TILT"://IRM_ALTITUDE_ANGLE
                            checkingColumn = "MIE_ISC_IRM_ALTITUDE_ANGLE";
                            if (isHeventTable)
                            {
                                checkingColumn = "MIE_UOC_IRM_ALTITUDE_ANGLE";
                            }
                            break;
                        default:
                            // Keys not listed are ignored.
                            continue;
                    }



                    // If two keys map to the same column, the one enumerated first keeps its
                    // value.
                    if (!extractedValues.ContainsKey(checkingColumn))
                    {
                        extractedValues.Add(checkingColumn, pair.Value);
                    }
                }
            }
            catch (Exception)
            {
            }
            // "Bad" sets Evaluate to "2" and "Good" to "1". Any other result leaves Evaluate
            // unchanged.
            if (data.ContainsKey("MeasureResult"))
            {
                if (data["MeasureResult"] == "Bad")
                {
                    data["Evaluate"] = "2";
                }
                else if(data["MeasureResult"] == "Good")
                {
                    data["Evaluate"] = "1";
                }
            }
            try
            {

                // Overwrites or adds each extracted column in data; this is the only step that
                // changes the input dictionary, apart from Evaluate.
                foreach (KeyValuePair<string, string> parch in extractedValues)
                {
                    data[parch.Key] = parch.Value;
                }
            }
            catch (Exception)
            {
            }
        }
        internal string TryGenerateNextSymbol(string oldSymbol)
        {


            if (String.IsNullOrEmpty(oldSymbol))
            {
                return null;
            }
            // Scans back over the trailing digits and increments them as an int. Example: "A12"
            // gives "A13", "A9" gives "A10", "A007" gives "A8", and "12" gives "13". A symbol
            // without trailing digits, or with digits too large for int, is returned unchanged.
            int foundInd = oldSymbol.Length - 1;

            while (foundInd > -1 && Char.IsNumber(oldSymbol, foundInd))
            {
                foundInd--;
            }
            string symbol = oldSymbol.Substring(0, foundInd + 1);



            int numberSymbol;

            if (int.TryParse(oldSymbol.Substring(foundInd + 1), out numberSymbol))
            {
                oldSymbol = symbol + (numberSymbol + 1);
            }

            return oldSymbol;
        }

        internal bool CanCalculateRow(int rowIndex, Dictionary<string, object> dane)
        {
            bool canCalculate = true;
            // A row type in the new data decides. Otherwise, for an update, the stored type is
            // used. The unboxing cast throws if the stored value is not a long, such as DBNull or
            // the String.Empty returned for an index out of range.
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnNameRowTyp))
            {

                if (dane[SpecyficzneKolumny.ColumnNameRowTyp].ToString() == ((long)rowType.TitleRow).ToString())
                {
                    canCalculate = false;
                }
            }
            else if (rowIndex > -1 && (long)ValueNeed(rowIndex, specyficzneKolumny.ColumnNameRowTyp) == (long)rowType.TitleRow)
            {
                canCalculate = false;
            }

            return canCalculate;



        }

        /// <summary>
        /// zwraca informację czy można liczyć ocenę wiersza. 
        /// zwraca false jeśli ocena została ustawiona ręcznie (wartość "3" lub "4"), w pozostałych przypadkach true
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dane"></param>
        /// <returns></returns>
        internal bool CanCalculateEvaluate(int rowIndex, Dictionary<string, object> dane)
        {

            // A new value of "3" or "4" blocks calculation and "" allows it. Any other new value
            // also returns true without looking at the stored row. Only when the column is absent
            // from the new data is the stored value checked.
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                switch (dane[SpecyficzneKolumny.ColumnOcena].ToString())
                {
                    case "3":
                    case "4":
                        return false;
                    case "":
                        return true;
                }
            }
            else if(rowIndex > -1)//tylko jeśli jest to update
            {
                object ocena = ValueNeed(rowIndex, specyficzneKolumny.ColumnOcena);
                if (ocena != null)
                {
                    if (ocena.ToString() == "3" ||
                         ocena.ToString() == "4")
                    {
                        return false;
                    }
                }


            }

           

            return true;
          

        }

        /// <summary>
        /// Oblicza pola wyliczane wiersza. W klasie bazowej nic nie robi
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dane"></param>
        internal virtual void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {



        }


        /// <summary>
        /// Every entry receives the same rowIndex. Callers in this class pass -1, so each entry is
        /// treated as a new row.
        /// </summary>
        internal void CalculateField(int rowIndex, List<Dictionary<string, object>> listaDanych)
        {
            for (int i = 0; i < listaDanych.Count; i++)
            {
                CalculateField(rowIndex, listaDanych[i]);
            }
        }




        #region obsługa bezpiecznika


        /// <summary>
        /// Returns the live list, so changes made by a caller affect GetFuseGroupNumber.
        /// </summary>
        internal List<string> grupyFuse
        {
            get
            {
                return groupFuseField;
            }
        }
        /// <summary>
        /// Each entry names the columns of one fuse group, separated by ";". The entry's position
        /// is the group number returned by GetFuseGroupNumber.
        /// </summary>
        protected List<string> groupFuseField = new List<string>();


        protected virtual void SetGroupField()
        {
            // The base class defines no groups, so GetFuseGroupNumber returns -1 for every column
            // unless a subclass fills the list.
            groupFuseField.Clear();
        }
        /// <summary>
        /// Zwraca nr  grupy w obsługiwanym wierszu do którego należy kolumna o wskazanej nazwie. Jeśli nie znajduje zwraca "-1"
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        internal int GetFuseGroupNumber(string columnName)
        {
            // Returns the first matching entry, so a column listed in two groups belongs to the
            // lower-numbered one.
            for (int i = 0; i < groupFuseField.Count; i++)
            {
                // Each group entry is a list of column names separated by ";", and one more ";"
                // is appended so the last name matches too. The ";" keeps a name from matching a
                // longer name that starts the same way.
                if ((groupFuseField[i] + ";").Contains(columnName + ";"))
                {
                    return i;
                }
            }
            return -1;
        }

        internal virtual BazaDanych.bazaFuses.taValueEnum GetTaForFuseGroup( ColumnSetup column, int rowIndex)
        {

            // The base returns taValue_400 for every column and row.
            return BazaDanych.bazaFuses.taValueEnum.taValue_400;

        }
        internal virtual bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            // The base class stores nothing and reports false.
            return false;
        }

        internal virtual void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {


        }

        internal Fuse GetFuseFromGroup( string columnName, int rowIndex)
        {
            // Uses taValue_NaN as the ta value when the caller gives none.
            return GetFuseFromGroup(columnName, rowIndex, BazaDanych.bazaFuses.taValueEnum.taValue_NaN);
        }
        internal virtual Fuse GetFuseFromGroup( string columnName, int rowIndex, BazaDanych.bazaFuses.taValueEnum newTa)
        {
            // The base class has no fuse groups, so it returns null.
            return null;

        }

        #endregion


        /// <summary>
        /// Static method - wprowadza wartości statystyczne do tabeli DataTabl
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="tabela"></param>
        internal static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            // Counts data rows that have title text across the whole table, not just one tree
            // object. When the count is positive, a title row with the protocol title and a count
            // row are appended.
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);

            System.Data.SQLite.SQLiteCommand com = new SQLiteCommand();
            com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString() + " AND (`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";
            object liczba = Program.protokol.ExecuteScalar(com);
            // SQLite COUNT returns a long. Any other result, or zero, appends nothing.
            if (liczba is long)
            {
                if ((long)liczba <= 0)
                {
                    return;
                }
                //wiersz z nazwą protokołu
                if (tabela == null)
                {
                    // A new table created here is not visible to the caller, because the parameter
                    // is passed by value, so callers must pass an existing table.
                    tabela = new DataTable();
                }
                // Columns are added only to an empty table, so the same table can collect
                // statistics for several protocol types.
                if (tabela.Columns.Count == 0)
                {
                    //na razie nie potrzebujemy aby tabela miała jakikolwiek klucz. UWAGA może wskazane jest niemodyfikować
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                DataRow dana = tabela.NewRow();
                dana["TAB_RowTyp"] = 2;
                dana["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(dana);
                dana = tabela.NewRow();
                dana["TAB_RowTyp"] = 1;
                dana["TAB_TableTyp"] = (int)typ;
                dana["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                dana["TAB_1"] = liczba;
                tabela.Rows.Add(dana);
            }
        }

        /// <summary>
        /// Static method- wprowadza wartości statystyczne do tabeli DataTable
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="tabela"></param>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {

            // Appends one group of rows per protocol type. Each row has TAB_InfoTyp 1 for
            // measurements, 2 for OK, 3 for not OK, 4 for unset, 5 for rows with remarks and 6 for
            // objects. A row is added only when its count is positive.
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);
            System.Data.SQLite.SQLiteCommand com = new SQLiteCommand();

            // As in FillStatisticForFactura, a table created here is not visible to the caller.
            if (tabela == null)
            {
                tabela = new DataTable();
            }
            if (tabela.Columns.Count == 0)
            {
                //na razie nie potrzebujemy aby tabela miała jakikolwiek klucz. UWAGA może wskazane jest niemodyfikować
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }


            com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString() + " AND (`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";

            object liczba = Program.protokol.ExecuteScalar(com);
            // The protocol title row is added only when there is at least one data row with title
            // text.
            if (liczba is long && (long)liczba > 0)
            {
                //wiersz z nazwą protokołu
                DataRow dana = tabela.NewRow();
                dana["TAB_RowTyp"] = 2;
                dana["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(dana);

                dana = tabela.NewRow();
                dana["TAB_RowTyp"] = 1;
                dana["TAB_TableTyp"] = (int)typ;
                dana["TAB_InfoTyp"] = 1;
                dana["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                dana["TAB_1"] = liczba;
                tabela.Rows.Add(dana);




            }

            //wiersz oceny
            if (specyficzneKolumny.ColumnOcena != null)
            {
                // OK counts evaluation 1. Not OK below counts 2 and 4, and unset counts 0, '' and
                // NULL. Rows holding 3 fall into none of these three counts.
                com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString() + " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'" + "' AND " + "`" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND `" + specyficzneKolumny.ColumnOcena + "`=1 ";

                liczba = Program.protokol.ExecuteScalar(com);
                if (liczba is long && (long)liczba > 0)
                {
                    DataRow dana = tabela.NewRow();

                    dana = tabela.NewRow();
                    dana["TAB_RowTyp"] = 1;
                    dana["TAB_TableTyp"] = (int)typ;
                    dana["TAB_InfoTyp"] = 2;
                    dana["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    dana["TAB_1"] = liczba;
                    tabela.Rows.Add(dana);


                }
                //wiersz NOK


                com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString() +
                    " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'" + "' AND " + "`" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND (`" + specyficzneKolumny.ColumnOcena + "`=2 OR `" + specyficzneKolumny.ColumnOcena + "`=4)";

                liczba = Program.protokol.ExecuteScalar(com);
                if (liczba is long && (long)liczba > 0)
                {

                    DataRow dana = tabela.NewRow();
                    dana = tabela.NewRow();
                    dana["TAB_RowTyp"] = 1;
                    dana["TAB_TableTyp"] = (int)typ;
                    dana["TAB_InfoTyp"] = 3;
                    dana["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                    dana["TAB_1"] = liczba;
                    tabela.Rows.Add(dana);
                }

                //wiersz bez zdefiniowania
                com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString() +
                     " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'" + "' AND " + "`" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND (`" + specyficzneKolumny.ColumnOcena + "`=0 OR `" + specyficzneKolumny.ColumnOcena + "`=''OR `" + specyficzneKolumny.ColumnOcena + "` IS NULL)";
                liczba = Program.protokol.ExecuteScalar(com);
                if (liczba is long && (long)liczba > 0)
                {

                    DataRow dana = tabela.NewRow();
                    dana = tabela.NewRow();
                    dana["TAB_RowTyp"] = 1;
                    dana["TAB_TableTyp"] = (int)typ;

                    dana["TAB_InfoTyp"] = 4;
                    dana["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    dana["TAB_1"] = liczba;
                    tabela.Rows.Add(dana);
                }
            }
            //wiersz z uwagami
            com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString() + " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'" + "' AND " + "`" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND `" + specyficzneKolumny.ColumnUwagi + "`<>'" + "' AND " + "`" + specyficzneKolumny.ColumnUwagi + "` IS NOT NULL";


            // Counts data rows that have title text and a non-empty remark.
            liczba = Program.protokol.ExecuteScalar(com);
            if (liczba is long && (long)liczba > 0)
            {

                DataRow dana = tabela.NewRow();
                dana = tabela.NewRow();
                dana["TAB_RowTyp"] = 1;
                dana["TAB_TableTyp"] = (int)typ;

                dana["TAB_InfoTyp"] = 5;
                dana["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                dana["TAB_1"] = liczba;
                tabela.Rows.Add(dana);
            }
            //wiersze  z liczbą obiektów
            bool drzewoStatystyki = false;
            bool tytul = false;
            long liczbaWierszy = 0;
            // In automatic mode, more than one tree element selects the count of distinct tree
            // IDs, otherwise the count of title rows. Outside automatic mode, two user settings
            // choose either count or both.
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                {
                    drzewoStatystyki = true;

                }
                else
                {
                    tytul = true;
                }
            }
            else
            {
                drzewoStatystyki = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                tytul = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }
            if (drzewoStatystyki)
            {

                // Counts distinct tree objects that own at least one data row with title text.
                com.CommandText = "SELECT COUNT(DISTINCT `" + specyficzneKolumny.ColumnTreeID + "`) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1.ToString() + " AND (`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";

                liczba = Program.protokol.ExecuteScalar(com);
                if (liczba is long && (long)liczba > 0)
                {


                    liczbaWierszy = liczbaWierszy + (long)liczba;

                }
            }
            if (tytul)
            {
                // Counts every title row, whatever its text.
                com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 2.ToString();

                liczba = Program.protokol.ExecuteScalar(com);
                if (liczba is long && (long)liczba > 0)
                {


                    liczbaWierszy = liczbaWierszy + (long)liczba;


                }
            }
            // The enabled counts are added together. Example: 3 tree objects and 5 title rows with
            // both settings on give 8.
            if (liczbaWierszy>0)
            {


                DataRow dana = tabela.NewRow();
                dana = tabela.NewRow();
                dana["TAB_RowTyp"] = 1;
                dana["TAB_TableTyp"] = (int)typ;
                dana["TAB_InfoTyp"] = 6;
                dana["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                dana["TAB_1"] = liczbaWierszy;
                tabela.Rows.Add(dana);
            }


        }

         
        internal virtual bool MoveRows(bool up, List<ProtocolClassTableAndElements.moveSegment> segmenty, string undoString )
        {

            // Passes the specyficzneKolumny field itself, so it holds a value only if
            // SpecyficzneKolumny has already been read.
            return Program.protokol.TableAndProtocolElements.MoveRows(TREk_1_ID, TypProtokolu, up, segmenty, specyficzneKolumny, undoString);

        }

        /// <summary>
        /// Zwraca wartość liczbową kolumny z nowych danych wiersza lub, przy modyfikacji, z istniejącego wiersza. 
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="data"></param>
        /// <param name="value"></param>
        /// <param name="number"></param>
        /// <param name="columName"></param>
        /// <returns></returns>
        public virtual object GetDataGridValue( int rowIndex, Dictionary<string, object> data, object value,decimal number, string columName)
         {

            // A value in the new data takes precedence over the stored one. Empty text gives null.
            // A leading ">" or "<" is stripped before parsing, and text that cannot be parsed
            // gives 0. Example: ">0.5" gives 0.5, parsed with the current culture. Only when the
            // column is absent and the row exists is the stored value used.
            if (data.ContainsKey(columName))
            {

                string strValue = data[columName].ToString().Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    return null;
                }
                if (strValue.StartsWith(">") || strValue.StartsWith("<"))
                {
                    return ConvertStringToDecimal(strValue.TrimStart(new char[] { '>', '<' }));
                }
                return ConvertStringToDecimal(data[columName].ToString());

            }
            else if (rowIndex > -1)
            {
                return CheckRowIndex(rowIndex, data, value, number, columName);
            }
            return value;
        }
        public virtual object CheckRowIndex(int rowIndex,  Dictionary<string, object> data, object value, decimal number,string columName)
        {

            // Reads the stored value. A decimal is returned as is. DBNull, or an index out of
            // range, becomes "" and so null. Other text is parsed like new data, with ">" and "<"
            // stripped.
            if (rowIndex > -1 && !data.ContainsKey(columName))//tylko jeśli jest to update
            {
                value = ValueNeed(rowIndex, columName);
                //jeśli wartosć jest liczbą zwracana jest automatycznie 
                if (value is decimal)
                {
                    return value;
                }

                string strValue = value.ToString().Trim();
                if (string.IsNullOrEmpty(strValue))
                {
                    return null;
                }
                if (strValue.StartsWith(">") || strValue.StartsWith("<"))
                {
                    return ConvertStringToDecimal(strValue.TrimStart(new char[] { '>', '<' }));
                }
                return ConvertStringToDecimal(strValue);
            }
            return value;
        }
        public virtual decimal ConvertStringToDecimal( string value )
        {
            // TryParse uses the current culture and leaves 0 on failure, so "abc" and "0" both
            // give 0.
            decimal Out;
            decimal.TryParse(value, out Out);
            return Out;
        }
      

        public void Dispose()
        {
            // Afterwards CacheRow is null, so ValueNeed returns String.Empty and RowCount returns
            // 0 until ReLoadRow runs again.
            if (tabelaPowiazan != null)
            {
                tabelaPowiazan.Dispose();
            }
            tabelaPowiazan = null;
            if (CacheRow!=null)
            {
                for (int i = 0; i < CacheRow.Count; i++)
                {
                    CacheRow[i] = null;
                }
                CacheRow.Clear();
                CacheRow = null;


            }
// Forces a full garbage collection on every Dispose.
GC.Collect();

        }
        #endregion


    }
}
