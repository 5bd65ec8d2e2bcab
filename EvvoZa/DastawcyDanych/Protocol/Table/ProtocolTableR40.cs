/*
 * Defines the result table for the diagnostic test, holding voltage, frequency, CP, D and current
 * columns, three user columns, evaluation and remarks. TransformSingleEsonel filters incoming
 * device records: a DiagnosticEvse record is translated and passed on to the base transform, and
 * any other record is emptied. CalculateField is empty, so this table never computes an
 * evaluation.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    ///  Obsługa klasy danych dla zestawienia wyników protokołu diagnostic test
    /// </summary>
    internal class ProtocolTableR40 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass spc = new SpecificColumnNameClass(TableAndElements.TableR40);
            // TAB_User1 to TAB_User3 are not in the list, so a clear leaves user-entered columns
            // intact.
            return new string[] { "TAB_UL1N", "TAB_UL2N", "TAB_UL3N", "TAB_UNPE", "TAB_f", "TAB_CPPLUS", "TAB_CPMINUS", "TAB_D", "TAB_IMAX",  spc.ColumnOcena, spc.ColumnUwagi };
        }
        protected override string createString()
        {
            string sqlCmd = base.createString();

            sqlCmd += ",TAB_UL1N TEXT,TAB_UL2N TEXT,TAB_UL3N TEXT,TAB_UNPE TEXT,TAB_f TEXT,TAB_CPPLUS TEXT,TAB_CPMINUS TEXT,TAB_D TEXT,TAB_IMAX TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
           

            sqlCmd += ")";
            return sqlCmd;
        }
        public ProtocolTableR40(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR40;
            if (!TRECreateTable()) { throw new Exception("ProtocolTableR40: Table not exist and can't create."); }
        }
        /// <summary>
        ///  Tlumaczenie zrodlowe danych z urzadzenia by wyswietlac w tabeli
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            string function;

            // A record with no Function key, or with any other function, takes the else branch.
            if (data.TryGetValue("Function", out function) && function == "DiagnosticEvse")
            {
                String cache;

                if (data.TryGetValue("InterfaceOptions", out cache))
                {
                    // InterfaceOptions is replaced by its text from the EsonelParameterValues
                    // section before the base transform runs.
                    data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", cache, cache);
                }

                base.TransformSingleEsonel(data);
            }
            else
            {
                // Clearing the caller's dictionary in place leaves no fields for this record.
                data.Clear();
            }
        }

        /// <summary>
        /// No evaluation is written for this table.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> data)
        {
        }
    }

}
