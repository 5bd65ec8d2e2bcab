/*
 * Defines the R32 protocol table: its SQLite schema, the columns cleared on reset, a per-row
 * calculation of the ColumnOcena value from TAB_RisPVPLUS, TAB_RisPVMINUS and TAB_RaPV, two
 * statistics builders, and fuse-group handling. An edit arrives as a column-to-value dictionary.
 * CalculateField passes it to CalculateOcena, which reads values missing from the edit out of the
 * stored row through ValueNeed. CalculateOcena writes its result back into the same dictionary, so
 * the result is saved together with the edit. The two statistics methods run COUNT queries through
 * Program.protokol and append summary rows to the DataTable passed in. The fuse methods share one
 * semicolon-separated string of column names that SetGroupField adds to groupFuseField.
 */
using MathNet.Numerics;
using EvvoZa.DastawcyDanych.BazaDanych;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Protocol table for the TableR32 type; the schema comes from createString, and row
    /// calculations run through CalculateField.
    /// </summary>
    class ProtocolTableR32 : ProtocolTableBase
    {
        /// <summary>
        /// Lists the columns cleared for this table: the three resistance values, TAB_Uiso, and the
        /// two type-specific columns whose names SpecificColumnNameClass resolves for TableR32.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass ocena = new SpecificColumnNameClass(TableAndElements.TableR32);
            return new string[] { "TAB_RisPVPLUS", "TAB_RisPVMINUS", "TAB_RaPV", "TAB_Uiso", ocena.ColumnOcena, ocena.ColumnUwagi };
        }

        /// <summary>
        /// Appends this table's TEXT columns to the base statement and closes it. The trailing ','
        /// after TAB_User3 is needed because the two specific columns follow. The closing ')' is
        /// added only here, so the base string must come back still open.
        /// </summary>
        protected override string createString()
        {
            string text = base.createString();
            text = text + ",TAB_ObwodTyp TEXT" +                                  //boolean: true - obwód zewnętrzny
                                                                                    ",TAB_Uiso TEXT" +                                      //napięcie która zmierzono Rs
                                                                                    ",TAB_RisPVPLUS TEXT" +                                 //rezystację D
                                                                                    ",TAB_RisPVMINUS TEXT" +                                //rezystację d
                                                                                    ",TAB_RaPV TEXT" +                                      //rezystancja Ra
                                                                                    ",TAB_User1 TEXT" +                                     //komentarz innego typu - pierwszy/trzeci pole tekstowe
                                                                                    ",TAB_User2 TEXT" +                                    //komentarz innego typu - drugi/czwarty pole tekstowe
                                                                                    ",TAB_User3 TEXT" + ",";
            // The column names come from SpecyficzneKolumny, the same object CalculateOcena uses
            // when it writes its result.
            text = text + SpecyficzneKolumny.ColumnOcena + " TEXT" + "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            text += ")";
            return text;
        }

        /// <summary>
        /// TypProtokolu is set before TRECreateTable is called. A false result from TRECreateTable
        /// aborts construction with an exception, so no instance exists without its table.
        /// </summary>
        public ProtocolTableR32(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR32;
            if (TRECreateTable() == false)
            {
                throw new Exception("ProtocolTableR32: Table not exist and can't create.");
            }
        }

        /////////////////////////////////////////////////////////////////
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            // Each of the three values comes from dane when the edit contains it, and otherwise
            // from the stored row. A value stays null when it is missing or does not parse as a
            // number. The result is '1' when every available resistance side is at least TAB_RaPV,
            // and '2' when any available side is below it. It is an empty string when TAB_RaPV is
            // missing or both sides are missing.
            decimal? RisPvMinus = null, RisPvPlus = null, Rapv = null;

            // Leading '>' or '<' marks are stripped before parsing, so a stored ">500" is read as
            // 500.
            char[] charsToTrim = { '>', '<' };

            //sprawdź czy można wykonać obliczenia
            if (CanCalculateEvaluate(rowIndex, dane) == false)
                return;

            //jeżeli zmiana dotyczy wartość TAB_RisPVMINUS lub TAB_RisPVPLUS lub TAB_RaPV lub oceny
            if (dane.ContainsKey("TAB_RisPVMINUS") || dane.ContainsKey("TAB_RisPVPLUS") || dane.ContainsKey("TAB_RaPV") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                //jeżeli zmieniono wartość w polu
                if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
                {
                    // An explicitly entered "3" or "4" is kept exactly as entered: the method
                    // returns without computing anything.
                    if (dane[SpecyficzneKolumny.ColumnOcena].ToString() == "3" || dane[SpecyficzneKolumny.ColumnOcena].ToString() == "4")
                    {
                        return;
                    }
                    else if (dane[SpecyficzneKolumny.ColumnOcena].ToString() == "")
                    {
                        // An emptied value is dropped from the edit so that the computed value
                        // below can take its place. Any other entered value, such as "1", falls
                        // through and is always replaced by the computed or empty result.
                        dane.Remove(SpecyficzneKolumny.ColumnOcena);
                    }
                }
                else
                {
                    object ocena;
                    // When the edit does not touch ColumnOcena, a stored "3" or "4" also blocks
                    // the calculation. With rowIndex -1 there is no stored row, so this check is
                    // skipped.
                    if (rowIndex > -1)
                    {
                        ocena = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnOcena);
                        if (ocena != null)
                        {
                            if (ocena.ToString() == "3" || ocena.ToString() == "4")
                            {
                                return;
                            }
                        }
                    }
                }

                // temp is shared by all three parses. Each target is assigned only when its own
                // TryParse succeeds, so a failed parse leaves it null.
                decimal temp;
                if (dane.ContainsKey("TAB_RaPV"))
                {
                    // TAB_RaPV from the edit is parsed as entered. The stored value below first
                    // has its '>'/'<' prefix removed.
                    if (decimal.TryParse(dane["TAB_RaPV"].ToString(), out temp))
                        Rapv = temp;
                }
                else
                {
                    // Without a stored row (rowIndex -1), Rapv stays null, and the code further
                    // down then writes an empty ColumnOcena.
                    if (rowIndex > -1)
                    {
                        object raPV = ValueNeed(rowIndex, "TAB_RaPV");
                        if (decimal.TryParse(raPV.ToString().TrimStart(charsToTrim), out temp))
                            Rapv = temp;
                    }
                }

                // A value in the update takes precedence. If its text is not a number, the side
                // is left null, which excludes it from the rating.
                if (dane.ContainsKey("TAB_RisPVPLUS"))
                {
                    if (decimal.TryParse(dane["TAB_RisPVPLUS"].ToString().TrimStart(charsToTrim), out temp))
                        RisPvPlus = temp;
                }
                else
                {
                    // The IsNullOrEmpty check leaves an empty stored value null without attempting
                    // a parse.
                    object risPVPLUS = ValueNeed(rowIndex, "TAB_RisPVPLUS");
                    if (!string.IsNullOrEmpty(risPVPLUS.ToString()) && decimal.TryParse(risPVPLUS.ToString().TrimStart(charsToTrim), out temp))
                        RisPvPlus = temp;
                }

                // Same handling as the plus side: the update, and a value that is not a number
                // leaves the side null.
                if (dane.ContainsKey("TAB_RisPVMINUS"))
                {
                    if (decimal.TryParse(dane["TAB_RisPVMINUS"].ToString().TrimStart(charsToTrim), out temp))
                        RisPvMinus = temp;

                }
                else
                {
                    // The stored minus-side value is handled the same way: an empty or non-numeric
                    // text leaves RisPvMinus null.
                    object risPVMINUS = ValueNeed(rowIndex, "TAB_RisPVMINUS");
                    if (!string.IsNullOrEmpty(risPVMINUS.ToString()) && decimal.TryParse(risPVMINUS.ToString().TrimStart(charsToTrim), out temp))
                        RisPvMinus = temp;
                }


                char wartOcena;

                // When both sides are present, both must reach TAB_RaPV, and equal values count as
                // reaching it. For example, RisPVPLUS 5, RisPVMINUS 0.5 and RaPV 1 give '2',
                // because 0.5 < 1.
                if (RisPvPlus != null && RisPvMinus != null && Rapv != null)
                {
                    if (RisPvMinus >= Rapv && RisPvPlus >= Rapv)
                        wartOcena = '1';
                    else
                        wartOcena = '2';

                    // Remove before Add replaces any value already in the edit; Add alone would
                    // throw on a duplicate key.
                    dane.Remove(SpecyficzneKolumny.ColumnOcena);
                    dane.Add(SpecyficzneKolumny.ColumnOcena, wartOcena.ToString());
                }
                else if (RisPvMinus != null && Rapv != null)
                {
                    if (RisPvMinus >= Rapv)
                        wartOcena = '1';
                    else
                        wartOcena = '2';

                    dane.Remove(SpecyficzneKolumny.ColumnOcena);
                    dane.Add(SpecyficzneKolumny.ColumnOcena, wartOcena.ToString());
                }
                else if (RisPvPlus != null && Rapv != null)
                {
                    if (RisPvPlus >= Rapv)
                        wartOcena = '1';
                    else
                        wartOcena = '2';

                    dane.Remove(SpecyficzneKolumny.ColumnOcena);
                    dane.Add(SpecyficzneKolumny.ColumnOcena, wartOcena.ToString());
                }
                else
                {
                    // When TAB_RaPV is missing, or both sides are missing, the column is written
                    // as empty, which clears any earlier result for the row.
                    dane.Remove(SpecyficzneKolumny.ColumnOcena);
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "");
                }
            }
        }

        //oblicz kolumny dla wiersza typ TAB_RowTyp=1 (rzecz, wartość)
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Returns early when CanCalculateRow reports false. Any exception from the
                // calculation is logged through Logger.WriteError and not rethrown, so the caller
                // continues with dane as it stood when the exception occurred.
                if (CanCalculateRow(rowIndex, dane) == false)
                    return;

                CalculateOcena(rowIndex, dane);
            }
            catch (Exception e) { Logger.WriteError("TableR32Form.CalculateField:" + e.Message, true); };
        }

        //metoda statyczna wypełniająca tabelę statystyki
        static internal void FillStatisticForFactura(TableAndElements typ, System.Data.DataTable tabela)
        {
            // The first count covers rows of type Rysowanie that have a non-empty TAB_Name and
            // empty TAB_RL1L2, TAB_RL2L3 and TAB_RL3L1. Within those, one phase must have both its
            // PE and its N value while the other phases' PE values are empty. For phase L1 the
            // other N values must be empty as well. The table name is the enum name
            // typ.ToString().
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` =" + ((int)EtapyRys.Rysowanie).ToString() +
                              " AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) " +                 //lokalizacji
                              " AND  ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL)" +                //brak wszystkich wartość POMIAR 3f
                              "  AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL)" +
                              "  AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL))" +
                              " AND (" +
                              "((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL)" +   //POMIAR 1F L1-PE
                                                                                                                                   //brak pozostałych wartość dla drugiego i trzeciego wiersza
                              " AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)" +
                              " AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL))" +

                              " OR ((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL)" +    //POMIAR 2F L2-PE
                                                                                                                                       //brak pozostałych wartość dla pierwszego i trzeciego wiersza
                              " AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL))" +

                              " OR ((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL)" +    //POMIAR 1F L3-PE
                                                                                                                                       //brak pozostałych wartość dla pierwszego i drugiego wiersza
                              " AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)))";

            // Program.protokol.ExecuteScalar returns an object; it is tested for Int64 further
            // down.
            object wynik2f = Program.protokol.ExecuteScalar(cmd);

            // The second count covers titled Rysowanie rows where every value of at least one set
            // is filled: all three phase-to-phase values, or all three PE values, or all three N
            // values.
            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "`  WHERE `TAB_RowTyp` = " + ((int)EtapyRys.Rysowanie).ToString() +
                              " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +              //lokalizacji
                            " AND (" +
                             "((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL) AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL))" +   //POMIAR 3f 
                                                                                                                                                                                          // lub
                            " OR ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL))" +    //POMIAR 1f L-PE 
                                                                                                                                                                                                   // lub
                            " OR ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL) AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";    //POMIAR 1f L-N

            object wynik3f = Program.protokol.ExecuteScalar(cmd);

            // Only Int64 results count. The method returns without output only when both results
            // are Int64 and neither is above zero. When one count is positive, rows are added for
            // both results, zero included. For example, counts 0 and 5 give a header row, then a
            // pomiar1f row with 0, then a pomiar3f row with 5.
            if (wynik2f is Int64 || wynik3f is Int64)
            {
                if ((wynik2f is Int64 && (Int64)wynik2f <= 0) && (wynik3f is Int64 && (Int64)wynik3f <= 0))
                    return;
                else
                {
                    if (tabela == null)
                        tabela = new System.Data.DataTable();

                    // The schema is added only to a table that has no columns, so one table can
                    // collect rows from several calls. A table that already has columns must
                    // contain these five names, or the assignments below throw.
                    if (tabela.Columns.Count == 0)
                    {
                        tabela.Columns.Add("TAB_RowTyp");
                        tabela.Columns.Add("TAB_TableTyp");
                        tabela.Columns.Add("TAB_Name");
                        tabela.Columns.Add("TAB_1");
                        tabela.Columns.Add("TAB_2");
                    }

                    // The header row carries only the row type and the title that
                    // TableAndObjectElements_Title returns for typ.
                    System.Data.DataRow nowyWiersz = tabela.NewRow();
                    nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Naglowek;
                    nowyWiersz["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(nowyWiersz);

                    if (wynik2f is Int64)
                    {
                        nowyWiersz = tabela.NewRow();
                        nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Rysowanie;
                        // TAB_TableTyp joins the enum's integer value with a suffix. For example,
                        // when (int)typ is 7, the first count gets "7.1" and the second "7.2".
                        nowyWiersz["TAB_TableTyp"] = ((int)typ).ToString() + ".1";
                        nowyWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                        nowyWiersz["TAB_1"] = wynik2f;
                        tabela.Rows.Add(nowyWiersz);
                    }

                    if (wynik3f is Int64)
                    {
                        nowyWiersz = tabela.NewRow();
                        nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Rysowanie;
                        nowyWiersz["TAB_TableTyp"] = ((int)typ).ToString() + ".2";
                        nowyWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                        nowyWiersz["TAB_1"] = wynik3f;
                        tabela.Rows.Add(nowyWiersz);
                    }
                }
            }
        }

        //metoda statyczna wypełniająca tabelę statystyki
        static internal void FillStatisticProtocol(TableAndElements typ, System.Data.DataTable tabela)
        {
            // Gives the same two measurement counts as FillStatisticForFactura. It then adds
            // counts by ColumnOcena value, a count of rows with ColumnUwagi, and a count of
            // objects. Each count becomes a row whose kind is marked by TAB_InfoTyp, and only
            // counts above zero are added. The column names for the later queries come from
            // SpecificColumnNameClass for typ.
            SpecificColumnNameClass ocena = new SpecificColumnNameClass(typ);


            SQLiteCommand cmd = new SQLiteCommand();

            if (tabela == null)
                tabela = new System.Data.DataTable();

            // The schema, which here includes TAB_InfoTyp, is added only to an empty table, so
            // rows from several types can accumulate in one table.
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }

            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` =" + ((int)EtapyRys.Rysowanie).ToString() +
                              " AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) " +                 //lokalizacji
                              " AND  ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL)" +                //brak wszystkich wartość POMIAR 3f
                              "  AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL)" +
                              "  AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL))" +
                              " AND (" +
                              "((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL)" +   //POMIAR 1F L1-PE
                                                                                                                                   //brak pozostałych wartość dla drugiego i trzeciego wiersza
                              " AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)" +
                              " AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL))" +

                              " OR ((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL)" +    //POMIAR 2F L2-PE
                                                                                                                                       //brak pozostałych wartość dla pierwszego i trzeciego wiersza
                              " AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL))" +

                              " OR ((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL)" +    //POMIAR 1F L3-PE
                                                                                                                                       //brak pozostałych wartość dla pierwszego i drugiego wiersza
                              " AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)))";

            object wynik2f = Program.protokol.ExecuteScalar(cmd);

            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "`  WHERE `TAB_RowTyp` = " + ((int)EtapyRys.Rysowanie).ToString() +
                              " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +              //lokalizacji
                            " AND (" +
                             "((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL) AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL))" +      //POMIAR 3f 
                                                                                                                                                                                             // lub
                            " OR ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL))" +    //POMIAR 1f L-PE
                                                                                                                                                                                                     // lub
                            " OR ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL) AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";       //POMIAR 1f L-N

            object wynik3f = Program.protokol.ExecuteScalar(cmd);

            // When at least one result is Int64 but none is above zero, the method returns here,
            // and the ColumnOcena, ColumnUwagi and object counts are skipped too. When neither
            // result is Int64, execution continues to those counts without a header.
            if (wynik2f is Int64 || wynik3f is Int64)
            {
                if ((wynik2f is Int64 && (Int64)wynik2f > 0) || (wynik3f is Int64 && (Int64)wynik3f > 0))
                {
                    System.Data.DataRow nowyWiersz = tabela.NewRow();
                    nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Naglowek;
                    nowyWiersz["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(nowyWiersz);
                }
                else
                    return;

                if (wynik2f is Int64 && (Int64)wynik2f > 0)
                {
                    System.Data.DataRow nowyWiersz = tabela.NewRow();
                    nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Rysowanie;
                    // TAB_TableTyp holds the bare type number, and the kind of count goes into
                    // TAB_InfoTyp: 7 for the first query, 8 for the second.
                    nowyWiersz["TAB_TableTyp"] = ((int)typ).ToString();
                    nowyWiersz["TAB_InfoTyp"] = 7;
                    nowyWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    nowyWiersz["TAB_1"] = wynik2f;
                    tabela.Rows.Add(nowyWiersz);
                }

                if (wynik3f is Int64 && (Int64)wynik3f > 0)
                {
                    System.Data.DataRow nowyWiersz = tabela.NewRow();
                    nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Rysowanie;
                    nowyWiersz["TAB_TableTyp"] = ((int)typ).ToString();
                    nowyWiersz["TAB_InfoTyp"] = 8;
                    nowyWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    nowyWiersz["TAB_1"] = wynik3f;
                    tabela.Rows.Add(nowyWiersz);
                }
            }

            // The ColumnOcena counts run only when the type defines that column. They cover titled
            // Rysowanie rows with value 1 (TAB_InfoTyp 2), value 2 (TAB_InfoTyp 3), or 0, empty or
            // NULL (TAB_InfoTyp 4). Any other value, such as 3 or 4, is in none of these counts.
            if (ocena.ColumnOcena != null)
            {
                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + ocena.ColumnNameRowTyp + "` = " + ((int)EtapyRys.Rysowanie).ToString() + " AND `" + ocena.ColumnTitleText + "`<>'' AND `" + ocena.ColumnTitleText + "` IS NOT NULL AND `" + ocena.ColumnOcena + "`=1 ";

                // wynik3f is reused to hold the result of each further count.
                wynik3f = Program.protokol.ExecuteScalar(cmd);

                if (wynik3f is Int64 && (Int64)wynik3f > 0)
                {
                    System.Data.DataRow nowyWiersz = tabela.NewRow();
                    nowyWiersz = tabela.NewRow();
                    nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Rysowanie;
                    nowyWiersz["TAB_TableTyp"] = (int)typ;
                    nowyWiersz["TAB_InfoTyp"] = 2;
                    nowyWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    nowyWiersz["TAB_1"] = wynik3f;
                    tabela.Rows.Add(nowyWiersz);
                }

                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + ocena.ColumnNameRowTyp + "` = " + ((int)EtapyRys.Rysowanie).ToString() + " AND `" + ocena.ColumnTitleText + "`<>'' AND `" + ocena.ColumnTitleText + "` IS NOT NULL AND `" + ocena.ColumnOcena + "`=2 ";

                wynik3f = Program.protokol.ExecuteScalar(cmd);

                if (wynik3f is Int64 && (Int64)wynik3f > 0)
                {
                    System.Data.DataRow nowyWiersz = tabela.NewRow();
                    nowyWiersz = tabela.NewRow();
                    nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Rysowanie;
                    nowyWiersz["TAB_TableTyp"] = (int)typ;
                    nowyWiersz["TAB_InfoTyp"] = 3;
                    nowyWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                    nowyWiersz["TAB_1"] = wynik3f;
                    tabela.Rows.Add(nowyWiersz);
                }

                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + ocena.ColumnNameRowTyp + "` = " + ((int)EtapyRys.Rysowanie).ToString() + " AND `" + ocena.ColumnTitleText + "`<>'' AND `" + ocena.ColumnTitleText + "` IS NOT NULL AND (`" + ocena.ColumnOcena + "`=0 OR `" + ocena.ColumnOcena + "`=''OR `" + ocena.ColumnOcena + "` IS NULL)";

                wynik3f = Program.protokol.ExecuteScalar(cmd);

                if (wynik3f is Int64 && (Int64)wynik3f > 0)
                {
                    System.Data.DataRow nowyWiersz = tabela.NewRow();
                    nowyWiersz = tabela.NewRow();
                    nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Rysowanie;
                    nowyWiersz["TAB_TableTyp"] = (int)typ;
                    nowyWiersz["TAB_InfoTyp"] = 4;
                    nowyWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    nowyWiersz["TAB_1"] = wynik3f;
                    tabela.Rows.Add(nowyWiersz);
                }

            }

            // Counts titled Rysowanie rows with a non-empty ColumnUwagi (TAB_InfoTyp 5); this runs
            // whether or not ColumnOcena is defined.
            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + ocena.ColumnNameRowTyp + "` = " + ((int)EtapyRys.Rysowanie).ToString() + " AND `" + ocena.ColumnTitleText + "`<>'' AND `" + ocena.ColumnTitleText + "` IS NOT NULL AND `" + ocena.ColumnUwagi + "`<>'' AND `" + ocena.ColumnUwagi + "` IS NOT NULL";

            wynik3f = Program.protokol.ExecuteScalar(cmd);

            if (wynik3f is Int64 && (Int64)wynik3f > 0)
            {
                System.Data.DataRow nowyWiersz = tabela.NewRow();
                nowyWiersz = tabela.NewRow();
                nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Rysowanie;
                nowyWiersz["TAB_TableTyp"] = (int)typ;
                nowyWiersz["TAB_InfoTyp"] = 5;
                nowyWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                nowyWiersz["TAB_1"] = wynik3f;
                tabela.Rows.Add(nowyWiersz);
            }

            //Obiekty
            bool obiektyZDrzewa = false;
            bool obiektyZTabeli = false;
            // Holds the total from the enabled object sources; it reaches the output only if it
            // ends above zero.
            Int64 ileObiektów = 0;

            // Chooses the object sources. With the automatic setting on, the tree is used when it
            // holds more than one element, and the table's header rows are used otherwise. With it
            // off, each source follows its own setting, so both may be on, and their counts are
            // then added together.
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList == true)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)//ponieważ zawsze będzie dodany pierwszy obiekt główny do listy
                    obiektyZDrzewa = true;
                else
                    obiektyZTabeli = true;
            }
            else
            {
                obiektyZDrzewa = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                obiektyZTabeli = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }

            if (obiektyZDrzewa == true)
            {
                // Tree objects are counted as distinct ColumnTreeID values among titled Rysowanie
                // rows.
                cmd.CommandText = "SELECT COUNT(DISTINCT `" + ocena.ColumnTreeID + "`) FROM `" + typ.ToString() + "` WHERE `" + ocena.ColumnNameRowTyp + "` = " + ((int)EtapyRys.Rysowanie).ToString() + " AND (`" + ocena.ColumnTitleText + "`<>''  AND `" + ocena.ColumnTitleText + "` IS NOT NULL)";

                wynik3f = Program.protokol.ExecuteScalar(cmd);

                if (wynik3f is Int64 && (Int64)wynik3f > 0)
                {
                    ileObiektów = ileObiektów + (Int64)wynik3f;
                }
            }

            if (obiektyZTabeli == true)
            {
                // Table objects are counted as rows of type Naglowek. For example, with both
                // sources on, 3 distinct tree IDs plus 2 header rows give 5.
                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + ocena.ColumnNameRowTyp + "` = " + ((int)EtapyRys.Naglowek).ToString();

                wynik3f = Program.protokol.ExecuteScalar(cmd);

                if (wynik3f is Int64 && (Int64)wynik3f > 0)
                {
                    ileObiektów = ileObiektów + (Int64)wynik3f;
                }
            }

            // The object row is added with TAB_InfoTyp 6 only for a total above zero.
            if (ileObiektów > 0)
            {
                System.Data.DataRow nowyWiersz = tabela.NewRow();
                nowyWiersz = tabela.NewRow();
                nowyWiersz["TAB_RowTyp"] = (int)EtapyRys.Rysowanie;
                nowyWiersz["TAB_TableTyp"] = (int)typ;
                nowyWiersz["TAB_InfoTyp"] = 6;
                nowyWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                nowyWiersz["TAB_1"] = ileObiektów;
                tabela.Rows.Add(nowyWiersz);
            }
        }

        //ustaw grupę dla wybranych pól, które razem tworzą 1 zwartość
        protected override void SetGroupField()
        {
            // The base groups are set up first. The four fuse columns are then registered as one
            // ';'-separated string, which the fuse methods below read as groupFuseField[0].
            base.SetGroupField();
            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIn;TAB_FuseSetup");
        }

        //sprawdź czy pobrany bezpiecznik zawiera zmienicznik do zapisania do grupy
        internal override taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            // Returns taValue_NaN unless the column belongs to the fuse group. The lookup appends
            // ';', so "TAB_FuseIn" matches "TAB_FuseIn;". TAB_FuseSetup is last in the string and
            // has no trailing ';', so it does not match.
            taValueEnum result = taValueEnum.taValue_NaN;

            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                // A null TAB_Ta gives taValue_NaN. Otherwise the value goes through
                // Convert.ToInt32 and is cast to taValueEnum, and a text that is not an integer
                // makes Convert.ToInt32 throw a FormatException.
                object tAValue = ValueNeed(rowIndex, "TAB_Ta");

                if (tAValue == null)
                    return taValueEnum.taValue_NaN;

                result = (taValueEnum)Convert.ToInt32(tAValue);
            }

            return result;
        }

        //wypełnia tablę pola danych bezpiecznika
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            // Fills a fresh dictionary from the fuse and saves it to the row through
            // UpdateDataRow. The undo label replaces %1% with the fuse's name, characteristic and
            // rated current, joined by spaces. For example, name X, characteristic C and In 16
            // give "X C 16".
            Dictionary<string, object> dane = new Dictionary<string, object>();

            InsertFuseIntoField(columnName, bezpiecznik, dane);

            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }

        //umieszczenie bezpiecznika w odpowiednich kolumnach i zwrócenie czy udało się
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null)
                dane = new Dictionary<string, object>();

            // For a column in the fuse group, all four fuse columns are written together. Remove
            // then Add overwrites any key already present, and TAB_FuseSetup stores the FuseType
            // as a long. For any other column it returns false and leaves dane unchanged.
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIn");
                dane.Add("TAB_FuseIn", bezpiecznik.In);
                dane.Remove("TAB_FuseSetup");
                dane.Add("TAB_FuseSetup", (long)bezpiecznik.Typ);
                return true;
            }
            return false;
        }

        //spodbierz bezpiecznik z podanego wiersza
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, taValueEnum newTa)
        {
            // Rebuilds a Fuse from the row's four fuse columns when columnName occurs in the group
            // string. Here the check is a plain substring test, without the ';' the other fuse
            // methods append. For any other column it returns null.
            Fuse result = null;
            if (groupFuseField[0].Contains(columnName))
            {
                result = new Fuse();
                result.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                result.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                // TryParse leaves In at 0 when TAB_FuseIn is not a number. Idn gets the same
                // value, and ta gets the caller's newTa.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out result.In);
                result.Idn = result.In;
                result.ta = newTa;
                if (string.IsNullOrEmpty(result.Name) == true && string.IsNullOrEmpty(result.Characteristic) == true)
                {
                    result.Typ = FuseType.NaN;
                }
                try
                {
                    // Typ is read from TAB_FuseSetup, where InsertFuseIntoField stores it as a
                    // long. A text that does not parse as a long gives setup 0 and so (FuseType)0.
                    long setup = 0;
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out setup);
                    result.Typ = (FuseType)setup;
                }
                catch (Exception) { }
            }

            return result;
        }
    }
}
