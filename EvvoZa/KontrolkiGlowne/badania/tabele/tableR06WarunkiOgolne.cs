using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// General conditions of table R06: the limit Ra that the measured continuity resistance Rs is graded against.
    /// </summary>
    public class tableR06WarunkiOgolne : tableRaWarunkiOgolne
    {
        public tableR06WarunkiOgolne() : base(TableAndElements.TableR06, 1)
        {
        }

        /// <summary>
        /// Column names this panel fills.
        /// </summary>
        internal static List<string> NameOfGeneralConditions()
        {
            return new List<string>() { "TAB_Ra" };
        }
    }
}
