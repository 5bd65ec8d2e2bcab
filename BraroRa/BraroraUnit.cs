using System;
using System.Globalization;

namespace EvvoZa
{
    /// <summary>
    /// Values with SI prefixes and units: "12,5 mΩ" parses to 0.0125 in the default unit, and a
    /// value converts from one prefix to another (the EnumPrefix value is the power of ten).
    /// </summary>
    internal static class BraroraUnit
    {
        static string UnitSymbol(EnumUnit unit)
        {
            switch (unit)
            {
                case EnumUnit.NaN: return "";
                case EnumUnit.percent: return "%";
                case EnumUnit.degre: return "°";
                case EnumUnit.cd_m2: return "cd/m2";
                case EnumUnit.W_m2: return "W/m2";
                default: return unit.ToString();
            }
        }

        static string PrefixSymbol(EnumPrefix prefix)
        {
            return prefix == EnumPrefix.NaN ? "" : prefix.ToString();
        }

        /// <summary>The value given in prefix from, expressed in prefix to.</summary>
        internal static decimal ConvertFromTo(decimal value, EnumPrefix from, EnumPrefix to)
        {
            int potega = (int)from - (int)to;
            decimal mnoznik = 1;
            for (int i = 0; i < Math.Abs(potega); i++) mnoznik *= 10;
            return potega >= 0 ? value * mnoznik : value / mnoznik;
        }

        /// <summary>As ConvertFromTo, then rounded to the decimals of the format (e.g. "0.00").</summary>
        internal static decimal ConvertFromTo(decimal value, EnumPrefix from, EnumPrefix to, string round)
        {
            decimal wynik = ConvertFromTo(value, from, to);
            int miejsca = DecimalPlaces(round);
            return miejsca >= 0 ? Math.Round(wynik, miejsca, MidpointRounding.AwayFromZero) : wynik;
        }

        /// <summary>As ConvertFromTo, then rounded to the given number of decimals.</summary>
        internal static decimal ConvertFromTo(decimal value, EnumPrefix from, EnumPrefix to, int decimalPlaces)
        {
            decimal wynik = ConvertFromTo(value, from, to);
            return decimalPlaces >= 0 ? Math.Round(wynik, decimalPlaces, MidpointRounding.AwayFromZero) : wynik;
        }

        static int DecimalPlaces(string format)
        {
            if (string.IsNullOrEmpty(format)) return -1;
            int kropka = format.IndexOfAny(new char[] { '.', ',' });
            if (kropka < 0)
            {
                int n;
                // "N2" / "F3" style formats.
                if (format.Length > 1 && char.IsLetter(format[0]) && int.TryParse(format.Substring(1), out n)) return n;
                return 0;
            }
            int ile = 0;
            for (int i = kropka + 1; i < format.Length && (format[i] == '0' || format[i] == '#'); i++) ile++;
            return ile;
        }

        /// <summary>"m" + "A" gives "mA"; "Ohm" is written as Ω.</summary>
        internal static string GiveUnit(string prefix, string unit)
        {
            if (unit == "Ohm") unit = "Ω";
            return (prefix ?? "") + unit;
        }

        internal static EnumPrefix ParsePrefix(string text)
        {
            EnumPrefix p;
            if (!string.IsNullOrEmpty(text) && Enum.TryParse(text.Trim(), false, out p)) return p;
            if (text == "u") return EnumPrefix.μ;
            return EnumPrefix.NaN;
        }

        internal static EnumUnit ParseUnit(string text)
        {
            EnumUnit u;
            if (string.IsNullOrEmpty(text)) return EnumUnit.NaN;
            text = text.Trim();
            if (text == "Ohm") return EnumUnit.Ω;
            if (text == "%") return EnumUnit.percent;
            if (text == "°") return EnumUnit.degre;
            if (Enum.TryParse(text, false, out u)) return u;
            return EnumUnit.NaN;
        }

        static bool IsUnit(string text, out EnumUnit unit)
        {
            unit = EnumUnit.NaN;
            if (text.Length == 0) return true;
            foreach (EnumUnit u in Enum.GetValues(typeof(EnumUnit)))
            {
                if (u != EnumUnit.NaN && (UnitSymbol(u) == text || u.ToString() == text))
                {
                    unit = u;
                    return true;
                }
            }
            if (text == "Ohm")
            {
                unit = EnumUnit.Ω;
                return true;
            }
            return false;
        }

        static bool ParseNumber(string text, out decimal value)
        {
            text = text.Trim().Replace(" ", "");
            if (decimal.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)) return true;
            return decimal.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Splits "12,5 mΩ" into 12.5, the prefix m and the unit Ω. False when the text is no
        /// number or carries no prefix and no unit.
        /// </summary>
        internal static bool TryParse(string text, out decimal value, out EnumUnit unit, out EnumPrefix prefix)
        {
            value = 0;
            unit = EnumUnit.NaN;
            prefix = EnumPrefix.NaN;
            if (string.IsNullOrEmpty(text)) return false;
            text = text.Trim();
            int koniec = 0;
            while (koniec < text.Length && (char.IsDigit(text[koniec]) || "+-.,eE ".IndexOf(text[koniec]) >= 0))
            {
                // An 'e' followed by no digit starts the suffix, not an exponent.
                if ((text[koniec] == 'e' || text[koniec] == 'E') && (koniec + 1 >= text.Length || !(char.IsDigit(text[koniec + 1]) || text[koniec + 1] == '-' || text[koniec + 1] == '+'))) break;
                koniec++;
            }
            if (koniec == 0 || !ParseNumber(text.Substring(0, koniec), out value)) return false;
            string reszta = text.Substring(koniec).Trim();
            if (reszta.Length == 0) return false;
            if (IsUnit(reszta, out unit)) return true;
            EnumPrefix p = ParsePrefix(reszta.Substring(0, 1));
            if (p != EnumPrefix.NaN && IsUnit(reszta.Substring(1), out unit))
            {
                prefix = p;
                return true;
            }
            return false;
        }

        /// <summary>The text's value in its unit without prefix ("12 mA" gives 0.012, "5" gives 5).</summary>
        internal static bool ParseToDefaultUnit(string text, out decimal value)
        {
            // The panels glue a column's prefix and unit to the text, and a column without them
            // gives "NaN" ("230NaNV" is 230 V).
            text = text?.Replace(EnumPrefix.NaN.ToString(), "");
            if (TryParse(text, out value, out _, out EnumPrefix p))
            {
                value = ConvertFromTo(value, p, EnumPrefix.NaN);
                return true;
            }
            return ParseNumber(text ?? "", out value);
        }

        internal static bool ParseToDefaultUnit(string text, out double value)
        {
            decimal d;
            bool ok = ParseToDefaultUnit(text, out d);
            value = (double)d;
            return ok;
        }

        /// <summary>
        /// The value with its unit (e.g. "0,0125Ω") written in the given prefix and rounding, the
        /// separator between number and unit: "12,50mΩ".
        /// </summary>
        internal static string ConvertString(string text, EnumPrefix prefix, string round, string separator)
        {
            decimal value;
            EnumUnit u;
            EnumPrefix p;
            if (!TryParse(text, out value, out u, out p))
            {
                if (!ParseNumber(text ?? "", out value)) return text;
            }
            decimal wynik = ConvertFromTo(value, p, prefix);
            return (string.IsNullOrEmpty(round) ? wynik.ToString() : wynik.ToString(round)) + separator + PrefixSymbol(prefix) + UnitSymbol(u);
        }

        /// <summary>"12 s" from prefix NaN to m gives "12000 ms"; text it can't read comes back as it was.</summary>
        internal static string ParseValueToPrefixedValue(string text, EnumPrefix from, EnumPrefix to)
        {
            decimal value;
            EnumUnit u;
            EnumPrefix p;
            if (!TryParse(text, out value, out u, out p)) return text;
            if (p == EnumPrefix.NaN) p = from;
            return ConvertFromTo(value, p, to).ToString() + " " + PrefixSymbol(to) + UnitSymbol(u);
        }
    }
}
