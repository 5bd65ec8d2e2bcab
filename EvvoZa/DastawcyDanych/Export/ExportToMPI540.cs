namespace EvvoZa.DastawcyDanych.Export
{
    /// <summary>
    /// The structure for an MPI-540 is written as for the whole second group of meters.
    /// </summary>
    class ExportToMPI540 : ExportToMPI2ndGroup
    {
        public ExportToMPI540(Reader5.SendStructure.Klient klient) : base(klient)
        {
        }
    }
}
