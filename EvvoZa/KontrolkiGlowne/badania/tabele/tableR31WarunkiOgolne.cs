using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// General conditions of table R31: the limit Ra that the measured resistance Rs is graded against.
    /// </summary>
    public class tableR31WarunkiOgolne : tableRaWarunkiOgolne
    {
        public tableR31WarunkiOgolne() : base(TableAndElements.TableR31, 1)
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
