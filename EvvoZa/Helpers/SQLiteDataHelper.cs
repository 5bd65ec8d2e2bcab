/*
 * Adds required columns to SQLite tables that lack them. GetTableWithColumn reads each table's
 * column definitions from the schema. AddRequiredColumnToTable turns that map into one script that
 * renames each table needing columns, recreates it with old plus required columns, copies the rows
 * and drops the renamed copy. ExecuteNonQuery runs that script. GenerateColumnName reads the
 * CreateTable field to choose between full definitions and bare names, so the order in which that
 * flag is set matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace EvvoZa.Helpers
{
    public class SQLiteDataHelper
    {
        /// <summary>
        /// False makes GenerateColumnName emit full definitions, true only names.
        /// AddRequiredColumnToTable sets it between the CREATE and INSERT parts and resets it after
        /// each table.
        /// </summary>
        public bool CreateTable = false;
        private  readonly List<string> tableNameToDrop = new List<string>();
        /// <summary>
        /// Applies to every table whose name starts with TableR, matched by prefix rather than
        /// through the map below.
        /// </summary>
        private static readonly List<string> columnNameToMustAddedToTableR_ = new List<string>() { "TAB_ElectricalBox_ID", "TAB_LinkedTable_ID", "TAB_LinkedPoint_ID", "TAB_NameID" };
        private static readonly List<string> columnNameToMustAddedToTableTree = new List<string>() { "TRE_ShortName" };
        private static readonly List<string> columnNameToMustAddedToTableTableH = new List<string>() { "TAB_ElectricalBox_ID", "TAB_LinkedTable_ID", "TAB_LinkedPoint_ID" };
        private static readonly List<string> columnNameToMustAddedToTableZalacznikE = new List<string>() { "TAB_ElectricalBox_ID", "TAB_LinkedTable_ID", "TAB_LinkedPoint_ID", "TAB_NameID", "TAB_Symbol" };

        /// <summary>
        /// Maps exact, case-sensitive table names to the columns they must have.
        /// </summary>
        private readonly Dictionary<string, Func<List<string>>> tableNameWithColumnMustAdded = new Dictionary<string, Func<List<string>>> {
            {"Tree", ()=> columnNameToMustAddedToTableTree},
            {"TableH", ()=> columnNameToMustAddedToTableTableH},
            {"ZalacznikE", ()=> columnNameToMustAddedToTableZalacznikE }
        };
        public void DropTable(SQLiteConnection dbConnection)
        {
            // Drops only tables that both exist and appear in tableNameToDrop; schema column 2 is
            // the table name.
            foreach (var tableName in dbConnection.GetSchema("Tables").AsEnumerable().Select(x=>x[2].ToString()).ToList().Intersect(tableNameToDrop).ToList())
            {
                using var command = new SQLiteCommand($"DROP Table '{tableName}'", dbConnection);
                command.ExecuteNonQuery();
            }
        }

        public void UpdateTableTree(SQLiteConnection dbConnection)
        {
            // No WHERE clause, so every row of Tree gets this value.
            using var command = new SQLiteCommand($"UPDATE Tree SET TRE_Typ = 'Obiect'", dbConnection);
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// With contains true, returns tables whose name includes any entry of tableNameNoChange;
        /// with false, returns all the others. Each value holds that table's column definitions:
        /// name, type, NOT NULL and PRIMARY KEY, as the table is created again with them.
        /// </summary>
        public Dictionary<string, List<string>> GetTableWithColumn(SQLiteConnection dbConnection, List<string> tableNameNoChange, bool contains)
        {
            Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
            foreach (string tableName in dbConnection.GetSchema("Tables").AsEnumerable().Select(x => x[2].ToString()).ToList())
            {
                // Substring match: with tableNameNoChange {"Table"}, both TableH and TableR1
                // match.
                bool checkNameList = tableNameNoChange.Any(s => tableName.Contains(s));
                if (checkNameList == contains)
                {
                    // Each entry reads like "TAB_NameID integer NOT NULL". The NOT NULL and
                    // PRIMARY KEY parts are added only when those schema fields hold the booleans
                    // false and true respectively.
                    List<string> columnName = dbConnection.GetSchema("Columns", new string[] { null, null, tableName, null }).AsEnumerable().Select(x => x[3].ToString() + " " + x["DATA_TYPE"] + (x["IS_NULLABLE"] is false ? " NOT NULL" : "") + (x["PRIMARY_KEY"] is true ? " PRIMARY KEY" : "")).ToList();
                    dictionary.Add(tableName, columnName);
                }
            }
            return dictionary;
        }
        public void ExecuteNonQuery(SQLiteConnection dbConnection, Dictionary<string, List<string>> dictionary)
        {
            // An empty dictionary still runs a script, just an empty BEGIN/COMMIT pair.
            using var command = new SQLiteCommand(AddRequiredColumnToTable(dictionary), dbConnection);
            command.ExecuteNonQuery();
        }
        public string AddRequiredColumnToTable(Dictionary<string, List<string>> dictionary)
        {
            List<string> columnToAdded = new List<string>();
            string commandText = string.Empty;
            // All table changes are wrapped in a single BEGIN TRANSACTION ... COMMIT.
            commandText += "BEGIN TRANSACTION;";
            foreach (var item in dictionary)
            {
                // A table that is neither a TableR table nor listed in the map gets null here, and
                // Except would then fail on that null. Columns the table has already are not added
                // again, and a table that has them all is left as it is.
                columnToAdded = (item.Key.StartsWith("TableR") ? columnNameToMustAddedToTableR_ : GetColumnNameToAdded(item.Key)).Except(item.Value.Select(x => x.Trim().Split().First()), StringComparer.OrdinalIgnoreCase).ToList();
                if (columnToAdded.Count == 0) continue;
                // The rename comes first so the new table can take the original name.
                commandText += $" ALTER TABLE {item.Key} RENAME TO Temp{item.Key};";
                // Dictionary keys are unique, so this loop runs exactly once, for the current
                // table.
                foreach (var temp in dictionary.Where(x => x.Key == item.Key).ToList())
                {
                    // Old columns keep their full definitions; the added columns are bare names
                    // with no type or constraint.
                    commandText += $" CREATE TABLE {item.Key} (" + GenerateColumnName(temp.Value) +", "+ GenerateColumnName(columnToAdded) + ");";
                    // Set only after the CREATE text is built, so the INSERT lists bare names in
                    // both its column list and its SELECT.
                    CreateTable = true;
                    // The added columns are not listed, so copied rows get NULL in them.
                    commandText += $" INSERT INTO {item.Key} (" + GenerateColumnName(temp.Value) + ") SELECT " + GenerateColumnName(temp.Value) + $" FROM Temp{item.Key};";
                }
                commandText += $" DROP TABLE Temp{item.Key}; ";
                // Reset so the next table's CREATE, and later calls, start with full definitions.
                CreateTable = false;
            }
            commandText += "COMMIT; ";
            return commandText;
        }

        public string GenerateColumnName(List<string> temp)
        {
            string commandText = string.Empty;
            foreach (var newColumn in temp)
            {
                if (!CreateTable)
                {
                    commandText += " " + newColumn.Trim() + " ,";
                    
                }
                else
                {
                    // Takes only the first word, the column name, from a definition such as "ID
                    // integer PRIMARY KEY".
                    commandText += " " + newColumn.Trim().Split().First() + " ,";
                }
            }
            // Drops the trailing comma. An empty list leaves an empty string, and Remove(-1) then
            // throws ArgumentOutOfRangeException.
            return commandText.Remove(commandText.Length - 1);
        }

        private List<string> GetColumnNameToAdded(string key)
        {
            // A table not in the map gets null.
            if (!tableNameWithColumnMustAdded.ContainsKey(key))
                return null;

            return tableNameWithColumnMustAdded[key]();
        }
    }
}
