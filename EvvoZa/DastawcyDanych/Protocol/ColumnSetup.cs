using System.Collections.Generic;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol
{
    /// <summary>
    /// The settings of one column of a protocol table, as protocolOptions keeps them under the keys
    /// "table.column.property" (typ, source, fusesTyp, index, readOnly, visible, print,
    /// print_legend, lock, unit, prefix, round, text, hint, width). The grids keep it in the
    /// column's Tag.
    /// </summary>
    internal class ColumnSetup : System.IComparable<ColumnSetup>
    {
        /// <summary>The kind of cell a column shows; the names are the stored "typ" values.</summary>
        internal enum EnumTypKolumny
        {
            NaN,
            Text,
            TextExtend,
            Value,
            OnlyValue,
            ComboBox,
            PunktPomirowy,
            Fuses,
            CheckBox,
            StateAndEvaluation,
            EditTableRowForm
        }

        internal class TableRecords
        {
            /// <summary>The values of the evaluation column (TAB_Ocena), as in OcenaWyniku.</summary>
            internal enum ResultValue
            {
                NotSet = 0,
                OK = 1,
                Warning = 2,
                Error = 4
            }
        }

        internal string columnName;
        internal EnumTypKolumny typ = EnumTypKolumny.NaN;
        /// <summary>The dictionary or table the column's choices come from.</summary>
        internal string dataSource;
        internal List<FuseType> fuseTyp = new List<FuseType>();
        internal int index;
        internal bool canEdit = true;
        internal bool visible;
        internal bool print;
        internal bool printLegend;
        internal int lockStatus;
        internal EnumUnit unit = EnumUnit.NaN;
        internal EnumPrefix prefix = EnumPrefix.NaN;
        /// <summary>The number format of the values, for example "0.00".</summary>
        internal string round;
        internal string text;
        internal string headerText;
        internal string hint;
        internal int width;

        /// <summary>A copy of the setup (with its own fuse type list), for a control that changes it.</summary>
        internal ColumnSetup Clone()
        {
            ColumnSetup copy = (ColumnSetup)MemberwiseClone();
            copy.fuseTyp = fuseTyp == null ? null : new List<FuseType>(fuseTyp);
            return copy;
        }

        /// <summary>The number of decimal places of the round format, for example 2 for "0.00".</summary>
        internal int decimalPlace
        {
            get
            {
                int kropka = string.IsNullOrEmpty(round) ? -1 : round.IndexOfAny(new char[] { '.', ',' });
                return kropka < 0 ? 0 : round.Length - kropka - 1;
            }
        }

        /// <summary>The unit with its prefix, for example "kΩ"; empty for a column without a unit.</summary>
        internal string getUnit
        {
            get
            {
                if (unit == EnumUnit.NaN)
                {
                    return "";
                }
                return (prefix == EnumPrefix.NaN ? "" : prefix.ToString()) + unit.ToString();
            }
        }
    
        /// <summary>Lists of columns sort by their place in the table.</summary>
        public int CompareTo(ColumnSetup other)
        {
            return other == null ? 1 : index.CompareTo(other.index);
        }
    }
}
