/*
 * Holds the data file extension, including its leading dot.
 */
namespace EvvoZa
{
    public static class Constant
    {
        public const string fileExtension = ".pe6";
    }
}
