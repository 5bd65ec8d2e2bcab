using System.Collections.Generic;
using EvvoZa.DastawcyDanych.Protocol;


namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Ustawienia warunków ogólnych pomiarów tabeli R02 (Un, Ul, Ko, ta): the panel of R01 with
    /// R02's saved defaults and lang section; R02 has no earthing-system column, so that field
    /// stays hidden and out of the values.
    /// </summary>
    public class tableR02WarunkiOgolne : tableR01WarunkiOgolne
    {
        private protected override TableAndElements tabela => TableAndElements.TableR02;

        internal static new List<string> warunkiOgolneNazwy()
        {
            // These keys must match the ones produced by GetValue and ParseDefaultValueFromRow.
            return new List<string>() { "TAB_Un", "TAB_Ul", "TAB_Ko", "TAB_Ta" };
        }
    }
}
