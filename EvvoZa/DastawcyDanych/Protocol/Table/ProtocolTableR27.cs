/*
 * Defines the R27 protocol table and its evaluation, recomputed when a row changes. CalculateField
 * gates on CanCalculateRow and then CalculateOcena merges a comparison of TAB_Rs against TAB_Ra
 * with a one-character TAB_Test result. Each input comes from the changed values first and the
 * stored row second. Exceptions are logged rather than propagated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR27 : ProtocolTableBase
    {
        /// <summary>
        /// Lists the measured Rs and test columns plus this table's evaluation and remarks columns.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass SpecificProtocolTable = new SpecificColumnNameClass(TableAndElements.TableR27);
            string[] result = {"TAB_Rs", "TAB_Test", SpecificProtocolTable.ColumnOcena, SpecificProtocolTable.ColumnUwagi };
            return result;
        }

        /// <summary>
        /// Appends the R27 columns, all TEXT, and closes the column list opened by
        /// base.createString().
        /// </summary>
        protected override string createString()
        {
            string Zapytanie = base.createString();
            Zapytanie += ",TAB_Rs TEXT,TAB_Ra TEXT,TAB_Test TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," +
                        SpecyficzneKolumny.ColumnOcena + " TEXT," +
                        SpecyficzneKolumny.ColumnUwagi + " TEXT";
            Zapytanie += ")";

            return Zapytanie;
        }

        public ProtocolTableR27(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR27;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR27: Table not exist and can't create."); }
        }

        #region Calculate

        /// <summary>
        /// Result priority is "2" if either the Rs/Ra comparison or TAB_Test gives '2', then "1" if
        /// either gives '1', else "0". It runs only when CanCalculateEvaluate passes and one of the
        /// four listed columns changed.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            //pobranie odpowiednich danych do obliczenia

            object valueRa = null;
            object valueRs = null;
            Char valueTest = '0';

            if (!CanCalculateEvaluate(rowIndex, dane)) { return; }

            if (dane.ContainsKey("TAB_Rs") || dane.ContainsKey("TAB_Ra") || dane.ContainsKey("TAB_Test") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out decimal wynik))
                    {
                        valueRa = wynik;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object Ra = ValueNeed(rowIndex, "TAB_Ra");
                        if (decimal.TryParse(Ra.ToString(), out decimal wynik))
                        {
                            valueRa = wynik;
                        }
                    }
                }

                // Set when Rs starts with '>', switching the comparison from Rs <= Ra to the
                // strict Rs < Ra.
                bool mniejszeRowne = false;
                //czy jest "wiekszerowne za pomoca znaku on stary rezultat dla kompatybilnosci '<='?
                if (dane.TryGetValue("TAB_Rs",out object inValueRs))
                {
                    string valueString = inValueRs.ToString();
                    if(valueString.StartsWith(">"))
                    {
                        mniejszeRowne = true;
                        // Trim removes '>' from both ends before parsing, so ">10" parses as 10.
                        valueString = valueString.Trim(new char[]{'>'});
                    }

                    if (decimal.TryParse(valueString, out decimal wynik))
                    {
                        valueRs = wynik;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object Rs = ValueNeed(rowIndex, "TAB_Rs");
                        string valueString = Rs.ToString();
                        if (valueString.StartsWith(">"))
                        {
                            mniejszeRowne = true;
                            valueString = valueString.Trim(new char[] { '>' });

                        }

                        if (decimal.TryParse(valueString, out decimal wynik))
                        {
                            valueRs = wynik;
                        }
                    }
                }
                if (dane.ContainsKey("TAB_Test"))
                {
                    // Only a one-character value counts; empty or longer text leaves valueTest at
                    // '0'.
                    if (dane["TAB_Test"].ToString().Length == 1)
                    {
                        valueTest = dane["TAB_Test"].ToString()[0];
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object Test = ValueNeed(rowIndex, "TAB_Test");
                        if (Test.ToString().Length == 1)
                        {
                            valueTest = Test.ToString()[0];
                        }
                    }
                }

                Char ocenaTestu = '0';
                if (valueRa is decimal && valueRs is decimal)
                {
                    // Example with Ra 10: ">10" gives '2' because 10 < 10 is false, while plain
                    // "10" gives '1'.
                    if (mniejszeRowne)
                    {
                        if ((decimal)valueRs < (decimal)valueRa)
                        {
                            ocenaTestu = '1';
                        }
                        else
                        {
                            ocenaTestu = '2';
                        }
                    }
                    else
                    {
                        if ((decimal)valueRs <= (decimal)valueRa)
                        {
                            ocenaTestu = '1';
                        }
                        else
                        {
                            ocenaTestu = '2';
                        }
                    }
                }
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // Example: Rs/Ra give '1' but TAB_Test is '2', so "2" is stored; TAB_Test '1' with
                // Ra missing still gives "1".
                if (ocenaTestu == '2' || valueTest == '2')
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                }
                else if (valueTest == '1' || ocenaTestu == '1')
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                }
                else
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                }
            }
        }

        #endregion

        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) { return; }
                //obliczenie na podstawie odczytu z pomiaru
                
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR27Form.CalculateField:" + ex.Message, true);
            }
        }
    }
}
