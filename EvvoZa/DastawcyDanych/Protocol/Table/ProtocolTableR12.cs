/*
 * Defines the R12 protocol table: its TEXT column layout, the columns returned by columnToClear,
 * and the calculation that fills ColumnOcena. An edit reaches CalculateField, which checks
 * CanCalculateRow; CalculateOcena then checks CanCalculateEvaluate. When the edit touches one of
 * the compared columns, it reads eight values, taking each from the edited dictionary first and
 * otherwise from the stored row. The pairs TAB_Ros/TAB_Roa, TAB_Rpos/TAB_Rpoa, TAB_Rrs/TAB_Rra and
 * TAB_Rpes/TAB_Rpea are compared, TAB_Ocena1 can lower a pass, and the resulting char is written
 * back into the same dictionary. Any exception on this path is logged and not rethrown.
 */
using System;
using System.Collections.Generic;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR12 : ProtocolTableBase
    {


        /// <summary>
        /// Returns the value columns plus ColumnOcena and ColumnUwagi, whose names come from a
        /// SpecificColumnNameClass built for TableR12. TAB_Class, the four TAB_*a comparison
        /// columns and the TAB_User columns are not in the list.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass columnNameClass = new SpecificColumnNameClass(TableAndElements.TableR12);

            string[] zwrot = { "TAB_Ocena1", "TAB_Uosk", "TAB_Ros", "TAB_Rpos", "TAB_Rrs", "TAB_Rpes", columnNameClass.ColumnOcena, columnNameClass.ColumnUwagi };

            return zwrot;
        }

        /// <summary>
        /// Appends this table's columns, all TEXT, to the statement from the base class.
        /// ColumnOcena and ColumnUwagi take their names from SpecyficzneKolumny, so they match the
        /// key that CalculateOcena writes.
        /// </summary>
        protected override string createString()

        {
            string zwrot = base.createString(); ;
            zwrot += ",TAB_Class TEXT,TAB_Ocena1 TEXT,TAB_Uosk TEXT"
               + ",TAB_Ros TEXT,TAB_Roa TEXT"
               + ",TAB_Rpos TEXT,TAB_Rpoa TEXT"
               + ",TAB_Rrs TEXT,TAB_Rra TEXT"
               + ",TAB_Rpes TEXT,TAB_Rpea TEXT"
               + ",TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT,"+SpecyficzneKolumny.ColumnOcena+" TEXT,"+SpecyficzneKolumny.ColumnUwagi+" TEXT";
            // Closes the column list, which the base string and the appended text leave open.
            zwrot += ")";
            return zwrot;


        }


        /// <summary>
        /// Standarowy konstruktor
        /// </summary>
        public ProtocolTableR12(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // If TRECreateTable returns false, the constructor throws, so an instance is never
            // left without its table.
            TypProtokolu = TableAndElements.TableR12;
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR12: Table not exist and can't create.");

        }

        /// <summary>
        ///  Wyliczenie oceny
        /// </summary>
        /// <param name="dane">data dla pojedyńczej odpowiedzi</param>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            // Each value stays null unless its text parses as decimal. The later "is decimal" test
            // relies on that to tell a missing or unreadable value apart from zero.
            object valueOrz = null;
            object valuePoz = null;
            object valueRs = null;
            object valuePesPOS = null;//PE POS
            object valueOA = null;
            object valuePOA = null;
            object valueRA = null;
            object valuePeaPOA = null;//PE POA

            // Returns without touching dane when CanCalculateEvaluate refuses, so ColumnOcena
            // keeps whatever the caller put there.
            if (!CanCalculateEvaluate(rowIndex, dane)) return;

            //pierwsze sprawdzenie raczej należy do inteligenta aby przy zmiennej wartości nie wyliczać na nowo wszystkiego
            if (dane.ContainsKey("TAB_Ocena1") || dane.ContainsKey("TAB_Ros") || dane.ContainsKey("TAB_Roa")
                || dane.ContainsKey("TAB_Rpos") || dane.ContainsKey("TAB_Rpoa")
                || dane.ContainsKey("TAB_Rrs") || dane.ContainsKey("TAB_Rra")
                || dane.ContainsKey("TAB_Rpes") || dane.ContainsKey("TAB_Rpea")
                || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                //ros
                if (dane.ContainsKey("TAB_Ros"))
                {
                    // Each of the eight reads follows the same pattern: a value in dane wins. The
                    // stored cell is fetched through ValueNeed only when dane lacks the key and
                    // rowIndex is above -1. On a new row (-1), a missing key leaves the value
                    // null.
                    if(decimal.TryParse(dane["TAB_Ros"].ToString(), out decimal nRos))
                    {
                        valueOrz = nRos;
                    }
                }
                else if (rowIndex > -1)
                {

                    // A null returned by ValueNeed would make ToString throw. CalculateField
                    // catches and logs that, and ColumnOcena is then left as it was, since the
                    // throw comes before the Remove.
                    if(decimal.TryParse(ValueNeed(rowIndex, "TAB_Ros").ToString(), out decimal nRos))
                    {
                        valueOrz = nRos;
                    }
                }
                //rops
                if (dane.ContainsKey("TAB_Rpos"))
                {
                    if (decimal.TryParse(dane["TAB_Rpos"].ToString(), out decimal nRpos))
                    {
                        valuePoz = nRpos;
                    }
                }
                else if (rowIndex > -1)
                {
                    if(decimal.TryParse(ValueNeed(rowIndex, "TAB_Rpos").ToString(), out decimal nRpos))
                    {
                        valuePoz = nRpos;
                    }
                }
                //rrs
                if (dane.ContainsKey("TAB_Rrs"))
                {
                    if (decimal.TryParse(dane["TAB_Rrs"].ToString(), out decimal nRrs))
                    {
                        valueRs = nRrs;
                    }
                }
                else if (rowIndex > -1)
                {
                    if(decimal.TryParse(ValueNeed(rowIndex, "TAB_Rrs").ToString(), out decimal nRrs))
                    {
                        valueRs = nRrs;
                    }
                }
                //rpes
                if (dane.ContainsKey("TAB_Rpes"))
                {
                    if (decimal.TryParse(dane["TAB_Rpes"].ToString(), out decimal nRpes))
                    {
                        valuePesPOS = nRpes;
                    }
                }
                else if (rowIndex > -1)
                {
                    if(decimal.TryParse(ValueNeed(rowIndex, "TAB_Rpes").ToString(), out decimal nRpes))
                    {
                        valuePesPOS = nRpes;
                    }
                }

                //roa
                if (dane.ContainsKey("TAB_Roa"))
                {
                    // The TAB_*a values read from here on are the second member of each compared
                    // pair.
                    if(decimal.TryParse(dane["TAB_Roa"].ToString(), out decimal nRoa))
                    {
                        valueOA = nRoa;
                    }
                }
                else if (rowIndex > -1)
                {
                    if(decimal.TryParse(ValueNeed(rowIndex, "TAB_Roa").ToString(), out decimal nRoa))
                    {
                        valueOA = nRoa;
                    }
                }
                //rpoa
                if (dane.ContainsKey("TAB_Rpoa"))
                {
                    if (decimal.TryParse(dane["TAB_Rpoa"].ToString(), out decimal nRpoa))
                    {
                        valuePOA = nRpoa;
                    }
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rpoa").ToString(), out decimal nRpoa))
                    {
                        valuePOA = nRpoa;
                    }
                }
                //rra
                if (dane.ContainsKey("TAB_Rra"))
                {
                    if (decimal.TryParse(dane["TAB_Rra"].ToString(), out decimal nRra))
                    {
                        valueRA = nRra;
                    }
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rra").ToString(), out decimal nRra))
                    {
                        valueRA = nRra;
                    }
                }
                //rpea
                if (dane.ContainsKey("TAB_Rpea"))
                {
                    if (decimal.TryParse(dane["TAB_Rpea"].ToString(), out decimal nRpea))
                    {
                        valuePeaPOA = nRpea;
                    }
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rpea").ToString(), out decimal nRpea))
                    {
                        valuePeaPOA = nRpea;
                    }
                }

                // The grade is '0' when any of the eight values is missing or unparseable.
                // Otherwise it is '1' only when all four comparisons pass, and '2' when any fails.
                char ocenaValue;
                if (valueOrz is decimal && valueOA is decimal
                   && valuePoz is decimal && valuePOA is decimal
                   && valueRs is decimal && valueRA is decimal
                   && valuePesPOS is decimal && valuePeaPOA is decimal)
                {
                    // Three values must be at least their partner, while TAB_Rpes must be at most
                    // TAB_Rpea; equality passes. Example: Ros 10/Roa 2, Rpos 10/Rpoa 2, Rrs 10/Rra
                    // 2 and Rpes 0.5/Rpea 1 gives '1', while Rpes 1.5 gives '2'.
                    if ((decimal)valueOrz >= (decimal)valueOA
                        && (decimal)valuePoz >= (decimal)valuePOA
                        && (decimal)valueRs >= (decimal)valueRA
                        && (decimal)valuePesPOS <= (decimal)valuePeaPOA)
                        ocenaValue = '1';
                    else
                        ocenaValue = '2';
                }
                else
                    ocenaValue = '0';


                // TAB_Ocena1 is consulted only after a pass. Exactly "2" turns the '1' into '2',
                // while "1", empty text or anything else keeps '1'. A '2' or '0' is never raised
                // by it.
                if (ocenaValue == '1')
                {
                    string s = "";
                    if (dane.ContainsKey("TAB_Ocena1"))
                    {
                        s += dane["TAB_Ocena1"].ToString();
                    }
                    else if (rowIndex > -1)
                    {
                        s += ValueNeed(rowIndex, "TAB_Ocena1").ToString();
                    }
                    if (s == "2")
                        ocenaValue = '2';
                    else if (s == "1")
                        ocenaValue = '1';
                }

                //Najpierw usunięcie
                dane.Remove(SpecyficzneKolumny.ColumnOcena);

                // The key was removed just above because Dictionary.Add throws on an existing key.
                // The grade is stored as a char, not a string.
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocenaValue);

            }
        }
        /// <summary>
        /// kalkulacja wg multi typu
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dane"></param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Any exception from the checks or the calculation goes to Logger.WriteError and is
            // not rethrown, so it does not reach the caller.
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) return;

                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR12Form.CalculateField:" + ex.Message, true);
            }

        }

    }
}
