/*
 * Defines the R35 results table's SQL columns and the columns cleared on request; no field
 * calculation is defined. Its row-generation overrides pass a new empty dictionary to the base
 * class in place of the caller's start or general-field dictionary. Base generation therefore
 * receives no caller-supplied values, while the caller's own dictionary object is not changed.
 */
using EvvoZa.Properties;
using System;
using System.Collections.Generic;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Klasa tabelki wyników protokołu R35
    /// </summary>
    class ProtocolTableR35 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            // TAB_Invert and the TAB_User columns are kept when clearing.
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableR35);
            return new string[]
            {
                "TAB_Uac","TAB_Udc","TAB_Iac","TAB_Idc","TAB_Pac","TAB_Pdc","TAB_Nm","TAB_Nnom","TAB_Nd",specyficzneKolumny.ColumnOcena,specyficzneKolumny.ColumnUwagi
            };
        }
        protected override string createString()
        {
            string sqlCommand = base.createString();
            // The base CREATE text is extended with this table's TEXT columns; the closing
            // parenthesis is appended here.
            sqlCommand += @",TAB_Invert TEXT,TAB_Uac TEXT,TAB_Udc TEXT,TAB_Iac TEXT,TAB_Idc TEXT,TAB_Pac TEXT,TAB_Pdc TEXT,TAB_Nm TEXT,TAB_Nnom TEXT,TAB_Nd TEXT," +
                          "TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sqlCommand += ")";

            return sqlCommand;
        }

        /// <summary>
        /// Konstruktor protokołu
        /// </summary>
        /// <param name="TREk_1_ID"></param>
        public ProtocolTableR35(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR35;

            // A false result from TRECreateTable aborts construction with an exception.
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR35: Table not exist and can't create.");
        }


        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            // The parameter is rebound rather than emptied, so the caller's dictionary keeps its
            // entries.
            startDictionary = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            // Passes straight through to the base overload that takes no general fields.
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }


        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }

    }
}
