/*
 * Lists the protocol table types; each name is also the SQLite table name, and its number is
 * written into the statistics output.
 */
namespace PE6ProtocolStatistic
{
    /// <summary>
    /// The numbers are used as identifiers in the output, so inserting a member shifts every later
    /// value.
    /// </summary>
    public enum TableAndElements : int
    {
        /// <summary>
        /// Numbering starts at 0 and runs on without gaps; R04 and R11 are absent, so TableR05 is 3
        /// and TableR12 is 9.
        /// </summary>
        TableR01=0,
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
        TableR28

    }

}
