/*
 * Parses an enum name case-insensitively and falls back to the member whose value is -1 when
 * parsing fails.
 */
using System;

namespace EvvoZa.Helpers
{
    public static class EnumTools
    {
        public static T TryParseEnum<T>(string value) where T : struct
        {
            bool parsed = Enum.TryParse<T>(value, true, out T result);
            // If no member has value -1, a failed parse returns default(T). A numeric string
            // parses even when no member has that value.
            var defaultName = Enum.GetName(typeof(T), -1);

            if (parsed)
                return result;

            if (defaultName == null && !parsed)
                return result;
            
            return (T)Enum.Parse(typeof(T),defaultName);
        }
    }
}
