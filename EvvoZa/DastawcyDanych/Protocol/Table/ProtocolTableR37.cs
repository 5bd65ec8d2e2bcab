/*
 * Converts RCD measurement records into the TableR37 protocol column layout, then fills in limits
 * and pass/fail rates for each row. TransformSingleEsonel turns one raw measurement dictionary
 * into column-keyed entries. CalculateField runs when row values change: CalculateLimits rebuilds
 * the per-line limit and rate cells through CalculateLimitsAndEvaluate, LimitsForTa and
 * CalculatePartScore, and CalculateOcena then reduces those rates to one overall grade. The
 * fuse-group overrides copy RCD fuse name, type and rated current between a Fuse object and the
 * row. UpdateTo_2 is a schema step that recodes stored TAB_Type text as numbers.
 */
using MathNet.Numerics;
using Newtonsoft.Json.Linq;
using EvvoZa.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using static EvvoZa.DastawcyDanych.Protocol.Table.ProtocolTableR37;
namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Protocol table for RCD tests; rows can hold several measurements in one cell as
    /// '\n'-separated lines, and every calculation below walks those lines by index.
    /// </summary>
    internal class ProtocolTableR37 : ProtocolTableBase
    {
        /// <summary>
        /// Recodes TAB_Type inside one SQLite transaction: BEGIN, UPDATE, COMMIT are chained, and
        /// any step returning false or throwing falls through to ROLLBACK and a false result. Only
        /// a successful COMMIT returns true.
        /// </summary>
        internal static bool UpdateTo_2()
        {
            System.Data.SQLite.SQLiteCommand newCommand = new System.Data.SQLite.SQLiteCommand();
            try
            {
                newCommand.CommandText =
                    $"BEGIN TRANSACTION;";

                if (Program.protokol.ExecuteNonQuery(newCommand))
                {
                    // A new command object is used for each statement rather than reusing the
                    // previous one.
                    newCommand = new System.Data.SQLite.SQLiteCommand();
                    // Case-insensitive recode: '[S]' becomes '1', '[K]' and '[G]' become '2', and
                    // anything else, including '[]', becomes '0'. These numbers match the
                    // FuseDeley values S=1 and G=2 that CalculateLimits later reads back with
                    // Enum.TryParse.
                    newCommand.CommandText =
                     $"UPDATE TableR37 SET TAB_Type = " +
                     $"CASE WHEN LOWER(TAB_Type) = '[s]' THEN '1' WHEN LOWER(TAB_Type) = '[k]' THEN '2' WHEN LOWER(TAB_Type) = '[g]' THEN '2' ELSE '0' END;";

                    if (Program.protokol.ExecuteNonQuery(newCommand))
                    {
                        newCommand = new System.Data.SQLite.SQLiteCommand();
                        newCommand.CommandText =
                               $"COMMIT TRANSACTION;";
                        if (Program.protokol.ExecuteNonQuery(newCommand))
                            return true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogError(ex);

            }

            // Reached after a false result at any step or after an exception. The ROLLBACK result
            // is not checked.
            newCommand = new System.Data.SQLite.SQLiteCommand();
            newCommand.CommandText =
                $"ROLLBACK TRANSACTION;";
            Program.protokol.ExecuteNonQuery(newCommand);
            return false;
        }


        /// <summary>
        /// Lists the derived columns of this table: the measurement type, shape, score and rate
        /// columns plus the table-specific grade and remarks columns.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableR37);
            return new string[] { "TAB_PomType", "TAB_Shape", "TAB_Score", "TAB_Rate", specyficzneKolumny.ColumnOcena, specyficzneKolumny.ColumnUwagi };
        }

        /// <summary>
        /// Extends the base CREATE statement with this table's columns. Every definition here
        /// starts with a comma and the closing ")" is appended last, so the base string must end
        /// inside an unclosed column list.
        /// </summary>
        protected override string createString()
        {
            string sql = base.createString();

            sql += ",TAB_FuseName TEXT,TAB_Ul TEXT,TAB_FuseIdn TEXT,TAB_Type TEXT" +
                  ",TAB_FuseType TEXT,TAB_PomType TEXT" +
                  ",TAB_Shape TEXT,TAB_Score TEXT,TAB_LimitMin TEXT,TAB_LimitMax TEXT,TAB_Norm TEXT,TAB_Rate TEXT" +
                  ",TAB_TypSieci TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT" +
                  $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                  $",{SpecyficzneKolumny.ColumnUwagi} TEXT";

            sql += ")";
            return sql;
        }

        /// <summary>
        /// TypProtokolu is assigned before TRECreateTable is called. The constructor throws when
        /// that call returns false, so no instance exists without its table.
        /// </summary>
        public ProtocolTableR37(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR37;
            if (!TRECreateTable())
            {
                throw new System.Exception("ProtocolTableR37: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Rewrites one raw measurement dictionary in place by adding column-keyed entries for
        /// value, limits, rate and remarks. Each addition uses Add, which throws when the key
        /// already exists, so the input must not already contain these target keys.
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // Only skips when Function is present and does not start with "Rcd". A missing or null
            // Function gives fun?.StartsWith a null result, null == false is false, and processing
            // continues.
            if (data.TryGetValue("Function", out string fun) && fun?.StartsWith("Rcd") == false)
            {
                return;
            }

            string colTypeRcd, colType2Rcd, tmp, val, progVal;
            colTypeRcd = colType2Rcd = tmp = val = progVal = String.Empty;

            data.TryGetValue("RcdWaveOptions", out string waveType);

            string secondaryType = string.Empty;

            // Maps the measurement kind to a column-name prefix. IAtAI and Re also set a second
            // column and the key of a second value. An unknown kind stops the method. A missing
            // RcdMeasureType leaves both prefixes empty and processing continues.
            if (data.TryGetValue("RcdMeasureType", out string measType))
            {
                switch (measType)
                {
                    case "tAMul0_5":
                        colTypeRcd = "RCDAuto_ta05_";
                        break;

                    case "tAMul1":
                        colTypeRcd = "RCDAuto_ta1_";
                        break;

                    case "tAMul2":
                        colTypeRcd = "RCDAuto_ta2_";
                        break;

                    case "tAMul5":
                        colTypeRcd = "RCDAuto_ta5_";
                        break;

                    case "tAMul10":
                        colTypeRcd = "RCDAuto_ta10_";
                        break;

                    case "tAMul33":
                        colTypeRcd = "RCDAuto_ta33_";
                        break;

                    case "tAMul50":
                        colTypeRcd = "RCDAuto_ta50_";
                        break;

                    case "Ia":
                        colTypeRcd = "RCDAuto_ia_";
                        break;

                    case "IAtAI":
                        secondaryType = "tAI";
                        colTypeRcd = "RCDAuto_ia_";
                        colType2Rcd = "RCDAuto_ta1_";
                        break;

                    case "Re":
                        colTypeRcd = "MIE_RCD_RE";
                        secondaryType = "Ub";
                        colType2Rcd = "MIE_RCD_UB";
                        break;

                    default:
                        return;
                }
            }

            string measurementTypeString = String.Empty;

            // get dataproc values
            if (data.TryGetValue("DeviceName", out string deviceType))
            {
                // MPI devices: the first key starting with "Rcd" and ending with wave+kind,
                // ignoring case, becomes the lookup key. For example, waveType "SinPlus" and
                // measType "tAMul1" match any "Rcd…SinPlustAMul1" key, and that key is stored
                // upper-cased.
                if (deviceType.StartsWith("MPI"))
                {
                    string ew = data.FirstOrDefault(x => x.Key.StartsWith("Rcd", StringComparison.InvariantCultureIgnoreCase)
                    && x.Key.EndsWith(waveType + measType, StringComparison.InvariantCultureIgnoreCase)).Key;

                    if (!String.IsNullOrEmpty(ew))
                    {
                        progVal = ew.ToUpperInvariant();
                    }
                    else return;
                }
                else if (deviceType.StartsWith("EVSE"))
                {
                    data.TryGetValue("EvseRcdMeasureType", out string rcdType);
                    if (rcdType != null)
                    {
                        // Strips the "OutWithMains" prefix when present and otherwise the first
                        // three characters. For example, "OutWithMainsAbc" gives "ABC", and
                        // progVal becomes "RCDABC" followed by the upper-cased wave and kind.
                        measurementTypeString = rcdType.Substring(rcdType.StartsWith("OutWithMains") ? "OutWithMains".Length : 3).ToUpperInvariant();
                    }

                    progVal = ("RCD" + measurementTypeString + waveType + measType).ToUpperInvariant();
                }
                else return;
            }
            else return;

            // Re columns take no wave suffix. For the other kinds, both prefixes get the same
            // suffix, so tAMul1 with SinOneDirectionPlus gives "RCDAuto_ta1_PulsePlus". An unknown
            // wave leaves the prefixes unchanged; the ?? on the default branch never fires because
            // colTypeRcd is never null here.
            if (measType != "Re")
            {
                switch (waveType)
                {
                    case "SinMinus":
                        colTypeRcd += "SinMinus";
                        colType2Rcd += "SinMinus";
                        break;

                    case "SinPlus":
                        colTypeRcd += "SinPlus";
                        colType2Rcd += "SinPlus";
                        break;

                    case "SinOneDirectionPlus":
                        colTypeRcd += "PulsePlus";
                        colType2Rcd += "PulsePlus";
                        break;

                    case "SinOneDirectionMinus":
                        colTypeRcd += "PulseMinus";
                        colType2Rcd += "PulseMinus";
                        break;

                    case "DcPlus":
                        colTypeRcd += "DCPlus";
                        colType2Rcd += "DCPlus";
                        break;

                    case "DcMinus":
                        colTypeRcd += "DCMinus";
                        colType2Rcd += "DCMinus";
                        break;

                    case "SinOneDirectionBiasPlus":
                        colTypeRcd += "PulseBiasPlus";
                        colType2Rcd += "PulseBiasPlus";
                        break;

                    case "SinOneDirectionBiasMinus":
                        colTypeRcd += "PulseBiasMinus";
                        colType2Rcd += "PulseBiasMinus";
                        break;

                    default:
                        colTypeRcd = colTypeRcd ?? "";
                        break;
                }
            }

            // Rate
            string limitMinValue = String.Empty;
            string limitMaxValue = String.Empty;
            string rateValue = String.Empty;


            // All three lookups compare the upper-cased key with progVal, so the device's key
            // casing does not matter. A missing key yields null through the default KeyValuePair.
            tmp = data.FirstOrDefault(x => { return x.Key.ToUpperInvariant() == progVal; }).Value;
            limitMinValue = data.FirstOrDefault(x => { return x.Key.ToUpperInvariant() == (progVal + "_MIN"); }).Value;
            limitMaxValue = data.FirstOrDefault(x => { return x.Key.ToUpperInvariant() == (progVal + "_MAX"); }).Value;
            rateValue = data.FirstOrDefault(x => { return x.Key == "MeasureResult"; }).Value;

            // A MeasureResult of "Good" maps to positiveRate, a missing one maps to an empty rate,
            // and any other text maps to negativeRate.
            if (rateValue == "Good")
            {
                rateValue = positiveRate;
            }
            else if (rateValue == null)
            {
                rateValue = String.Empty;
            }
            else
            {
                rateValue = negativeRate;
            }

            // The rate is added even when no limits were found. Limits are copied only when they
            // are non-empty.
            data.Add(colTypeRcd + "_Rate", rateValue);

            if (!String.IsNullOrEmpty(limitMinValue))
            {
                data.Add(colTypeRcd + "_MIN", limitMinValue);
            }

            if (!String.IsNullOrEmpty(limitMaxValue))
            {
                data.Add(colTypeRcd + "_MAX", limitMaxValue);
            }

            // Fallback chain for the main value. Because && short-circuits, tmp ends up holding
            // the first of tA, IA or Re that exists. When all three are missing, tmp is null from
            // the last TryGetValue.
            if (String.IsNullOrEmpty(tmp) &&
                !data.TryGetValue("tA", out tmp) &&
                !data.TryGetValue("IA", out tmp))
            {
                data.TryGetValue("Re", out tmp);
            }


            // The second value (tAI for IAtAI, Ub for Re) goes into the second column with its own
            // _MIN/_MAX, found by case-insensitive key. It shares the overall rate, which is
            // copied only when a maximum limit exists.
            if (!String.IsNullOrEmpty(secondaryType))
            {
                // Fill "Second value"
                data.TryGetValue(secondaryType, out val);
                data.Add(colType2Rcd, val);
                limitMinValue = data.FirstOrDefault(x => { return x.Key.ToUpperInvariant() == (secondaryType + "_MIN").ToUpperInvariant(); }).Value;
                limitMaxValue = data.FirstOrDefault(x => { return x.Key.ToUpperInvariant() == (secondaryType + "_MAX").ToUpperInvariant(); }).Value;
                if (!String.IsNullOrEmpty(limitMinValue))
                {
                    data.Add(colType2Rcd + "_MIN", limitMinValue);
                }

                if (!String.IsNullOrEmpty(limitMaxValue))
                {
                    data.Add(colType2Rcd + "_MAX", limitMaxValue);
                }

                // Rate duplicate
                if (!String.IsNullOrEmpty(limitMaxValue))
                {
                    data.Add(colType2Rcd + "_Rate", rateValue);
                }
            }

            // fill uwagi
            if (!data.ContainsKey("RCD_FUSE_TYPE"))
            {
                // Builds the RCD profile tag from EvseRcdType: upper-case it, drop "_EV", and wrap
                // it in brackets. For example, "a_ev" becomes "[A]".
                val = data.FirstOrDefault(x => { return x.Key == "EvseRcdType"; }).Value;
                if (!String.IsNullOrEmpty(val))
                {
                    val = "[" + val.ToUpperInvariant().Replace("_EV", null) + "]";
                    data.Add("RCDAuto_profile", val);
                }
            }

            if (!data.ContainsKey("MIE_RCD_IDN"))
            {
                data.TryGetValue("RcdIdnOptions", out val);
                if (!String.IsNullOrEmpty(val))
                {
                    // Removes the "Idn_" and "_6mA" fragments from the option name. Any other text
                    // passes through as is.
                    val = val.Replace("Idn_", null).Replace("_6mA", null);
                    data.Add("MIE_RCD_IDN", val);
                }
            }

            if (!data.ContainsKey("MIE_RCD_TYPE"))
            {
                data.TryGetValue("RcdBreakerTypeOptions", out val);
                // Maps the breaker option to the bracket tags used in FuseDeleyDescription.
                // Unmapped values, null included, are stored unchanged.
                switch (val)
                {
                    case "GeneralPurpose":
                        val = "[]";
                        break;

                    case "ShortTime":
                        val = "[G]";
                        break;

                    case "Selective":
                        val = "[S]";
                        break;
                }

                data.Add("MIE_RCD_TYPE", val);
            }

            if (!data.ContainsKey("RCDAuto_results.%.RCD_EV_STANDARD"))
            {
                data.TryGetValue("RcdNorm", out val);
                // Maps the standard option to "1" or "2". EN61008_EN61009, unknown values and a
                // missing option all give "0".
                switch (val)
                {
                    case "IEC62955_EN61008_EN61009":
                    case "IEC62955":
                        val = "1";
                        break;

                    case "IEC62752":
                    case "IEC62752_EN61008_EN61009":
                        val = "2";
                        break;

                    case "EN61008_EN61009":
                    default:
                        val = "0";
                        break;
                }

                data.Add("RCDAuto_results.%.RCD_EV_STANDARD", val);
            }

            // save to value column
            data.Add(colTypeRcd, tmp);
        }

        /// <summary>
        /// Computes the overall grade from the TAB_Rate cell in dane; it does nothing when the base
        /// gate refuses or when dane has no rate. Any stale TAB_Evaluate entry is removed first.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            if (!CanCalculateEvaluate(rowIndex, dane))
                return;

            // ocena
            if (dane.TryGetValue(TableDataProcessingColumnCaptions.TAB_Rate.ToString(), out object oRate))
            {
                if (dane.ContainsKey(TableDataProcessingColumnCaptions.TAB_Evaluate.ToString()))
                {
                    dane.Remove(TableDataProcessingColumnCaptions.TAB_Evaluate.ToString());
                }

                // Grades the lines: one negativeRate line gives "2" at once, otherwise any
                // positiveRate line gives "1", and no match gives "0". For example,
                // "Pozytywna\n\nNegatywna\n" gives "2".
                string[] rates = oRate.ToString().TrimEnd().Split('\n');
                string eva = string.Empty;

                foreach (string s in rates)
                {
                    if (s == negativeRate)
                    {
                        eva = "2";
                        break;
                    }
                    else
                    if (s == positiveRate)
                    {
                        eva = "1";
                    }
                }

                if (string.IsNullOrEmpty(eva))
                {
                    eva = "0";
                }

                // Add throws if ColumnOcena is already in dane; CalculateField catches and logs
                // that.
                dane.Add(specyficzneKolumny.ColumnOcena, eva);
            }
        }

        /// <summary>
        /// Rates one measured text against optional bounds. A bound counts only when it is not NaN,
        /// with the maximum counting only when it is above 0 and the minimum only when it is 0 or
        /// more, so -1 means "no bound". Returns positiveRate, negativeRate, or an empty string
        /// when the value cannot be parsed or no bound applies.
        /// </summary>
        public static string CalculatePartScore(double limitMin, double limitMax, string scoreValue)
        {
            double valueParsed = double.NaN;

            try
            {
                if (scoreValue == null)
                {
                    scoreValue = string.Empty;
                }

                scoreValue = scoreValue.TrimEnd();

                // A value starting with "<" or ">" is treated as below or above any bound.
                if (scoreValue.StartsWith("<"))
                {
                    valueParsed = double.MinValue;
                }
                else if (scoreValue.StartsWith(">"))
                {
                    valueParsed = double.MaxValue;
                }
                else
                if (!BraroraUnit.ParseToDefaultUnit(scoreValue, out valueParsed))
                {
                    valueParsed = double.NaN;
                }

                if (double.IsNaN(valueParsed))
                {
                    return string.Empty;
                }

                // Checks the maximum first, then the minimum only when the maximum passed or was
                // absent. For example, limits 130..500 with ">" fail the maximum and return
                // negativeRate; "<" with limits -1..300 passes the maximum, skips the minimum and
                // returns positiveRate.
                bool? evaluate = null;

                if (!double.IsNaN(limitMax) && limitMax > 0)
                {
                    evaluate = valueParsed <= limitMax;
                }
                if (!evaluate.HasValue || (evaluate.HasValue && evaluate.Value))
                {
                    if (!double.IsNaN(limitMin) && limitMin >= 0)
                    {
                        evaluate = valueParsed >= limitMin;
                    }
                }

                if (!evaluate.HasValue)
                {
                    return string.Empty;
                }

                if (evaluate.Value)
                {
                    return positiveRate;
                }
                else
                {
                    return negativeRate;
                }
            }
            catch (System.Exception ex)
            {
                Logger.WriteError("tableR37Form.CalculatePartScore:" + ex.Message, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns trip-time bounds for a multiplier test. -1 in either output means that side is
        /// unbounded. The ta05 test has only a minimum, so the measured time must reach it. The DC
        /// 6 mA multipliers ignore the delay type.
        /// </summary>
        private static void LimitsForTa(MeasurementType measureType, FuseDeley fuseDeleayType, out double limitMinEach, out double limitMaxEach)
        {
            limitMinEach = -1;
            limitMaxEach = -1;

            switch (measureType)
            {
                case MeasurementType.ta05:
                    // For example, an S-type device at 0.5×Idn gets a minimum of 500 and no
                    // maximum, and any other type gets 300.
                    limitMinEach = fuseDeleayType == FuseDeley.S ? 500 : 300;
                    limitMaxEach = -1;
                    break;

                case MeasurementType.ta1:
                    switch (fuseDeleayType)
                    {
                        case FuseDeley.None:
                            limitMinEach = -1;
                            limitMaxEach = 300;
                            break;
                        case FuseDeley.S:
                            // The S type gets both a non-trip minimum and a wider maximum, and the
                            // G type gets a minimum of 10. A plain device has only a maximum.
                            limitMinEach = 130;
                            limitMaxEach = 500;
                            break;
                        case FuseDeley.G:
                            limitMinEach = 10;
                            limitMaxEach = 300;
                            break;
                    }
                    break;

                case MeasurementType.ta2:

                    switch (fuseDeleayType)
                    {
                        case FuseDeley.None:
                            limitMinEach = -1;
                            limitMaxEach = 150;
                            break;
                        case FuseDeley.S:
                            limitMinEach = 60;
                            limitMaxEach = 200;
                            break;
                        case FuseDeley.G:
                            limitMinEach = 10;
                            limitMaxEach = 150;
                            break;
                    }
                    break;

                case MeasurementType.ta5:
                    switch (fuseDeleayType)
                    {
                        case FuseDeley.None:
                            limitMinEach = -1;
                            limitMaxEach = 40;
                            break;
                        case FuseDeley.S:
                            limitMinEach = 50;
                            limitMaxEach = 150;
                            break;
                        case FuseDeley.G:
                            limitMinEach = 10;
                            limitMaxEach = 40;
                            break;
                    }
                    break;

                case MeasurementType.taDC6max1:
                    limitMinEach = -1;
                    limitMaxEach = 10000;
                    break;

                case MeasurementType.taDC6max10:
                    limitMinEach = -1;
                    limitMaxEach = 300;
                    break;

                case MeasurementType.taDC6max33:
                    limitMinEach = -1;
                    limitMaxEach = 100;
                    break;

                case MeasurementType.taDC6max50:
                    limitMinEach = -1;
                    limitMaxEach = 40;
                    break;

                default:
                    limitMinEach = -1;
                    limitMaxEach = -1;
                    break;
            }
        }

        /// <summary>
        /// Recomputes the limit and rate cells only when dane changes the fuse current, fuse type
        /// or measurement type, and none of the rate or limit cells is being set in the same
        /// update. Fields missing from dane are read from the stored row through ValueNeed.
        /// </summary>
        private void CalculateLimits(int rowIndex, Dictionary<string, object> dane)
        {
            if (dane.ContainsKey("TAB_FuseIdn") || dane.ContainsKey("TAB_Type") || dane.ContainsKey("TAB_PomType"))
            {
                if (!dane.ContainsKey("TAB_Rate") && !dane.ContainsKey("TAB_LimitMin") && !dane.ContainsKey("TAB_LimitMax"))
                {
                    string eva = "";
                    string limitMin = "";
                    string limitMax = "";
                    string measureType;
                    string measureWaveShape;
                    string scoreValues;
                    FuseDeley fuseDelayVal = FuseDeley.None;
                    double nominalDiferentialCurrent = double.NaN;
                    object val;

                    if (!dane.TryGetValue("TAB_Type", out val))
                    {
                        val = ValueNeed(rowIndex, "TAB_Type");
                    }

                    // A missing type is written back as the "[]" description. Text that
                    // Enum.TryParse cannot read, such as the bracket tags, falls back to None,
                    // while numbers such as "1" or names such as "S" parse.
                    if (val == null)
                    {
                        fuseDelayVal = FuseDeley.None;
                        dane["TAB_Type"] = FuseDeleyDescription[FuseDeley.None];
                    }
                    else if (!System.Enum.TryParse(val as string, out fuseDelayVal))
                    {
                        fuseDelayVal = FuseDeley.None;
                    }

                    if (!dane.TryGetValue("TAB_FuseIdn", out val))
                    {
                        val = ValueNeed(rowIndex, "TAB_FuseIdn");
                    }

                    // Only a decimal value sets the rated current. Any other value leaves it NaN,
                    // and CalculateLimitsAndEvaluate then returns false for Ia lines.
                    if (val is decimal)
                    {
                        nominalDiferentialCurrent = System.Convert.ToDouble(val);
                    }

                    if (!dane.TryGetValue("TAB_PomType", out val))
                    {
                        val = ValueNeed(rowIndex, "TAB_PomType");
                    }

                    measureType = val as string;
                    if (measureType == null)
                    {
                        measureType = string.Empty;
                    }

                    if (!dane.TryGetValue("TAB_Score", out val))
                    {
                        val = ValueNeed(rowIndex, "TAB_Score");
                    }

                    scoreValues = val as string;

                    if (scoreValues == null)
                    {
                        scoreValues = string.Empty;
                    }

                    if (!dane.TryGetValue("TAB_Shape", out val))
                    {
                        val = ValueNeed(rowIndex, "TAB_Shape");
                    }

                    measureWaveShape = val as string;
                    if (measureWaveShape == null)
                    {
                        measureWaveShape = string.Empty;
                    }

                    if (!dane.TryGetValue("TAB_LimitMin", out val))
                    {
                        val = ValueNeed(rowIndex, "TAB_LimitMin");
                    }

                    string[] measureLimitMins = (val is string) ? (val as string).TrimEnd().Split('\n') : new string[0];

                    if (!dane.TryGetValue("TAB_LimitMax", out val))
                    {
                        val = ValueNeed(rowIndex, "TAB_LimitMax");
                    }

                    string[] measureLimitMaxs = (val is string) ? (val as string).TrimEnd().Split('\n') : new string[0];

                    string[] scoreValue_array = scoreValues.TrimEnd().Split('\n');
                    string[] measureType_array = measureType.TrimEnd().Split('\n');
                    string[] measureWaveShape_array = measureWaveShape.TrimEnd().Split('\n');

                    // One pass per measurement-type line. Shape and score are taken at the same
                    // index, and ElementAtOrDefault gives null when those cells have fewer lines.
                    // A type text that matches no description gives MeasurementType.None via the
                    // default pair.
                    for (int i = 0; i < measureType_array.Length; i++)
                    {
                        MeasurementType typeOfMeasure = MeasurementTypeDescriptions.FirstOrDefault(x => x.Value.Equals(measureType_array[i], StringComparison.InvariantCultureIgnoreCase)).Key;
                        WaveShapeType waveShapeOfMeasure;

                        if (!Enum.TryParse(measureWaveShape_array.ElementAtOrDefault(i), out waveShapeOfMeasure))
                        {
                            waveShapeOfMeasure = WaveShapeType.None;
                        }

                        // Computed limits replace the line's old ones. When computation is
                        // refused, the old limits at that index are kept and the rate line is left
                        // empty. Every line ends with '\n', so three types give three terminated
                        // lines.
                        if (CalculateLimitsAndEvaluate(nominalDiferentialCurrent, fuseDelayVal, typeOfMeasure, waveShapeOfMeasure, scoreValue_array.ElementAtOrDefault(i), out string limitMinPart, out string limitMaxpart, out string evaPart))
                        {
                            limitMin += limitMinPart + '\n';
                            limitMax += limitMaxpart + '\n';
                            eva += evaPart + '\n';
                        }
                        else
                        {
                            limitMin += (measureLimitMins.ElementAtOrDefault(i) ?? string.Empty) + '\n';
                            limitMax += (measureLimitMaxs.ElementAtOrDefault(i) ?? string.Empty) + '\n';
                            eva += '\n';
                        }
                    }

                    dane.Add("TAB_LimitMin", limitMin);
                    dane.Add("TAB_LimitMax", limitMax);
                    dane.Add("TAB_Rate", eva);
                }
            }
        }

        /// <summary>
        /// Joins numbers and units in limit text and separates words in the measurement-type
        /// descriptions.
        /// </summary>
        private static readonly char NonBreakSpace = '\u00A0';

        private static readonly char ZeroWidthSpace = '\u200B';

        /// <summary>
        /// Exact texts written into rate cells and compared line by line in CalculateOcena, so
        /// changing them affects grading of rates already stored.
        /// </summary>
        public static readonly string negativeRate = "Negatywna";
        public static readonly string positiveRate = "Pozytywna";

        /// <summary>
        /// Bracket tags for delay types, matching those written to MIE_RCD_TYPE in
        /// TransformSingleEsonel. CalculateLimits writes the None tag when a row has no type.
        /// </summary>
        public static readonly Dictionary<FuseDeley, string> FuseDeleyDescription = new Dictionary<FuseDeley, string>
        {
            { FuseDeley.None, "[]" },
            { FuseDeley.S, "[S]" },
            { FuseDeley.G, "[G]" },
        };

        /// <summary>
        /// Display texts of measurement types that CalculateLimits matches against TAB_PomType
        /// lines, ignoring case. The stored text must contain the non-breaking space to match.
        /// </summary>
        public static readonly Dictionary<MeasurementType, string> MeasurementTypeDescriptions = new Dictionary<MeasurementType, string>
        {
            { MeasurementType.Ia, "Ia" },
            { MeasurementType.Re, "Re" },
            { MeasurementType.Ub, "Ub" },
            { MeasurementType.ta05, $"ta{NonBreakSpace}0,5" },
            { MeasurementType.ta1, $"ta{NonBreakSpace}1" },
            { MeasurementType.ta2, $"ta{NonBreakSpace}2" },
            { MeasurementType.ta5, $"ta{NonBreakSpace}5" },
            { MeasurementType.IaDC6ma, $"IaDC6mA" },
            { MeasurementType.taDC6max1, $"taDC6mA{NonBreakSpace}x1" },
            { MeasurementType.taDC6max10, $"taDC6mA{NonBreakSpace}x10" },
            { MeasurementType.taDC6max33, $"taDC6mA{NonBreakSpace}x33" },
            { MeasurementType.taDC6max50, $"taDC6mA{NonBreakSpace}x50" },
        };

        public enum MeasurementType : int
        {
            None = 0,
            Ia,
            Re,
            Ub,
            ta05,
            ta1,
            ta2,
            ta5,
            IaDC6ma,
            taDC6max1,
            taDC6max10,
            taDC6max33,
            taDC6max50,
        }

        /// <summary>
        /// TAB_Shape lines are parsed into this enum by name or number. None, or any unparsed text,
        /// makes CalculateLimitsAndEvaluate refuse the line.
        /// </summary>
        public enum WaveShapeType : int
        {
            None = 0,
            SinPlus,
            SinMinus,
            PulsePlus,
            PulseMinus,
            PulseDCPlus,
            PulseDCMinus,
            DCPlus,
            DCMinus,
            DCEV,
            DCEVPlus,
            DCEVMinus,
        }

        /// <summary>
        /// Numeric values match the codes written by UpdateTo_2, so '1' parses to S and '2' parses
        /// to G.
        /// </summary>
        public enum FuseDeley : int
        {
            None = 0,
            S,
            G,
        }


        /// <summary>
        /// Unit text appended to limits: milli-amps for residual currents, milli-seconds for all
        /// trip times, plain units for Re and Ub, and empty for None.
        /// </summary>
        public static string GetPreferedUnit(MeasurementType me)
        {
            switch (me)
            {
                case MeasurementType.Ia:
                case MeasurementType.IaDC6ma:
                    return BraroraUnit.GiveUnit("m", "A");
                case MeasurementType.Re:
                    return BraroraUnit.GiveUnit("", "Ohm");
                case MeasurementType.Ub:
                    return BraroraUnit.GiveUnit("", "V");
                case MeasurementType.ta05:
                case MeasurementType.ta1:
                case MeasurementType.ta2:
                case MeasurementType.ta5:
                case MeasurementType.taDC6max1:
                case MeasurementType.taDC6max10:
                case MeasurementType.taDC6max33:
                case MeasurementType.taDC6max50:
                    return BraroraUnit.GiveUnit("m", "s");
                case MeasurementType.None:
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Computes display limits and a rate for one measurement line. Returns false, with all
        /// outputs empty, when the shape is None, the kind is unknown, or an Ia test has no
        /// positive rated current. Re returns true with every output empty.
        /// </summary>
        public static bool CalculateLimitsAndEvaluate(double Idn, FuseDeley fuseDeletyType, MeasurementType mt, WaveShapeType wst, string mesureValue, out string limitMin, out string limitMax, out string evaluate)
        {
            double valueOfMeasureDefaultMin = -1;
            double valueOfMeasureDefaultMax = -1;

            if (wst == WaveShapeType.None)
            {
                limitMin = string.Empty;
                limitMax = string.Empty;
                evaluate = string.Empty;

                return false;
            }

            string unitPrefix = GetPreferedUnit(mt);
            
            switch (mt)
            {
                case MeasurementType.Ia:

                    if (double.IsNaN(Idn) || Idn <= 0)
                    {
                        limitMin = string.Empty;
                        limitMax = string.Empty;
                        evaluate = string.Empty;

                        return false;
                    }

                    // Idn is in base units here. For example, Idn 0.03 with SinPlus gives
                    // 0.015..0.03, and DC shapes give 0.015..0.06. Other shapes, including DCEV,
                    // leave both bounds at -1, so CalculatePartScore returns an empty rate.
                    switch (wst)
                    {
                        case WaveShapeType.SinPlus:
                        case WaveShapeType.SinMinus:
                            valueOfMeasureDefaultMin = Idn * 0.5;
                            valueOfMeasureDefaultMax = Idn;
                            break;
                        case WaveShapeType.PulsePlus:
                        case WaveShapeType.PulseMinus:
                        case WaveShapeType.PulseDCPlus:
                        case WaveShapeType.PulseDCMinus:
                            // Example: Idn 0.03 gives 0.0105..0.042. The ×2 upper bound applies
                            // only to a 10 mA device (Idn 0.01).
                            valueOfMeasureDefaultMin = Idn * 0.35;

                            if (Idn == 0.01)
                            {
                                valueOfMeasureDefaultMax = Idn * 2;
                            }
                            else
                            {
                                valueOfMeasureDefaultMax = Idn * 1.4;
                            }
                            break;
                        case WaveShapeType.DCPlus:
                        case WaveShapeType.DCMinus:
                        case WaveShapeType.DCEVPlus:
                        case WaveShapeType.DCEVMinus:
                            valueOfMeasureDefaultMin = Idn * 0.5;
                            valueOfMeasureDefaultMax = Idn * 2;
                            break;
                        default:
                            valueOfMeasureDefaultMin = -1;
                            valueOfMeasureDefaultMax = -1;
                            break;
                    }
                    evaluate = CalculatePartScore(valueOfMeasureDefaultMin, valueOfMeasureDefaultMax, mesureValue);

                    // The raw bounds are used for rating, and only the displayed text goes through
                    // ConvertFromTo from EnumPrefix.NaN to EnumPrefix.m before the unit is
                    // appended.
                    limitMin = valueOfMeasureDefaultMin == -1 ? string.Empty : (BraroraUnit.ConvertFromTo((decimal)valueOfMeasureDefaultMin, EnumPrefix.NaN, EnumPrefix.m, 1).ToString() + NonBreakSpace + unitPrefix);
                    limitMax = valueOfMeasureDefaultMax == -1 ? string.Empty : BraroraUnit.ConvertFromTo((decimal)valueOfMeasureDefaultMax, EnumPrefix.NaN, EnumPrefix.m, 1).ToString() + NonBreakSpace + unitPrefix;
                    return true;

                case MeasurementType.IaDC6ma:

                    // Fixed upper bound of 6 with no minimum. This bound is shown without prefix
                    // conversion.
                    valueOfMeasureDefaultMax = 6;
                    valueOfMeasureDefaultMin = -1;
                    evaluate = ProtocolTableR37.CalculatePartScore(valueOfMeasureDefaultMin, valueOfMeasureDefaultMax, mesureValue);

                    limitMin = valueOfMeasureDefaultMin == -1 ? string.Empty : valueOfMeasureDefaultMin.ToString() + NonBreakSpace + unitPrefix;
                    limitMax = valueOfMeasureDefaultMax == -1 ? string.Empty : valueOfMeasureDefaultMax.ToString() + NonBreakSpace + unitPrefix;
                    return true;

                case MeasurementType.Re:
                    evaluate = string.Empty;
                    limitMin = valueOfMeasureDefaultMin == -1 ? string.Empty : valueOfMeasureDefaultMin.ToString() + NonBreakSpace + unitPrefix;
                    limitMax = valueOfMeasureDefaultMax == -1 ? string.Empty : valueOfMeasureDefaultMax.ToString() + NonBreakSpace + unitPrefix;
                    return true;


                case MeasurementType.Ub:
                    // The upper bound comes from the Ul setting for this table, with 50m passed as
                    // the last argument. The minimum stays -1, so only the upper bound is checked.
                    valueOfMeasureDefaultMax = (double)Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR37, DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.ConstansValue.Ul, 50m);
                    evaluate = ProtocolTableR37.CalculatePartScore(valueOfMeasureDefaultMin, valueOfMeasureDefaultMax, mesureValue);
                    limitMin = valueOfMeasureDefaultMin == -1 ? string.Empty : valueOfMeasureDefaultMin.ToString() + NonBreakSpace + unitPrefix;
                    limitMax = valueOfMeasureDefaultMax == -1 ? string.Empty : valueOfMeasureDefaultMax.ToString() + NonBreakSpace + unitPrefix;
                    return true;

                case MeasurementType.ta05:
                case MeasurementType.ta1:
                case MeasurementType.ta2:
                case MeasurementType.ta5:
                case MeasurementType.taDC6max1:
                case MeasurementType.taDC6max10:
                case MeasurementType.taDC6max33:
                case MeasurementType.taDC6max50:
                    // For example, ta1 with delay S gives 130..500. The limit text is the number,
                    // a non-breaking space and the unit from GetPreferedUnit.
                    LimitsForTa(mt, fuseDeletyType, out valueOfMeasureDefaultMin, out valueOfMeasureDefaultMax);
                    evaluate = ProtocolTableR37.CalculatePartScore(valueOfMeasureDefaultMin, valueOfMeasureDefaultMax, mesureValue);
                    limitMin = valueOfMeasureDefaultMin == -1 ? string.Empty : valueOfMeasureDefaultMin.ToString() + NonBreakSpace + unitPrefix;
                    limitMax = valueOfMeasureDefaultMax == -1 ? string.Empty : valueOfMeasureDefaultMax.ToString() + NonBreakSpace + unitPrefix;
                    return true;

                case MeasurementType.None:
                default:
                    Logger.LogInfo("Nieznana metoda pomiarowa w TableR37!:" + mt.ToString());
                    limitMin = string.Empty;
                    limitMax = string.Empty;
                    evaluate = string.Empty;
                    return false;
            }
        }


        /// <summary>
        /// Row recalculation entry. CalculateLimits runs first, so a rate it writes into dane can
        /// be graded by CalculateOcena in the same call. Exceptions are logged and never rethrown,
        /// so a failure leaves dane partly filled.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane))
                    return;
                CalculateLimits(rowIndex, dane);
                CalculateOcena(rowIndex, dane);
            }
            catch (System.Exception ex)
            {
                Logger.WriteError("tableR37Form.CalculateField:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Registers the fuse name, type and rated-current columns as one semicolon-joined group
        /// after the base groups.
        /// </summary>
        protected override void SetGroupField()
        {
            base.SetGroupField();
            groupFuseField.Add($@"{TableDataProcessingColumnCaptions.TAB_FuseName};{TableDataProcessingColumnCaptions.TAB_FuseType};{TableDataProcessingColumnCaptions.TAB_FuseIdn}");
        }

        /// <summary>
        /// Returns the stored TAB_Ta value, cast to the ta enum, for columns of the first fuse
        /// group. It returns taValue_NaN for other columns or when the row has no TAB_Ta. The
        /// column name is matched with a trailing ';' inside the group string.
        /// </summary>
        internal override EvvoZa.DastawcyDanych.BazaDanych.bazaFuses.taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            EvvoZa.DastawcyDanych.BazaDanych.bazaFuses.taValueEnum val = DastawcyDanych.BazaDanych.bazaFuses.taValueEnum.taValue_NaN;
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                var taValue = ValueNeed(rowIndex, TableDataProcessingColumnCaptions.TAB_Ta.ToString());
                if (taValue == null)
                {
                    return val;
                }

                val = (EvvoZa.DastawcyDanych.BazaDanych.bazaFuses.taValueEnum)Convert.ToInt32(taValue);
            }

            return val;
        }

        /// <summary>
        /// Fills the fuse columns into a fresh dictionary and applies it to the row. The undo text
        /// replaces %1% with the fuse name, characteristic and In.
        /// </summary>
        internal override void InsertFuseIntoField(string columnName, DastawcyDanych.BazaDanych.Fuse bezpiecznik, int rowIndex)
        {
            System.Collections.Generic.Dictionary<string, object> dane = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, dane);
            UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }

        /// <summary>
        /// Writes fuse name, characteristic and Idn only for group 0, using Remove then Add so
        /// existing entries are replaced. A null dane is swapped for a local dictionary the caller
        /// never sees, so only the returned flag reports anything.
        /// </summary>
        internal override bool InsertFuseIntoField(string columnName, DastawcyDanych.BazaDanych.Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }

            if (GetFuseGroupNumber(columnName) == 0)
            {
                dane.Remove(TableDataProcessingColumnCaptions.TAB_FuseName.ToString());
                dane.Add(TableDataProcessingColumnCaptions.TAB_FuseName.ToString(), bezpiecznik.Name);
                dane.Remove(TableDataProcessingColumnCaptions.TAB_FuseType.ToString());
                dane.Add(TableDataProcessingColumnCaptions.TAB_FuseType.ToString(), bezpiecznik.Characteristic);
                dane.Remove(TableDataProcessingColumnCaptions.TAB_FuseIdn.ToString());
                dane.Add(TableDataProcessingColumnCaptions.TAB_FuseIdn.ToString(), bezpiecznik.Idn);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Rebuilds a Fuse from the row's fuse columns for a column in the first group, or returns
        /// null otherwise. A TAB_FuseIdn that fails to parse leaves Idn, and so In, at 0.
        /// </summary>
        internal override DastawcyDanych.BazaDanych.Fuse GetFuseFromGroup(string columnName, int rowIndex, DastawcyDanych.BazaDanych.bazaFuses.taValueEnum newTa)
        {
            DastawcyDanych.BazaDanych.Fuse f = null;
            if (groupFuseField[0].Contains(columnName))
            {
                f = new DastawcyDanych.BazaDanych.Fuse();
                f.Name = ValueNeed(rowIndex, TableDataProcessingColumnCaptions.TAB_FuseName.ToString()).ToString();
                f.Characteristic = ValueNeed(rowIndex, TableDataProcessingColumnCaptions.TAB_FuseType.ToString()).ToString();
                decimal.TryParse(ValueNeed(rowIndex, TableDataProcessingColumnCaptions.TAB_FuseIdn.ToString()).ToString(), out f.Idn);
                f.In = f.Idn;
                f.ta = newTa;
                // A row with neither name nor characteristic gives type NaN. Any other row is
                // treated as an RCD fuse.
                if (String.IsNullOrEmpty(f.Name) && String.IsNullOrEmpty(f.Characteristic))
                {
                    f.Typ = DastawcyDanych.BazaDanych.FuseType.NaN;
                }
                else
                {
                    f.Typ = DastawcyDanych.BazaDanych.FuseType.RCD;
                }
            }

            return f;
        }
    }
}
