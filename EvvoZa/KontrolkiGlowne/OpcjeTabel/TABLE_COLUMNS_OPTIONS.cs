namespace EvvoZa.KontrolkiGlowne.OpcjeTabel
{
    /// <summary>
    /// Column names of a table that the column configuration treats by name: the three user
    /// columns, which the user may always set up.
    /// </summary>
    internal enum TABLE_COLUMNS_OPTIONS
    {
        TAB_User1,
        TAB_User2,
        TAB_User3
    }
}
