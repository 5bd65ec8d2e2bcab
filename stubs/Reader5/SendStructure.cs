// Stands in for the meter reader library Reader5: the structure (client and its tree of objects)
// that is sent to a meter.
using System.Collections.Generic;

namespace Reader5.SendStructure
{
    public class Klient
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string Adress { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Description { get; set; }
        public List<StructureElement> elementy = new List<StructureElement>();

        public Klient(string number, string name, string shortName, string adress, string city, string description)
        {
            Number = number;
            Name = name;
            ShortName = shortName;
            Adress = adress;
            City = city;
            Description = description;
        }
    }

    public class StructureElement
    {
        public StructureElement Parent { get; }
        /// <summary>The program's key of the node.</summary>
        public string Key { get; }
        /// <summary>The text shown in the program's tree.</summary>
        public string Text { get; }
        public string Name { get; }
        public string ShortName { get; }
        public List<StructureElement> children = new List<StructureElement>();

        public StructureElement(StructureElement parent, string key, string text, string name, string shortName)
        {
            Parent = parent;
            Key = key;
            Text = text;
            Name = name;
            ShortName = shortName;
        }

        /// <summary>1 for a node directly under the client.</summary>
        public int Level => Parent == null ? 1 : Parent.Level + 1;

        /// <summary>The node's texts from the top, joined by " / ".</summary>
        public string Path => Parent == null ? Text : Parent.Path + " / " + Text;
    }
}
