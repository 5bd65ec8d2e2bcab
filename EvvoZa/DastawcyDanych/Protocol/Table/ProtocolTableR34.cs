/*
 * Defines the R34 protocol table: its SQLite schema of fuse, measurement and user columns, the
 * columns cleared on reset, default data for new rows, and a per-row calculation of TAB_AUocstc.
 * CalculateField receives an edit as a column-to-value dictionary and passes it to CalculateDelta.
 * CalculateDelta takes TAB_Uocstc and TAB_UocstcR from the edit or from the stored row and adds
 * their percentage difference to the same dictionary, so it is saved with the edit.
 */
using System;
using System.Collections.Generic;
using MathNet.Numerics;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR34: ProtocolTableBase
    {
        /// <summary>
        /// Lists the columns cleared for this table, including the two specific columns resolved
        /// for TableR34. The fuse columns are not in the list and keep their values.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass ocena = new SpecificColumnNameClass(TableAndElements.TableR34);
            //kolumny, które zostaną wyczyszczone
            return new string[] { "TAB_Mnazwa", "TAB_M", "TAB_N", "TAB_Uoc", "TAB_TPV", "TAB_TA", "TAB_Azymuth", "TAB_Angle", "TAB_E", "TAB_Uocstc", "TAB_UocstcR", "TAB_AUocstc", ocena.ColumnOcena, ocena.ColumnUwagi };
        }

        /// <summary>
        /// Appends this table's TEXT columns to the base statement and closes it with ')'. The
        /// trailing ',' after TAB_User3 is there because the two specific columns follow it.
        /// </summary>
        protected override string createString()
        {
            string text = base.createString();
            text = text +   ",TAB_FuseName TEXT" +                                  //nazwa zabezpieczenia
                            ",TAB_FuseType TEXT" +                                  //typ charakterystyki
                            ",TAB_FuseIn TEXT" +                                    //prąd znamionowy zabezpieczenia
                            ",TAB_FuseSetup TEXT" +                                 //typ cepi

                            ",TAB_Mnazwa TEXT" +                                    //mnożnik wartość prądu zadziałania 
                            ",TAB_M TEXT" +                                         //mnięszanie M pomiaru
                            ",TAB_N TEXT" +                                         //mnięszanie N pomiaru
                            ",TAB_Uoc TEXT" +                                       //napięcie robocze
                            ",TAB_TPV TEXT" +                                       //czas zadziałania
                            ",TAB_TA TEXT" +                                        //temp. otoczenia
                            ",TAB_Azymuth TEXT" +                                   //azymut
                            ",TAB_Angle TEXT" +                                     //kat
                            ",TAB_E TEXT" +                                         //ekspozycja
                            ",TAB_Uocstc TEXT" +                                    //napięcie rażeniowe
                            ",TAB_UocstcR TEXT" +                                   //napięcie rażeniowe ref
                            ",TAB_AUocstc TEXT" +                                   //błąd napięcie rażeniowego
                            ",TAB_User1 TEXT" +                                     //komentarz innego typu - pierwszy/trzeci pole tekstowe
                            ",TAB_User2 TEXT" +                                     //komentarz innego typu - drugi/czwarty pole tekstowe
                            ",TAB_User3 TEXT" + ",";
            text = text + SpecyficzneKolumny.ColumnOcena + " TEXT" + "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            text += ")";
            return text;
        }

        /// <summary>
        /// TypProtokolu is set before TRECreateTable is called, and a false result aborts
        /// construction with an exception.
        /// </summary>
        public ProtocolTableR34(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR34;
            if (TRECreateTable() == false)
            {
                throw new Exception("ProtocolTableR34: Table not exist and can't create.");
            }
        }

        /////////////////////////////////////////////////////////////////
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            // The caller's startDictionary is replaced with an empty one, so the base method
            // always receives no preset values for rows added at the end.
            startDictionary = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        //Zwraca listę wierszy dla wypełnienia nowego wiersza po obecnym
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            // polaOgolne is likewise replaced with an empty dictionary, so no field values are
            // carried into rows inserted after the current one.
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }

        //Zwraca listę wierszy dla wypełnienia nowego wiersza przed obecnym
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            // Passes straight to the base method; only the overload that takes polaOgolne replaces
            // that dictionary.
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }
        //Zwraca listę wierszy dla wypełnienia nowego wiersza przed obecnym
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }

        /////////////////////////////////////////////////////////////////
        private void CalculateDelta(int rowIndex, Dictionary<string, object> dane)
        {
            // Runs when the edit changes TAB_Uocstc, or when it changes TAB_UocstcR without
            // supplying TAB_AUocstc itself.
            if (dane.ContainsKey("TAB_Uocstc") || (dane.ContainsKey("TAB_UocstcR") && !dane.ContainsKey("TAB_AUocstc")))
            {
                decimal? uocstc = null, uocstc_ref = null;

                if (dane.ContainsKey("TAB_Uocstc"))
                {
                    decimal temp;
                    if (decimal.TryParse(dane["TAB_Uocstc"].ToString(), out temp))
                        uocstc = temp;
                }
                else
                {
                    decimal temp;
                    // With rowIndex -1 there is no stored row, so the value stays null and no
                    // result is added.
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_Uocstc").ToString(), out temp))
                        uocstc = temp;
                }

                if (dane.ContainsKey("TAB_UocstcR"))
                {
                    decimal temp;
                    if (decimal.TryParse(dane["TAB_UocstcR"].ToString(), out temp))
                        uocstc_ref = temp;
                }
                else
                {
                    decimal temp;
                    if (rowIndex > -1 && decimal.TryParse(ValueNeed(rowIndex, "TAB_UocstcR").ToString(), out temp))
                        uocstc_ref = temp;
                }

                if (uocstc != null && uocstc_ref != null)
                {
                    // Percentage deviation from the reference. For reference 41.3 and measurement
                    // 40, (41.3 - 40) / 41.3 * 100 = 3.1477..., which is stored as 3.15. A
                    // measurement above the reference gives a negative value. A reference of 0
                    // throws DivideByZeroException, which CalculateField catches and logs.
                    decimal aUocstc = ((uocstc_ref.Value - uocstc.Value) / uocstc_ref.Value) * 100;

                    // A TAB_AUocstc already present in the edit is kept as given, and the computed
                    // value is discarded.
                    if (!dane.ContainsKey("TAB_AUocstc"))
                        dane.Add("TAB_AUocstc", MathNet.Numerics.Precision.Round(aUocstc, 2));
                }
            }
        }


        //oblicz kolumny dla wiersza typ TAB_RowTyp=1 (rzecz, wartość)
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Returns early when CanCalculateRow reports false. Any exception, such as a
                // division by zero, is logged through Logger.WriteError and not rethrown.
                if (CanCalculateRow(rowIndex, dane) == false)
                    return;

                CalculateDelta(rowIndex, dane);
            }
            catch (Exception e) { Logger.WriteError("tableR34Form.CalculateField:" + e.Message, true); };
        }
    }
}
