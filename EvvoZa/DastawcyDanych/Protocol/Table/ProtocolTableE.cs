/*
 * Defines the ZalacznikE protocol table. createString extends the base column list with
 * TAB_Description and the evaluation and remarks columns named by specyficzneKolumny. The
 * constructor sets the protocol type and those names before it requires TRECreateTable to succeed.
 * GetLastSybol and GetSybolForElement both return null.
 */
using System;
using EvvoZa.DastawcyDanych.BazaDanych;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// ZAŁĄCZNIK E
    /// </summary>
    class ProtocolTableE : ProtocolTableBase
    {
        protected override string createString()
        {
            string query = base.createString();
            // Each addition starts with a comma, continuing the open column list the base returns,
            // and the list is closed only after them.
            query += ",TAB_Description TEXT" +
                ","+ SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            query += ")";
            return query;
        }
        public ProtocolTableE(long TREk_1_ID)
            : base (TREk_1_ID)
        {
            TypProtokolu = TableAndElements.ZalacznikE;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.ZalacznikE);
            if (!TRECreateTable())
            {
                //rzuc wyjkatkiem
                throw new Exception("ZalacznikE: Table not exist and can't create.");
            }
        }

        protected override string GetLastSybol()
        {
            return null;
        }


        protected override string GetSybolForElement(int rowIndex)
        {
            return null;
        }
    }
}
