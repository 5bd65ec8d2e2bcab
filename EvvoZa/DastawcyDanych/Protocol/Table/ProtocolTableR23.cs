/*
 * Defines the R23 protocol table, with its column names held as constants, and calculates
 * ColumnOcena from four values. CalculateField goes straight to CalculateDegree. When the edit
 * touches TAB_Riso, TAB_Ra, TAB_Uo, TAB_Un or ColumnOcena, it reads TAB_Ra and TAB_Un through
 * GetGeneralConditionsValue and TAB_Riso and TAB_Uo through GetDataGridValue. Degree then writes
 * '1' when Riso is at least Ra and Uo is at most Un, '2' when either check fails, and '0' when any
 * value is not a decimal. If Riso or Uo is null, ColumnOcena becomes an empty string instead.
 */
namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR23 : ProtocolTableBase
    {
        #region strings
        //Type of column in comand, "TEXT"
        private const string columnType = "TEXT";
        //columns name
        private const string Riso = "TAB_Riso";
        private const string Ra = "TAB_Ra";
        private const string Uiso = "TAB_Uiso";
        private const string Uo = "TAB_Uo";
        private const string Un = "TAB_Un";
        private const string User1 = "TAB_User1";
        private const string User2 = "TAB_User2";
        private const string User3 = "TAB_User3";

        #endregion

        #region Tables

        /// <summary>
        /// Ra, Un and the user columns are not in the cleared list.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass columnNameClass = new SpecificColumnNameClass(TableAndElements.TableR23);

            string[] zwrot = { Riso, Uiso, Uo, columnNameClass.ColumnOcena, columnNameClass.ColumnUwagi };

            return zwrot;
        }

        protected override string createString()
        {
            // Each constant is followed by columnType, and most separators carry a space after the
            // comma. The closing ")" ends the list that the base string leaves open.
            string zwrot = base.createString();

            zwrot += ","
               + Riso + " " + columnType + ", "
               + Ra + " " + columnType + ", "
               + Uiso + " " + columnType + ", "
               + Uo + " " + columnType + ", "
               + Un + " " + columnType + ", "
               + User1 + " " + columnType + ", "
               + User2 + " " + columnType + ", "
               + User3 + " " + columnType + ","
               + SpecyficzneKolumny.ColumnOcena + " " + columnType + ", "
               + SpecyficzneKolumny.ColumnUwagi + " " + columnType
               + ")";

            return zwrot;
        }
        #endregion

        /// <summary>
        /// Standarowy konstruktor
        /// </summary>
        public ProtocolTableR23(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR23;
            if (!TRECreateTable())
                throw new System.Exception("ProtocolTableR23: Table not exist and can't create.");
        }

        /// <summary>
        /// kalkulacja wg multi typu
        /// </summary>
        /// <param name="data"></param>
        internal override void CalculateField(int rowIndex, System.Collections.Generic.Dictionary<string, object> data)
        {
            // Exceptions from CalculateDegree are not caught here and reach the caller.
            CalculateDegree(rowIndex, data);
        }

        /// <summary>
        ///  Wyliczenie oceny
        /// </summary>
        /// <param name="data">data dla pojedyńczej odpowiedzi</param>
        /// <param name="rowIndex">index wiersza</param>
        private void CalculateDegree(int rowIndex, System.Collections.Generic.Dictionary<string, object> data)
        {
            if (data.ContainsKey(Riso) || data.ContainsKey(Ra) || data.ContainsKey(Uo) || data.ContainsKey(Un) || data.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                object valueRa = null;//konkretna wartość Ra
                object value = null;//wartość obiekt
                decimal number = 0;//wartość do parsowania

                //a to dane wspólne
                valueRa = GetGeneralConditionsValue(rowIndex, data, valueRa, number, Ra);
                //a to własności
                object valueRiso = GetDataGridValue(rowIndex, data, value, number, Riso);

                object valueUn = GetGeneralConditionsValue(rowIndex, data, value, number, Un);
                object valueUo = GetDataGridValue(rowIndex, data, value, number, Uo);
                // Only a null Riso or Uo gives the empty value. A non-null value that is not a
                // decimal still goes to Degree and results in '0'.
                if (valueRiso != null && valueUo != null)
                {
                    Degree(data, valueRa, valueRiso, valueUn, valueUo);
                }
                else
                {
                    data.Remove(SpecyficzneKolumny.ColumnOcena);
                    // Removed first because Add throws on an existing key. Here the value is a
                    // string, while Degree stores a char.
                    data.Add(SpecyficzneKolumny.ColumnOcena, "");
                }
            }
        }

        /// <summary>
        /// Pobranie ogólnej wartości
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="data"></param>
        /// <param name="value"></param>
        /// <param name="number"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private object GetGeneralConditionsValue(int rowIndex, System.Collections.Generic.Dictionary<string, object> data, object value, decimal number, string columnName)
        {
            //jeżeli dane ogólne zawierają wartość równoważną wezmę jej 
            if (data.ContainsKey(columnName))
            {
                // A value in data takes precedence over the stored cell, and either one goes
                // through ConvertStringToDecimal as text.
                return ConvertStringToDecimal(data[columnName].ToString());
            }
            else if (rowIndex > -1)//inaczej pobiorę z bazy wskazaną
            {
                value = ValueNeed(rowIndex, columnName);
                return ConvertStringToDecimal(value.ToString());
            }
            // With no key in data and no stored row (rowIndex -1 or less), the value argument is
            // returned unchanged. Both callers pass null, so the result is null.
            return value;
        }

        /// <summary>
        /// Kalkulacja stopnia w aparacie
        /// </summary>
        /// <param name="data"></param>
        /// <param name="valueRa"></param>
        /// <param name="valueRiso"></param>
        /// <param name="valueUn"></param>
        /// <param name="valueUo"></param>
        private void Degree(System.Collections.Generic.Dictionary<string, object> data, object valueRa, object valueRiso, object valueUn, object valueUo)
        {
            char ocenaValue = '0';

            if (valueRa is decimal && valueRiso is decimal && valueUn is decimal && valueUo is decimal)
            {
                // Example: Ra 1, Riso 20, Un 500 and Uo 500 gives '1', since both bounds are
                // inclusive; Uo 501 or Riso 0.9 gives '2'.
                ocenaValue = ((decimal)valueRiso >= (decimal)valueRa && (decimal)valueUo <= (decimal)valueUn) ? '1' : '2';
            }
            //Najpierw usunięcie
            data.Remove(SpecyficzneKolumny.ColumnOcena);
            // The key is removed just above so this Add does not throw on an existing entry.
            data.Add(SpecyficzneKolumny.ColumnOcena, ocenaValue);

        }
    }
}
