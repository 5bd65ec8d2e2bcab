/*
 * Two title page layouts; Simple, value 0, is the default.
 */
namespace EvvoZa.Enums
{
    public enum TitlePageType
    {
        Simple,
        Modern,
    }
}
