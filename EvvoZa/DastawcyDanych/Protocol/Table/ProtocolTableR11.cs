/*
 * Defines the SQLite column list for this protocol table and, on each edit, derives reference
 * limits and an overall grade in a shared dane dictionary. CalculateField calls CalculateRa, which
 * fills TAB_Ra, TAB_Raw, TAB_Rad and TAB_Rape from TAB_Class when the class is edited. It then
 * calls CalculateOcena, which reads those limits back from dane, or from the stored row through
 * ValueNeed when they were not edited. The grade combines three sub-grade columns with the
 * measurement-versus-limit checks that the class selects. Errors in either step are caught and
 * logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Test przydatności do pomiarówARE
    /// </summary>
    class ProtocolTableR11 : ProtocolTableBase
    {
        #region Column name change in DB SQLite
        /// <summary>
        /// Tożsama tablica jak  <see cref="columnToClear"/>
        /// </summary>
        internal static string[] columnToClear()
        {
            // Returns null rather than an array of column names.
            return null;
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
            // The appended text begins with a comma and ends with ")", so it depends on
            // base.createString leaving the column list open.
            string name = base.createString();

            // All columns are TEXT; numeric limits written by CalculateRa are stored as text and
            // parsed again with decimal.TryParse when the row is graded.
            name += ",TAB_Producent TEXT,"                        // pola tabeli testu przydatności do pomiarów Rizo
                    + "TAB_SerialNumber TEXT,"
                    + "TAB_Power TEXT,"
                    + "TAB_Class TEXT,"
                    + "TAB_Ocena1 TEXT,"
                    + "TAB_Ocena2 TEXT,"
                    + "TAB_Ocena3 TEXT,"
                    + "TAB_Rs TEXT,"
                    + "TAB_Ra TEXT,"
                    + "TAB_Rsw TEXT,"
                    + "TAB_Raw TEXT,"
                    + "TAB_Rsd TEXT,"
                    + "TAB_Rad TEXT,"
                    + "TAB_Rspe TEXT,"
                    + "TAB_Rape TEXT,"
                    + "TAB_User1 TEXT,"
                    + "TAB_User2 TEXT,"
                    + "TAB_User3 TEXT,"
                    + "" + SpecyficzneKolumny.ColumnOcena + " TEXT,"
                    + "" + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            name += ")";
            return name;
        }
        #endregion


        /// <param name="TREk_1_ID"><see cref="TREk_1"/></param>
        public ProtocolTableR11(Int64 TREk_1_ID) :
            base(TREk_1_ID)//TRE_ID = TREk_1_ID
        { }

        /// <summary>
        /// Расчет параметров Ra и отхода от него<para />
        /// Obliczanie wartości Ra i odchyleń od niej <para />
        /// Table_R013 - A2 (наименьшие значения Ra не должны быть менее 2 МОм) <para />
        /// or A3       <para />
        /// or P1         <para />
        /// </summary>
        private void CalculateRa(Int32 rowIndex, Dictionary<String, Object> dane)
        {
            // -1 is the value for "no usable class": it is used when TAB_Class does not parse as
            // an integer, and it falls into the default branch below.
            Int32 TAB_Class = -1;                        // пpоверяем  обязательное условие
            if (dane.ContainsKey("TAB_Class"))
            {
                // A non-integer class such as "A" fails Int32.TryParse and is forced back to -1.
                if (dane.ContainsKey("TAB_Class") && !Int32.TryParse(dane["TAB_Class"].ToString(), out TAB_Class))
                    TAB_Class = -1;
                // All four limit keys are removed first so that the Add calls below cannot throw
                // on a key that is already present.
                dane.Remove("TAB_Ra");
                dane.Remove("TAB_Raw");
                dane.Remove("TAB_Rad");
                dane.Remove("TAB_Rape");
                // Class 1 sets Ra and Rape. Class 2 sets Ra, Raw and Rad. Class 3 sets only Ra.
                // Any other value blanks all four. A limit set to "" does not parse later, so
                // CalculateOcena treats it as missing. This runs only when TAB_Class is in dane;
                // otherwise the stored limits are left as they are.
                switch (TAB_Class)
                {
                    case 1:                                // A2 - наименьшие значения Ra не должны быть менее 2 МОм
                        dane.Add("TAB_Ra", 2000000M);
                        dane.Add("TAB_Raw", "");
                        dane.Add("TAB_Rad", "");
                        dane.Add("TAB_Rape", 0.1M);
                        break;
                    case 2:                        // A3
                        dane.Add("TAB_Ra", 2000000M);
                        dane.Add("TAB_Raw", 7000000M);
                        dane.Add("TAB_Rad", 5000000M);
                        dane.Add("TAB_Rape", "");
                        break;
                    case 3:                        // P1
                        dane.Add("TAB_Ra", 2000000M);
                        dane.Add("TAB_Raw", "");
                        dane.Add("TAB_Rad", "");
                        dane.Add("TAB_Rape", "");
                        break;
                    default:
                        dane.Add("TAB_Ra", "");
                        dane.Add("TAB_Raw", "");
                        dane.Add("TAB_Rad", "");
                        dane.Add("TAB_Rape", "");
                        break;
                }
            }
        }


        /// <summary>
        /// Расчет Оценки теста
        /// Obliczanie oceny testu
        /// </summary>
        /// <param name="dane">zbiór wartości, którą porównujemy</param>
        private void CalculateOcena(Int32 rowIndex, Dictionary<String, Object> dane)
        {
            // If CanCalculateEvaluate returns false, nothing is graded and dane is not touched.
            if (!CanCalculateEvaluate(rowIndex,dane))
                return;

            decimal value;      // для проверки преобразования типа
            object TAB_Rs;     // промежуточная переменная, для хранения расчетных значений для  TAB_Rs
            object TAB_Ra;     // промежуточная переменная, для хранения расчетных значений для  TAB_Ra
            object TAB_Rsw;    // промежуточная переменная, для хранения расчетных значений для  TAB_Rsw
            object TAB_Raw;    // промежуточная переменная, для хранения расчетных значений для  TAB_Raw
            object TAB_Rsd;    // промежуточная переменная, для хранения расчетных значений для  TAB_Rsd
            object TAB_Rad;    // промежуточная переменная, для хранения расчетных значений для  TAB_Rad
            object TAB_Rspe;   // промежуточная переменная, для хранения расчетных значений для  TAB_Rspe
            object TAB_Rape;   // промежуточная переменная, для хранения расчетных значений для  TAB_Rape

            // Grading runs only if a sub-grade, the class, a measured value or the grade itself is
            // among the edited fields. A change to a limit alone does not trigger it.
            if (dane.ContainsKey("TAB_Ocena1") ||
                dane.ContainsKey("TAB_Ocena2") ||
                dane.ContainsKey("TAB_Ocena3") ||
                dane.ContainsKey("TAB_Class") ||
                dane.ContainsKey("TAB_Rs") ||
                dane.ContainsKey("TAB_Rsw") ||
                dane.ContainsKey("TAB_Rsd") ||
                dane.ContainsKey("TAB_Rspe") ||
                dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                // The grade starts at '0' and stays there if nothing below sets it.
                char ocena = '0';
                // строчка с оценкой
                string testOcena = "";
                if (dane.ContainsKey("TAB_Ocena1"))
                {
                    // The three sub-grades are joined into one string, each from dane or else the
                    // stored row. For example, "1", "" and "2" give "12".
                    testOcena += dane["TAB_Ocena1"].ToString();
                }
                else
                if (rowIndex > -1)
                {
                    testOcena += ValueNeed(rowIndex, "TAB_Ocena1").ToString();
                }

                if (dane.ContainsKey("TAB_Ocena2"))
                {
                    testOcena += dane["TAB_Ocena2"].ToString();
                }
                else
                if (rowIndex > -1)
                {
                    testOcena += ValueNeed(rowIndex, "TAB_Ocena2").ToString();
                }

                if (dane.ContainsKey("TAB_Ocena3"))
                {
                    testOcena += dane["TAB_Ocena3"].ToString();
                }
                else
                if (rowIndex > -1)
                {
                    testOcena += ValueNeed(rowIndex, "TAB_Ocena3").ToString();
                }


                // Any "2" among the sub-grades makes the result '2' at once, and the measured
                // values are not checked.
                if (testOcena.Contains("2"))
                    ocena = '2';
                else
                {
                    // A "1" sets '1' provisionally. The class checks below can still change it to
                    // '1' or '2', but only if every value they need is numeric.
                    if (testOcena.Contains("1"))
                        ocena = '1';

                    // The class is resolved the same way as in CalculateRa, with -1 when it is
                    // absent or not an integer.
                    Int32 TAB_Class = -1;
                    if (dane.ContainsKey("TAB_Class"))
                    {
                        if (!Int32.TryParse(dane["TAB_Class"].ToString(), out TAB_Class))
                            TAB_Class = -1;
                    }
                    else
                    if (rowIndex > -1)
                    {
                        if (!Int32.TryParse(ValueNeed(rowIndex, "TAB_Class").ToString(), out TAB_Class))
                            TAB_Class = -1;
                    }

                    // A class other than 1, 2 or 3 matches no case, so the grade keeps whatever
                    // the sub-grades gave it.
                    switch (TAB_Class)
                    {
                        case 1:    // A2 - наименьшие значения Ra не должны быть менее 2 МОм
                            // Each case resets its locals to null, so a value that does not parse
                            // leaves the comparison unmade instead of reusing an earlier number.
                            TAB_Rs = null;
                            TAB_Ra = null;
                            TAB_Rspe = null;
                            TAB_Rape = null;

                            if (dane.ContainsKey("TAB_Rs"))
                            {
                                if (decimal.TryParse(dane["TAB_Rs"].ToString(), out value))
                                    TAB_Rs = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out value))
                                    TAB_Rs = value;
                            }

                            if (dane.ContainsKey("TAB_Ra"))
                            {
                                if (decimal.TryParse(dane["TAB_Ra"].ToString(), out value))
                                    TAB_Ra = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ra").ToString(), out value))
                                    TAB_Ra = value;
                            }

                            if (dane.ContainsKey("TAB_Rspe"))
                            {
                                if (decimal.TryParse(dane["TAB_Rspe"].ToString(), out value))
                                    TAB_Rspe = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rspe").ToString(), out value))
                                    TAB_Rspe = value;
                            }

                            if (dane.ContainsKey("TAB_Rape"))
                            {
                                if (decimal.TryParse(dane["TAB_Rape"].ToString(), out value))
                                    TAB_Rape = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rape").ToString(), out value))
                                    TAB_Rape = value;
                            }

                            // Class 1 passes only when Rs >= Ra and Rspe <= Rape. For example, Rs
                            // 3000000, Ra 2000000, Rspe 0.05 and Rape 0.1 give '1'; Rspe 0.2 gives
                            // '2'.
                            if (TAB_Rs is decimal && TAB_Ra is decimal && TAB_Rspe is decimal && TAB_Rape is decimal)
                            {
                                if ((decimal)TAB_Rs >= (decimal)TAB_Ra && (decimal)TAB_Rspe <= (decimal)TAB_Rape)
                                    ocena = '1';
                                else
                                    ocena = '2';
                            }
                            break;

                        case 2:    // A3
                            // Class 2 needs six values: three measured values and the three limits
                            // written for this class.
                            TAB_Rs = null;
                            TAB_Ra = null;
                            TAB_Rsw = null;
                            TAB_Raw = null;
                            TAB_Rsd = null;
                            TAB_Rad = null;

                            if (dane.ContainsKey("TAB_Rs"))
                            {
                                if (decimal.TryParse(dane["TAB_Rs"].ToString(), out value))
                                    TAB_Rs = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out value))
                                    TAB_Rs = value;
                            }

                            if (dane.ContainsKey("TAB_Ra"))
                            {
                                if (decimal.TryParse(dane["TAB_Ra"].ToString(), out value))
                                    TAB_Ra = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ra").ToString(), out value))
                                    TAB_Ra = value;
                            }

                            if (dane.ContainsKey("TAB_Rsw"))
                            {
                                if (decimal.TryParse(dane["TAB_Rsw"].ToString(), out value))
                                    TAB_Rsw = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rsw").ToString(), out value))
                                    TAB_Rsw = value;
                            }

                            if (dane.ContainsKey("TAB_Raw"))
                            {
                                if (decimal.TryParse(dane["TAB_Raw"].ToString(), out value))
                                    TAB_Raw = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Raw").ToString(), out value))
                                    TAB_Raw = value;
                            }

                            if (dane.ContainsKey("TAB_Rsd"))
                            {
                                if (decimal.TryParse(dane["TAB_Rsd"].ToString(), out value))
                                    TAB_Rsd = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rsd").ToString(), out value))
                                    TAB_Rsd = value;
                            }

                            if (dane.ContainsKey("TAB_Rad"))
                            {
                                if (decimal.TryParse(dane["TAB_Rad"].ToString(), out value))
                                    TAB_Rad = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rad").ToString(), out value))
                                    TAB_Rad = value;
                            }

                            // All three pairs must pass. For example, Rs 3000000 >= Ra 2000000 and
                            // Rsd 6000000 >= Rad 5000000, but Rsw 6000000 < Raw 7000000, so the
                            // result is '2'.
                            if (TAB_Rs is decimal && TAB_Ra is decimal && TAB_Rsw is decimal && TAB_Raw is decimal && TAB_Rsd is decimal && TAB_Rad is decimal)
                            {
                                if ((decimal)TAB_Rs >= (decimal)TAB_Ra && (decimal)TAB_Rsw >= (decimal)TAB_Raw && (decimal)TAB_Rsd >= (decimal)TAB_Rad)
                                    ocena = '1';
                                else
                                    ocena = '2';
                            }
                            break;

                        case 3:    // P1
                            // Class 3 compares only Rs against Ra.
                            TAB_Rs = null;
                            TAB_Ra = null;

                            if (dane.ContainsKey("TAB_Rs"))
                            {
                                if (decimal.TryParse(dane["TAB_Rs"].ToString(), out value))
                                    TAB_Rs = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out value))
                                    TAB_Rs = value;
                            }

                            if (dane.ContainsKey("TAB_Ra"))
                            {
                                if (decimal.TryParse(dane["TAB_Ra"].ToString(), out value))
                                    TAB_Ra = value;
                            }
                            else
                            if (rowIndex > -1)
                            {
                                if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ra").ToString(), out value))
                                    TAB_Ra = value;
                            }

                            if (TAB_Rs is decimal && TAB_Ra is decimal)
                            {
                                // Example: Rs 1500000 against Ra 2000000 gives '2'; if either
                                // value is missing, the grade stays at '0' or at the sub-grade
                                // result.
                                if ((decimal)TAB_Rs >= (decimal)TAB_Ra)
                                    ocena = '1';
                                else
                                    ocena = '2';
                            }
                            break;
                    }
                }

                // The grade is stored as a char, not a string, after the old entry is removed so
                // that Add cannot throw.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocena);
            }
        }


        /// <summary>
        /// Calculate Dff<br />
        /// Obliczanie odchyleń
        /// </summary>
        /// <param name="rowIndex">Numer wiersza z którego jest wywołane</param>
        /// <param name="dane">Własciwy zestaw danych do obliczeń</param>
        internal override void CalculateField(Int32 rowIndex, Dictionary<String, Object> dane)
        {

            // Exceptions from either step are logged and swallowed. The limits may already be
            // updated while the grade is not.
            try
            {
                if (!CanCalculateRow(rowIndex,dane))
                    return;
                // CalculateRa runs first so that limits it has just set for an edited class are
                // the ones CalculateOcena reads from dane.
                CalculateRa(rowIndex, dane);
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception exp)
            {
                Logger.WriteError("tableR10Form.CalculateField:" + exp.Message, true);
            }
        }        
    }
}
