/*
 * Defines the R13 protocol table, which only declares its TEXT columns and creates its table in
 * the constructor, throwing if that fails. It has no calculation override, so ColumnOcena holds
 * only what callers write.
 */
using System;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR13 : ProtocolTableBase
    {


        internal static string[] columnToClear()
        {
          
                // Null here means there is no list of columns to clear for this table.
                return null;
            
        }

        protected override string createString()

        {
            string zwrot = base.createString(); ;
            zwrot += ",TAB_Ruv TEXT,TAB_Ruw TEXT,TAB_Rvw TEXT,TAB_Rsuvw TEXT"
               + ",TAB_Rauvw TEXT,TAB_Rsens TEXT,TAB_Il1 TEXT"
               + ",TAB_Il2 TEXT,TAB_Il3 TEXT"
               + ",TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT,"+SpecyficzneKolumny.ColumnOcena+" TEXT,"+SpecyficzneKolumny.ColumnUwagi+" TEXT";
            zwrot += ")";
            return zwrot;


        }

        /// <summary>
        /// Standarowy konstruktor
        /// </summary>
        public ProtocolTableR13(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR13;
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR13: Table not exist and can't create.");

        }

    }
}
