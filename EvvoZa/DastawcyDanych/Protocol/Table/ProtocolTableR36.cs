/*
 * Defines the R36 results table's SQL columns and the columns cleared on request; no field
 * calculation is defined. The row-generation overrides replace the caller's start or general-field
 * dictionary with a new empty one before delegating to the base class. Base generation therefore
 * receives no caller-supplied values, while the caller's dictionary itself stays unchanged.
 */
using EvvoZa.Properties;
using System;
using System.Collections.Generic;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Klasa tabelki wyników protokołu R36
    /// </summary>
    class ProtocolTableR36 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            // The TAB_User columns are not in the clear list.
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableR36);
            return new string[]
            {
                "TAB_Nazwa","TAB_Pmax","TAB_Umpp","TAB_Impp","TAB_Uoc","TAB_Idc","TAB_Isc","TAB_NOCT","TAB_alpha",
                    "TAB_beta",  "TAB_gamma","TAB_RS" ,specyficzneKolumny.ColumnOcena,specyficzneKolumny.ColumnUwagi
            };
        }
        protected override string createString()
        {
            string sqlCommand = base.createString();
            // The base CREATE text is extended with this table's TEXT columns, then closed with
            // the parenthesis.
            sqlCommand += @",TAB_Nazwa TEXT,TAB_Pmax TEXT,TAB_Umpp TEXT,TAB_Impp TEXT," +
                            "TAB_Uoc TEXT,TAB_Isc TEXT,TAB_NOCT TEXT,TAB_alpha TEXT,TAB_beta TEXT,TAB_gamma TEXT,TAB_RS TEXT," +
                            "TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sqlCommand += ")";

            return sqlCommand;
        }

        /// <summary>
        /// Konstruktor protokołu
        /// </summary>
        /// <param name="TREk_1_ID"></param>
        public ProtocolTableR36(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR36;

            // The table type is set first; construction fails with an exception when
            // TRECreateTable returns false.
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR36: Table not exist and can't create.");
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            // Rows added at the end get the same treatment: an empty start dictionary.
            startDictionary = new Dictionary<string, object>();
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            // Rebinding the parameter drops the caller's general fields for this call only; the
            // caller's dictionary object is not changed.
            polaOgolne = new Dictionary<string, object>();

            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            // Forwarded unchanged to the base overload.
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }

        //overload z polaOgolne
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne = new Dictionary<string, object>();

            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }


    }
}
