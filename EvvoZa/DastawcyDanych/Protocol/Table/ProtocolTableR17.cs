/*
 * Defines the R17 protocol table and sets ColumnOcena by whether TAB_Rs lies within the range
 * given by TAB_RaMIN and TAB_RaMAX. CalculateField checks CanCalculateRow; CalculateOcena then
 * checks CanCalculateEvaluate and reads the three values. Each comes from the edited dictionary
 * or, for an existing row, from the stored cells. It then writes "1", "2" or "0" into ColumnOcena
 * of that dictionary. Exceptions on this path are logged and not rethrown.
 */
using System;
using System.Collections.Generic;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR17 : ProtocolTableBase
    {

        /// <summary>
        /// The range columns TAB_RaMIN and TAB_RaMAX are not in this list. The ColumnOcena and
        /// ColumnUwagi names come from a SpecificColumnNameClass for TableR17.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass columnNameClass = new SpecificColumnNameClass(TableAndElements.TableR17);


            string[] zwrot = { "TAB_Temp", "TAB_Wetness", "TAB_Rs", columnNameClass.ColumnOcena, columnNameClass.ColumnUwagi };

            return zwrot;
        }


        protected override string createString()

        {
            string zwrot = base.createString(); ;
            // All columns are TEXT, so the range limits and TAB_Rs are stored as text and parsed
            // as decimal when compared.
            zwrot += ",TAB_Temp TEXT,TAB_Wetness TEXT,TAB_Rs TEXT,TAB_RaMIN TEXT,TAB_RaMAX TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT,"+SpecyficzneKolumny.ColumnOcena+" TEXT,"+SpecyficzneKolumny.ColumnUwagi+" TEXT";
            zwrot += ")";
            return zwrot;
        }

        /// <summary>
        /// Standarowy konstruktor
        /// </summary>
        public ProtocolTableR17(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR17;
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR17: Table not exist and can't create.");

        }

        /// <summary>
        ///  Wyliczenie oceny
        /// </summary>
        /// <param name="dane">data dla pojedyńczej odpowiedzi</param>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object valueMIN = null;
            object valueMAX = null;
            object valueRs = null;
            // Returns without touching dane when CanCalculateEvaluate refuses, so the existing
            // ColumnOcena entry stays.
            if (!CanCalculateEvaluate(rowIndex, dane)) return;
            // Runs only when the edit touches TAB_Rs, either limit, or ColumnOcena itself; edits
            // to other columns leave ColumnOcena alone.
            if (dane.ContainsKey("TAB_Rs") || dane.ContainsKey("TAB_RaMIN") || dane.ContainsKey("TAB_RaMAX") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                // A value in dane overrides the stored cell. The stored cell is read only for an
                // existing row (rowIndex above -1), so on a new row a missing key leaves the value
                // null.
                if (dane.ContainsKey("TAB_Rs"))
                {
                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out decimal nRs))
                    {
                        valueRs = nRs;
                    }
                }
                else if (rowIndex > -1)
                {

                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out decimal nRs))
                    {
                        valueRs = nRs;
                    }
                }


                if (dane.ContainsKey("TAB_RaMIN"))
                {
                    if (decimal.TryParse(dane["TAB_RaMIN"].ToString(), out decimal nMIN))
                    {
                        valueMIN = nMIN;
                    }
                }
                else if (rowIndex > -1)
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_RaMIN").ToString(), out decimal nMIN))
                    {
                        valueMIN = nMIN;
                    }

                if (dane.ContainsKey("TAB_RaMAX"))
                {
                    if (decimal.TryParse(dane["TAB_RaMAX"].ToString(), out decimal nMax))
                    {
                        valueMAX = nMax;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_RaMAX").ToString(), out decimal nMax))
                        {
                            valueMAX = nMax;
                        }
                }
                //Najpierw usunięcie
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // Both bounds are inclusive, and all three values must parse as decimal. Example:
                // RaMIN 0.5, RaMAX 2 and Rs 2 gives "1"; Rs 2.1 gives "2"; an empty or non-numeric
                // Rs gives "0". The Remove above keeps Add from throwing on an existing key, and
                // the value is stored as a string.
                if (valueMIN is decimal && valueMAX is decimal && valueRs is decimal)
                {
                    if ((decimal)valueMIN <= (decimal)valueRs && (decimal)valueRs <= (decimal)valueMAX)
                        dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                    else
                        dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                }
                else
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "0");

            }
        }

        /// <summary>
        /// kalkulacja wg multi typu
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="dane"></param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // A throw inside the reads happens before the Remove, so the caught exception leaves
            // ColumnOcena in dane as it was. The error is only logged.
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) return;

                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR01Form.CalculateField:" + ex.Message, true);
            }

        }

    }
}
