/*
 * Converts a string to T with the type's TypeDescriptor converter in invariant culture, so input
 * it cannot convert throws rather than giving a default.
 */
namespace EvvoZa.Pomocnicze
{
    public static class Parser
    {
        public static T TryParse<T>(string inValue)
        {
            var convertedValue = System.ComponentModel.TypeDescriptor.GetConverter(typeof(T))
                .ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, inValue);
            return (T)convertedValue;
        }
    }
}
