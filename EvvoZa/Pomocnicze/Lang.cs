using System.IO;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;

namespace EvvoZa.Pomocnicze
{
    /// <summary>
    /// The interface translator: reads the texts of one language from its lang.xml
    /// (Data\&lt;LANG&gt;\lang.xml), one section per form or control, keyed by the control's name.
    /// A missing text gives the default the caller passes.
    /// </summary>
    internal class Lang
    {
        /// <summary>The texts of the language file.</summary>
        internal Napisy langfile;

        /// <summary>The language's name: the folder the file lies in (PL for Data\PL\lang.xml).</summary>
        private readonly string jezyk;

        public Lang(string fileName, string rootName)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(fileName))
            {
                doc.Load(fileName);
            }
            langfile = new Napisy(doc, rootName);
            jezyk = Path.GetFileName(Path.GetDirectoryName(fileName.Replace('\\', Path.DirectorySeparatorChar)));
        }

        public Lang(Stream file, string rootName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            langfile = new Napisy(doc, rootName);
            jezyk = "PL";
        }

        /// <summary>The language's name, e.g. PL.</summary>
        public string WczytajJezyk()
        {
            return jezyk;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            return langfile.ReadString(section, key, defaultValue);
        }

        /// <summary>Reads another attribute of the key than its text, e.g. "hint" or "ComboBox".</summary>
        public string ReadStringFromValue(string section, string key, string valueName, string defaultValue)
        {
            return langfile.ReadStringExactValue(section, key, valueName, defaultValue);
        }

        /// <summary>
        /// A control that loads its own texts returns true here and is then left alone.
        /// </summary>
        public virtual bool CzyPominacBoWczytaSieSama(Control kontrolka)
        {
            return false;
        }

        /// <summary>
        /// Sets the text of every named control in the container (and the controls inside them)
        /// from the section; apply also sets the caption of the form that owns the controls (key "Text").
        /// </summary>
        public void WczytajAutoDlaKontenera(Control.ControlCollection kontrolki, bool apply, string section)
        {
            if (kontrolki == null)
            {
                return;
            }
            if (apply && kontrolki.Owner != null)
            {
                kontrolki.Owner.Text = ReadString(section, "Text", kontrolki.Owner.Text);
            }
            foreach (Control kontrolka in kontrolki)
            {
                if (CzyPominacBoWczytaSieSama(kontrolka))
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(kontrolka.Name))
                {
                    kontrolka.Text = ReadString(section, kontrolka.Name, kontrolka.Text);
                }
                WczytajAutoDlaKontenera(kontrolka.Controls, false, section);
            }
        }

        /// <summary>
        /// Sets the texts of the menu's items that carry a Tag, from the section named by the menu's Tag.
        /// </summary>
        public void ReadKryptonContextMenu(KryptonContextMenu menu)
        {
            if (menu == null)
            {
                return;
            }
            string section = menu.Tag?.ToString() ?? "ContextMenu";
            foreach (KryptonContextMenuItemBase item in menu.Items)
            {
                ReadKryptonContextMenuItem(item, section);
            }
        }

        private void ReadKryptonContextMenuItem(KryptonContextMenuItemBase item, string section)
        {
            if (item is KryptonContextMenuItems items)
            {
                foreach (KryptonContextMenuItemBase sub in items.Items)
                {
                    ReadKryptonContextMenuItem(sub, section);
                }
            }
            else if (item is KryptonContextMenuItem menuItem)
            {
                if (menuItem.Tag != null)
                {
                    menuItem.Text = ReadString(section, menuItem.Tag.ToString(), menuItem.Text);
                }
                foreach (KryptonContextMenuItemBase sub in menuItem.Items)
                {
                    ReadKryptonContextMenuItem(sub, section);
                }
            }
        }

        /// <summary>
        /// Loads the texts the manager shares with every Krypton control (the OK and Cancel
        /// captions) from the section.
        /// </summary>
        public void LoadGlobalString(KryptonManager manager, string section)
        {
            manager.GlobalStrings.OK = ReadString(section, "OK", manager.GlobalStrings.OK);
            manager.GlobalStrings.Cancel = ReadString(section, "Cancel", manager.GlobalStrings.Cancel);
        }
    }
}
