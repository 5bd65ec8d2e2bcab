/*
 * Defines the SQLite-backed result table for the 2016 protocol. The table has twenty generic text
 * columns, TAB_Kol1 to TAB_Kol20, plus a remarks column, and columns 3–5 form one fuse group
 * holding name, characteristic and rated current. InsertFuseIntoField collects those three values
 * in a dictionary, and its row-index overload hands them to UpdateDataRow with an undo label.
 * GetFuseFromGroup reads the same three columns back into a Fuse. The constructor sets the
 * protocol type and column names before TRECreateTable, so the table is created with this layout.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using EvvoZa.DastawcyDanych.BazaDanych;
using bd = EvvoZa.DastawcyDanych.BazaDanych.bazaFuses;

namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Obsługa klasy danych dla zestawienia wyników protokołu 2016
    /// </summary>
    internal class ProtocolTable2016 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass spc = new SpecificColumnNameClass(TableAndElements.Table2016);
            List<string> columns = new List<string>();

            // Yields the eleven names TAB_Kol10 to TAB_Kol20; columns 1–9, including the fuse
            // group, are not in the list and are left as they are.
            for (int i = 10; i <= 20; i++)
            {
                columns.Add("TAB_Kol" + i.ToString());
            }
           
            return columns.ToArray();
        }
        public ProtocolTable2016(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.Table2016;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.Table2016);
            if (!TRECreateTable()) { throw new Exception("ProtocolTable2016: Table not exist and can't create."); }
        }
        protected override string createString()
        {
            string sqlCmd = base.createString(false, false, false);

            // Appends TAB_Kol1 to TAB_Kol20 as TEXT, then the remarks column and the closing
            // parenthesis end the statement.
            for (int i = 1; i <= 20; i++)
            {
                sqlCmd += ",TAB_Kol" + i.ToString() + " TEXT";
            }
            
            sqlCmd += "," + SpecyficzneKolumny.ColumnUwagi + " TEXT)";
            return sqlCmd;
        }
        protected override void SetGroupField()
        {
            base.SetGroupField();
            // Each name ends with ';' so InsertFuseIntoField can match a whole column name by
            // searching for name + ";"; both fuse methods read this entry as groupFuseField[0].
            groupFuseField.Add("TAB_Kol3;TAB_Kol4;TAB_Kol5;");
        }

        internal override bd.taValueEnum GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            // Every row and column of this table gets taValue_400.
            return bd.taValueEnum.taValue_400;
        }
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            // A fresh dictionary gathers the fuse values, and the row is updated only when the
            // column is in the group; the undo text has %1% replaced by name, characteristic and
            // rated current.
            Dictionary<string, object> saved = new Dictionary<string, object>();
            if (InsertFuseIntoField(columnName, bezpiecznik, saved))
                UpdateDataRow(rowIndex, saved, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").
                          Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In));
        }
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
           
            if (dane == null) { dane = new Dictionary<string, object>(); }
            // Remove before Add replaces values already in dane, since Add throws on a duplicate
            // key.
            if (groupFuseField[0].Contains(columnName + ";"))
            {
                dane.Remove("TAB_Kol3");
                dane.Add("TAB_Kol3", bezpiecznik.Name);
                dane.Remove("TAB_Kol4");
                dane.Add("TAB_Kol4", bezpiecznik.Characteristic);
                dane.Remove("TAB_Kol5");
                dane.Add("TAB_Kol5", bezpiecznik.In);
                return true;
            }
            return false;
        }

        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, bd.taValueEnum newTa)
        {
            Fuse f = null;
            // Here the column name is matched without the trailing ';'.
            if (groupFuseField[0].Contains(columnName))
            {
                f = new Fuse();
                f.Name = ValueNeed(rowIndex, "TAB_Kol3").ToString();
                f.Characteristic = ValueNeed(rowIndex, "TAB_Kol4").ToString();
                // If TAB_Kol5 does not parse as a decimal, TryParse sets f.In to zero, and Idn
                // copies that value.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_Kol5").ToString(), out f.In);
                f.Idn = f.In;
                f.ta = newTa;
                // A group with neither name nor characteristic is marked FuseType.NaN; otherwise
                // Typ keeps the value the Fuse constructor gave it.
                if (string.IsNullOrEmpty(f.Name) && string.IsNullOrEmpty(f.Characteristic))
                    f.Typ = FuseType.NaN;
            }
            return f;
        }
    }
}
