/*
 * Defines the SQLite table for attachment K of a protocol. It adds description, usage flag,
 * evaluation and remarks columns to the base layout, and the constructor creates the table after
 * the type and column names are set. Both symbol methods return null, so no row in this table gets
 * a symbol.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    ///  Obsługa klasy danych dla tabeli załącznika K w protokole
    /// </summary>
    internal class ProtocolTableK : ProtocolTableBase
    {
        protected override string createString()
        {
            string sqlCmd = base.createString();
          
            sqlCmd += ",TAB_Description TEXT,TAB_Using INTEGER,"+SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sqlCmd += ")";
            return sqlCmd;
        }

        public ProtocolTableK(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.ZalacznikK;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.ZalacznikK);
            if (!TRECreateTable()) { throw new Exception("ZalacznikK: Table not exist and can't create."); }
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
