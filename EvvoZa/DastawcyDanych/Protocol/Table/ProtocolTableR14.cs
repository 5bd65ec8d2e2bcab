/*
 * Defines the R14 protocol table: createString appends its TEXT columns to the base statement, and
 * the constructor creates the table or throws. There is no calculation override, and columnToClear
 * returns null, so callers get no column list to clear.
 */
using System;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR14 : ProtocolTableBase
    {


        internal static string[] columnToClear()
        {
            return null;

        }

        protected override string createString()

        {
            string zwrot = base.createString(); ;
            // The order of these pairs is the order in which the columns are created; ColumnOcena
            // and ColumnUwagi come last.
            zwrot += ",TAB_Ruv TEXT,TAB_Ruw TEXT,TAB_Rvw TEXT"
               + ",TAB_Risou TEXT,TAB_Risov TEXT,TAB_Risow TEXT"
               + ",TAB_Rauvw TEXT,TAB_Rsens TEXT"
               + ",TAB_Ru TEXT,TAB_Rv TEXT,TAB_Rw TEXT"
               + ",TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT,"+SpecyficzneKolumny.ColumnOcena+" TEXT,"+SpecyficzneKolumny.ColumnUwagi+" TEXT";
            zwrot += ")";
            return zwrot;


        }

        /// <summary>
        /// Standarowy konstruktor
        /// </summary>
        public ProtocolTableR14(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR14;
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR14: Table not exist and can't create.");

        }

    }
}
