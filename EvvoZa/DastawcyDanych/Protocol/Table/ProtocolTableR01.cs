/*
 * Manages one kind of measurement table: it defines the table's SQL columns, seeds new rows with a
 * default TAB_Uo, and derives computed cells when a row is edited. CalculateField runs a fixed
 * chain. CalculateFuse fills the fuse Ia from a changed Ta, CalculateZa turns Ia, Ko and a chosen
 * voltage into Za, CalculateIk divides Uo by Zs, and CalculateOcena compares Zs with Za and Ud
 * with Ul. Each step reads edited values from the shared dane dictionary first and falls back to
 * the stored row, so later steps see earlier results. The fuse helpers move data between Fuse
 * objects and the fuse column group registered in SetGroupField, and ParseEsonelPair rewrites
 * measure-type strings into display labels.
 */
using EvvoZa.DastawcyDanych.BazaDanych;
using static EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    internal class ProtocolTableR01 : ProtocolTableBase
    {
        /// <summary>
        /// When set, CalculateZa uses TAB_Un instead of TAB_Uo as the voltage for overcurrent
        /// fuses. RCD fuses always use TAB_Ul.
        /// </summary>
        internal bool useUn;
        /// <summary>
        /// Default TAB_Uo written into rows created by the GenerateDefaultData... overrides.
        /// </summary>
        internal decimal UoValue;

        /// <summary>
        /// Maps measure-type codes to display labels, applied after ParseEsonelPair strips suffixes
        /// or prefixes. A code with no entry is kept as stripped.
        /// </summary>
        private static readonly Dictionary<string, string> translatePair = new Dictionary<string, string>
        {
            { "L1N", "L1-N" },
            { "L2N", "L2-N" },
            { "L3N", "L3-N" },
            { "L1Pe", "L1-PE" },
            { "L2Pe", "L2-PE" },
            { "L3Pe", "L3-PE" },
            { "L1L2", "L1-L2" },
            { "L1L3", "L1-L3" },
            { "L2L3", "L2-L3" },
            { "Aev100L1", "L1" },
            { "Aev100L1L2", "L1-L2" },
            { "Aev100L1L3", "L1-L3" },
            { "Aev100L1LN", "L1-LN" },
            { "Aev100L1N", "L1-N" },
            { "Aev100L1Pe", "L1-PE" },
            { "Aev100L1PeRcd", "L1-PE RCD" },
            { "Aev100L2", "L2" },
            { "Aev100L2L3", "L2-L3" },
            { "Aev100L2N", "L2-N" },
            { "Aev100L2Pe", "L2-PE" },
            { "Aev100L2PeRcd", "L2-PE RCD" },
            { "Aev100L3", "L3" },
            { "Aev100L3N", "L3-N" },
            { "Aev100L3Pe", "L3-PE" },
            { "Aev100L3PeRcd", "L3-PE RCD" },
            { "Aev100NPe", "N-PE" },
            { "Aev100Pe", "PE" },
            { "Aev100Ps", "AEV-100 Ps" },
            { "Aev100Re", "AEV-100 Re" }
        };

        /// <summary>
        /// Hides the base member with new. It lists the measured and result columns, including the
        /// evaluation and remarks columns resolved for TableR01.
        /// </summary>
        internal static new string[] columnToClear()
        {
            SpecificColumnNameClass specColName = new SpecificColumnNameClass(TableAndElements.TableR01);
            return new string[] { "TAB_Zs", "TAB_Ud", "TAB_Ik", "TAB_Pom", specColName.ColumnOcena, specColName.ColumnUwagi };
        }

        /// <summary>
        /// Extends the base CREATE statement, which is left with its column list open, and closes
        /// it with ")". Every added column is TEXT, so numeric cells come back as strings, and the
        /// calculators parse them with TryParse.
        /// </summary>
        protected override string createString()
        {
            string sql = base.createString();

            sql = sql + ",TAB_FuseName TEXT,TAB_FuseType TEXT,TAB_FuseIn TEXT,TAB_FuseIa TEXT,TAB_FuseSetup TEXT,TAB_TypSieci TEXT,TAB_Zs TEXT,TAB_Ko TEXT,TAB_Za TEXT,TAB_Ik TEXT,TAB_Ta TEXT,TAB_Ud TEXT,TAB_Ul TEXT,TAB_Un TEXT,TAB_Uo TEXT,TAB_U TEXT,TAB_Pom TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            sql += ")";
            return sql;
        }

        /// <summary>
        /// Either the table exists after construction or the constructor throws.
        /// </summary>
        public ProtocolTableR01(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR01;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR01: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Uses a caller-supplied TAB_Uo when present; otherwise it inserts UoValue. A null
        /// dictionary is replaced, so callers may pass none.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            if (startDictionary == null)
            {
                startDictionary = new Dictionary<string, object>();
            }

            if (!startDictionary.ContainsKey("TAB_Uo"))
            {
                startDictionary.Add("TAB_Uo", UoValue);
            }
            return base.GenerateDefaultDataToNewRowOnEnd(count, startDictionary);
        }

        /// <summary>
        /// Uses Add without a null or key check, so polaOgolne must be non-null and must not
        /// already hold TAB_Uo.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            polaOgolne.Add("TAB_Uo", UoValue);

            return base.GenerateDefaultDataToNewDataRowAfter(currentRowIndex, count, polaOgolne);
        }

        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count);
        }

        /// <summary>
        /// Accepts a null dictionary, but TAB_Uo must not already be present, because Add is used.
        /// </summary>
        internal override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            if (polaOgolne == null)
            {
                polaOgolne = new Dictionary<string, object>();
            }

            polaOgolne.Add("TAB_Uo", UoValue);

            return base.GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, polaOgolne);
        }

        /// <summary>
        /// Only the first key found is rewritten, in the order ZLoop, Rcont, Riso. Replace removes
        /// every occurrence. Example: a ZLoop value "Aev100L1PeRcd" loses "Rcd", becomes
        /// "Aev100L1Pe" and maps to "L1-PE". An Rcont value "Aev100L1Pe" loses "Aev100", becomes
        /// "L1Pe" and also maps to "L1-PE". So the Aev100 keys in translatePair only match ZLoop or
        /// Riso values.
        /// </summary>
        public static void ParseEsonelPair(Dictionary<string, string> data)
        {
            string key = null;
            string value = null;

            if (data.TryGetValue("EvseZLoopMeasureType", out string val))
            {
                key = "EvseZLoopMeasureType";
                value = val.Replace("Out", "").Replace("Rcd", "");
            }
            else if (data.TryGetValue("EvseRcontMeasureType", out val))
            {
                key = "EvseRcontMeasureType";
                value = val.Replace("Aev100", "");
            }
            else if (data.TryGetValue("EvseRisoMeasureType", out val))
            {
                key = "EvseRisoMeasureType";
                value = val.Replace("Out", "").Replace("Rcd", "");
            }

            if (key != null)
            {
                data[key] = translatePair.TryGetValue(value, out string newValue) ? newValue : value;
            }
        }

        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            ParseEsonelPair(data);

            // Překlad InterfaceOptions
            if (data.TryGetValue("InterfaceOptions", out var interfaceOptionsValue))
            {
                // The original value doubles as the lookup key and as the fallback, so
                // untranslated options stay unchanged.
                data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", interfaceOptionsValue, interfaceOptionsValue);
            }
        }

        /// <summary>
        /// Runs only when TAB_FuseIa, TAB_Uo or TAB_Ko is in the edit. An edit touching only Ul, Un
        /// or FuseSetup leaves Za as it is.
        /// </summary>
        private void CalculateZa(int rowIndex, Dictionary<string, object> dane)
        {
            object Ia = null;
            object Ux = null;
            object Ko = null;
            if (dane.ContainsKey("TAB_FuseIa") || dane.ContainsKey("TAB_Uo") || dane.ContainsKey("TAB_Ko"))
            {
                decimal parsedValue;

                if (dane.ContainsKey("TAB_FuseIa"))
                {
                    if (decimal.TryParse(dane["TAB_FuseIa"].ToString(), out parsedValue)) Ia = parsedValue;
                }
                else
                {
                    // A negative rowIndex means no stored row to fall back on, so a missing input
                    // blanks Za at L0.
                    if (rowIndex <= -1) goto L0;
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIa").ToString(), out parsedValue)) Ia = parsedValue;
                }
                FuseType setup = FuseType.NaN;

                string field;
                if (dane.ContainsKey("TAB_FuseSetup"))
                {
                    if (int.TryParse(dane["TAB_FuseSetup"].ToString(), out int outint)) setup = (FuseType)outint;
                }
                else
                {
                    if (rowIndex <= -1) goto L0;
                    if (int.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out int outint)) setup = (FuseType)outint;
                }

                // The fuse type picks the voltage. RCD uses Ul; overcurrent uses Un or Uo
                // depending on useUn. Any other type, including NaN from an unparsable setup,
                // blanks Za.
                if (setup == FuseType.RCD)
                {
                    field = "TAB_Ul";
                }
                else if (setup == FuseType.Przetezeniowy)
                {
                    field = useUn ? "TAB_Un" : "TAB_Uo";
                }
                else goto L0;

                if (dane.ContainsKey(field))
                {
                    if (decimal.TryParse(dane[field].ToString(), out parsedValue)) Ux = parsedValue;
                }
                else
                {
                    if (rowIndex <= -1) goto L0;
                    if (decimal.TryParse(ValueNeed(rowIndex, field).ToString(), out parsedValue)) Ux = parsedValue;
                }

                if (dane.ContainsKey("TAB_Ko"))
                {
                    if (decimal.TryParse(dane["TAB_Ko"].ToString(), out parsedValue)) Ko = parsedValue;
                }
                else
                {
                    if (rowIndex <= -1) goto L0;
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ko").ToString(), out parsedValue)) Ko = parsedValue;
                }

                // Any unparsable input or a zero Ia falls through to L0 and stores an empty
                // string. Example: Uo 230, Ia 100, Ko 1 gives Za = 230 / 100 * 1 = 2.3.
                if (Ia is decimal && (decimal)Ia != 0 && Ko is decimal && Ux is decimal)
                {
                    object wynik = (decimal)Ux / (decimal)Ia * (decimal)Ko;

                    // Remove then Add overwrites a Za that may already be in the edit.
                    dane.Remove("TAB_Za");
                    dane.Add("TAB_Za", (decimal)wynik);
                    return;
                }
            L0:
                dane.Remove("TAB_Za");
                dane.Add("TAB_Za", "");
            }
        }

        /// <summary>
        /// Only an edit to Zs or Uo triggers the calculation. Missing values come from the stored
        /// row unless rowIndex is negative.
        /// </summary>
        private void CalculateIk(int rowIndex, Dictionary<string, object> dane)
        {
            object Uo = null;
            object Zs = null;
            if (dane.ContainsKey("TAB_Zs") || dane.ContainsKey("TAB_Uo"))
            {
                if (dane.ContainsKey("TAB_Uo"))
                {
                    if (decimal.TryParse(dane["TAB_Uo"].ToString(), out decimal outUo)) Uo = outUo;
                }
                else
                {
                    if (rowIndex <= -1) goto L0;
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Uo").ToString(), out decimal outUo)) Uo = outUo;
                }

                if (dane.ContainsKey("TAB_Zs"))
                {
                    if (decimal.TryParse(dane["TAB_Zs"].ToString(), out decimal outZs)) Zs = outZs;
                }
                else
                {
                    if (rowIndex <= -1) goto L0;
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Zs").ToString(), out decimal outZs)) Zs = outZs;
                }

                // Example: Uo 230 and Zs 0.5 give Ik 460. A zero or unparsable Zs stores an empty
                // Ik.
                if (Zs is decimal && (decimal)Zs != 0 && Uo is decimal)
                {
                    object wynik = (decimal)Uo / (decimal)Zs;

                    dane.Remove("TAB_Ik");
                    dane.Add("TAB_Ik", (decimal)wynik);
                    return;
                }

            L0:
                dane.Remove("TAB_Ik");
                dane.Add("TAB_Ik", "");
            }
        }

        /// <summary>
        /// CanCalculateEvaluate can veto the whole evaluation. Unlike the other calculators, a
        /// negative rowIndex does not abort; unavailable values just stay null.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object Za = null;
            object Zs = null;
            object Ud = null;
            object Ul = null;

            if (!CanCalculateEvaluate(rowIndex, dane)) return;

            if (dane.ContainsKey("TAB_Zs") || dane.ContainsKey("TAB_Za") || dane.ContainsKey("TAB_Ul") || dane.ContainsKey("TAB_Ud") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                // After CalculateZa, dane usually holds a fresh Za. If that Za is "", parsing
                // fails and Za stays null instead of falling back to the stored row.
                if (dane.ContainsKey("TAB_Za"))
                {
                    if (decimal.TryParse(dane["TAB_Za"].ToString(), out decimal outZa)) Za = outZa;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Za").ToString(), out decimal outZa)) Za = outZa;
                }

                if (dane.ContainsKey("TAB_Zs"))
                {
                    if (decimal.TryParse(dane["TAB_Zs"].ToString(), out decimal outZs)) Zs = outZs;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Zs").ToString(), out decimal outZs)) Zs = outZs;
                }

                if (dane.ContainsKey("TAB_Ul"))
                {
                    if (decimal.TryParse(dane["TAB_Ul"].ToString(), out decimal outNapiecie)) Ul = outNapiecie;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ul").ToString(), out decimal outNapiecie)) Ul = outNapiecie;
                }

                if (dane.ContainsKey("TAB_Ud"))
                {
                    if (decimal.TryParse(dane["TAB_Ud"].ToString(), out decimal outNapiecie)) Ud = outNapiecie;
                }
                else if (rowIndex > -1)
                {
                    if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ud").ToString(), out decimal outNapiecie)) Ud = outNapiecie;
                }


                // '0' means the pair was not comparable, '1' means the measured value is within
                // its limit, and '2' means it exceeds it.
                char zs = '0';
                char ul = '0';

                if (Za is decimal && Zs is decimal)
                {
                    if ((decimal)Zs <= (decimal)Za) zs = '1';
                    else zs = '2';
                }

                if (Ul is decimal && Ud is decimal)
                {
                    if ((decimal)Ud <= (decimal)Ul) ul = '1';
                    else ul = '2';
                }

                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // A pass on either pair wins. Example: Zs 0.8 against Za 2.3 gives '1', and Ud 60
                // against Ul 50 gives '2', so the result is "1". "0" is stored only when neither
                // pair had both values.
                if (ul == '1' || zs == '1') dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                else if (ul == '2' || zs == '2') dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                else dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
            }
        }

        /// <summary>
        /// Runs only when Ta was edited without an explicit Ia. It derives Ia from the stored fuse
        /// with the new Ta, and the TAB_FuseIa it adds then triggers CalculateZa.
        /// </summary>
        private void CalculateFuse(int rowIndex, Dictionary<string, object> dane)
        {
            if (dane.ContainsKey("TAB_Ta") && !dane.ContainsKey("TAB_FuseIa"))
            {
                taValueEnum newTa = taValueEnum.taValue_NaN;
                if (decimal.TryParse(dane["TAB_Ta"].ToString(), out decimal uchyb))
                {
                    EnumPrefix prefix = columnOptions["TAB_Ta"].prefix;
                    // Converts the base-unit time to milli, e.g. 0.4 becomes 400. Convert.ToInt32
                    // rounds, and only values that are defined taValueEnum members are accepted.
                    uchyb = BraroraUnit.ConvertFromTo(uchyb, EnumPrefix.NaN, EnumPrefix.m);
                    if (Enum.IsDefined(typeof(taValueEnum), Convert.ToInt32(uchyb)))
                    {
                        newTa = (taValueEnum)Convert.ToInt32(uchyb);
                    }
                    else
                    {
                        newTa = taValueEnum.taValue_NaN;
                    }
                }
                if (newTa == taValueEnum.taValue_NaN)
                {
                    dane.Add("TAB_FuseIa", "");
                    return;
                }

                Fuse bezpiecznik = GetFuseFromGroup("TAB_FuseName", rowIndex, newTa);
                // An unidentified fuse or an undefined Ta stores an empty Ia instead of a stale
                // one.
                if (bezpiecznik.Typ == FuseType.NaN)
                {
                    dane.Add("TAB_FuseIa", "");
                    return;
                }
                dane.Add("TAB_FuseIa", bezpiecznik.Ia);
            }
        }

        /// <summary>
        /// Seeding dane with the stored Ia makes CalculateZa's trigger fire for every row. Ik is
        /// not recomputed here. The dictionary is reused, so it must be cleared after each row's
        /// update.
        /// </summary>
        internal void RecalculateAllFields()
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            for (int row = 0; row < RowCount; row++)
            {
                dane.Add("TAB_FuseIa", ValueNeed(row, "TAB_FuseIa"));
                CalculateZa(row, dane);
                CalculateOcena(row, dane);

                // Rows are addressed by their TABk_1_ID, parsed as int; a non-numeric id throws
                // out of this loop.
                Program.protokol.TableAndProtocolElements.UpdateRow(
                    TREk_1_ID,
                    TypProtokolu,
                    int.Parse(ValueNeed(row, "TABk_1_ID").ToString()),
                    dane);

                dane.Clear();
            }
        }

        /// <summary>
        /// The order matters because each step reads what the previous one put into dane: fuse,
        /// then Za, then Ik, then Ocena. Exceptions are logged rather than rethrown, so dane may be
        /// left partly updated.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) return;

                CalculateFuse(rowIndex, dane);
                CalculateZa(rowIndex, dane);
                CalculateIk(rowIndex, dane);
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR01Form.CalculateField:" + e.Message, true);
            }
        }

        protected override void SetGroupField()
        {
            base.SetGroupField();

            // Registers the fuse columns as one semicolon-joined string. Membership is tested with
            // Contains on that string.
            groupFuseField.Add("TAB_FuseName;" + "TAB_FuseType;" + "TAB_FuseIn;" + "TAB_FuseIa;" + "TAB_FuseSetup");
        }

        /// <summary>
        /// Returns taValue_NaN unless the column belongs to the fuse group. The stored Ta is scaled
        /// by 1000, e.g. 0.2 becomes 200, and cast without an IsDefined check; an unparsable Ta
        /// yields 0.
        /// </summary>
        internal override bazaFuses.taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            bazaFuses.taValueEnum newTa = bazaFuses.taValueEnum.taValue_NaN;
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                decimal.TryParse(ValueNeed(rowIndex, "TAB_Ta").ToString(), out decimal uchyb);
                object d = Convert.ToInt32(uchyb * 1000).ToString();
                if (d == null) return taValueEnum.taValue_NaN;
                int.TryParse(d.ToString(), out int ia);
                newTa = (taValueEnum)ia;
            }
            return newTa;
        }

        /// <summary>
        /// Writes the fuse columns in one UpdateDataRow call, labelled for undo with the fuse name,
        /// characteristic and In substituted for %1%.
        /// </summary>
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);
            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace(@"%1%", bezpiecznik.Name + @" " + bezpiecznik.Characteristic + @" " + bezpiecznik.In));
        }

        /// <summary>
        /// Returns false and leaves dane untouched when the column is outside the fuse group. Every
        /// fuse column is removed before it is added, so existing edits are overwritten.
        /// </summary>
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                dane.Remove("TAB_FuseName");
                dane.Add("TAB_FuseName", bezpiecznik.Name);
                dane.Remove("TAB_FuseType");
                dane.Add("TAB_FuseType", bezpiecznik.Characteristic);
                dane.Remove("TAB_FuseIn");
                dane.Add("TAB_FuseIn", bezpiecznik.In);
                dane.Remove("TAB_FuseIa");
                // The Ia cell holds the fuse's Ia for overcurrent fuses and its In for RCDs,
                // matching the currents CalculateZa divides by for each setup.
                if (bezpiecznik.Typ == FuseType.Przetezeniowy)
                {
                    dane.Add("TAB_FuseIa", bezpiecznik.Ia);
                }
                else if (bezpiecznik.Typ == FuseType.RCD)
                {
                    dane.Add("TAB_FuseIa", bezpiecznik.In);
                }
                else
                {
                    dane.Add("TAB_FuseIa", "");
                }
                dane.Remove("TAB_FuseSetup");
                dane.Add("TAB_FuseSetup", (long)bezpiecznik.Typ);
                dane.Remove("TAB_Ta");
                // The enum value is treated as milliseconds and parsed into the column's default
                // unit, e.g. 400 becomes "400ms".
                BraroraUnit.ParseToDefaultUnit(((int)bezpiecznik.ta).ToString() + "ms", out double tempValInDefUnit);
                dane.Add("TAB_Ta", tempValInDefUnit);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds a Fuse from the stored row and returns null when the column is not in the
        /// group. A given newTa takes precedence over the stored Ta.
        /// </summary>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, bazaFuses.taValueEnum newTa)
        {
            Fuse newFuse = null;

            if (groupFuseField[0].Contains(columnName))
            {
                newFuse = new Fuse();
                newFuse.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                newFuse.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out newFuse.In);
                // Normalises In from the column's display prefix to base units before it is copied
                // to Idn.
                newFuse.In = BraroraUnit.ConvertFromTo(newFuse.In, columnOptions["TAB_FuseIn"].prefix, EnumPrefix.NaN);
                newFuse.Idn = newFuse.In;
                if (string.IsNullOrEmpty(newFuse.Name) && string.IsNullOrEmpty(newFuse.Characteristic))
                    newFuse.Typ = FuseType.NaN;

                if (newTa == bazaFuses.taValueEnum.taValue_NaN)
                {
                    try
                    {
                        if (ValueNeed(rowIndex, "TAB_Ta") != null && decimal.TryParse(ValueNeed(rowIndex, "TAB_Ta").ToString(), out decimal uchyb))
                        {
                            // Converts the stored base-unit Ta to milli before casting. Any parse
                            // or conversion failure leaves ta as taValue_NaN.
                            decimal tempuchyb = BraroraUnit.ConvertFromTo(uchyb, EnumPrefix.NaN, EnumPrefix.m);
                            newFuse.ta = (bazaFuses.taValueEnum)Convert.ToInt32(tempuchyb);
                        }
                        else newFuse.ta = bazaFuses.taValueEnum.taValue_NaN;
                    }
                    catch (Exception)
                    {
                        newFuse.ta = bazaFuses.taValueEnum.taValue_NaN;
                    }
                }
                else
                    newFuse.ta = newTa;
                // Called only after In, Idn and ta are assigned.
                newFuse.RecalculateIa();
                try
                {
                    // An unparsable setup leaves long2 at 0, so Typ becomes (FuseType)0.
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out long long2);
                    newFuse.Typ = (FuseType)(int)long2;
                }
                catch (Exception)
                {
                }
            }
            return newFuse;
        }
    }
}
