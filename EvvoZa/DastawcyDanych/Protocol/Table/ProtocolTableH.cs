/*
 * Defines a protocol table whose schema adds TAB_1a, TAB_2 to TAB_25 and the remarks column to the
 * base columns, with one fuse group made of TAB_8, TAB_9 and TAB_10. The constructor sets the
 * table type and column mapping and then makes sure the table exists. Inserting a fuse writes its
 * name, rated current and characteristic into the three group columns, and reading builds a Fuse
 * back from those columns of a row.
 */
using EvvoZa.DastawcyDanych.BazaDanych;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class ProtocolTableH : ProtocolTableBase
    {
        /// <summary>
        /// Returns the 15 names TAB_11 to TAB_25.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass columnName = new SpecificColumnNameClass(TableAndElements.TableH);
            List<string> list = new List<string>();
            for (int i = 11; i <= 25; i++)
            {
                list.Add("TAB_" + i.ToString());
            }
            return list.ToArray();
        }

        protected override string createString()
        {
            string query = base.createString(false, false, false);
            query += ",TAB_1a TEXT";
            // The loop starts at 2 because TAB_1a takes the slot before TAB_2; TAB_1 is not
            // appended here. The remarks column closes the column list.
            for (int i = 2; i <= 25; i++)
            {
                query += ",TAB_" + i.ToString() + " TEXT";
            }
            query += "," + SpecyficzneKolumny.ColumnUwagi + " TEXT)";
            return query;
        }

        public ProtocolTableH(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableH;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableH);

            // If the table can be neither found nor created the constructor throws, so a built
            // object always has its table.
            if (!TRECreateTable())
            {
                throw (new Exception("ProtocolTableH: Table not exist and can't create."));
            }
        }



        protected override void SetGroupField()
        {
            base.SetGroupField();
            // Each name ends with ";" so that the Contains(name + ";") checks match whole names:
            // "TAB_1;" does not match inside "TAB_10;". The methods below read entry 0.
            groupFuseField.Add("TAB_8;TAB_9;TAB_10;");
        }

        internal override bazaFuses.taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            // Any column of the group gets the 400 ta value; every other column gets NaN.
            if (groupFuseField[0].Contains(column.columnName + ";"))
            {
                return bazaFuses.taValueEnum.taValue_400;
            }
            return bazaFuses.taValueEnum.taValue_NaN;
        }

        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            Dictionary<string, object> dane = new Dictionary<string, object>();
            if (this.InsertFuseIntoField(columnName, bezpiecznik, dane))
            {
                // The undo text comes from the language resource with %1% replaced by the fuse's
                // name, characteristic and In, for example "X B 16".
                this.UpdateDataRow(rowIndex, dane, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
            }
        }

        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            // A null dictionary is replaced with a local one, so the method still reports whether
            // the column belongs to the group.
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }

            if (groupFuseField[0].Contains(columnName + ";"))
            {

                // Each key is removed before it is added because Add throws on a duplicate key;
                // this overwrites values already present.
                dane.Remove("TAB_8");
                dane.Add("TAB_8", bezpiecznik.Name);
                dane.Remove("TAB_9");
                dane.Add("TAB_9", bezpiecznik.In);
                dane.Remove("TAB_10");
                dane.Add("TAB_10", bezpiecznik.Characteristic);
                return true;
            }

            return false;
        }

        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, bazaFuses.taValueEnum newTa)
        {
            Fuse bezpiecznik = null;
            if (groupFuseField[0].Contains(columnName))
            {
                bezpiecznik = new Fuse();
                bezpiecznik.Name = this.ValueNeed(rowIndex, "TAB_8").ToString();
                bezpiecznik.Characteristic = this.ValueNeed(rowIndex, "TAB_10").ToString();
                // A TAB_9 value that cannot be parsed leaves In at 0, and Idn copies whatever In
                // ends up holding.
                decimal.TryParse(this.ValueNeed(rowIndex, "TAB_9").ToString(), out bezpiecznik.In);
                bezpiecznik.Idn = bezpiecznik.In;
                bezpiecznik.ta = newTa;

                // Empty name and empty characteristic together mark the row as having no fuse;
                // otherwise Typ keeps its default.
                if (string.IsNullOrEmpty(bezpiecznik.Name) && string.IsNullOrEmpty(bezpiecznik.Characteristic))
                {
                    bezpiecznik.Typ = FuseType.NaN;
                }
            }

            // Columns outside the group give null.
            return bezpiecznik;
        }
    }
}
