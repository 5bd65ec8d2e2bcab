using System;

namespace reg_wspulne
{
    class BaseConverter
    {
        /// <summary>
        /// Zamienia number na wskazany system liczbowy
        /// </summary>
        /// <param name="number">wartość do wskazanego systemu liczbowego</param>
        /// <param name="start_base">podstawa liczbowa wejściowa</param>
        /// <param name="target_base">podstawa liczbowa docelowa</param>
        /// <returns>zamieniona wartość w systemie target_base</returns>
        internal static string ToBase(string number, int start_base, int target_base)
        {
            // Goes through a ulong, so values above ulong.MaxValue overflow and a base outside
            // 2..36 on either side yields an empty string.
            ulong baseNumber = ToBase10(number, start_base);
            string result = FromBase10(baseNumber, target_base);
            return result;
        }

        /// <summary>
        /// Zamienia number na system liczbowy 10-tkowy
        /// </summary>
        /// <param name="number">wartość do wskazanego systemu liczbowego</param>
        /// <param name="start_base">podstawa liczbowa wejściowa</param>
        /// <returns>liczba dziesiętna</returns>
        internal static ulong ToBase10(string number, int start_base)
        {
            ulong result = 0;
            // Bases outside 2..36 return 0, which cannot be told apart from the input "0".
            if (start_base < 2 || start_base > 36) return 0;
            if (start_base == 10) return Convert.ToUInt64(number);
            char[] chars = number.ToCharArray();
            int len = chars.Length - 1;
            ulong nVal = (ulong)start_base;
            ulong cVal;
            foreach (char aktchar in chars)
            {
                if (Char.IsNumber(aktchar))
                    cVal = Convert.ToUInt64((ulong.Parse(aktchar.ToString())));
                else
                    cVal = Convert.ToUInt64(Char.ToUpperInvariant(aktchar)) - 55; // character ("A"=0x41) répresents 10 :  0x41-55=10
                // Digit weight is start_base^len taken through double Math.Pow; for example "1F"
                // in base 16 is 1*16 + 15 = 31.
                result = result + cVal * Convert.ToUInt64(Math.Pow(nVal, len));
                len--;
            }
            return result;
        }
        /// <summary>
        /// Zamienia liczbę dziesiętną na system liczbowy target_base
        /// </summary>
        /// <param name="number">wartość do wskazanego systemu liczbowego</param>
        /// <param name="target_base">podstawa liczbowa docelowa</param>
        /// <returns>liczba w docelowym systemie liczbowym</returns>
        internal static string FromBase10(ulong number, int target_base)
        {
            string result = "";
            char rchar;
            if (target_base < 2 || target_base > 36) return "";
            if (target_base == 10) return number.ToString();
            ulong nVal = (ulong)target_base;
            ulong iVal = number;
            ulong tVal;

            // Remainders come out least-significant first, so each digit is prepended; for example
            // 31 to base 16 gives remainder 15 ("F"), then 1, giving "1F".
            while (iVal >= nVal)
            {
                tVal = iVal % nVal;
                iVal = iVal / nVal;
                if (tVal < 10) // tVal = character ("A"=0x41) répresents 10 : 0x41-55=10
                    result = tVal.ToString() + result;
                else
                    result = Convert.ToChar(tVal + 55).ToString() + result;
            }
            // The last quotient is always emitted, so 0 gives "0" rather than an empty string.
            if (iVal < 10)
                result = iVal.ToString() + result;
            else
                result = Convert.ToChar(iVal + 55).ToString() + result;
            return result;
        }
    }
}
