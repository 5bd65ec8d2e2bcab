/*
 * Defines the R22 protocol table: its SQLite column layout, the columns listed for clearing, and
 * the derived values recomputed when a row is edited. CalculateField runs CalculateFuse,
 * CalculateZa, CalculateIa and CalculateOcena in that order over one dictionary of changed values.
 * Each step reads earlier results from that dictionary and falls back to the stored row through
 * ValueNeed. The fuse region fills and reads the four TAB_Fuse columns as one group, converting ta
 * between the stored number and taValueEnum through BraroraUnit.ConvertFromTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using EvvoZa.DastawcyDanych.BazaDanych;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR22 : ProtocolTableBase
    {
        /// <summary>
        /// Lists the measured result columns plus this table's evaluation and remarks columns; the
        /// last two are resolved through a SpecificColumnNameClass built for TableR22, so they
        /// follow that table's naming.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass SpecificProtocolTable = new SpecificColumnNameClass(TableAndElements.TableR22);
            string[] result = { "TAB_Ircd", "TAB_trcd", "TAB_Zs", "TAB_Ko", "TAB_Ud", "TAB_Un", "TAB_Uo", "TAB_U", SpecificProtocolTable.ColumnOcena, SpecificProtocolTable.ColumnUwagi };
            return result;
        }

        /// <summary>
        /// Appends every R22 column as TEXT, including the evaluation and remarks columns named by
        /// SpecyficzneKolumny, then adds the closing parenthesis, so base.createString() must
        /// return the column list still open.
        /// </summary>
        protected override string createString()
        {
            string Zapytanie = base.createString();
            Zapytanie += ",TAB_FuseName TEXT,TAB_FuseType TEXT,TAB_FuseIdn TEXT,TAB_FuseSetup TEXT,TAB_Ia TEXT," +
                         "TAB_Ircd TEXT,TAB_trcd TEXT,TAB_ta TEXT," +
                         "TAB_Zs TEXT,TAB_Ko TEXT,TAB_Za TEXT,TAB_Ud TEXT,TAB_Ul TEXT,TAB_Un TEXT,TAB_Uo TEXT,TAB_U TEXT,TAB_TypSieci TEXT," +
                         "TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + 
                         SpecyficzneKolumny.ColumnOcena + " TEXT," +
                         SpecyficzneKolumny.ColumnUwagi + " TEXT";
            Zapytanie += ")";

            return Zapytanie;
        }

        /// <summary>
        /// Throws when TRECreateTable returns false, so construction fails rather than yield an
        /// object for which that check did not pass.
        /// </summary>
        public ProtocolTableR22(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR22;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR22: Table not exist and can't create."); }
        }

        #region Calculate
        /// <summary>
        /// Recomputes TAB_Za only when TAB_FuseIdn, TAB_Uo or TAB_Ko is among the changed values.
        /// Each input is taken from dane when present, else from the stored row when rowIndex is
        /// above -1; a value that does not parse as decimal stays null.
        /// </summary>
        private void CalculateZa(int rowIndex, Dictionary<string, object> dane)
        {
            object idn = null;
            object Uo = null;
            object Ko = null;
            if (dane.ContainsKey("TAB_FuseIdn") || dane.ContainsKey("TAB_Uo") || dane.ContainsKey("TAB_Ko"))
            {
                if (dane.ContainsKey("TAB_FuseIdn"))
                {
                    if (decimal.TryParse(dane["TAB_FuseIdn"].ToString(), out decimal wynik))
                    {
                        idn = wynik;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object Idn = ValueNeed(rowIndex, "TAB_FuseIdn");
                        if (decimal.TryParse(Idn.ToString(),out decimal wynik))
                        {
                            idn = wynik;
                        }
                    }
                }
                
                string UoName = "TAB_Uo";

                if (dane.ContainsKey(UoName))
                {
                    if (decimal.TryParse(dane[UoName].ToString(), out decimal wynik))
                    {
                        Uo = wynik;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object uo = ValueNeed(rowIndex, UoName);
                        if (decimal.TryParse(uo.ToString(),out decimal wynik))
                        {
                            Uo = wynik;
                        }
                    }
                }

                if (dane.ContainsKey("TAB_Ko"))
                {
                    if (decimal.TryParse(dane["TAB_Ko"].ToString(),out decimal wynik))
                    {
                        Ko = wynik;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object ko = ValueNeed(rowIndex, "TAB_Ko");
                        if (decimal.TryParse(ko.ToString(),out decimal wynik))
                        {
                            Ko = wynik;
                        }
                    }
                }

                // Za = Uo / (Idn * 5) * Ko, and the Idn != 0 test keeps the division defined.
                // Example: Uo 230, Idn 16, Ko 1 gives 230 / 80 * 1 = 2.875.
                if (idn is decimal && (decimal)idn != 0 && Ko is decimal && Uo is decimal)
                {
                    object Za = ((decimal)Uo / ((decimal)idn * 5)) * (decimal)Ko; //krotność znamionowa

                    // Remove before Add turns the insert into an overwrite, since Dictionary.Add
                    // throws on an existing key.
                    dane.Remove("TAB_Za");
                    dane.Add("TAB_Za", (decimal)Za);
                    return;
                }

                {
                    // A missing or unparsable input, or Idn of zero, clears TAB_Za to an empty
                    // string so a stale result is not kept.
                    dane.Remove("TAB_Za");
                    dane.Add("TAB_Za", "");
                }
            }
            
        }

        /// <summary>
        /// Sets TAB_Ia to five times TAB_FuseIdn and runs only when TAB_FuseIdn is in dane.
        /// Example: Idn 16 gives Ia 80; an unparsable Idn stores an empty string.
        /// </summary>
        private void CalculateIa(int rowIndex, Dictionary<string, object> dane)
        {
            //pobranie odpowiednich danych do obliczenia

            object idn = null;
            if (dane.ContainsKey("TAB_FuseIdn"))
            {
                if (dane.ContainsKey("TAB_FuseIdn"))
                {
                    if (decimal.TryParse(dane["TAB_FuseIdn"].ToString(), out decimal wynik))
                    {
                        idn = wynik;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object Idn = ValueNeed(rowIndex, "TAB_FuseIdn");
                        if (decimal.TryParse(Idn.ToString(),out decimal wynik))
                        {
                            idn = wynik;
                        }
                    }
                }
                
                if (idn is decimal)
                {
                    object Ia = (decimal)idn * 5; //krotność znamionowa

                    dane.Remove("TAB_Ia");
                    dane.Add("TAB_Ia", (decimal)Ia);
                    return;
                }
                
                {
                    dane.Remove("TAB_Ia");
                    dane.Add("TAB_Ia", "");
                }

            }
        }

        /// <summary>
        /// Writes the evaluation column as "1" when Zs is at most Za, "2" when Zs is larger, and
        /// "0" when either is missing or not numeric. It runs only after CanCalculateEvaluate
        /// agrees and one of the listed columns changed; Za is read from dane first, which is why
        /// CalculateZa must run before it.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            //pobranie odpowiednich danych do obliczenia
            if (!CanCalculateEvaluate(rowIndex, dane)) { return; }

            if (dane.ContainsKey("TAB_Zs") || dane.ContainsKey("TAB_Za") || dane.ContainsKey("TAB_Ul") || dane.ContainsKey("TAB_Ud") || dane.ContainsKey("TAB_Ia") || dane.ContainsKey("TAB_Ircd") || dane.ContainsKey("TAB_ta") || dane.ContainsKey("TAB_trcd") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                byte result = 0;

                object Za = null;
                object Zs = null;
                if (dane.ContainsKey("TAB_Za"))
                {
                    if (decimal.TryParse(dane["TAB_Za"].ToString(), out decimal wynik))
                    {
                        Za = wynik;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object za = ValueNeed(rowIndex, "TAB_Za");
                        if (decimal.TryParse(za.ToString(),out decimal wynik))
                        {
                            Za = wynik;
                        }
                    }
                }
                

                if (dane.ContainsKey("TAB_Zs"))
                {
                    if (decimal.TryParse(dane["TAB_Zs"].ToString(), out decimal wynik))
                    {
                        Zs = wynik;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object Zse = ValueNeed(rowIndex, "TAB_Zs");
                        if (decimal.TryParse(Zse.ToString(),out decimal wynik))
                        {
                            Zs = wynik;
                        }
                    }
                }

                // Example: Zs 0.8 with Za 2.875 gives "1"; Zs 3.1 with the same Za gives "2".
                if (Za is decimal && Zs is decimal)
                {
                    if ((decimal)Zs <= (decimal)Za)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 2;
                    }
                }

                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                if (result == 2)
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                }
                else if (result == 1)
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                }
                else
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                }
            }
        }

        /// <summary>
        /// Fills TAB_FuseIdn for rows that carry only a ta value. The ta number is converted from
        /// EnumPrefix.NaN to EnumPrefix.m, truncated to int and accepted only if it names a
        /// taValueEnum member. An unknown ta or a rebuilt fuse of type NaN stores an empty string.
        /// Add cannot hit a duplicate key here because the outer check requires TAB_FuseIdn to be
        /// absent.
        /// </summary>
        private void CalculateFuse(int rowIndex, Dictionary<string, object> dane)
        {
            // The key "TAB_ta" here matches the "TAB_ta" column written by
            // InsertFuseIntoField. Dictionary lookups are case-sensitive.
            if (dane.ContainsKey("TAB_ta") && !dane.ContainsKey("TAB_FuseIdn"))
            {
                //stare protokoły mają wpisaną tylko wartość TA dla kompatybilności wstecz wyliczona krotnośc trzeba się odwołać bezpośrednio do bazy Fuse
                taValueEnum ta = taValueEnum.taValue_NaN;
                if (decimal.TryParse(dane["TAB_ta"].ToString(), out decimal outValue))
                {
                    outValue = BraroraUnit.ConvertFromTo(outValue, EnumPrefix.NaN, EnumPrefix.m);
                    if (Enum.IsDefined(typeof(taValueEnum), Convert.ToInt32(outValue)))
                    {
                        ta = (taValueEnum)Convert.ToInt32(outValue);
                    }
                    else { ta = taValueEnum.taValue_NaN; }
                }
                if (ta == taValueEnum.taValue_NaN)
                {
                    dane.Add("TAB_FuseIdn", "");
                    return;
                }
                // Passing the decoded ta makes GetFuseFromGroup use it instead of reading TAB_Ta
                // from the row.
                Fuse outFuse = GetFuseFromGroup("TAB_FuseName", rowIndex, ta);
                if (outFuse.Typ == FuseType.NaN)
                {
                    dane.Add("TAB_FuseIdn", "");
                    return;
                }
                dane.Add("TAB_FuseIdn", outFuse.Idn);
                

                
            }
            
            
        }

        /// <summary>
        /// Order matters: CalculateFuse may add TAB_FuseIdn, which both triggers and feeds
        /// CalculateZa and CalculateIa, and CalculateZa puts TAB_Za into dane before CalculateOcena
        /// compares it with Zs. Any exception is logged and dane keeps whatever steps already
        /// finished.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) { return; }
                
                CalculateFuse(rowIndex, dane);

                //obliczenie na podstawie odczytu z pomiaru
                CalculateZa(rowIndex, dane);
                CalculateIa(rowIndex, dane);
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR01Form.CalculateField:" + ex.Message, true);
            }
        }
        #endregion

        #region FuseField
        /// <summary>
        /// Appends the fuse group as one semicolon-separated string; the fuse methods below read it
        /// as groupFuseField[0] and test membership with string Contains.
        /// </summary>
        protected override void SetGroupField()
        {
            base.SetGroupField();
            groupFuseField.Add( "TAB_FuseName;TAB_FuseType;TAB_FuseIdn;TAB_FuseSetup");
            
        }

        /// <summary>
        /// For a column of the fuse group, returns the row's stored ta converted from
        /// EnumPrefix.NaN to EnumPrefix.m and cast to taValueEnum; other columns and a null cell
        /// give taValue_NaN.
        /// </summary>
        internal override taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            taValueEnum result = taValueEnum.taValue_NaN;
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {

                object valueTA = ValueNeed(rowIndex, "TAB_Ta");
                if (valueTA == null)
                {
                    return result;
                }
                // A stored ta that is not numeric leaves the result as taValue_NaN.
                if (decimal.TryParse(valueTA.ToString(), out decimal outValue))
                {
                    result = (taValueEnum)(int)BraroraUnit.ConvertFromTo(outValue, EnumPrefix.NaN, EnumPrefix.m);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the changes with the dictionary overload and applies them through UpdateDataRow,
        /// labelling the undo entry with the FillFuse text where %1% becomes the fuse name,
        /// characteristic and In.
        /// </summary>
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);

            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));

        }

        /// <summary>
        /// For a column in the fuse group, overwrites five fuse-related values in dane and returns
        /// true; otherwise returns false. TAB_FuseSetup holds the FuseType integer as a long, and
        /// ta is converted from EnumPrefix.m to EnumPrefix.NaN, the reverse of the conversion used
        /// when it is read back.
        /// </summary>
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null) { dane = new Dictionary<string, object>(); }
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIdn");
                dane.Add("TAB_FuseIdn", bezpiecznik.Idn);
                dane.Remove("TAB_FuseSetup");
                dane.Add("TAB_FuseSetup", ((long)(int)bezpiecznik.Typ));
                dane.Remove("TAB_ta");
                dane.Add("TAB_ta", BraroraUnit.ConvertFromTo((decimal)bezpiecznik.ta, EnumPrefix.m, EnumPrefix.NaN));
                return true;
                
                
            }
            
            return false;
        }

        /// <summary>
        /// sprawdza czy komórka należy do grupy bezpiecznika i zwraca go na podstawie komórek
        /// </summary>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, taValueEnum newTa)
        {
            // Returns null when columnName is not in the group; otherwise builds a Fuse from the
            // row's name, characteristic and Idn cells, with Idn left at 0 when it does not parse.
            Fuse result = null;
            if (groupFuseField[0].Contains(columnName))
            {
                result = new Fuse();
                result.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                result.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIdn").ToString(), out result.Idn);
                if (string.IsNullOrEmpty(result.Name) && string.IsNullOrEmpty(result.Characteristic))
                {
                    result.Typ = FuseType.NaN;
                }
                // When newTa is taValue_NaN, ta comes from the row's TAB_Ta cell with the same
                // NaN-to-m conversion; any other newTa is used as given, before RecalculateIa
                // runs.
                if (newTa == taValueEnum.taValue_NaN)
                {
                    if(decimal.TryParse(ValueNeed(rowIndex, "TAB_Ta").ToString(), out decimal outValue))
                    {
                        result.ta =(taValueEnum)(int)BraroraUnit.ConvertFromTo(outValue, EnumPrefix.NaN, EnumPrefix.m);
                    }
                    else { result.ta = taValueEnum.taValue_NaN; }
                }
                else
                {
                    result.ta = newTa;
                }
                result.RecalculateIa();
                // The final Typ is read from the stored TAB_FuseSetup integer; long.TryParse
                // leaves po at 0 when the cell does not parse, so the cast then gives FuseType
                // value 0.
                try
                {
                    long po = 0;
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(),out po);
                    result.Typ = (FuseType)(int)po;
                }
                catch (Exception)
                {
                    
                }
            }

            return result;
        }

        #endregion
    }
}
