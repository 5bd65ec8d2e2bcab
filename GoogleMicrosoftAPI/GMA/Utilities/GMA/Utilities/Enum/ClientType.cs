/*
 * Consumer or business account kind; Consumer is the default zero value.
 */
namespace GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum
{
    public enum ClientType
    {
        Consumer = 0,
        Business = 1
    }
}
