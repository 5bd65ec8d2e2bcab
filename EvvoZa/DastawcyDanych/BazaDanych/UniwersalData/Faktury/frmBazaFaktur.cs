using EvvoZa.KontrolkiGlowne.statystykiFaktury;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.Faktury
{
    /// <summary>
    /// The invoices window. The program keeps no invoice records beyond the counts an invoice
    /// is made from, so it shows those counts for the open protocol.
    /// </summary>
    public class frmBazaFaktur : frmStatystyki
    {
        public frmBazaFaktur()
        {
            Name = "frmBazaFaktur";
            Text = Program.interfaceLang?.ReadString(Name, Name, Name) ?? Name;
        }
    }
}
