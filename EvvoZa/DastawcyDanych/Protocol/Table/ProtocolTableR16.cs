/*
 * Defines the R16 protocol table: createString appends its TEXT columns, starting with TAB_Rc, and
 * the constructor creates the table or throws. It has no calculation of ColumnOcena. Instead, the
 * dictionary-taking row generators each build a new dictionary holding only ColumnOcena set to the
 * decimal 1 and pass it to the base generator in place of the caller's one. The two-argument
 * GenerateDefaultDataToNewDataRowBefore just forwards to the base.
 */
using System;
using System.Collections.Generic;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR16 : ProtocolTableBase
    {


        internal static string[] columnToClear()
        {


            // Null means this table lists no columns to clear.
            return null;
        }

        protected override string createString()

        {
            string zwrot = base.createString(); ;
            zwrot += ",TAB_Rc TEXT,TAB_Un TEXT,TAB_In TEXT"
               + ",TAB_RstL1 TEXT,TAB_RstL2 TEXT,TAB_RstL3 TEXT"
               + ",TAB_RskL1 TEXT,TAB_RskL2 TEXT,TAB_RskL3 TEXT"
               + ",TAB_RsL1L2 TEXT,TAB_RsL2L3 TEXT,TAB_RsL3L1 TEXT"
               + ",TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT,"+SpecyficzneKolumny.ColumnOcena+" TEXT,"+SpecyficzneKolumny.ColumnUwagi+" TEXT";
            zwrot += ")";
            return zwrot;


        }
        /// <summary>
        /// Default ColumnOcena for generated rows. It is a decimal 1, not the char or string form
        /// written by the calculating tables.
        /// </summary>
        private decimal ocena = 1;

        /// <summary>
        /// Standarowy konstruktor
        /// </summary>
        public ProtocolTableR16(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR16;
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR16: Table not exist and can't create.");

        }

        /// <summary>
        /// Wygenerowanie domyśłnych danych dla wiersza
        /// </summary>
        /// <param name="count"></param>
        /// <param name="startDictionary"></param>
        /// <returns></returns>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            // The caller's dictionary is replaced, so only ColumnOcena = 1 reaches the base
            // generator.
            startDictionary = new Dictionary<string, object>();
            startDictionary.Add(SpecyficzneKolumny.ColumnOcena, ocena);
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
            polaOgolne = new Dictionary<string, object>();
            polaOgolne.Add(SpecyficzneKolumny.ColumnOcena, ocena);
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }

        /// <summary>
        /// No default is added in this overload; rows made through it get only what the base
        /// supplies.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = new Dictionary<string, object>();
            polaOgolne.Add(SpecyficzneKolumny.ColumnOcena, ocena);
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }
    }
}
