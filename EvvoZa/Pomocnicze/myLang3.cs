using ComponentFactory.Krypton.Toolkit;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.KontrolkiGlowne.navigationBar;

namespace EvvoZa.Pomocnicze
{
    /// <summary>
    /// Translator that lets some controls reload their own texts.
    /// </summary>	
    internal class myLang3 : Lang
    {
        /// <summary>
        /// New instance of Translator class.
        /// </summary>
        /// <param name="fileName">Path to the translation XML file.</param>
        /// <param name="rootName">Name of the root node.</param>
        public myLang3(string fileName, string rootName) : base(fileName, rootName)
        {
        }

        /// <summary>
        /// New instance of Translator class.
        /// </summary>
        /// <param name="fileName">Path to the translation XML file.</param>
        public myLang3(string fileName) : this(fileName, "Settings")
        {
        }

        /// <summary>
        /// New instance of Translator class.
        /// </summary>
        /// <param name="file">Stream with the translation XML.</param>
        /// <param name="rootName">Name of the root node.</param>
        public myLang3(System.IO.Stream file, string rootName) : base(file, rootName)
        {
        }

        /// <summary>
        /// New instance of Translator class.
        /// </summary>
        /// <param name="file">Stream with the translation XML.</param>
        public myLang3(System.IO.Stream file) : this(file, "Settings")
        {
        }

        /// <summary>
        /// Returning true means the control has already reloaded its own texts in this call.
        /// Returning false leaves it to the caller.
        /// </summary>
        public override bool CzyPominacBoWczytaSieSama(System.Windows.Forms.Control kontrolka)
        {
            // The control's own reload method runs before the method reports true.
            if (kontrolka is childUserControl)
            {
                ((childUserControl)kontrolka).ReloadLang();
                return true;
            }

            if (kontrolka is navigationControlClass)
            {
                ((navigationControlClass)kontrolka).RealodLang();
                return true;
            }

            // Every other control type is left untouched here.
            return false;
        }
    }
}
