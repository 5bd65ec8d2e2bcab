using EvvoZa.DastawcyDanych.Protocol;
using System.Collections.Generic;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// General conditions of table R27: the limit Ra that the measured resistance Rs is graded against.
    /// </summary>
    public class tableR27GeneralConditions : tableRaWarunkiOgolne
    {
        public tableR27GeneralConditions() : base(TableAndElements.TableR27, 1)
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
