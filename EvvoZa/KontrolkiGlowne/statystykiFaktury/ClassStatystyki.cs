/*
 * Builds statistics tables from the protocol loaded in Program.protokol. The two Generate methods
 * each create an empty table with a fixed set of columns. They then walk the tables returned by
 * GetOnlyTable and, for each one present in the protocol, let TableAndProtocolElements append rows
 * to that shared table. PreparePodsumowanieStatistic reads a table shaped like the output of
 * GenerateProtocolStatistic, using its TAB_InfoTyp and TAB_1 columns. It sums the TAB_1 values per
 * info type into a two-column name/value summary with localized names.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne.statystykiFaktury
{
    internal class ClassStatystyki
    {
        internal static System.Data.DataTable GenerateForFacture()
        {
            // When no protocol is loaded, callers get null rather than an empty table, so they
            // must check for it.
            if (Program.protokol == null) return null;
            System.Data.DataTable tabelaStatystyk = new System.Data.DataTable();
            // Columns added by name only have the default string type, so every cell the called
            // method fills is stored as text.
            tabelaStatystyk.Columns.Add("TAB_RowTyp");
            tabelaStatystyk.Columns.Add("TAB_TableTyp");
            tabelaStatystyk.Columns.Add("TAB_Name");
            tabelaStatystyk.Columns.Add("TAB_1");
            tabelaStatystyk.Columns.Add("TAB_2");
            foreach (EvvoZa.DastawcyDanych.Protocol.TableAndElements tableAndElement in EvvoZa.DastawcyDanych.Protocol.ProtocolClassTableAndElements.GetOnlyTable())
            {
                // The table is looked up by its ToString name, and tables absent from the loaded
                // protocol are skipped without adding rows.
                if (Program.protokol.TableExist(tableAndElement.ToString()))
                {
                    // The called method appends its rows into tabelaStatystyk, so rows from
                    // successive tables accumulate in GetOnlyTable order.
                    Program.protokol.TableAndProtocolElements.GetStatystykiForFaktura(tableAndElement, tabelaStatystyk);
                }
            }
            return tabelaStatystyk;
        }

        internal static System.Data.DataTable GenerateProtocolStatistic(StatisticContext context)
        {
            if (Program.protokol == null) return null;
            System.Data.DataTable tabelaStatystyk = new System.Data.DataTable();
            tabelaStatystyk.Columns.Add("TAB_RowTyp");
            tabelaStatystyk.Columns.Add("TAB_TableTyp");
            tabelaStatystyk.Columns.Add("TAB_InfoTyp");
            tabelaStatystyk.Columns.Add("TAB_Name");
            tabelaStatystyk.Columns.Add("TAB_1");
            foreach (EvvoZa.DastawcyDanych.Protocol.TableAndElements tableAndElement in EvvoZa.DastawcyDanych.Protocol.ProtocolClassTableAndElements.GetOnlyTable())
            {
                if (Program.protokol.TableExist(tableAndElement.ToString()))
                {
                    // ShowSummary includes every existing table, while any other context keeps
                    // only the tables in the static print selection list, which must therefore be
                    // filled before this call.
                    if (context == StatisticContext.ShowSummary || EvvoZa.Wydruk.frmPrintOptions.listaWybranychTabelDoDruku.Contains(tableAndElement))
                    {
                        Program.protokol.TableAndProtocolElements.GetStatystykiProtocol(tableAndElement, tabelaStatystyk);
                    }
                }
            }
            return tabelaStatystyk;
        }

        /// <summary>
        /// The input table must contain TAB_InfoTyp and TAB_1 columns, otherwise the row indexer
        /// throws.
        /// </summary>
        internal static System.Data.DataTable PreparePodsumowanieStatistic(System.Data.DataTable tabela)
        {
            DataTable tabelaStatystyk = new DataTable();
            tabelaStatystyk.Columns.Add("TAB_Name");
            tabelaStatystyk.Columns.Add("TAB_Value");

            long liczbaPomiarowAll = 0;
            long liczbaPomiarow1F = 0;
            long liczbaPomiarow3F = 0;
            long liczbaPomiarowOK = 0;
            long liczbaPomiarowNOK = 0;
            long liczbaPomiarowWUtoc = 0;
            long liczbaPomiarowWarning = 0;
            long liczbaObiektow = 0;

            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                var info = tabela.Rows[i]["TAB_InfoTyp"];
                // Rows without an info type, such as table headers, contribute nothing.
                if (info is DBNull) continue;
                var wartoscKomorki = tabela.Rows[i]["TAB_1"];
                if (wartoscKomorki is DBNull == true) continue;
                long wartosc;
                // Only whole numbers are counted, so a TAB_1 of "12" adds 12, while "12.5", text
                // or an empty cell is skipped silently.
                if (long.TryParse(wartoscKomorki.ToString(), out wartosc) == false) continue;
                // The codes "1" to "8" each feed one counter and any other code is ignored;
                // repeated codes accumulate, so two "2" rows with 3 and 4 give an OK count of 7.
                switch (info.ToString())
                {
                    case "1": liczbaPomiarowAll += wartosc; break;
                    case "2": liczbaPomiarowOK += wartosc; break;
                    case "3": liczbaPomiarowNOK += wartosc; break;
                    case "4": liczbaPomiarowWUtoc += wartosc; break;
                    case "5": liczbaPomiarowWarning += wartosc; break;
                    case "6": liczbaObiektow += wartosc; break;
                    case "7": liczbaPomiarow1F += wartosc; break;
                    case "8": liczbaPomiarow3F += wartosc; break;
                }
            }
            // Every summary row is gated on the total from type "1" rows, so if that sum is zero
            // or negative the result has columns but no rows, even when other counters are
            // nonzero.
            if (liczbaPomiarowAll > 0)
            {
                var daneDoWiersza = tabelaStatystyk.NewRow();
                daneDoWiersza["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                daneDoWiersza["TAB_Value"] = liczbaPomiarowAll;
                tabelaStatystyk.Rows.Add(daneDoWiersza);
            }
        
            // When the total is positive, all eight rows are added in a fixed order: total, 1F,
            // 3F, OK, NOK, not set, warning, objects.
            if (liczbaPomiarowAll > 0)
            {
                var daneDoWiersza = tabelaStatystyk.NewRow();
                daneDoWiersza["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                daneDoWiersza["TAB_Value"] = liczbaPomiarow1F;
                tabelaStatystyk.Rows.Add(daneDoWiersza);
            }
        
            if (liczbaPomiarowAll > 0)
            {
                var daneDoWiersza = tabelaStatystyk.NewRow();
                daneDoWiersza["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                daneDoWiersza["TAB_Value"] = liczbaPomiarow3F;
                tabelaStatystyk.Rows.Add(daneDoWiersza);
            }
        
            if (liczbaPomiarowAll > 0)
            {
                var daneDoWiersza = tabelaStatystyk.NewRow();
                daneDoWiersza["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                daneDoWiersza["TAB_Value"] = liczbaPomiarowOK;
                tabelaStatystyk.Rows.Add(daneDoWiersza);
            }
        
            if (liczbaPomiarowAll > 0)
            {
                var daneDoWiersza = tabelaStatystyk.NewRow();
                daneDoWiersza["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                daneDoWiersza["TAB_Value"] = liczbaPomiarowNOK;
                tabelaStatystyk.Rows.Add(daneDoWiersza);
            }
        
            if (liczbaPomiarowAll > 0)
            {
                var daneDoWiersza = tabelaStatystyk.NewRow();
                daneDoWiersza["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                // The counter filled by info type "4" is shown under the evaluateNotSet caption.
                daneDoWiersza["TAB_Value"] = liczbaPomiarowWUtoc;
                tabelaStatystyk.Rows.Add(daneDoWiersza);
            }
        
            if (liczbaPomiarowAll > 0)
            {
                var daneDoWiersza = tabelaStatystyk.NewRow();
                daneDoWiersza["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                daneDoWiersza["TAB_Value"] = liczbaPomiarowWarning;
                tabelaStatystyk.Rows.Add(daneDoWiersza);
            }
        
            if (liczbaPomiarowAll > 0)
            {
                var daneDoWiersza = tabelaStatystyk.NewRow();
                daneDoWiersza["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                daneDoWiersza["TAB_Value"] = liczbaObiektow;
                tabelaStatystyk.Rows.Add(daneDoWiersza);
            }

            // The returned table is newly built and does not alter the input table.
            return tabelaStatystyk;
        }
    }
}
