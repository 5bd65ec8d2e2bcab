/*
 * Keeps a single row in a dictionary instead of a database table, built with id -1 and no table
 * type. Every read and write goes to that one dictionary whatever row index is passed, and undo
 * text is ignored. Fuse handling is delegated to events: the insert handler receives the row
 * dictionary itself and writes into it, and the read handler returns the Fuse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.BazaDanych;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableVirtual : ProtocolTableBase
    {
        /// <summary>
        /// Column name to value; it is the caller's own dictionary, so changes made here are seen
        /// through the caller's reference and through PierwszyWiersz.
        /// </summary>
        Dictionary<string, object> pierwszyWiersz;

        public ProtocolTableVirtual(Dictionary<string, object> _pierwszyWiersz) : base(-1)
        {
            this.TypProtokolu = TableAndElements.NoTableTyp;
            this.pierwszyWiersz = _pierwszyWiersz;
        }

        internal Dictionary<string, object> PierwszyWiersz
        {
            get { return pierwszyWiersz; }
        }

        internal override object ValueNeed(int rows, ColumnSetup opcjeKolumn)
        {
            if (pierwszyWiersz.ContainsKey(opcjeKolumn.columnName))
            {
                object wartosc = pierwszyWiersz[opcjeKolumn.columnName];
                if (wartosc != null)
                {
                    // For Text and OnlyValue columns, a value that parses as a number is converted
                    // from no prefix to the column's prefix and rounded to 2 decimals; a converted
                    // 1.2345 is returned as 1.23. Parsing follows the current culture.
                    if (opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                    {
                        decimal value = 0;
                        if (decimal.TryParse(wartosc.ToString(), out value))
                        {
                            return Decimal.Round(BraroraUnit.ConvertFromTo(value, EnumPrefix.NaN, opcjeKolumn.prefix), 2);
                        }
                    }
                }
                // Null values, values that do not parse, and columns of other types are returned
                // exactly as stored.
                return wartosc;
            }
            return null;
        }

        internal override object ValueNeed(int rows, string columnName)
        {
            if (pierwszyWiersz.ContainsKey(columnName))
            {
                // This overload returns the raw value, with no conversion.
                return pierwszyWiersz[columnName];
            }

            return null;
        }

        internal override void ValuePush(int rows, string columnName, object value, string undoString)
        {
            if (pierwszyWiersz.ContainsKey(columnName))
            {
                // Removing first lets the Add below overwrite an existing column.
                pierwszyWiersz.Remove(columnName);
            }
            pierwszyWiersz.Add(columnName, value);
        }

        internal override void UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            // Only a list with exactly one row dictionary is applied; a list of any other length
            // changes nothing.
            if (ListNowychDanychWierszy.Count == 1)
            {
                foreach (KeyValuePair<string, object> item in ListNowychDanychWierszy[0])
                {
                    // Values are stored in their string form, so a decimal 16 is kept as "16".
                    this.ValuePush(updateRowIndex, item.Key, item.Value.ToString(), null);
                }
            }
        }

        internal override void UpdateDataRow(int updateRowIndex, Dictionary<string, object> noweDaneWiersza, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            foreach (KeyValuePair<string, object> item in noweDaneWiersza)
            {
                this.ValuePush(updateRowIndex, item.Key, item.Value.ToString(), null);
            }
        }

        internal void SetGroupField(List<string> grupa)
        {
            for (int i = 0; i < grupa.Count; i++)
            {
                // Group entries are appended to those already present; nothing is replaced.
                this.groupFuseField.Add(grupa[i].Clone().ToString());
            }
        }


        internal delegate bool Delegat_InserFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane);
        internal event Delegat_InserFuseIntoField onInsertFuseInfoField;
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            if(onInsertFuseInfoField != null)
            {
                // The handler's bool result is discarded, and with no subscriber the call does
                // nothing.
                onInsertFuseInfoField(columnName, bezpiecznik, this.pierwszyWiersz);
            }
        }



        internal delegate Fuse Delegat_GetFuseFromGroup(string columnName, int rowIndex, bazaFuses.taValueEnum newTa);
        internal event Delegat_GetFuseFromGroup onGetFuseFromGroup;
        internal override Fuse GetFuseFromGroup(string columnName, int rowIdnex, bazaFuses.taValueEnum newTa)
        {
            if(onGetFuseFromGroup != null)
            {
                return onGetFuseFromGroup(columnName, rowIdnex, newTa);
            }

            // With no subscriber the result is an empty Fuse rather than null.
            return new Fuse();
        }
    }
}
