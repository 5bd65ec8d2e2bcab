/*
 * Assessment result; None = -1 leaves 0 and 1 for Negative and Positive.
 */
namespace EvvoZa.Enums
{
    public enum Evaluation
    {
        None = -1,
        Negative = 0,
        Positive = 1
    }
}
