/*
 * Defines the R29 protocol table: its SQLite column layout with fuse fields and ten pair readings
 * from TAB_RL1L2 to TAB_RNPE, the import of device readings into those columns, an evaluation of
 * the readings against TAB_Ra, statistics counts for invoice and protocol summaries, and reading
 * and writing of the fuse column group. Edits arrive as column-to-value dictionaries.
 * CalculateField checks CanCalculateRow and then calls CalculateOcena, which mixes edited values
 * with stored ones read through ValueNeed and writes its result back into the same dictionary. The
 * static statistics methods query the table named after the passed type and append rows to a
 * DataTable shared between calls.
 */
using MathNet.Numerics;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;
using static EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTable;


namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Protocol table for TableAndElements.TableR29. Every column it adds is TEXT, so readings,
    /// TAB_Ra and the evaluation codes are stored as text and parsed back to decimal when they are
    /// compared.
    /// </summary>
    class ProtocolTableR29 : ProtocolTableBase
    {

        /// <summary>
        /// Tablica kolumn wykluczonych przy czyszczeniu wyników pomiarowych tabeli
        /// </summary>
        /// <returns></returns>
        internal static string[] columnToClear()
        {
            // The evaluation and remark column names are not fixed strings here; they are resolved
            // through SpecificColumnNameClass for TableR29.
            SpecificColumnNameClass specyficzna = new SpecificColumnNameClass(TableAndElements.TableR29);

            // Returns the ten pair readings, TAB_Uiso and the resolved evaluation and remark
            // columns. TAB_Ra, the four fuse fields and the three user columns are not in the
            // list.
            return new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL2PE", "TAB_RL3PE", "TAB_RL1N", "TAB_RL2N", "TAB_RL3N", "TAB_RNPE", "TAB_Uiso", specyficzna.ColumnOcena, specyficzna.ColumnUwagi };
        }

        /// <summary>
        /// The base string is left open. Each column is appended as ",name TEXT", and the closing
        /// parenthesis is added last, so any new column must be inserted before that final step.
        /// </summary>
        protected override string createString()
        {
            string nazwyKolumn = base.createString();
            // All readings, including TAB_Ra, are TEXT. This is why CalculateOcena parses them and
            // the statistics queries treat both '' and NULL as missing.
            nazwyKolumn += ",TAB_FuseName TEXT" +
                           ",TAB_FuseType TEXT" +
                           ",TAB_FuseIn TEXT" +
                           ",TAB_FuseSetup TEXT" +
                           ",TAB_RL1L2 TEXT" +
                           ",TAB_RL2L3 TEXT" +
                           ",TAB_RL3L1 TEXT" +
                           ",TAB_RL1PE TEXT" +
                           ",TAB_RL2PE TEXT" +
                           ",TAB_RL3PE TEXT" +
                           ",TAB_RL1N TEXT" +
                           ",TAB_RL2N TEXT" +
                           ",TAB_RL3N TEXT" +
                           ",TAB_RNPE TEXT" +
                           ",TAB_Ra TEXT" +
                           ",TAB_Uiso TEXT" +
                           ",TAB_User1 TEXT" +
                           ",TAB_User2 TEXT" +
                           ",TAB_User3 TEXT" +
                           "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                           "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            nazwyKolumn += ")";
            return nazwyKolumn;
        }


        /// <summary>
        /// TypProtokolu is set before TRECreateTable is called. If that call returns false the
        /// constructor throws, so no instance exists without its table.
        /// </summary>
        public ProtocolTableR29(long TREk_1_ID) : base(TREk_1_ID) {
            TypProtokolu = TableAndElements.TableR29;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR29: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Transform single eTelbetor mesurment to standard inside measurement.
        /// </summary>
        /// <param name="data">Input eTelbetor dictionary.</param>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // The pair name comes from the first of RisoPairName, EvseRisoMeasureType and
            // CableOptions that is present. Because || short-circuits, a later key is read only
            // when the earlier ones are missing.
            if (data.TryGetValue("RisoPairName", out string value) ||
                data.TryGetValue("EvseRisoMeasureType", out value) ||
                data.TryGetValue("CableOptions", out value) 
                )
            {
                // Normalises the name, e.g. "L1/PE" becomes "L1PE" and "L2-N" becomes "L2N". "Out"
                // is removed before ToUpper, so only that exact casing is dropped.
                value = value.Replace("/", null).Replace("-", null).Replace("Out", null).ToUpper();

                // Only the ten predefined names get a copy of RisoOnePair under the normalised
                // name, e.g. data["L1PE"] = data["RisoOnePair"]. RisoOnePair must then be present
                // and the normalised key must not be, because the indexer and Dictionary.Add throw
                // otherwise.
                if (CheckIfPairIsPredefined(value))
                {
                    data.Add(value, data["RisoOnePair"]);
                }

            }
            // The base transformation runs on the dictionary in every case, and it runs after the
            // extra key has been added.
            base.TransformSingleEsonel(data);
        }
        /// <summary>
        /// Exact, case-sensitive match against the ten pair names. Callers must normalise first, as
        /// TransformSingleEsonel does.
        /// </summary>
        public static bool CheckIfPairIsPredefined(string pair)
        {
            switch (pair)
            {
                case "L1L2":
                case "L2L3":
                case "L3L1":
                case "L1PE":
                case "L2PE":
                case "L3PE":
                case "L1N":
                case "L2N":
                case "L3N":
                case "NPE":
                    return true;
                default:
                    return false;
            }
        }
        #region Obliczanie
        /// <summary>
        /// Oblicza wynik oceny pomiarów względem TAB_Ra.
        /// </summary>
        /// <param name="dane">Tablica w postaci column=value,column[,...] . 
        /// W przypadku podania pozycji TAB_Ra obliczona zostanie ocena.</param>
        /// <param name="rowIndex">Numer wiersza</param>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            // Ra stays null when TAB_Ra can neither be read nor parsed.
            object Ra = null;
            // Returns without touching dane when CanCalculateEvaluate rejects the row.
            if (!CanCalculateEvaluate(rowIndex, dane)) { return; }

            // The readings compared with Ra. TAB_Uiso is not among them.
            string[] pomiary = { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL2PE", "TAB_RL3PE", "TAB_RL1N", "TAB_RL2N", "TAB_RL3N", "TAB_RNPE" };

            // The evaluation is recomputed only when the edit touches TAB_Ra, a reading, or the
            // evaluation column itself. Other edits leave the stored evaluation unchanged.
            if (dane.ContainsKey("TAB_Ra") || dane.ContainsKey("TAB_RL1L2") || dane.ContainsKey("TAB_RL2L3") || dane.ContainsKey("TAB_RL3L1")
                                           || dane.ContainsKey("TAB_RL1PE") || dane.ContainsKey("TAB_RL2PE") || dane.ContainsKey("TAB_RL3PE") || dane.ContainsKey("TAB_RL1N")
                                           || dane.ContainsKey("TAB_RL2N") || dane.ContainsKey("TAB_RL3N") || dane.ContainsKey("TAB_RNPE") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                // Codes written: '0' when no reading could be parsed, '1' when every parsed
                // reading is at least Ra, and '2' as soon as one reading is below Ra.
                char ocena = '0';

                // An edited TAB_Ra takes precedence over the stored one. A rowIndex of -1 means
                // there is no stored row, so Ra then comes only from dane.
                if (dane.ContainsKey("TAB_Ra"))
                {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out decimal rc2))
                    {
                        Ra = rc2;
                    }
                }
                else if (rowIndex > -1)
                {
                    object rc = ValueNeed(rowIndex, "TAB_Ra");
                    if (decimal.TryParse(rc.ToString(), out decimal rc2))
                    {
                        Ra = rc2;
                    }
                }

                // Each reading comes from dane if it was edited, otherwise from the stored row.
                // Readings that are missing or do not parse are skipped and do not affect the
                // code.
                for (int i = 0; i < pomiary.Length; i++)
                {
                    object x;
                    if (dane.ContainsKey(pomiary[i]))
                    {
                        string e = dane[pomiary[i]].ToString().Trim();
                        // A leading '>' or '<' is stripped and the number behind it is compared as
                        // is, so ">999" counts as 999. If the rest does not parse, the reading is
                        // skipped.
                        if (e.StartsWith(">") || e.StartsWith("<"))
                        {

                            if (decimal.TryParse(e.TrimStart(new[] { '>', '<' }), out decimal x2))
                            {
                                x = x2;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else if (decimal.TryParse(dane[pomiary[i]].ToString(), out decimal x1))
                        {
                            x = x1;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (rowIndex > -1)
                    {
                        // A stored NULL reading is skipped in the same way as an empty edited one.
                        object rc = ValueNeed(rowIndex, pomiary[i]);
                        if (rc == null) { continue; }

                        // A stored value may already be a decimal; otherwise its text form is
                        // parsed with the same '>'/'<' handling as an edited value.
                        if (rc is decimal)
                        {
                            x = rc;
                        }
                        else
                        {
                            string e = rc.ToString().Trim();
                            if (e.StartsWith(">") || e.StartsWith("<"))
                            {

                                if (decimal.TryParse(e.TrimStart(new[] { '>', '<' }), out decimal x2))
                                {
                                    x = x2;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                rc = ValueNeed(rowIndex, pomiary[i]);
                                if (decimal.TryParse(rc.ToString(), out decimal x1))
                                {
                                    x = x1;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // There is no edited value and no stored row, so the reading is skipped.
                        continue;
                    }

                    // Worked example with Ra = 1: readings 500, ">999" and 0.5 set '1', then '1',
                    // then 0.5 < 1 sets '2' and stops the loop. If Ra was not obtained, unboxing
                    // null here throws; CalculateField's catch logs it and dane gets no new
                    // evaluation.
                    if ((decimal)x < (decimal)Ra)
                    {
                        ocena = '2';
                        break;
                    }
                    ocena = '1';

                }

                // Remove followed by Add overwrites any evaluation already in dane, including one
                // entered by hand, with the computed code.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocena.ToString());

            }
        }


        /// <summary>
        /// Oblicza wyniki dla protokou R29
        /// </summary>
        /// <param name="dane">Tablica w postaci column=value,column[,...]</param>
        /// <param name="rowIndex">Numer wiersza</param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Exceptions from the guard or the evaluation are logged and not rethrown. The caller
            // carries on with dane in whatever state it was left.
            try
            {
                // Rows rejected by CanCalculateRow get no calculation.
                if (!CanCalculateRow(rowIndex, dane)) { return; }

                #region Ocena
                CalculateOcena(rowIndex, dane);
                #endregion Ocena
            }
            catch (Exception ex)
            {
                Logger.WriteError("TableR29Form.CalculateField:" + ex.Message);
            }
        }
        #endregion




        #region Statystyki


        /// <summary>
        /// Counts named measurement rows of the table named after typ in two groups, jedenFaz and
        /// trzyFaze, for the invoice statistics. It appends a title row and one row per count to
        /// tabela.
        /// </summary>
        internal static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // jedenFaz: named measurement rows where TAB_RL1L2, TAB_RL2L3 and TAB_RL3L1 are all
            // empty and one phase's PE and N columns are filled while the other PE columns are
            // empty, e.g. TAB_RL1PE and TAB_RL1N set, TAB_RL2PE and TAB_RL3PE empty. For L1 the
            // other N columns must also be empty; for L2 and L3 they are not checked.
            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` =" + (int)RowTyp.Pomiar + " AND " +
                                                                                    " (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +
                                                                                    " AND " +
                                                                                        " ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL) " +
                                                                                        " AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL) " +
                                                                                        "AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL)) " +
                                                                                    "AND " +
                                                                                        "(((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) AND " +
                                                                                        "(`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL) AND " +
                                                                                        "(`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) AND " +
                                                                                        "(`TAB_RL3N`='' OR `TAB_RL3N` IS NULL)) OR " +
                                                                                        "((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND " +
                                                                                        "(`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)) OR " +
                                                                                        "((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND " +
                                                                                        "(`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)))";

            // The COUNT comes back as long. Any other result type is treated below as having no
            // count.
            object jedenFaz = Program.protokol.ExecuteScalar(cmd);

            // trzyFaze: named measurement rows with all three of TAB_RL1L2/TAB_RL2L3/TAB_RL3L1
            // filled, or all three PE columns filled, or all three N columns filled.
            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                                " WHERE `TAB_RowTyp` = " + (int)RowTyp.Pomiar +
                                " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +
                                " AND (((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL) AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL)) OR ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL)) OR ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL) AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";
            ;

            object trzyFaze = Program.protokol.ExecuteScalar(cmd);


            // A result that is not long is left out. If neither result is long, nothing is added.
            if (jedenFaz is long || trzyFaze is long)
            {
                // Returns early only when both counts are long and not above zero. A zero next to
                // a positive count still gets its own row below, which shows 0.
                if (jedenFaz is long x && x <= 0 && trzyFaze is long z && z <= 0)
                {
                    return;
                }

                //Dodawanie elementv do rejestru
                #region Dodawanie elementv do rejestru
                if (tabela == null)
                {
                    tabela = new DataTable();
                }
                // Columns are created only on an empty table, so successive calls can append to
                // the same tabela with one layout.
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                //Dodawane tytuu tabeli
                DataRow dodajtytul = tabela.NewRow();
                // TAB_RowTyp 2 marks the title row that carries the table title; the count rows
                // below use 1.
                dodajtytul["TAB_RowTyp"] = 2;
                dodajtytul["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(dodajtytul);

                if (jedenFaz is long)
                {
                    dodajtytul = tabela.NewRow();
                    dodajtytul["TAB_RowTyp"] = 1;
                    // TAB_TableTyp is the enum number with a suffix: '.1' for jedenFaz and '.2'
                    // for trzyFaze, e.g. "7.1" and "7.2" for an enum value of 7.
                    dodajtytul["TAB_TableTyp"] = ((int)typ).ToString() + ".1";
                    dodajtytul["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    dodajtytul["TAB_1"] = jedenFaz;
                    tabela.Rows.Add(dodajtytul);
                }
                if (trzyFaze is long)
                {
                    dodajtytul = tabela.NewRow();
                    dodajtytul["TAB_RowTyp"] = 1;
                    dodajtytul["TAB_TableTyp"] = ((int)typ).ToString() + ".2";
                    dodajtytul["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    dodajtytul["TAB_1"] = trzyFaze;
                    tabela.Rows.Add(dodajtytul);
                }
                #endregion
            }
        }

        /// <summary>
        /// Builds the protocol statistics for the table named after typ into tabela. It adds the
        /// two layout counts, the evaluation counts, the remark count and the object count. Each
        /// row is added only when its count is above zero and is tagged with a TAB_InfoTyp code.
        /// </summary>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            // The row type, title, evaluation, remark and tree id columns come from
            // SpecificColumnNameClass for typ. The two layout queries instead use TAB_RowTyp and
            // TAB_Name directly.
            SpecificColumnNameClass specificColumName = new SpecificColumnNameClass(typ);
            SQLiteCommand cmd = new SQLiteCommand();
            if (tabela == null)
            {
                tabela = new DataTable();
            }
            // Columns are created only on an empty table. This layout adds TAB_InfoTyp and drops
            // TAB_2 compared with the invoice statistics.
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }

            // Same jedenFaz and trzyFaze conditions as in FillStatisticForFactura.
            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` =" + (int)RowTyp.Pomiar + " AND " +
                                                                                    " (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +
                                                                                    " AND " +
                                                                                        " ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL) " +
                                                                                        " AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL) " +
                                                                                        "AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL)) " +
                                                                                    "AND " +
                                                                                        "(((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) AND " +
                                                                                        "(`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL) AND " +
                                                                                        "(`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) AND " +
                                                                                        "(`TAB_RL3N`='' OR `TAB_RL3N` IS NULL)) OR " +
                                                                                        "((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND " +
                                                                                        "(`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)) OR " +
                                                                                        "((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL) AND " +
                                                                                        "(`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND " +
                                                                                        "(`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)))";

            object jedenFaz = Program.protokol.ExecuteScalar(cmd);

            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                                " WHERE `TAB_RowTyp` = " + (int)RowTyp.Pomiar +
                                " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)" +
                                " AND (((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL) AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL)) OR ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL)) OR ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL) AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";
            ;

            object trzyFaze = Program.protokol.ExecuteScalar(cmd);

            if (jedenFaz is long || trzyFaze is long)
            {
                // If both counts are long and neither is above zero, the method returns here and
                // skips the evaluation, remark and object counts as well. If neither count is
                // long, it continues to those counts without a title row.
                if ((jedenFaz is long a && a > 0) || (trzyFaze is long b && b > 0)
                    )
                {
                    //Dodawane tytuu tabeli
                    DataRow dodajtytul = tabela.NewRow();
                    dodajtytul["TAB_RowTyp"] = 2;
                    dodajtytul["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(dodajtytul);
                }
                else
                {
                    return;
                }
                if (jedenFaz is long c && c > 0)
                {
                    DataRow dodajWiersz = tabela.NewRow();
                    dodajWiersz["TAB_RowTyp"] = 1;
                    // Unlike the invoice statistics, TAB_TableTyp holds the plain enum number, and
                    // the two counts are distinguished by TAB_InfoTyp 7 and 8.
                    dodajWiersz["TAB_TableTyp"] = ((int)typ).ToString();
                    dodajWiersz["TAB_InfoTyp"] = 7;
                    dodajWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    dodajWiersz["TAB_1"] = jedenFaz;
                    tabela.Rows.Add(dodajWiersz);
                }
                if (trzyFaze is long d && d > 0)
                {
                    DataRow dodajWiersz = tabela.NewRow();
                    dodajWiersz["TAB_RowTyp"] = 1;
                    dodajWiersz["TAB_TableTyp"] = ((int)typ).ToString();
                    dodajWiersz["TAB_InfoTyp"] = 8;
                    dodajWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    dodajWiersz["TAB_1"] = trzyFaze;
                    tabela.Rows.Add(dodajWiersz);
                }
            }
            // Evaluation counts are gathered only when the table defines an evaluation column.
            if (specificColumName.ColumnOcena != null)
            {
                // Counts rows with evaluation 1 as InfoTyp 2. The next two queries count 2 or 4 as
                // InfoTyp 3, and 0, '' or NULL as InfoTyp 4. CalculateOcena writes only '0', '1'
                // and '2'.
                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" +
                                   specificColumName.ColumnNameRowTyp + "` = " + (int)RowTyp.Pomiar + " AND " +
                                   "`" + specificColumName.ColumnTitleText + "`<>'' AND `" + specificColumName.ColumnTitleText + "` IS NOT NULL AND " +
                                   "`" + specificColumName.ColumnOcena + "`=1 ";
                // jedenFaz is reused to hold each later scalar result.
                jedenFaz = Program.protokol.ExecuteScalar(cmd);
                if (jedenFaz is long e && e > 0)
                {
                    DataRow dodajWiersz = tabela.NewRow();
                    dodajWiersz = tabela.NewRow();
                    dodajWiersz["TAB_RowTyp"] = 1;
                    dodajWiersz["TAB_TableTyp"] = (int)typ;
                    dodajWiersz["TAB_InfoTyp"] = 2;
                    dodajWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    dodajWiersz["TAB_1"] = jedenFaz;
                    tabela.Rows.Add(dodajWiersz);
                }

                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" +
                                   specificColumName.ColumnNameRowTyp + "` = " + (int)RowTyp.Pomiar + " AND " +
                                   "`" + specificColumName.ColumnTitleText + "`<>'' AND `" + specificColumName.ColumnTitleText + "` IS NOT NULL AND " +
                                   "(`" + specificColumName.ColumnOcena + "`=2 OR `" + specificColumName.ColumnOcena + "`=4)";
                jedenFaz = Program.protokol.ExecuteScalar(cmd);
                if (jedenFaz is long f && f > 0)
                {
                    DataRow dodajWiersz = tabela.NewRow();
                    dodajWiersz = tabela.NewRow();
                    dodajWiersz["TAB_RowTyp"] = 1;
                    dodajWiersz["TAB_TableTyp"] = (int)typ;
                    dodajWiersz["TAB_InfoTyp"] = 3;
                    dodajWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                    dodajWiersz["TAB_1"] = jedenFaz;
                    tabela.Rows.Add(dodajWiersz);
                }

                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specificColumName.ColumnNameRowTyp + "` = " + (int)RowTyp.Pomiar +
                    " AND `" + specificColumName.ColumnTitleText + "`<>'' AND `" + specificColumName.ColumnTitleText + "` IS NOT NULL AND " +
                    "(`" + specificColumName.ColumnOcena + "`=0 OR `" + specificColumName.ColumnOcena + "`=''OR `" + specificColumName.ColumnOcena + "` IS NULL)";
                jedenFaz = Program.protokol.ExecuteScalar(cmd);
                if (jedenFaz is long g && g > 0)
                {
                    DataRow dodajWiersz = tabela.NewRow();
                    dodajWiersz = tabela.NewRow();
                    dodajWiersz["TAB_RowTyp"] = 1;
                    dodajWiersz["TAB_TableTyp"] = (int)typ;
                    dodajWiersz["TAB_InfoTyp"] = 4;
                    dodajWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    dodajWiersz["TAB_1"] = jedenFaz;
                    tabela.Rows.Add(dodajWiersz);
                }
            }


            // Rows with a non-empty remark are counted as InfoTyp 5, whether or not an evaluation
            // column exists.
            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specificColumName.ColumnNameRowTyp + "` = " + (int)RowTyp.Pomiar +
                                   " AND `" + specificColumName.ColumnTitleText + "`<>'' AND `" + specificColumName.ColumnTitleText + "` IS NOT NULL AND " +
                                   "`" + specificColumName.ColumnUwagi + "`<>'' AND `" + specificColumName.ColumnUwagi + "` IS NOT NULL";
            jedenFaz = Program.protokol.ExecuteScalar(cmd);
            if (jedenFaz is long h && h > 0)
            {
                DataRow dodajWiersz = tabela.NewRow();
                dodajWiersz = tabela.NewRow();
                dodajWiersz["TAB_RowTyp"] = 1;
                dodajWiersz["TAB_TableTyp"] = (int)typ;
                dodajWiersz["TAB_InfoTyp"] = 5;
                dodajWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                dodajWiersz["TAB_1"] = jedenFaz;
                tabela.Rows.Add(dodajWiersz);
            }

            bool obiektyTabela = false, obiektyWiersze = false;
            long obiektyIlosc = 0;

            // With the automatic setting, a tree of more than one element selects counting
            // distinct tree ids, and otherwise object-name rows are counted. Without it, both user
            // flags apply; they may both be on, in which case the two counts are added.
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList == true)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                {
                    obiektyTabela = true;
                }
                else
                {
                    obiektyWiersze = true;
                }
            }
            else
            {
                obiektyTabela = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                obiektyWiersze = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }

            if (obiektyTabela)
            {
                // Distinct tree ids among named measurement rows, e.g. rows under ids 3, 3 and 5
                // count as 2.
                cmd.CommandText = "SELECT COUNT(DISTINCT `" + specificColumName.ColumnTreeID + "`) FROM `" + typ.ToString() + "` WHERE `" + specificColumName.ColumnNameRowTyp +
                                                    "` = " + (int)RowTyp.Pomiar + " AND (`" + specificColumName.ColumnTitleText + "`<>''  AND `" + specificColumName.ColumnTitleText + "` IS NOT NULL)";
                jedenFaz = Program.protokol.ExecuteScalar(cmd);
                if (jedenFaz is long i && i > 0)
                {
                    obiektyIlosc += i;
                }
            }
            if (obiektyWiersze)
            {
                // Counts rows of type NazwaObiektu, with no title condition.
                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specificColumName.ColumnNameRowTyp + "` = " + (int)RowTyp.NazwaObiektu;
                jedenFaz = Program.protokol.ExecuteScalar(cmd);
                if (jedenFaz is long k && k > 0)
                {
                    obiektyIlosc += k;
                }
            }

            // One InfoTyp 6 row holds the sum and is added only if the sum is above zero.
            if (obiektyIlosc > 0)
            {
                DataRow dodajWiersz = tabela.NewRow();
                dodajWiersz = tabela.NewRow();
                dodajWiersz["TAB_RowTyp"] = 1;
                dodajWiersz["TAB_TableTyp"] = (int)typ;
                dodajWiersz["TAB_InfoTyp"] = 6;
                dodajWiersz["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                dodajWiersz["TAB_1"] = obiektyIlosc;
                tabela.Rows.Add(dodajWiersz);
            }
        }

        #endregion



        #region Fuse
        /// <summary>
        /// The four fuse columns form one group stored as a ';'-joined string. GetTaForFuseGroup,
        /// InsertFuseIntoField and GetFuseFromGroup read groupFuseField[0] and expect it to be this
        /// group.
        /// </summary>
        protected override void SetGroupField()
        {
            base.SetGroupField();

            groupFuseField.Add("TAB_FuseName;TAB_FuseType;TAB_FuseIn;TAB_FuseSetup");
        }

        /// <summary>
        /// Read Ta from column for fuse
        /// </summary>
        /// <param name="column"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        internal override taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            taValueEnum Ta = taValueEnum.taValue_NaN;
            // The column name is matched with a trailing ';'. TAB_FuseName, TAB_FuseType and
            // TAB_FuseIn match; TAB_FuseSetup, last in the group string, does not. Any column that
            // does not match yields taValue_NaN.
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                object TaO = ValueNeed(rowIndex, "TAB_Ta");

                if (TaO == null)
                {
                    return taValueEnum.taValue_NaN;
                }
                // A stored TAB_Ta is converted to int and cast to taValueEnum. A null value
                // returns taValue_NaN.
                Ta = (taValueEnum)Convert.ToInt32(TaO);
            }
            return Ta;
        }

        /// <summary>
        /// Wstaw bezpiecznik do pla
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="zmianyWiersza"></param>
        /// <returns></returns>
        internal override void InsertFuseIntoField(string columnName, BazaDanych.Fuse bezpiecznik, int rowIndex)
        {
            // Collects the changes through the dictionary overload, then applies them to the row
            // with an undo label in which %1% is replaced by the fuse's name, characteristic and
            // In. If the column is outside the group, UpdateDataRow still receives the empty
            // dictionary.
            Dictionary<string, object> zmianyWiersza = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, zmianyWiersza);
            UpdateDataRow(rowIndex, zmianyWiersza, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In));
            return;
        }

        /// <summary>
        /// Wstaw bezpiecznik do pla
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="zmianyWiersza"></param>
        /// <returns></returns>
        internal override bool InsertFuseIntoField(string columnName, BazaDanych.Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null) { dane = new Dictionary<string, object>(); }
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                // Each fuse field is removed before it is added, so an existing entry in dane is
                // overwritten rather than making Add throw.
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIn");
                dane.Add("TAB_FuseIn", bezpiecznik.In);
                dane.Remove("TAB_FuseSetup");
                // TAB_FuseSetup stores the FuseType as a long through its int value, and
                // GetFuseFromGroup reads it back the same way.
                dane.Add("TAB_FuseSetup", (long)(int)bezpiecznik.Typ);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Get a fuse from groupFusFiled structure.
        /// </summary>
        /// <returns></returns>
        internal override BazaDanych.Fuse GetFuseFromGroup(string columnName, int rowIndex, taValueEnum newTa)
        {

            BazaDanych.Fuse fuse = null;
            // Here the name is matched without ';', so all four fuse columns are accepted. Any
            // other column returns null.
            if (groupFuseField[0].Contains(columnName))
            {
                fuse = new BazaDanych.Fuse();
                fuse.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                fuse.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                // A TAB_FuseIn that does not parse leaves In at 0. Idn is set to the same value.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out fuse.In);
                fuse.Idn = fuse.In;
                // ta is not read from the row; it comes from the caller's newTa.
                fuse.ta = newTa;
                if (string.IsNullOrEmpty(fuse.Name) && string.IsNullOrEmpty(fuse.Characteristic))
                {
                    fuse.Typ = BazaDanych.FuseType.NaN;
                }

                try
                {
                    // Typ is set from TAB_FuseSetup. A value that does not parse gives 0, cast to
                    // FuseType.
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out long x);
                    fuse.Typ = (BazaDanych.FuseType)x;
                }
                catch (Exception)
                {


                }


            }

            return fuse;
        }
        #endregion
    }
}
