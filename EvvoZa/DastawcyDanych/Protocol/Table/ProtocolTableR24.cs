using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Polaryzacja
    /// </summary>
    class ProtocolTableR24 : ProtocolTableBase
    {
        #region Column name change in DB SQLite
        /// <summary>
        /// Tożsama tablica jak  <see cref="columnToClear"/>
        /// </summary>
        internal static string[] columnToClear()
        {
            // Returns the columns this table clears; TAB_Ra is not listed, so the comparison limit
            // survives a clear while the measured value, voltage, grade and remarks are emptied.
            SpecificColumnNameClass specificColumnName = new SpecificColumnNameClass(TableAndElements.TableR24);
            return new string[] { "TAB_Riso", "TAB_Uiso", specificColumnName.ColumnOcena, specificColumnName.ColumnUwagi };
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
            string name = base.createString();

            // Column order here fixes the table layout; the base string supplies the opening and
            // standard columns, and this fragment starts with a comma because it continues that
            // list.
            name += ",TAB_Riso TEXT," + 
                "TAB_Ra TEXT," +
                "TAB_Uiso TEXT," + 
                "TAB_User1 TEXT," + 
                "TAB_User2 TEXT," + 
                "TAB_User3 TEXT," +
                "" + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            // Closes the parenthesis the base string leaves open; without it the CREATE statement
            // is malformed.
            name += ")";
            return name;
        }
        #endregion

        /// <param name="TREk_1_ID"><see cref="TREk_1"/></param>
        public ProtocolTableR24(Int64 TREk_1_ID) :
            base(TREk_1_ID)//TRE_ID = TREk_1_ID
        {
            // TypProtokolu must be set before TRECreateTable so the table is created for the R24
            // type; a failed create aborts construction with an exception.
            TypProtokolu = TableAndElements.TableR24;
            if (TRECreateTable() == false)
                throw new System.Exception("ProtocolTableR24: Table not exist and can't create.");
        }
        /// <summary>
        /// Calculate Dff<br />
        /// Obliczanie ocen
        /// </summary>
        /// <param name="rowIndex">Numer wiersza z którego jest wywołane</param>
        internal override void CalculateField(Int32 rowIndex, Dictionary<string, object> data)
        {
            CalculateDegree(rowIndex, data);
        }
        /// <summary>
        /// obliczenie oceny dla testu przydatności do pomiaru stopnia polaryzacji
        /// </summary>
        private void CalculateDegree(Int32 rowIndex, Dictionary<string, object> data)
        {
            object valueRa = null;
            object valueRiso = null;

            // Regrading runs only when the edit touches the measured value, the limit or the grade
            // itself; other column edits leave the grade unchanged.
            if (data.ContainsKey("TAB_Riso") || data.ContainsKey("TAB_Ra") || data.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                object value = null;
                decimal number = 0;
                // Each value comes from the incoming data when present, otherwise from the stored
                // row; with rowIndex -1 (a row not yet stored) and no key, the value stays null
                // and the grade becomes '0'.
                valueRa = GetRa(rowIndex, data, valueRa, value, number);
                valueRiso = GetRiso(rowIndex, data, valueRiso, value, number);
                Degree(data, valueRa, valueRiso);
            }
        }

        /// <summary>
        /// получение значения сравнения
        /// </summary>
        private object GetRa(int rowIndex, Dictionary<string, object> data, object valueRa, object value, decimal number)
        {
            // The limit is parsed as-is, with no stripping of '>' or '<'.
            if (data.ContainsKey("TAB_Ra")) //значение сравнения, не меняется
                valueRa = ConvertStringToDecimal(data["TAB_Ra"].ToString());
            else if (rowIndex > -1)
            {
                value = ValueNeed(rowIndex, "TAB_Ra");
                valueRa = ConvertStringToDecimal(value.ToString());
            }
            return valueRa;
        }

        /// <summary>
        /// получение проверяемого значения
        /// </summary>
        private object GetRiso(int rowIndex, Dictionary<string, object> data, object valueRiso, object value, decimal number)
        {
            if (data.ContainsKey("TAB_Riso"))// проверяемая величина, может находиться в строчке
            {
                string valueRisoString = data["TAB_Riso"].ToString().Trim();
                // A reading written as ">500" or "<500" is graded on its number alone, so ">500"
                // compares as 500.
                if (valueRisoString.StartsWith(">") || valueRisoString.StartsWith("<"))
                    valueRiso = ConvertStringToDecimal(valueRisoString.TrimStart(new[] { '>', '<' }));
                else
                    valueRiso = ConvertStringToDecimal(data["TAB_Riso"].ToString());
            }
            else if (rowIndex > -1)
                return CheckRowIndex(rowIndex, data, valueRiso, value, number);
            return valueRiso;
        }

        /// <summary>
        /// Проверка через лишний параметр - мешает реализации лямбда выражения
        /// </summary>
        private object CheckRowIndex(int rowIndex,
            Dictionary<string, object> data,
            object valueRiso, object value, decimal number)
        {
            if (rowIndex > -1 && !data.ContainsKey("TAB_Riso"))//ищем значение минимума
            {
                string check;
                value = ValueNeed(rowIndex, "TAB_Riso");
                // A stored value already held as decimal is returned directly, skipping the string
                // parse.
                if (value is decimal)
                    return value;
                check = value.ToString().Trim();
                if (check.StartsWith(">") || check.StartsWith("<"))
                    return ConvertStringToDecimal(check.TrimStart(new[] { '>', '<' }));
                else
                    return ConvertStringToDecimal(value.ToString());
            }
            return valueRiso;
        }

        /// <summary>
        /// определение оценки протокола
        /// </summary>
        private void Degree(Dictionary<string, object> data, object valueRa, object valueRiso)
        {
            // '0' means not graded, '1' passed, '2' failed; a grade is only given when both values
            // are decimals.
            char degree = '0';
            if (valueRa is decimal && valueRiso is decimal)
                degree = (decimal)valueRiso >= (decimal)valueRa ? '1' : '2';
            // Remove then Add replaces any grade the caller supplied; Add alone would throw on a
            // duplicate key.
            data.Remove(SpecyficzneKolumny.ColumnOcena);
            data.Add(SpecyficzneKolumny.ColumnOcena, degree);
        }

        /// <summary>
        /// конвертирование строки в decimal
        /// </summary>
        private object ConvertStringToDecimal(string value)
        {
            // A failed parse yields null, so an empty or non-numeric field leaves the row ungraded.
            if (decimal.TryParse(value, out decimal decimalValue))
                return decimalValue;
            return null;
        }
    }
}
