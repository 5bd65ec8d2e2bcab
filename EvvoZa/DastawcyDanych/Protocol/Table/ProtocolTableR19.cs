/*
 * Defines the R19 measurement table: its SQL columns, the default written into TAB_Test for new
 * rows, and the per-row evaluation stored in the Ocena column. CalculateField is the entry point
 * for evaluation. It checks CanCalculateRow and then calls CalculateOcena, which reads the limit
 * from TAB_Ra, the measured value from TAB_Rs and a one-character flag from TAB_Test. Each of
 * these is taken from the edited values in the dictionary when present, and otherwise from the
 * stored row via ValueNeed. The result is written back into that same dictionary.
 */
using System;
using System.Collections.Generic;


namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR19 : ProtocolTableBase
    {
        /// <summary>
        /// Returns null instead of a column list; the R21 table returns a list of names here.
        /// </summary>
        internal static string[] columnToClear()
        {
            return null;
        }

        /// <summary>
        /// Appends this table's columns after the base column list and then closes the statement
        /// with ")". Every column is TEXT, including the Ocena and Uwagi columns whose names come
        /// from SpecyficzneKolumny.
        /// </summary>
        protected override string createString()
        {
            string SQLquery = base.createString();
            SQLquery += ",TAB_Rs TEXT,TAB_Ra TEXT,TAB_Test TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            SQLquery += ")";
            return SQLquery;
        }

        public ProtocolTableR19(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR19;
            // The constructor fails with an exception when TRECreateTable reports false, so a
            // constructed object always has its table.
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR19: Table not exist and can't create.");
            }
        }

        protected override Dictionary<string, object> DictionaryForDataRowOnEnd(Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> dictionary = base.DictionaryForDataRowOnEnd(startDictionary);
            // Rows added at the end, before or after a row all get TAB_Test set to 1.
            // Dictionary.Add throws if the base dictionary already holds that key.
            dictionary.Add("TAB_Test", 1);
            return dictionary;
        }

        protected override Dictionary<string, object> DictionaryForDataRowOnBefore(int currentRowIndex, Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> dictionary = base.DictionaryForDataRowOnBefore(currentRowIndex, startDictionary);
            dictionary.Add("TAB_Test", 1);
            return dictionary;
        }

        protected override Dictionary<string, object> DictionaryForDataRowOnAfter(int currentRowIndex, Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> dictionary = base.DictionaryForDataRowOnAfter(currentRowIndex, startDictionary);
            dictionary.Add("TAB_Test", 1);
            return dictionary;
        }

        /// <summary>
        /// The comparison gives '1' when Rs &lt;= Ra, '2' when Rs &gt; Ra, and '0' when either
        /// value is missing or unparseable. That comparison is then combined with the TAB_Test
        /// flag. For example, Rs "&gt;0.5" and Ra "1" give '1'; with TAB_Test '1' the stored Ocena
        /// is "1", and with TAB_Test '0' it is "0". With Rs 2 and Ra 1 the stored value is "2"
        /// whatever the flag is.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object measured = null;
            object pomiary = null;
            char typTestu = '0';//default
            if (!CanCalculateEvaluate(rowIndex, dane)) { return; }
            // The evaluation is recomputed only when one of the inputs or Ocena itself is in the
            // edited values; otherwise dane is left untouched.
            if (dane.ContainsKey("TAB_Rs") ||     dane.ContainsKey("TAB_Ra") ||     dane.ContainsKey("TAB_Test") ||     dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                object azsObj;
                decimal number;
                // An edited value takes priority over the stored one. A negative rowIndex means
                // there is no stored row to fall back to, so the value stays null.
                if (dane.ContainsKey("TAB_Ra"))//now find wanted value
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out number))
                    {
                        measured = number;
                    }
                }
                else if (rowIndex>-1)
                {
                    azsObj = ValueNeed(rowIndex, "TAB_Ra");
                    if (decimal.TryParse(azsObj.ToString(), out number))
                    {
                        measured = number;
                    }
                }
                
                if (dane.ContainsKey("TAB_Rs"))
                {
                    string value = dane["TAB_Rs"].ToString().Trim();
                    // A leading '>' or '<' is stripped before parsing, so ">0.5" compares as 0.5.
                    if (value.StartsWith(">") || value.StartsWith("<"))
                    {
                        if (decimal.TryParse(value.TrimStart(new char[] { '>', '<' }), out number))
                        {
                            pomiary = number;
                        }
                    }
                    else if (decimal.TryParse(dane["TAB_Rs"].ToString(), out number))
                    {
                        pomiary = number;
                    }
                }
                else if (rowIndex>-1)
                {
                    azsObj = ValueNeed(rowIndex, "TAB_Rs");
                    // A stored value that is already a decimal is used as it is; anything else
                    // goes through the same prefix-stripping parse as an edited value.
                    if (azsObj is decimal)
                    {
                        pomiary = azsObj;
                    }
                    else
                    {
                        string value = azsObj.ToString().Trim();
                        if (value.StartsWith(">") || value.StartsWith("<"))
                        {
                            if (decimal.TryParse(value.TrimStart(new char[] { '>', '<' }), out number))
                            {
                                pomiary = number;
                            }
                        }
                        else
                        {
                            azsObj = ValueNeed(rowIndex, "TAB_Rs");
                            if (decimal.TryParse(azsObj.ToString(), out number))
                            {
                                pomiary = number;
                            }
                        }
                    }
                }

                if (dane.ContainsKey("TAB_Test"))
                {
                    // Only a single-character value counts as the test flag; a longer or empty
                    // value leaves the default '0'.
                    if (dane["TAB_Test"].ToString().Length == 1)
                    {
                        typTestu = dane["TAB_Test"].ToString()[0];
                    }
                }
                else if (rowIndex > -1)
                {
                    azsObj = ValueNeed(rowIndex, "TAB_Test");
                    if (azsObj.ToString().Length == 1)
                    {
                        typTestu = azsObj.ToString()[0];
                    }
                }
                char result = '0';//default result
                if (measured != null && pomiary != null)
                {
                    if ((decimal)pomiary <= (decimal)measured)
                    {
                        result = '1';
                    }
                    else
                    {
                        result = '2';
                    }
                }
                //and store result
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // Ocena is "2" if either the comparison failed or the flag is '2'. It is "1" only
                // when both are '1'. Every other combination gives "0".
                if (result == '2' || typTestu=='2')
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "2");//zla
                }
                else if (typTestu == '1' && result == '1')
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                }
                else
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                }
            }
        }

        /// <summary>
        /// Any exception thrown during the evaluation is written to the log and not rethrown, so a
        /// bad cell leaves dane without a new Ocena instead of stopping the caller.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) { return; }
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR19Form.CalculateField:" + ex.Message, true);
            }
        }
    }
}
