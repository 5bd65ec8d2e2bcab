/*
 * Defines the R30 results table: its SQL columns, the columns cleared on request, and a row
 * calculation that derives Rsx and Ocena. CalculateField is the entry point. Once CanCalculateRow
 * allows it, CalculateRsx multiplies Kg by Rs and writes Rsx into the same change dictionary.
 * CalculateOcena then reads that Rsx and compares it with Ra. A value missing from the dictionary
 * is read from the stored row through ValueNeed when rowIndex is not -1, and results are written
 * back into the passed dictionary rather than returned.
 */
using EvvoZa.Properties;
using System;
using System.Collections.Generic;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Klasa tabelki wyników protokołu R30
    /// </summary>
    class ProtocolTableR30 : ProtocolTableBase
    {
        /// <summary>
        /// metoda, która zwraca stringa pól, które należy wyczyścić
        /// </summary>
        internal static string[] columnToClear()
        {
            // Ra and the TAB_User columns are not in the clear list; Ocena and Uwagi use this
            // table's own column names.
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableR30);
            return new string[]
            {
                "TAB_Rs", "TAB_Kg", "TAB_Rsx", "TAB_ContinueTest",
                specyficzneKolumny.ColumnOcena,specyficzneKolumny.ColumnUwagi
            };
        }
        protected override string createString()
        {
            // Appends this table's TEXT columns to the base CREATE text and closes it with the
            // parenthesis, so the base string must come back still open.
            string sqlCommand = base.createString();
            sqlCommand += @",TAB_Rs TEXT,TAB_Kg TEXT,TAB_Rsx TEXT,TAB_Ra TEXT,TAB_ContinueTest TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + @" TEXT," + SpecyficzneKolumny.ColumnUwagi + @" TEXT";
            sqlCommand += ")";

            return sqlCommand;
        }

        /// <summary>
        /// Konstruktor protokołu
        /// </summary>
        /// <param name="TREk_1_ID"></param>
        public ProtocolTableR30(long TREk_1_ID) : base(TREk_1_ID)
        {
            // The table type is set before TRECreateTable runs; if that returns false,
            // construction is aborted with an exception.
            TypProtokolu = TableAndElements.TableR30;
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR30: Table not exist and can't create.");
        }

        /// <summary>
        /// liczenie Rsx na podstawie danych wejściowych Kg i Rs
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dane"></param>
        private void CalculateRsx(int rowIndex, Dictionary<string, object> dane)
        {
            object kg = null;
            object rs = null;

            // Runs only when Kg or Rs is among the changed fields; otherwise Rsx in dane is left
            // untouched.
            if (dane.ContainsKey("TAB_Kg") || dane.ContainsKey("TAB_Rs"))
            {
                decimal wynik;
                bool brakDanych = false;

                // Kg comes from dane when present, otherwise from the stored row. With rowIndex -1
                // there is no row, so brakDanych stops the calculation. Parsing follows the
                // current culture's number format, and an unparsable value leaves kg null.
                if (dane.ContainsKey("TAB_Kg"))
                {
                    if (decimal.TryParse(dane["TAB_Kg"].ToString(), out wynik))
                    {
                        kg = wynik;
                    }

                }
                else
                {
                    if (rowIndex > -1)
                    {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Kg").ToString(), out wynik))
                        {
                            kg = wynik;
                        }

                    }
                    else
                        brakDanych = true;
                }

                if (!brakDanych)
                {
                    // Rs is read the same way as Kg, and only when Kg did not already stop the
                    // calculation.
                    if (dane.ContainsKey("TAB_Rs"))
                    {
                        if (decimal.TryParse(dane["TAB_Rs"].ToString(), out wynik))
                        {
                            rs = wynik;
                        }
                    }
                    else
                    {
                        if (rowIndex > -1)
                        {
                            if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out wynik))
                            {
                                rs = wynik;
                            }

                        }
                        else
                            brakDanych = true;
                    }
                }

                // Example: Kg "2" and Rs "0.5" give Rsx 1.0, stored as a decimal. Remove comes
                // before Add because Add alone throws when the key already exists.
                if (!brakDanych && (kg is decimal) && (rs is decimal))
                {
                    rs = (decimal)kg * (decimal)rs;
                    dane.Remove("TAB_Rsx");
                    dane.Add("TAB_Rsx", (decimal)rs);
                    return;
                }

                // Any missing or unparsable input sets Rsx to an empty string, so an older product
                // does not survive.
                dane.Remove("TAB_Rsx");
                dane.Add("TAB_Rsx", "");
            }
        }

        /// <summary>
        /// liczenie pola Ocena na podstawie danych Rsx, Ra i ContinueTest;
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dane"></param>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object rx = null;
            object ra = null;
            object testContinue = null;


            // When CanCalculateEvaluate returns false, Ocena is left unchanged.
            if (!CanCalculateEvaluate(rowIndex, dane)) return;



            // Recomputes when any input of the rating, or Ocena itself, is in dane. Rsx counts
            // here because CalculateRsx has just put it there after a Kg or Rs change.
            if (dane.ContainsKey("TAB_Rsx") || dane.ContainsKey("TAB_Ra") || dane.ContainsKey("TAB_ContinueTest") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                decimal decimalOut;

                //Ra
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
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ra").ToString(), out decimalOut))
                        {
                            ra = decimalOut;
                        }

                    }
                }
                //rx
                if (dane.ContainsKey("TAB_Rsx"))
                {
                    if (decimal.TryParse(dane["TAB_Rsx"].ToString(), out decimalOut))
                    {
                        rx = decimalOut;
                    }
                }
                else
                {

                    if (rowIndex > -1)
                    {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rsx").ToString(), out decimalOut))
                        {
                            rx = decimalOut;
                        }

                    }
                }

                //continueTest
                if (dane.ContainsKey("TAB_ContinueTest"))
                {
                    if (decimal.TryParse(dane["TAB_ContinueTest"].ToString(), out decimalOut))
                    {
                        testContinue = decimalOut;
                    }
                }
                else
                {

                    if (rowIndex > -1)
                    {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_ContinueTest").ToString(), out decimalOut))
                        {
                            testContinue = decimalOut;
                        }

                    }
                }


                // Rating: '0' when Rsx or Ra is unknown (an empty Rsx fails to parse), '1' when
                // Rsx <= Ra, '2' otherwise. Example: Rsx 1.0 and Ra 1.5 give '1'; Rsx 2 and Ra 1.5
                // give '2'.
                char ocena = '0';
                if ((rx is decimal) && (ra is decimal))
                {
                    if ((decimal)rx <= (decimal)ra)
                        ocena = '1';
                    else
                        ocena = '2';
                }

                // A ContinueTest value of 2 forces '2' whatever the comparison gave. Ocena is
                // stored as a char in this table.
                if (testContinue is decimal)
                 if ((decimal)testContinue==2)
                {
                    ocena = '2';
                }

                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocena);
            }
        }

        /// <summary>
        /// Kalkuluje pole Rsx i Ocena
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dane"></param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Rsx must be computed before Ocena, because CalculateOcena reads the new Rsx from
                // dane. Any exception is logged with its message and not rethrown, so dane may be
                // left partly updated.
                if (!CanCalculateRow(rowIndex, dane))
                    return;

                CalculateRsx(rowIndex, dane);
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR30Form.CalculateField:" + ex.Message, true);
            }
        }
    }
}
