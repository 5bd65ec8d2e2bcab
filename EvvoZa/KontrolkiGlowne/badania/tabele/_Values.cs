namespace EvvoZa.DastawcyDanych.Protocol.Table.OtherInformation
{
    /// <summary>
    /// Texts written into the row info ("meter:bank/cell") when a meter reading carries no bank
    /// or no cell, the same marks parentTableForm writes.
    /// </summary>
    internal static class _Values
    {
        internal const string Default_MieBank = "—/";
        internal const string Default_MieCell_Empty = "—";
    }
}
