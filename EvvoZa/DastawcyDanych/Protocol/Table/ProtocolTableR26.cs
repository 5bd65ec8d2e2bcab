/*
 * Defines the R26 protocol table and two derived values recomputed when a row changes: TAB_d from
 * TAB_L, and TAB_rezystywnoscCalc from TAB_wspolczynnik and TAB_ro. Both read their inputs through
 * GetDataGridValue and write into the same change dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR26 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass SpecificProtocolTable = new SpecificColumnNameClass(TableAndElements.TableR26);
            string[] result = { "TAB_L", "TAB_d", "TAB_ro", SpecificProtocolTable.ColumnOcena, SpecificProtocolTable.ColumnUwagi };
            return result;
        }

        protected override string createString()
        {
            string Zapytanie = base.createString();
            Zapytanie += ",TAB_L TEXT,TAB_d TEXT,TAB_ro TEXT,TAB_kierunek TEXT,TAB_wspolczynnik TEXT,TAB_rezystywnoscCalc TEXT," +
                        SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            Zapytanie += ")";

            return Zapytanie;
        }

        public ProtocolTableR26(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR26;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR26: Table not exist and can't create."); }
        }

        #region Calculate

        /// <summary>
        /// The two blocks are independent; the early return in the second skips only
        /// TAB_rezystywnoscCalc, since TAB_d has been written by then.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> data)
        {
            if (data.ContainsKey("TAB_L"))
            {
                object w0 = null;
                decimal w1 = default(decimal);

                var dEntry = GetDataGridValue(rowIndex, data, w0, w1, "TAB_L");
                decimal resistivity = default(decimal);
                // TAB_d is 0.7 times L, and 0 when L is not a decimal. Example: L 10 gives 7.0.
                if (dEntry is decimal)
                {
                    resistivity = 0.7M * (decimal)dEntry;
                }
                

                data.Remove("TAB_d");
                data.Add("TAB_d", resistivity);
            }

            if (data.ContainsKey("TAB_wspolczynnik") || data.ContainsKey("TAB_ro"))
            {
                object w0 = null;
                decimal w1 = default(decimal);
                object package = GetDataGridValue(rowIndex, data, w0, w1, "TAB_wspolczynnik");
                object response = GetDataGridValue(rowIndex, data, w0, w1, "TAB_ro");

                // Leaves TAB_rezystywnoscCalc untouched when either input is null; otherwise
                // stores their product. Example: 1.2 and 50 give 60.
                if (package == null || response == null)
                {
                    return;
                }
                decimal m = (decimal)package * (decimal)response;

                data.Remove("TAB_rezystywnoscCalc");
                data.Add("TAB_rezystywnoscCalc", m);
                
            }
        }

        #endregion
    }
}
