namespace EvvoZa.Enums
{
    /// <summary>
    /// Sources of program data; EvvoZa, value 0, is the default.
    /// </summary>
    public enum ProgramDataSource
    {
        EvvoZa,
        TelbetorPE5,
        Foton3,
        Xls
    }
}
