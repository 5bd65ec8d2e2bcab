/*
 * Lists the table and element kinds under EvvoZa.Protocol, with NoTableTyp as the zero value.
 */
namespace EvvoZa.Protocol
{
    public enum TableAndElements
    {
        /// <summary>
        /// Explicit zero, so default(TableAndElements) and any unset field equal NoTableTyp.
        /// </summary>
        NoTableTyp = 0,
        /// <summary>
        /// Later members count up by one (DEFINITION is 1, MainInfo 2), so inserting or reordering
        /// a member changes the integer of every one after it.
        /// </summary>
        DEFINITION,
        MainInfo,
        TableH,
        TableR01,
        TableR02,
        TableR03,
        TableR05,
        TableR06,
        TableR07,
        TableR08,
        TableR09,
        TableR10,
        TableR12,
        TableR13,
        TableR14,
        TableR15,
        TableR16,
        TableR17,
        TableR18,
        TableR19,
        TableR20,
        TableR21,
        TableR22,
        TableR23,
        TableR24,
        TableR25,
        TableR26,
        TableR27,
        TableR28,
        ZalacznikA,
        ZalacznikB,
        ZalacznikC,
        ZalacznikD,
        ZalacznikG
    }
}
