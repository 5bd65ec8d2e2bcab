/*
 * Defines the R33 protocol table: its SQLite column layout with fuse fields and measurement
 * columns, new-row defaults without caller-supplied general fields, and one derived value,
 * TAB_AIscstc. CalculateField checks CanCalculateRow and then calls CalculateDelta. CalculateDelta
 * reads edited values from dane, falls back to the stored row through ValueNeed, and adds the
 * percentage difference to the same dictionary.
 */
using MathNet.Numerics;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;
using static System.Collections.Specialized.BitVector32;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Evaluation and remark columns exist here, but CalculateField fills only TAB_AIscstc.
    /// </summary>
    class ProtocolTableR33 : ProtocolTableBase
    {

        internal static string[] columnToClear()
        {
            SpecificColumnNameClass specyficzna = new SpecificColumnNameClass(TableAndElements.TableR33);

            // Lists the measurement columns with the evaluation and remark names resolved for
            // TableR33. The fuse and user columns are not in it.
            return new string[] { "TAB_Mnazwa", "TAB_M", "TAB_N", "TAB_Isc", "TAB_TPV", "TAB_TA", "TAB_Azymuth", "TAB_Angle", "TAB_E", "TAB_Iscstc", "TAB_IscstcR", "TAB_AIscstc", specyficzna.ColumnOcena, specyficzna.ColumnUwagi };
        }

        protected override string createString()
        {
            string nazwyKolumn = base.createString();
            // All columns are TEXT and are appended to the open base string, which is closed with
            // ')' last.
            nazwyKolumn += ",TAB_FuseName TEXT" +
                           ",TAB_FuseType TEXT" +
                           ",TAB_FuseIn TEXT" +
                           ",TAB_FuseSetup TEXT" +
                           ",TAB_Mnazwa TEXT" +
                           ",TAB_M TEXT" +
                           ",TAB_N TEXT" +
                           ",TAB_Isc TEXT" +
                           ",TAB_TPV TEXT" +
                           ",TAB_TA TEXT" +
                           ",TAB_Azymuth TEXT" +
                           ",TAB_Angle TEXT" +
                           ",TAB_E TEXT" +
                           ",TAB_Iscstc TEXT" +
                           ",TAB_IscstcR TEXT" +
                           ",TAB_AIscstc TEXT" +
                           ",TAB_User1 TEXT" +
                           ",TAB_User2 TEXT" +
                           ",TAB_User3 TEXT" +
                           "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                           "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            nazwyKolumn += ")";
            return nazwyKolumn;
        }
        /// <summary>
        /// TypProtokolu is set before TRECreateTable is called. A false result throws.
        /// </summary>
        public ProtocolTableR33(long TREk_1_ID) : base(TREk_1_ID) {
            TypProtokolu = TableAndElements.TableR33;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR33: Table not exist and can't create.");
            }
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            // The passed defaults are replaced by an empty dictionary, so new rows get none of the
            // caller's fields, only what the base adds.
            startDictionary = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            // As above, the caller's general fields are discarded before the base generates rows
            // after currentRowIndex.
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }


        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }


        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            // As above, the caller's general fields are discarded before the base generates rows
            // before currentRowIndex.
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }




        #region Obliczanie
        /// <summary>
        /// Oblicza Delta Iscstc
        /// </summary>
        /// <param name="dane">Tablica w postaci column=value,column[,...] .</param>
        /// <param name="rowIndex">Numer wiersza</param>
        private void CalculateDelta(int rowIndex, Dictionary<string, object> dane)
        {
            // Runs only when an edit touches either input and TAB_AIscstc is not itself in dane,
            // so a value typed into that column is kept.
            if (dane.ContainsKey("TAB_Iscstc") ||
                    dane.ContainsKey("TAB_IscstcR"))
            {
                if (!dane.ContainsKey("TAB_AIscstc"))
                {
                    decimal? Iscstc = null;
                    decimal? IscstcR = null;
                    // Each input comes from dane if it was edited, otherwise from the stored row
                    // when rowIndex > -1. Input that does not parse leaves the value null, and
                    // then no delta is added.
                    if (dane.ContainsKey("TAB_Iscstc"))
                    {
                        if (decimal.TryParse(dane["TAB_Iscstc"].ToString(), out decimal Isc))
                        {
                            Iscstc = Isc;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Iscstc").ToString(), out decimal Isc))
                        {
                            Iscstc = Isc;
                        }

                    }
                    if (dane.ContainsKey("TAB_IscstcR"))
                    {
                        if (decimal.TryParse(dane["TAB_IscstcR"].ToString(), out decimal Isc))
                        {
                            IscstcR = Isc;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_IscstcR").ToString(), out decimal Isc))
                        {
                            IscstcR = Isc;
                        }

                    }

                    if (Iscstc != null && IscstcR != null)
                    {
                        // Worked example: IscstcR 10 and Iscstc 9.5 give (10 - 9.5) / 10 * 100 =
                        // 5. An IscstcR of 0 makes the division throw; CalculateField's catch logs
                        // it and dane gets no delta.
                        decimal x = ((IscstcR.Value - Iscstc.Value) / IscstcR.Value) * 100;
                        dane.Add("TAB_AIscstc", Precision.Round(x, 2));
                    }

                }
            }
        }


        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) { return; }
                CalculateDelta(rowIndex, dane);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so dane keeps whatever was added before the
                // failure.
                Logger.WriteError("tableR33Form.CalculateField:" + ex.Message);
            }
        }
        #endregion
    }
}
