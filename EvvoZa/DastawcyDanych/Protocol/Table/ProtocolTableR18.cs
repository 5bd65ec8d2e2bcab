/*
 * Defines the R18 protocol table. Each row holds one fuse together with TAB_Riso, TAB_Ra and
 * TAB_Uiso values, and the four fuse columns are filled and read as a unit. New rows get
 * TAB_ObwodTyp from the typObwodu field. CalculateField runs CalculateOcena, which passes when
 * TAB_Riso is at least TAB_Ra and accepts a leading '>' or '<' on TAB_Riso. SetGroupField
 * registers the fuse columns as one group. InsertFuseIntoField writes a Fuse into that group,
 * GetFuseFromGroup rebuilds a Fuse from it, and GetTaForFuseGroup reads the row's TAB_Ta for it.
 */
using System;
using System.Collections.Generic;
using EvvoZa.DastawcyDanych.BazaDanych;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR18 : ProtocolTableBase
    {
        /// <summary>
        /// Value written into TAB_ObwodTyp of each generated row. It has no initializer and nothing
        /// in this class assigns it, so it is 0 until set from outside.
        /// </summary>
        internal decimal typObwodu;

        /// <summary>
        /// TAB_Ra, TAB_ObwodTyp and the fuse columns are not in the cleared list; TAB_Riso,
        /// TAB_Uiso and the ColumnOcena and ColumnUwagi names for TableR18 are.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass columnNameClass = new SpecificColumnNameClass(TableAndElements.TableR18);
            string[] zwrot = { "TAB_Riso", "TAB_Uiso", columnNameClass.ColumnOcena, columnNameClass.ColumnUwagi };
            return zwrot;
        }
        protected override string createString()

        {
            string zwrot = base.createString(); ;
            // These names must match the keys used by InsertFuseIntoField, GetFuseFromGroup and
            // the group string built in SetGroupField.
            zwrot += ",TAB_FuseName TEXT,TAB_FuseType TEXT,TAB_FuseIn TEXT,TAB_FuseSetup TEXT,TAB_ObwodTyp TEXT,"
               + "TAB_Riso TEXT,TAB_Ra TEXT,TAB_Uiso TEXT"
               + ",TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT,"+SpecyficzneKolumny.ColumnOcena+" TEXT,"+SpecyficzneKolumny.ColumnUwagi+" TEXT";
            zwrot += ")";
            return zwrot;


        }

        public ProtocolTableR18(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR18;
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR18: Table not exist and can't create.");

        }

        /// <summary>
        /// Wygenerowanie domyśłnych danych dla wiersza
        /// </summary>
        /// <param name="count"></param>
        /// <param name="startDictionary"></param>
        /// <returns></returns>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            //ustawienie obwodu
            startDictionary.Add("TAB_ObwodTyp", typObwodu);


            // startDictionary must be non-null and must not already hold TAB_ObwodTyp, because the
            // Add above throws in either case. The base then builds the rows from it.
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        /// <summary>
        /// Wygenrowanie danych dla linii po wskazanej
        /// </summary>
        /// <param name="currentRowIndex"></param>
        /// <param name="count"></param>
        /// <param name="polaOgolne"></param>
        /// <returns></returns>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            //ustawienie obwodu
            polaOgolne.Add("TAB_ObwodTyp", typObwodu);
            // Same precondition as for rows at the end: polaOgolne must be non-null and must not
            // already contain TAB_ObwodTyp.
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            // This overload accepts null and creates the dictionary itself before adding
            // TAB_ObwodTyp.
            if (polaOgolne == null)
                polaOgolne = new Dictionary<string, object>();

            //ustawienie obwodu
            polaOgolne.Add("TAB_ObwodTyp", typObwodu);
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }

        /// <summary>
        /// kalkulacja wg multi typu
        /// </summary>
        /// <param name="dane"></param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Exceptions from the checks or from CalculateOcena are logged and do not reach the
            // caller.
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) return;

                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR18Form.CalculateField:" + ex.Message, true);
            }

        }


        /// <summary>
        ///  Wyliczenie oceny
        /// </summary>
        /// <param name="dane">data dla pojedyńczej odpowiedzi</param>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            // Both stay null unless a decimal is found, and a null in either leaves ColumnOcena at
            // '0'.
            object valueRa = null;
            object valueRiso = null;

            if (!CanCalculateEvaluate(rowIndex, dane)) return;

            // Runs only when the edit touches TAB_Riso, TAB_Ra or ColumnOcena.
            if (dane.ContainsKey("TAB_Riso") || dane.ContainsKey("TAB_Ra") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out decimal nRa))
                    {
                        valueRa = nRa;
                    }
                }
                else if (rowIndex > -1)
                {
                    object valRa = ValueNeed(rowIndex, "TAB_Ra");
                    if (decimal.TryParse(valRa.ToString(), out decimal nRa))
                    {
                        valueRa = nRa;
                    }
                }

                if (dane.ContainsKey("TAB_Riso"))
                {
                    if (dane.ContainsKey("TAB_Riso"))
                    {
                        // TAB_Riso may hold a bound such as ">1000". TrimStart strips every
                        // leading '>' and '<', and the number is then used as if exact, so ">1000"
                        // and "1000" give the same result.
                        string s = dane["TAB_Riso"].ToString().Trim();
                        if (s.StartsWith(">") || s.StartsWith("<"))
                        {
                            if (decimal.TryParse(s.TrimStart(new char[] { '>', '<' }), out decimal nIso))
                            {
                                valueRiso = nIso;
                            }
                        }
                        else
                        {
                            if (decimal.TryParse(dane["TAB_Riso"].ToString(), out decimal nIso))
                            {
                                valueRiso = nIso;
                            }
                        }
                    }
                }
                else if (rowIndex > -1)
                {
                    object valueIso = ValueNeed(rowIndex, "TAB_Riso");
                    // A stored decimal is used as is. Any other stored value goes through the same
                    // prefix stripping as an edited value.
                    if (valueIso is decimal)
                    {
                        valueRiso = valueIso;
                    }
                    else
                    {
                        string s = valueIso.ToString().Trim();
                        if (s.StartsWith(">") || s.StartsWith("<"))
                        {
                            if (decimal.TryParse(s.TrimStart(new char[] { '>', '<' }), out decimal nIso))
                            {
                                valueRiso = nIso;
                            }
                        }
                        else
                        {
                            valueIso = ValueNeed(rowIndex, "TAB_Riso");
                            if (decimal.TryParse(valueIso.ToString(), out decimal nIso))
                            {
                                valueRiso = nIso;
                            }
                        }
                    }
                }

                // Starts at '0', which stays when either value is missing. Example: Ra 1 with Riso
                // 500 gives '1', and Riso 0.5 gives '2'. Equality counts as a pass.
                char ocenaValue = '0';


                if (valueRa is decimal && valueRiso is decimal)
                {
                    if ((decimal)valueRiso >= (decimal)valueRa)
                    {
                        ocenaValue = '1';
                    }
                    else
                    {
                        ocenaValue = '2';
                    }
                }
                //Najpierw usunięcie
                dane.Remove(SpecyficzneKolumny.ColumnOcena);

                // Removed first because Dictionary.Add throws on an existing key. The value is
                // stored as a char.
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocenaValue);

            }
        }
        protected override void SetGroupField()
        {
            base.SetGroupField();
            // The group is one string of column names joined by ';'. Membership is tested with
            // GetFuseGroupNumber, which also finds the last name, TAB_FuseSetup.
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIn;TAB_FuseSetup");
        }
        /// <summary>
        /// Returns taValue_NaN for columns outside group 0 and when the row's TAB_Ta is null.
        /// Otherwise TAB_Ta is converted to int and cast to taValueEnum; a value Convert.ToInt32
        /// cannot handle throws to the caller.
        /// </summary>
        internal override taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            taValueEnum newTa = taValueEnum.taValue_NaN;

            //is FuseName
            if (GetFuseGroupNumber(column.columnName) == 0)
            {
                object valTa = ValueNeed(rowIndex, "TAB_Ta");
                if (valTa == null)
                    return taValueEnum.taValue_NaN;

                newTa = (taValueEnum)Convert.ToInt32(valTa);
            }

            return newTa;
        }

        /// <summary>
        /// Fills a fresh dictionary through the dictionary overload and applies it to the row in
        /// one UpdateDataRow call. The undo text comes from interfaceLang, with %1% replaced by the
        /// fuse's Name, Characteristic and In joined by spaces.
        /// </summary>
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);

            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }

        /// <summary>
        /// For a column in group 0, it replaces all four fuse columns at once, so choosing a fuse
        /// in any one of them fills the whole group, and returns true. For any other column it
        /// leaves dane unchanged and returns false.
        /// </summary>
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null)
                dane = new Dictionary<string, object>();

            if (GetFuseGroupNumber(columnName) == 0)
            {
                // Each key is removed before Add so an existing entry is overwritten instead of
                // making Add throw.
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);

                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);

                dane.Remove("TAB_FuseIn");
                dane.Add("TAB_FuseIn", bezpiecznik.In);

                dane.Remove("TAB_FuseSetup");
                // The FuseType is stored as a long, which GetFuseFromGroup parses and casts back.
                dane.Add("TAB_FuseSetup", (long)bezpiecznik.Typ);

                return true;
            }

            return false;
        }

        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, taValueEnum newTa)
        {
            Fuse bezpiecznik = null;
            // Contains is a substring test on the ';'-joined group string. A column not found in
            // it gets null back.
            if (groupFuseField[0].Contains(columnName))
            {
                bezpiecznik = new Fuse();
                bezpiecznik.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                bezpiecznik.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                // If TAB_FuseIn does not parse, TryParse sets In to 0; Idn is then copied from In.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out bezpiecznik.In);
                bezpiecznik.Idn = bezpiecznik.In;
                bezpiecznik.ta = newTa;

                if (string.IsNullOrEmpty(bezpiecznik.Name) && string.IsNullOrEmpty(bezpiecznik.Characteristic))
                {
                    bezpiecznik.Typ = FuseType.NaN;
                }

                try
                {
                    // The long written by InsertFuseIntoField is parsed and cast back to FuseType;
                    // an unparseable cell gives 0.
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out long t);
                    bezpiecznik.Typ = (FuseType)t;

                }
                catch (Exception)
                {
                    //Błąd to nie jest istotna wartość
                }
            }


            return bezpiecznik;

        }
    }
}
