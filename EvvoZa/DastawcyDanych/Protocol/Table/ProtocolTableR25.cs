/*
 * Defines the R25 protocol table: its SQLite columns, the columns listed for clearing, and the
 * evaluation recomputed on edit. CalculateField checks CanCalculateRow and then lets
 * CalculateOcena compare TAB_Riso with TAB_Ra, taking each from the changed values first and from
 * the stored row otherwise. Exceptions are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR25 : ProtocolTableBase
    {

        /// <summary>
        /// Lists the two measured columns and this table's evaluation and remarks columns.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass SpecificProtocolTable = new SpecificColumnNameClass(TableAndElements.TableR25);
            string[] result = { "TAB_Riso", "TAB_Uiso", SpecificProtocolTable.ColumnOcena, SpecificProtocolTable.ColumnUwagi };
            return result;
        }

        /// <summary>
        /// Appends the R25 columns, all TEXT, and closes the column list opened by
        /// base.createString().
        /// </summary>
        protected override string createString()
        {
            string Zapytanie = base.createString();
            Zapytanie += ",TAB_ObwodTyp TEXT,TAB_Riso TEXT,TAB_Ra TEXT,TAB_Uiso TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," +
                        SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            Zapytanie += ")";
            return Zapytanie;
        }

        /// <summary>
        /// Throws when TRECreateTable returns false, so no object is built for a table that failed
        /// that check.
        /// </summary>
        public ProtocolTableR25(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR25;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR25: Table not exist and can't create."); }
        }

        #region Calculate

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
                Logger.WriteError("tableR18Form.CalculateField:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Sets the evaluation column to '1' when Riso is at least Ra, '2' when it is lower, and
        /// '0' when either is missing or not numeric; the value is stored as a Char. It runs only
        /// when CanCalculateEvaluate passes and Riso, Ra or the evaluation column changed.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            //pobranie odpowiednich danych do obliczenia
            object valueRa = null;
            object valueRiso = null;
            if (!CanCalculateEvaluate(rowIndex, dane)) { return; }

            if (dane.ContainsKey("TAB_Riso") || dane.ContainsKey("TAB_Ra") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(),out decimal wynik))
                    {
                        valueRa = wynik;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object Ra = ValueNeed(rowIndex, "TAB_Ra");
                        if (decimal.TryParse(Ra.ToString(),out decimal wynik))
                        {
                            valueRa = wynik;
                        }
                    }
                }
                if (dane.ContainsKey("TAB_Riso"))
                {
                    if (dane.ContainsKey("TAB_Riso"))
                    {
                        // A leading '>' or '<' is stripped before parsing, so ">200" counts as 200
                        // and is compared like a plain 200.
                        string Riso = dane["TAB_Riso"].ToString().Trim();
                        if (Riso.StartsWith(">") || Riso.StartsWith("<"))
                        {
                            if (decimal.TryParse(Riso.TrimStart(new char[] { '>', '<' }), out decimal wynik))
                            {
                                valueRiso = wynik;
                            }

                        }
                        else
                        {
                            if (decimal.TryParse(dane["TAB_Riso"].ToString(), out decimal wynik))
                            {
                                valueRiso = wynik;
                            }
                        }
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object Riso = ValueNeed(rowIndex, "TAB_Riso");
                        // A stored cell that is already decimal is used directly; otherwise its
                        // text gets the same '>' and '<' stripping.
                        if (Riso is decimal)
                        {
                            valueRiso = Riso;
                        }
                        else
                        {
                            string rString = Riso.ToString().Trim();
                            if (rString.StartsWith(">") || rString.StartsWith("<"))
                            {
                                if (decimal.TryParse(rString.TrimStart(new char[] { '>', '<' }), out decimal wynik))
                                {
                                    valueRiso = wynik;
                                }
                            }
                            else
                            {
                                Riso = ValueNeed(rowIndex, "TAB_Riso");
                                if (decimal.TryParse(Riso.ToString(),out decimal wynik))
                                {
                                    valueRiso = wynik;
                                }
                            }
                        }
                        
                    }
                }

                Char ocenaTestu = '0';
                // Example: Riso 200 with Ra 1 gives '1', equal values give '1', and Riso 0.5 with
                // Ra 1 gives '2'.
                if (valueRa is decimal && valueRiso is decimal)
                {
                    if ((decimal)valueRiso>= (decimal)valueRa)
                    {
                        ocenaTestu = '1';
                    }
                    else
                    {
                        ocenaTestu = '2';
                    }
                }
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocenaTestu);
            }

        }

        #endregion

    }
}
