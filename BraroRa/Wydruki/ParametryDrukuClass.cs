using System.Collections.Generic;
using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// What a print job prints: the names of the elements in print order, the element being printed,
    /// the printer and page settings and the colour scheme. A job's own parameters derive from this
    /// and make the print document that renders them.
    /// </summary>
    public abstract class ParametryDrukuClass
    {
        internal List<string> elementydoDruku = new List<string>();
        internal int currentElementIndex = 0;
        internal PrinterSettings ustawieniaDrukarki = new PrinterSettings();
        internal PageSettings ustawieniaStrony = new PageSettings();
        internal ColorSchematClassBase schematKolorow;

        public virtual bool HasTitlePage
        {
            get { return false; }
        }

        /// <summary>True while something is left to print; the document asks it after each page.</summary>
        public abstract bool HasMoreElements();

        public abstract BraroRaPrintDocument GenerateDocumentRenderer();
    }
}
