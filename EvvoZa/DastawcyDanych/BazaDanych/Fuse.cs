
/*
 * Holds one fuse's settings and derives its Ia by looking it up in the shared fuse database from
 * Characteristic, In and ta.
 */
namespace EvvoZa.DastawcyDanych.BazaDanych
{
    public class Fuse
    {
        internal long ID;
        internal string Name;
        internal string Characteristic;
        internal decimal In;
        internal decimal Idn;
        internal decimal RecalculateIa()
        {
            Ia = Program.bazaDanych.Bezpieczniki.GetIa(Characteristic, In, ta);
            return Ia;
        }
        internal string IaString { get { return Ia < 0 ? "-" : Ia.ToString(); } }
        internal FuseType Typ = FuseType.Przetezeniowy;
        internal bazaFuses.taValueEnum ta;
        /// <summary>
        /// Stays decimal.MinValue until RecalculateIa runs, so IaString shows "-" until then.
        /// </summary>
        internal decimal Ia = decimal.MinValue;
        internal bazaFuses.Owners owner;
        internal long producerID;
    }
}
