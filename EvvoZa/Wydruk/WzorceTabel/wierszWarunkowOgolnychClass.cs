/*
 * Holds a text, a required height, an initially empty string dictionary and a print flag.
 */
namespace EvvoZa.Wydruk.WzorceTabel {
	internal class wierszWarunkowOgolnychClass {
		internal string tekst;
		internal float wymaganaWysokosc;
		internal System.Collections.Generic.Dictionary<string, string> currentWarunki = new System.Collections.Generic.Dictionary<string, string>();
		internal bool print;
	}
}
