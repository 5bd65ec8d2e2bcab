using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// General conditions of table R10: the limit Ra that Rsx, the earthing resistance Rs times Kg, is graded against.
    /// </summary>
    public class tableR10WarunkiOgolne : tableRaWarunkiOgolne
    {
        public tableR10WarunkiOgolne() : base(TableAndElements.TableR10, 10)
        {
        }

        /// <summary>
        /// Column names this panel fills.
        /// </summary>
        internal static List<string> warunkiOgolneNazwy()
        {
            return new List<string>() { "TAB_Ra" };
        }
    }
}
