/*
 * Sign choice with Plus = 1 and Minus = 2, so 0 matches neither.
 */
namespace EvvoZa.KontrolkiGlowne.badania
{
    internal enum plusminus
    {
        Plus = 1,
        Minus = 2
    }
}
