/*
 * Builds the SQLite CREATE text for this protocol table and recomputes two derived fields whenever
 * a row is edited. CalculateField runs CalculateRsx and then CalculateOcena on the same dane
 * dictionary. The order matters because CalculateOcena reads the TAB_Rsx value that CalculateRsx
 * has just written. Each input is taken from dane first. If it is not there and rowIndex > -1, it
 * is read from the stored row through ValueNeed. Any exception is caught and logged, so a failed
 * calculation leaves dane as far as it got.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Test przydatności do pomiarów izolacji
    /// </summary>
    class ProtocolTableR09 : ProtocolTableBase
    {
        #region Column name change in DB SQLite
        /// <summary>
        /// Tożsama tablica jak  <see cref="columnToClear"/>
        /// </summary>
        internal static string[] columnToClear()
        {
            // The grade and remarks column names are not fixed strings; they come from
            // SpecificColumnNameClass for TableR09, so they follow whatever names that class gives
            // this table type.
            SpecificColumnNameClass specificColumnName = new SpecificColumnNameClass(TableAndElements.TableR09);
            return new string[] { "TAB_t", "TAB_Rs", "TAB_Rsx", "TAB_K20", specificColumnName.ColumnOcena, specificColumnName.ColumnUwagi };
        }
        /// <summary>
        /// Tworzy kompletny tekst SQL do tworzenia tabeli.<para/>
        /// Prefiks tabeli <see cref="PrefixColumnNameProtocolName"/><para/>
        /// Standardowe kolumny <see cref="createStringStandardColumn"/><para/>
        /// Specyficzne nazwy i kolumny <see cref="createStringSpecificColumn"/>
        /// </summary>
        /// <returns>Kompletny tekst do utworzenia tabeli lub <see cref="string.Empty"/></returns>
        protected override string createString()
        {
            // The appended text starts with a comma and ends with ")", so this relies on
            // base.createString returning the statement with its column list still open.
            string name = base.createString();

            // Every column is TEXT, so numbers come back as strings and the calculations parse
            // them with decimal.TryParse; the grade and remarks columns take their names from
            // SpecyficzneKolumny.
            name += ",TAB_Izolacja TEXT," +
                    "TAB_s TEXT," +
                    "TAB_l TEXT," +
                    "TAB_t TEXT," +
                    "TAB_Rs TEXT," +
                    "TAB_Rsx TEXT," +
                    "TAB_K20 TEXT," +
                    "TAB_Ra TEXT," +
                    "TAB_Uiso TEXT," +
                    "TAB_User1 TEXT," +
                    "TAB_User2 TEXT," +
                    "TAB_User3 TEXT," +
         "" + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            name += ")";
            return name;
        }
        #endregion

        /// <param name="TREk_1_ID"><see cref="TREk_1"/></param>
        public ProtocolTableR09(Int64 TREk_1_ID) :
            base(TREk_1_ID)//TRE_ID = TREk_1_ID
        {
            // If TRECreateTable returns false the constructor throws, so an instance only exists
            // once its table exists.
            TypProtokolu = TableAndElements.TableR09;
            if (TRECreateTable() == false)
                throw new System.Exception("ProtocolTableR09: Table not exist and can't create.");
        }

        /// <summary>
        /// Используется при расчете K20 в протоколе  compliance_test_table_09_form
        /// </summary>
        private void CalculateRsx(Int32 rowIndex, Dictionary<String, Object> dane)
        {
            // TAB_K20 and TAB_l stay null unless they parse as decimals; a null here later sends
            // TAB_Rsx to an empty string.
            object TAB_K20 = null;
            object TAB_l = null;
            // Rsx is recomputed only when Rs, K20, the length or the grade is in the edit.
            if (dane.ContainsKey("TAB_Rs") || dane.ContainsKey("TAB_K20") || dane.ContainsKey("TAB_l") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
                {
                    // A grade of "3" stops the method and leaves TAB_Rsx untouched. An empty grade
                    // is taken out of dane, so later steps treat the grade as not edited.
                    if (dane[SpecyficzneKolumny.ColumnOcena].ToString() == "3")
                        return;
                    else if (dane[SpecyficzneKolumny.ColumnOcena].ToString()?.Length == 0)
                        dane.Remove(SpecyficzneKolumny.ColumnOcena);
                }
                object TAB_Rs = null;
                object value;
                if (dane.ContainsKey("TAB_Rs"))
                {
                    // A non-numeric Rs is copied unchanged into TAB_Rsx and the calculation stops.
                    // For example, Rs ">100" becomes Rsx ">100", and CalculateOcena later strips
                    // the sign.
                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out decimal num))
                        TAB_Rs = num;
                    else
                    {
                        // Dictionary.Add throws if the key is already present, so every write to
                        // dane removes the key first; Remove on an absent key just returns false.
                        dane.Remove("TAB_Rsx");
                        dane.Add("TAB_Rsx", dane["TAB_Rs"].ToString());//если это строка то так и оставляем, без расчетов
                        return;
                    }
                }
                else if (rowIndex > -1)
                {
                    // Falls back to the stored row when Rs was not edited, with the same rule: a
                    // non-numeric stored value is copied as-is and the method stops.
                    value = ValueNeed(rowIndex, "TAB_Rs");
                    if (decimal.TryParse(value.ToString(), out decimal num))
                        TAB_Rs = num;
                    else
                    {
                        dane.Remove("TAB_Rsx");
                        dane.Add("TAB_Rsx", value);
                        return;
                    }
                }
                if (dane.ContainsKey("TAB_K20"))
                {
                    // An unparsable K20 does not stop the method as an unparsable Rs does; it just
                    // leaves TAB_K20 null.
                    if (decimal.TryParse(dane["TAB_K20"].ToString(), out decimal num))
                        TAB_K20 = num;
                }
                else if (rowIndex > -1)
                {
                    value = ValueNeed(rowIndex, "TAB_K20");
                    if (decimal.TryParse(value.ToString(), out decimal num))
                        TAB_K20 = num;
                }
                if (dane.ContainsKey("TAB_l"))
                {
                    if (decimal.TryParse(dane["TAB_l"].ToString(), out decimal num))
                        TAB_l = num;
                }
                else if (rowIndex > -1)
                {
                    value = ValueNeed(rowIndex, "TAB_l");
                    if (decimal.TryParse(value.ToString(), out decimal num))
                        TAB_l = num;
                }

                if (TAB_Rs is decimal && TAB_K20 is decimal && TAB_l is decimal)
                {
                    // Example: Rs 2 and K20 1.5 give 3. With l 2000 this becomes 3 * 2000 / 1000 =
                    // 6. With l 1000 or less no scaling is applied and Rsx stays 3.
                    value = (decimal)TAB_Rs * (decimal)TAB_K20;
                    if ((decimal)TAB_l > 1000M)                         // Формула Dlugosc_Zeofazy_TRE,необходима для подстановки длины z 1000м на фактическую длину чтобы пересчитать K20  для фактической длины
                        value = (decimal)value * (decimal)TAB_l / 1000M;    // 22.07.16 Добавлен для фактической длины. с 1000 на лишнюю дельту

                    dane.Remove("TAB_Rsx");
                    dane.Add("TAB_Rsx", (decimal)value);
                    return;
                }

                // Reached when any of Rs, K20 or l is missing or not numeric, so a stale Rsx is
                // replaced by an empty string.
                dane.Remove("TAB_Rsx");
                dane.Add("TAB_Rsx", "");
            }
        }
        /// <summary>
        /// Используется при расчете оценки в протоколе Compliance_test_table_09_form
        /// </summary>
        private void CalculateOcena(Int32 rowIndex, Dictionary<String, Object> dane)
        {
            // The grade is "1" when Rsx >= Ra, "2" when Rsx < Ra, and "0" when either value is
            // missing or not numeric.
            object TAB_Rsx = null;     // промежуточная переменная, для хранения расчетных значений для  TAB_Rsx
            object TAB_Ra = null;      // промежуточная переменная, для хранения расчетных значений для  TAB_Ra            
            // CanCalculateEvaluate can veto grading entirely, in which case the grade in dane is
            // left as it was.
            if (!CanCalculateEvaluate(rowIndex, dane))
                return;

            if (dane.ContainsKey("TAB_Rsx") || dane.ContainsKey("TAB_Ra") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                if (dane.ContainsKey("TAB_Rsx"))
                {
                    // A leading ">" or "<" is removed before parsing, so ">50" is compared as 50.
                    string setCheck = dane["TAB_Rsx"].ToString().Trim();
                    if (setCheck.StartsWith(">") || setCheck.StartsWith("<"))
                    {
                        if (decimal.TryParse(setCheck.TrimStart(new[] { '>', '<' }), out decimal num))
                            TAB_Rsx = num;
                    }
                    else if (decimal.TryParse(dane["TAB_Rsx"].ToString(), out decimal num))
                        TAB_Rsx = num;
                }
                else if (rowIndex > -1)
                {
                    object value = ValueNeed(rowIndex, "TAB_Rsx");
                    // A stored value that is already decimal is used as is; otherwise the same
                    // sign stripping is applied to its text.
                    if (value is decimal)
                        TAB_Rsx = value;
                    else
                    {
                        string setCheck = value.ToString().Trim();
                        if (setCheck.StartsWith(">") || setCheck.StartsWith("<"))
                        {
                            if (decimal.TryParse(setCheck.TrimStart(new[] { '>', '<' }), out decimal num))
                                TAB_Rsx = num;
                        }
                        else
                        {
                            value = ValueNeed(rowIndex, "TAB_Rsx");
                            if (decimal.TryParse(value.ToString(), out decimal num))
                                TAB_Rsx = num;
                        }
                    }
                }

                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out decimal num))
                        TAB_Ra = num;
                }
                else if (rowIndex > -1)
                {
                    object value = ValueNeed(rowIndex, "TAB_Ra");
                    if (decimal.TryParse(value.ToString(), out decimal num))
                        TAB_Ra = num;
                }

                

                // The grade is always rewritten here, as the string "1", "2" or "0". For example,
                // Rsx 6 and Ra 5 give "1", and Rsx 4 with Ra 5 gives "2".
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                if (TAB_Rsx is decimal && TAB_Ra is decimal)
                {
                    if ((decimal)TAB_Rsx >= (decimal)TAB_Ra)
                        dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                    else
                        dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                    return;
                }
                dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
            }
        }

        /// <summary>
        /// Calculate Dff<br />
        /// Obliczanie odchyleń
        /// </summary>
        /// <param name="rowIndex">Numer wiersza z którego jest wywołane</param>
        /// <param name="dane">Własciwy zestaw danych do obliczeń</param>
        internal override void CalculateField(Int32 rowIndex, Dictionary<String, Object> dane)
        {

            // Exceptions are logged and not rethrown, so the caller gets no signal and dane may
            // hold a new Rsx without a new grade.
            try
            {
                // When CanCalculateRow returns false, neither derived field is recalculated.
                if (!CanCalculateRow(rowIndex, dane))
                    return;
                // Must run before CalculateOcena, which grades from the TAB_Rsx this step puts
                // into dane.
                CalculateRsx(rowIndex, dane);
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception exp)
            {
                Logger.WriteError("tableR08Form.CalculateField:" + exp.Message, true);
            }           
        }
    }
}
