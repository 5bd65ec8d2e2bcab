using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace EvvoZa
{
    /// <summary>
    /// Reads texts and settings from an XML file laid out as
    /// &lt;Settings&gt;&lt;Section option="..."&gt;&lt;Key value="..." other="..."/&gt;&lt;/Section&gt;&lt;/Settings&gt;.
    /// A section may hold sub-sections the same way. Every read returns the given default when
    /// the section, key or attribute is missing.
    /// </summary>
    internal class Napisy
    {
        private readonly XmlDocument dokument;
        private readonly XmlElement korzen;
        private readonly string plik;

        internal Napisy(XmlDocument dokument) : this(dokument, null)
        {
        }

        internal Napisy(XmlDocument dokument, string rootName)
        {
            this.dokument = dokument ?? new XmlDocument();
            if (this.dokument.DocumentElement == null)
            {
                this.dokument.AppendChild(this.dokument.CreateElement(rootName ?? "Settings"));
            }
            korzen = this.dokument.DocumentElement;
            if (rootName != null && korzen.Name != rootName)
            {
                korzen = Dziecko(korzen, rootName) ?? korzen;
            }
        }

        /// <summary>
        /// Reads the file; with utworz a missing file is created empty.
        /// </summary>
        internal Napisy(string fileName, bool utworz) : this(Wczytaj(fileName), null)
        {
            if (utworz && !File.Exists(fileName))
            {
                plik = fileName;
                dokument.Save(fileName);
            }
            else if (File.Exists(fileName))
            {
                plik = fileName;
            }
        }

        private static XmlDocument Wczytaj(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(fileName))
            {
                doc.Load(fileName);
            }
            return doc;
        }

        private static XmlElement Dziecko(XmlNode rodzic, string nazwa)
        {
            if (rodzic == null || nazwa == null)
            {
                return null;
            }
            foreach (XmlNode node in rodzic.ChildNodes)
            {
                if (node is XmlElement element && element.Name == nazwa)
                {
                    return element;
                }
            }
            return null;
        }

        private static List<XmlElement> Dzieci(XmlNode rodzic)
        {
            List<XmlElement> lista = new List<XmlElement>();
            if (rodzic != null)
            {
                foreach (XmlNode node in rodzic.ChildNodes)
                {
                    if (node is XmlElement element)
                    {
                        lista.Add(element);
                    }
                }
            }
            return lista;
        }

        private static string Atrybut(XmlElement element, string nazwa, string domyslna)
        {
            if (element != null && element.HasAttribute(nazwa))
            {
                return element.GetAttribute(nazwa);
            }
            return domyslna;
        }

        internal string ReadString(string section, string key, string defaultValue)
        {
            return ReadStringExactValue(section, key, "value", defaultValue);
        }

        /// <summary>
        /// With dodaj, a missing key is added with the default value (and saved when the texts come from a file).
        /// </summary>
        internal string ReadString(string section, string key, string defaultValue, bool dodaj)
        {
            XmlElement element = Dziecko(Dziecko(korzen, section), key);
            if (element == null && dodaj && defaultValue != null)
            {
                XmlElement sekcja = Dziecko(korzen, section);
                if (sekcja == null)
                {
                    sekcja = (XmlElement)korzen.AppendChild(dokument.CreateElement(section));
                }
                element = (XmlElement)sekcja.AppendChild(dokument.CreateElement(key));
                element.SetAttribute("value", defaultValue);
                if (plik != null)
                {
                    dokument.Save(plik);
                }
            }
            return Atrybut(element, "value", defaultValue);
        }

        internal string ReadStringExactValue(string section, string key, string attribute, string defaultValue)
        {
            return Atrybut(Dziecko(Dziecko(korzen, section), key), attribute, defaultValue);
        }

        internal string ReadSubSectionStringExactValue(string section, string subSection, string key, string attribute, string defaultValue)
        {
            return Atrybut(Dziecko(Dziecko(Dziecko(korzen, section), subSection), key), attribute, defaultValue);
        }

        /// <summary>
        /// Each key of the sub-section that has the attribute, with the attribute's value.
        /// </summary>
        internal Dictionary<string, string> ReadSubSectionNameAndValue(string section, string subSection, string attribute)
        {
            Dictionary<string, string> wynik = new Dictionary<string, string>();
            foreach (XmlElement element in Dzieci(Dziecko(Dziecko(korzen, section), subSection)))
            {
                if (element.HasAttribute(attribute))
                {
                    wynik[element.Name] = element.GetAttribute(attribute);
                }
            }
            return wynik;
        }

        /// <summary>
        /// An option written on the section itself.
        /// </summary>
        internal string ReadSectionOpcje(string section, string attribute, string defaultValue)
        {
            return Atrybut(Dziecko(korzen, section), attribute, defaultValue);
        }

        /// <summary>
        /// The names of the section's keys, in file order.
        /// </summary>
        internal List<string> ReadeSection(string section)
        {
            List<string> wynik = new List<string>();
            foreach (XmlElement element in Dzieci(Dziecko(korzen, section)))
            {
                wynik.Add(element.Name);
            }
            return wynik;
        }

        internal List<string> ReadeSectionValues(string section)
        {
            return ReadeSectionValues(section, "value");
        }

        /// <summary>
        /// The attribute of each key of the section, in file order; keys without it are skipped.
        /// </summary>
        internal List<string> ReadeSectionValues(string section, string attribute)
        {
            List<string> wynik = new List<string>();
            foreach (XmlElement element in Dzieci(Dziecko(korzen, section)))
            {
                if (element.HasAttribute(attribute))
                {
                    wynik.Add(element.GetAttribute(attribute));
                }
            }
            return wynik;
        }

        /// <summary>
        /// All attributes of the section's key at the index, or null when there is none.
        /// </summary>
        internal Dictionary<string, string> ReadeAllValues(string section, int index)
        {
            List<XmlElement> lista = Dzieci(Dziecko(korzen, section));
            if (index < 0 || index >= lista.Count)
            {
                return null;
            }
            Dictionary<string, string> wynik = new Dictionary<string, string>();
            foreach (XmlAttribute atrybut in lista[index].Attributes)
            {
                wynik[atrybut.Name] = atrybut.Value;
            }
            return wynik;
        }

        /// <summary>
        /// The name of the section's key at the index, or null when there is none.
        /// </summary>
        internal string ReadeNameField(string section, int index)
        {
            List<XmlElement> lista = Dzieci(Dziecko(korzen, section));
            return index >= 0 && index < lista.Count ? lista[index].Name : null;
        }

        internal int GetSectionItemsCount(string section)
        {
            return Dzieci(Dziecko(korzen, section)).Count;
        }

        internal int GetSectionCount()
        {
            return Dzieci(korzen).Count;
        }

        internal string GetSectionName(int index)
        {
            List<XmlElement> lista = Dzieci(korzen);
            return index >= 0 && index < lista.Count ? lista[index].Name : null;
        }
    }
}
