/*
 * Each value needs entries in both protocol file tables, or lookups return defaults.
 */
namespace GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum
{
    public enum ApplicationName
    {
        None = 0,
        EvvoZa = 1
    }
}
