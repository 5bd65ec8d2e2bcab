using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// General conditions of table R30: the limit Ra that Rsx, the earthing resistance Rs times Kg, is graded against.
    /// </summary>
    public class tableR30WarunkiOgolne : tableRaWarunkiOgolne
    {
        public tableR30WarunkiOgolne() : base(TableAndElements.TableR30, 10)
        {
        }
    }
}
