// Stands in for the meter reader library Reader5: the data a reader window hands to the program.
using System;
using System.Collections.Generic;

namespace Reader5
{
    /// <summary>What an event from the reader carries.</summary>
    public enum DataTypeEvenArgDaneZMiernika
    {
        /// <summary>Measurements chosen by the user (add, insert, overwrite, copy).</summary>
        pomiar,
        /// <summary>Start of a protocol built from the meter's memory; extendDane is the client text.</summary>
        protokol,
        /// <summary>One node of the meter's memory with its tests; extendDane holds the node's keys.</summary>
        drzewo
    }

    public class EventArgDaneZmiernika : EventArgs
    {
        /// <summary>The meter's model name, e.g. "MPI540".</summary>
        public string miernik;
        /// <summary>One dictionary a measurement: the meter's key and its text value.</summary>
        public List<Dictionary<string, string>> dane;
        /// <summary>The measuring function the values come from.</summary>
        public string functionOnTest;
        public DataTypeEvenArgDaneZMiernika typDanych = DataTypeEvenArgDaneZMiernika.pomiar;
        public object extendDane;
        /// <summary>Set by the receiver when it refused the data.</summary>
        public bool Cancel;

        public EventArgDaneZmiernika(string miernik, List<Dictionary<string, string>> dane, string functionOnTest)
        {
            this.miernik = miernik;
            this.dane = dane;
            this.functionOnTest = functionOnTest ?? "";
        }

        public EventArgDaneZmiernika(DataTypeEvenArgDaneZMiernika typDanych, string miernik, object extendDane, List<Dictionary<string, string>> dane)
            : this(miernik, dane, "")
        {
            this.typDanych = typDanych;
            this.extendDane = extendDane;
        }
    }
}
