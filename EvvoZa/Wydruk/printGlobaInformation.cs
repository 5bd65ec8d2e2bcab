#region opis/history 
////////////////////////////////////////////////////////////////////////////////
/// printGlobaInformation.cs
////////////////////////////////////////////////////////////////////////////////
// opis:
// Drukuje zalaczniki 
////////////////////////////////////////////////////////////////////////////////

using System;
using BraroRa.Wydruki;

#endregion
namespace EvvoZa.Wydruk
{
    using System;

    /// <summary>
    /// Prints the general attachments. It only prints them when the print parameters ask for
    /// attachments from the definition.
    /// </summary>
    internal class printGlobaInformation
    {
        /// <summary>
        /// Drukowanie strony
        /// </summary>
        /// <param name="end">Czy jest to ostatnia strona</param>
        internal static void PrintPage(out Boolean end)
        {
            PE5ParametryDrukuClass.PrintHeader();

            if (((PE5ParametryDrukuClass)PrintInstruction.parametry).globalneRzeczy.printZalacznikiFromDefinition)
            {
                end = PrintZalacznikiGlobalne();
                return;
            }

            // When attachments are turned off, the page ends the section straight away.
            end = true;
        }

        /// <summary>
        /// Drukowanie załączników ze strony
        /// </summary>
        /// <returns>Czy jest to ostatnia strona</returns>
        static Boolean PrintZalacznikiGlobalne()
        {
            //koniec que do wydrukowania
            return printZalacznikiZNormy.PrintAllZalaczniki(-1);
        }
    }
}
