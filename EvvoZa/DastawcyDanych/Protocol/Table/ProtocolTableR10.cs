using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Test przydatności do pomiarów TRE
    /// </summary>
    class ProtocolTableR10 : ProtocolTableBase
    {
        #region Column name change in DB SQLite
        /// <summary>
        /// Tożsama tablica jak  <see cref="columnToClear"/>
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass specificColumnName = new SpecificColumnNameClass(TableAndElements.TableR10);
            // TAB_Ra is not cleared, so the limit survives a clear.
            return new string[] { "TAB_Rs", "TAB_Kg", "TAB_Rsx", "TAB_ContinueTest", specificColumnName.ColumnOcena, specificColumnName.ColumnUwagi };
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
            string name = base.createString();
            name += ",TAB_Rs TEXT,"
                    + "TAB_Kg TEXT,"
                    + "TAB_Rsx TEXT,"
                    + "TAB_Ra TEXT,"
                    + "TAB_ContinueTest TEXT,"
                    + "TAB_User1 TEXT,"
                    + "TAB_User2 TEXT,"
                    + "TAB_User3 TEXT,"
                    + "" + SpecyficzneKolumny.ColumnOcena + " TEXT,"
                    + "" + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            // Closes the parenthesis left open by the base string.
            name += ")";
            return name;
        }
        #endregion

        /// <param name="TREk_1_ID"><see cref="TREk_1"/></param>
        public ProtocolTableR10(Int64 TREk_1_ID) :
            base(TREk_1_ID)//TRE_ID = TREk_1_ID
        {
            // TypProtokolu is set before TRECreateTable so the R10 table is the one created.
            TypProtokolu = TableAndElements.TableR10;
            if (TRECreateTable() == false)
                throw new System.Exception("ProtocolTableR10: Table not exist and can't create.");
        }
        /// <summary>
        /// Rozliczenie rezystancji doziemienia
        /// Расчет сопротивления заземления
        /// TAB_Rsx = TAB_Kg * TAB_Rs
        /// </summary>
        private void CalculateRsx(Int32 rowIndex, Dictionary<String, Object> dane)
        {
            //возможно, нарушен общий принцип, но по другому не знаю как можно решить эту задачу
            object TAB_Kg = null;
            // Example: TAB_Kg 1.2 and TAB_Rs 8 give TAB_Rsx 9.6.
            object TAB_Rs = null;
            // Rsx is recomputed only when Kg or Rs is in the edit; an unparsable value blanks Rsx
            // instead of keeping the old product.
            if (dane.ContainsKey("TAB_Kg") || dane.ContainsKey("TAB_Rs"))
            {
                decimal num;
                if (dane.ContainsKey("TAB_Kg"))
                {
                    if (decimal.TryParse(dane["TAB_Kg"].ToString(), out num))
                        TAB_Kg = num;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Kg").ToString(), out num))
                        TAB_Kg = num;
                }
                if (dane.ContainsKey("TAB_Rs"))
                {
                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out num))
                        TAB_Rs = num;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out num))
                        TAB_Rs = num;
                }
                if (TAB_Kg is decimal && TAB_Rs is decimal)
                {
                    // TAB_Rs is reused to hold the product Kg × Rs before it is stored as TAB_Rsx.
                    TAB_Rs = (decimal)TAB_Kg * (decimal)TAB_Rs;
                    dane.Remove("TAB_Rsx");
                    dane.Add("TAB_Rsx", (decimal)TAB_Rs);
                    return;
                }
                dane.Remove("TAB_Rsx");
                dane.Add("TAB_Rsx", "");
            }
        }

        /// <summary>
        /// Используется в расчете оценки для протокола стола роботы, машины электрической, осветительных электроустановок
        /// Obliczanie oceny pomiaru
        /// </summary>
        private void CalculateOcena(Int32 rowIndex, Dictionary<String, Object> dane)
        {
            decimal value;      // для проверки преобразования типа
            object TAB_Rsx = null;     // промежуточная переменная, для хранения расчетных значений для  TAB_Rs
            object TAB_Ra = null;      // промежуточная переменная, для хранения расчетных значений для  TAB_Ra
            object TAB_ContinueTest = null; // промежуточная переменная, для хранения расчетных значений для  TAB_ContinueTest           
            if (!CanCalculateEvaluate(rowIndex,dane))
                return;

            // Grading runs after CalculateRsx, so a Kg or Rs edit has already placed a fresh
            // TAB_Rsx in the data and triggers regrading.
            if (dane.ContainsKey("TAB_Rsx") ||
                dane.ContainsKey("TAB_Ra") ||
                dane.ContainsKey("TAB_ContinueTest") ||
                dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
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

                if (dane.ContainsKey("TAB_Rsx"))
                {
                    if (decimal.TryParse(dane["TAB_Rsx"].ToString(), out value))
                        TAB_Rsx = value;
                }
                else
                if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rsx").ToString(), out value))
                        TAB_Rsx = value;
                }

                if (dane.ContainsKey("TAB_ContinueTest"))
                {
                    if (decimal.TryParse(dane["TAB_ContinueTest"].ToString(), out value))
                        TAB_ContinueTest = value;
                }
                else
                if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_ContinueTest").ToString(), out value))
                        TAB_ContinueTest = value;
                }

                char ocena = '0';

                // Earthing resistance passes when it is at or below the limit, the reverse of the
                // insulation tables.
                if (TAB_Rsx is decimal && TAB_Ra is decimal)
                {
                    if ((decimal)TAB_Rsx <= (decimal)TAB_Ra)
                        ocena = '1';
                    else
                        ocena = '2';
                }

                // A continuity result of 2 fails the row whatever the resistance comparison gave,
                // and also when resistance could not be graded.
                if (TAB_ContinueTest is decimal && (decimal)TAB_ContinueTest == 2M)
                    ocena = '2';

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

            // Exceptions are logged and swallowed; the order matters because CalculateOcena reads
            // the TAB_Rsx written by CalculateRsx.
            try
            {
                if (!CanCalculateRow(rowIndex,dane))
                    return;
                CalculateRsx(rowIndex, dane);

                CalculateOcena(rowIndex, dane);
            }
            catch (Exception exp)
            {
                Logger.WriteError("tableR10Form.CalculateField:" + exp.Message, true);
            }            
        }       
    }
}
