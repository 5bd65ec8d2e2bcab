/*
 * Which of two sources wins an import conflict; None, value 0, is the default.
 */
namespace EvvoZa.Enums
{
    public enum ImportConfilctDecision
    {
        None = 0,
        TelbetorPE5 = 1,
        EvvoZa = 2
    }
}
