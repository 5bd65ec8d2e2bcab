/*
 * Defines the R31 results table: its SQL columns, the columns cleared on request, and a rating
 * Ocena computed from Rs, Ra and a single-character Test field. CalculateField checks
 * CanCalculateRow and then runs CalculateOcena. That method takes each input from the change
 * dictionary or, when the input is absent and rowIndex is not -1, from the stored row via
 * ValueNeed. It writes Ocena back into the dictionary as a string.
 */
using EvvoZa.Properties;
using System;
using System.Collections.Generic;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Klasa tabelki wyników protokołu R31
    /// </summary>
    class ProtocolTableR31 : ProtocolTableBase
    {
        /// <summary>
        /// metoda, która zwraca stringa pól, które należy wyczyścić
        /// </summary>
        internal static string[] columnToClear()
        {
            // Ra and the TAB_User columns are not in the clear list.
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableR31);
            return new string[]
            {
                "TAB_Rs", "TAB_I","TAB_Test", specyficzneKolumny.ColumnOcena,specyficzneKolumny.ColumnUwagi
            };
        }
        protected override string createString()
        {
            string sqlCommand = base.createString();
            // The base CREATE text is extended with this table's TEXT columns, then closed with
            // the parenthesis.
            sqlCommand += @",TAB_Rs TEXT,TAB_Ra TEXT,TAB_Test TEXT,TAB_I TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + @" TEXT," + SpecyficzneKolumny.ColumnUwagi + @" TEXT";
            sqlCommand += ")";

            return sqlCommand;
        }

        /// <summary>
        /// Konstruktor protokołu
        /// </summary>
        /// <param name="TREk_1_ID"></param>
        public ProtocolTableR31(long TREk_1_ID) : base(TREk_1_ID)
        {
            // The table type is set before TRECreateTable runs; if that returns false, the
            // constructor throws.
            TypProtokolu = TableAndElements.TableR31;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR31: Table not exist and can't create.");
        }


        /// <summary>
        /// liczenie pola Ocena na podstawie danych Rs, Ra i Test;
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dane"></param>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object ra = null;
            object rs = null;
            // Test defaults to '0', so an absent value or one longer than a single character
            // counts as no test result.
            char test = '0';

            if (!CanCalculateEvaluate(rowIndex, dane)) return;


            // Runs when any input, or Ocena itself, is in dane; otherwise Ocena is not touched.
            if (dane.ContainsKey("TAB_Rs") || dane.ContainsKey("TAB_Ra") || dane.ContainsKey("TAB_Test") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                object cos;
                decimal decimalOut;

                #region pobieranie Ra
                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out decimalOut))
                    {
                        ra = decimalOut;
                    }
                }
                else
                {

                    if (rowIndex > -1)
                    {
                        cos = ValueNeed(rowIndex, "TAB_Ra");
                        if (decimal.TryParse(cos.ToString(), out decimalOut))
                        {
                            ra = decimalOut;
                        }

                    }
                }
                #endregion

                #region pobieranie Rs
                if (dane.ContainsKey("TAB_Rs"))
                {
                    // A value in dane containing '>' is parsed with the sign removed, so ">10"
                    // gives 10. The second parse then fails on the '>' and leaves that result in
                    // place, while a plain number is taken by the second parse.
                    if (dane["TAB_Rs"].ToString().Contains(">"))
                    {
                        if (decimal.TryParse(dane["TAB_Rs"].ToString().Replace(">", ""), out decimalOut))
                        {
                            rs = decimalOut;
                        }
                    }

                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out decimalOut))
                    {
                        rs = decimalOut;
                    }
                }
                else
                {

                    if (rowIndex > -1)
                    {
                        cos = ValueNeed(rowIndex, "TAB_Rs");
                        if (decimal.TryParse(cos.ToString(), out decimalOut))
                        {
                            rs = decimalOut;
                        }

                    }
                }
                #endregion

                #region pobieranie testu
                if (dane.ContainsKey("TAB_Test"))
                {
                    // Only a one-character value is used: "2" gives '2', while "12" or an empty
                    // string leave '0'.
                    if (dane["TAB_Test"].ToString().Length == 1)
                    {
                        test = dane["TAB_Test"].ToString()[0];
                    }
                }
                else
                {

                    if (rowIndex > -1)
                    {
                        cos = ValueNeed(rowIndex, "TAB_Test");
                        if (cos.ToString().Length == 1)
                        {
                            test = cos.ToString()[0];
                        }
                    }
                }
                #endregion

                char ocena = '0';

                // The comparison gives '1' when Rs <= Ra, '2' otherwise, and '0' when either value
                // is unknown.
                if ((rs is decimal) && (ra is decimal))
                {
                    if ((decimal)rs <= (decimal)ra)
                        ocena = '1';
                    else
                        ocena = '2';
                }


                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // A '2' from either source wins, then a '1' from either, otherwise "0". Example:
                // Rs 0.8 and Ra 1.0 give '1', but Test '2' makes Ocena "2". Unlike R30, the value
                // is stored as a string.
                if (ocena == '2' || test == '2')
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                }
                else if (test == '1' || ocena == '1')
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
        /// Kalkuluje pole Ocena
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dane"></param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Exceptions are logged with their message and not rethrown, so dane may be left
                // without Ocena after the Remove.
                if (!CanCalculateRow(rowIndex, dane))
                    return;

                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR31.CalculateField:" + ex.Message, true);
            }
        }
    }
}
