/*
 * Builds a KryptonManager whose global OK and Cancel strings are read from the program's language
 * resources, so each call creates a new manager.
 */
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.Helpers
{
    public static class KryptonHelper
    {
        public static KryptonManager PrepareKryptonManager()
        {
           return new KryptonManager()
            {
                GlobalStrings = { OK = Program.Lang.ReadString("startControlClass", "buttonOK", "buttonOK"), 
                Cancel = Program.Lang.ReadString("startControlClass", "buttonCancel", "buttonCancel") }
            };

        }
    }
}
