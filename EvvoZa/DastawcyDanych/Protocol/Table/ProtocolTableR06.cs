/*
 * Defines the R06 protocol table. It appends its SQLite columns to the base table definition,
 * lists the result columns that can be cleared, filters incoming meter data and works out an
 * evaluation. CalculateField is the entry point for evaluation: it passes a row index and a
 * dictionary of pending edits to CalculateOcena. CalculateOcena fills missing inputs from the
 * stored row through ValueNeed and writes the verdict back into the same dictionary under the
 * table's evaluation column.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR06 : ProtocolTableBase
    {
        #region oprtacje ogólne
        /// <summary>
        /// Lists the result columns, including this table's own evaluation and remarks column
        /// names; TAB_Ra and the user columns are not in the list.
        /// </summary>
        internal static string[] columnToClear()
        {
            var cnames = new SpecificColumnNameClass(TableAndElements.TableR06);
            var ret = new[]
            {
                "TAB_Rs",
                "TAB_I",
                "TAB_Test",
                cnames.ColumnOcena,
                cnames.ColumnUwagi
            };
            return ret;
        }
        protected override string createString()
        {

            // The base string is left open: the definitions below continue its column list, and
            // the closing parenthesis is added afterwards.
            string ret = base.createString();
            ret += ",TAB_Rs TEXT" +
                  ",TAB_Ra TEXT" +
                  ",TAB_Test TEXT" +
                  ",TAB_I TEXT" +
                  ",TAB_User1 TEXT" +
                  ",TAB_User2 TEXT" +
                  ",TAB_User3 TEXT," +
                  SpecyficzneKolumny.ColumnOcena + " TEXT," +
                  SpecyficzneKolumny.ColumnUwagi + " TEXT";
            ret += ")";

            return ret;
        }
        public ProtocolTableR06(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR06;
            // TypProtokolu is assigned before TRECreateTable is called, and a failed creation
            // makes the constructor throw.
            if (!TRECreateTable()) throw new Exception("ProtocolTableR06: Table not exist and can't create.");

        }
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // A record without an Rcont entry is emptied, so the base transformation receives no
            // values from it.
            if (!data.ContainsKey("Rcont")) data.Clear();
            base.TransformSingleEsonel(data);
        }
        #endregion

        #region Operacje na polach

        /// <summary>
        /// A result of '2' outranks '1', and '1' outranks '0'. Example: TAB_Rs "1.5" with TAB_Ra
        /// "2" gives 1.5 &lt;= 2, so 1. TAB_Rs "&gt;2" with TAB_Ra "2" is compared strictly: 2 &lt;
        /// 2 fails, so 2.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object Rn = null;
            object Rs = null;
            char test = '0';
            if (!CanCalculateEvaluate(rowIndex, dane)) return;
            // Runs only when the edit touches an input or the evaluation itself. Each value comes
            // from the edit first, and otherwise from the stored row when rowIndex is not
            // negative.
            if (dane.ContainsKey("TAB_Rs") ||dane.ContainsKey("TAB_Ra")||dane.ContainsKey("TAB_Test")|| dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                object cell;
                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out decimal nRn)) Rn = nRn ;
                }
                else if (rowIndex > -1)
                {
                    cell = ValueNeed(rowIndex, "TAB_Ra");
                    if (decimal.TryParse(cell.ToString(), out decimal  nRn)) Rn =  nRn;
                }


                bool moreThen = false;
                if (dane.TryGetValue("TAB_Rs", out cell))
                {
                    string tmp = cell.ToString();
                    if(tmp.StartsWith(">"))
                    {
                        moreThen = true;
                        // A leading '>' marks the reading as a lower bound, which makes the
                        // comparison below strict; Trim removes '>' from both ends before parsing.
                        tmp = tmp.Trim('>');
                    }
                    if (decimal.TryParse(tmp, out decimal ret)) Rs = ret;
                }
                else if (rowIndex > -1)
                {
                    cell = ValueNeed(rowIndex, "TAB_Rs");
                    string tmp = cell.ToString();
                    if (tmp.StartsWith(">"))
                    {
                        moreThen = true;
                        tmp = tmp.Trim('>');
                    }
                    if (decimal.TryParse(tmp, out decimal ret)) Rs = ret;
                }
                if (dane.ContainsKey("TAB_Test"))
                {
                    // Only a one-character test value counts; anything else leaves test at '0'.
                    if (dane["TAB_Test"].ToString().Length == 1)
                    {
                        test = dane["TAB_Test"].ToString()[0];
                    }
                }
                else if (rowIndex > -1)
                {
                    cell = ValueNeed(rowIndex, "TAB_Test");
                    if (cell.ToString().Length == 1)
                    {
                        test = cell.ToString()[0];
                    }
                }
           

               
            char ver = '0';   //Operacje obliczeniowe
                // If either value is missing or cannot be parsed, ver stays '0' and only the test
                // value decides.
                if (Rn is decimal && Rs is decimal)
                {
                    if(moreThen)
                    {
                        if ((decimal)Rs < (decimal)Rn) ver = '1';
                        else ver = '2';
                    }
                    else
                    {
                        if ((decimal)Rs <= (decimal)Rn) ver = '1';
                        else ver = '2';
                    }
                 
                }
                // Removing first lets Add succeed even when the edit already carries an
                // evaluation.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                if (ver == '2' || test == '2')
                {
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                }
                else if (test == '1' || ver == '1')
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                else dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
            }
        }
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {

                if (!CanCalculateRow(rowIndex, dane)) return;
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so they do not reach the caller.
                Logger.WriteError("tableR06.CalculateField:" + ex.Message, true);
            }
        }
        #endregion
    }
}
