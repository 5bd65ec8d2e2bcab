/*
 * Exports a client into a SQLite file holding Measurement, MeasurementValue, Settings, Tree and
 * TreeValue tables. BeginExport drops and recreates the tables, writes two Settings rows, adds the
 * client as the root Tree row, and then runs the base class's recursive walk with parent id 1.
 * Both the root's TreeValue rows and the walk assume that the root's id is 1, so the rebuild must
 * come first. Each Tree insert records the current local time.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;

namespace EvvoZa.DastawcyDanych.Export
{
    class ExportToMPI540PV : ExportToMPI
    {
        public ExportToMPI540PV(Reader5.SendStructure.Klient klient) : base(klient)
        {

        }

        /// <summary>
        /// These calls depend on each other in this order: the tables must exist before writing,
        /// and the root must exist before elements are placed under id 1.
        /// </summary>
        internal override void BeginExport()
        {
            CreateSQLiteFile();
            InitSettings();
            ImportFirstNode();
            ImportTreeNodes(Klient.elementy, 1);
        }

        protected override void CreateSQLiteFile()
        {
            // The base call opens the connection that every later command is created on.
            base.CreateSQLiteFile();

            using (var command = SQLiteConnection.CreateCommand())
            {
                // An earlier file's tables are dropped first, so on a reused file the rows and
                // id counters start empty and the root gets id 1.
                ExecuteNonQuery(command, "DROP TABLE IF EXISTS `Measurement`");
                ExecuteNonQuery(command, "DROP TABLE IF EXISTS `MeasurementValue`");
                ExecuteNonQuery(command, "DROP TABLE IF EXISTS `Settings`");
                ExecuteNonQuery(command, "DROP TABLE IF EXISTS `Tree`");
                ExecuteNonQuery(command, "DROP TABLE IF EXISTS `TreeValue`");
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS  `Measurement`  (`idMeasurement` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,  `idNode`\tINTEGER,  `typeMeasurement` TEXT,  `evaluate` TEXT,  `dateTime` DATETIME NOT NULL)");
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `MeasurementValue`  (`idMeasurement` INTEGER NOT NULL,  `property` TEXT,  `value` TEXT)");
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `Settings`  (`property` TEXT NOT NULL,  `value` TEXT)");
                // Rows in Tree point to their parent through idParentNode, and TreeValue stores
                // property/value pairs keyed by idNode. No constraint checks either link.
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `Tree`  (`idNode` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,  `idParentNode` INTEGER NOT NULL,  `typeNode` INTEGER NOT NULL,  `shortName` TEXT,  `name` TEXT,  `dateTime` DATETIME)");
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `TreeValue`  (`idNode` INTEGER NOT NULL,  `property` TEXT,  `value` TEXT)");
            }
        }

        private void InitSettings()
        {
            using (var command = SQLiteConnection.CreateCommand())
            {
                // Settings has no unique column, so OR REPLACE has nothing to conflict with; one
                // row per property holds only because the table is new.
                this.ExecuteNonQuery(command, "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'version' , '1' )");
                this.ExecuteNonQuery(command, "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'meterModel' , 'MPI-540-PV' )");
            }
        }

        private void ImportFirstNode()
        {
            using (var command = SQLiteConnection.CreateCommand())
            {
                // The root is the row with parent -1 and type 0, apart from elements (type 1) and
                // points (type 2). The quoted numbers are kept as integers because of the INTEGER
                // affinity.
                command.CommandText = "INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName , name , dateTime ) Values ( '-1' , '0' , @shortName , @name  , @dateTime )";
                // The cleaned client name serves as both names of the root, matching the file
                // name.
                command.Parameters.Add("@shortName", System.Data.DbType.String).Value = GetName();
                command.Parameters.Add("@name", System.Data.DbType.String).Value = GetName();
                command.Parameters.Add("@dateTime", System.Data.DbType.DateTime).Value = DateTime.Now;
                command.ExecuteNonQuery();

                // The client's fields go into TreeValue under node 1 with the property codes
                // shown. The command object is reused, and ImportTreeValue replaces its text on
                // each call.
                ImportTreeValue(command, 1, "3", Klient.Adress);
                ImportTreeValue(command, 1, "2", Klient.ZipCode);
                ImportTreeValue(command, 1, "4", Klient.Description);
                ImportTreeValue(command, 1, "5", Klient.Number);
                ImportTreeValue(command, 1, "1", Klient.City);
            }
        }

        private void ImportTreeValue(SQLiteCommand command, int idNode, string property, string value)
        {
            command.CommandText = "INSERT OR REPLACE INTO `TreeValue` ( idNode , property , value ) Values ( @idNode , @property , @value)";
            command.Parameters.Add("@idNode", System.Data.DbType.Int32).Value = idNode;
            command.Parameters.Add("@property", System.Data.DbType.String).Value = property;
            // A missing field is written as an empty string rather than NULL, so all five rows are
            // always present.
            command.Parameters.Add("@value", System.Data.DbType.String).Value = value == null ? string.Empty : value;
            command.ExecuteNonQuery();
        }

        protected override long CreateTreeElement(long parentId, int typeNode, string name, string shortName)
        {
            using (SQLiteCommand command = SQLiteConnection.CreateCommand())
            {
                // Because idNode is left to AUTOINCREMENT, nothing conflicts and each call inserts
                // a fresh row.
                command.CommandText = "INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName, name , dateTime ) Values ( @idParentNode , @typeNode , @shortName, @name  , @dateTime )";
                command.Parameters.Add("@idParentNode", System.Data.DbType.Int64).Value = parentId;
                command.Parameters.Add("@typeNode", System.Data.DbType.Int32).Value = typeNode;
                command.Parameters.Add("@shortName", System.Data.DbType.String).Value = shortName;
                command.Parameters.Add("@name", System.Data.DbType.String).Value = name;
                command.Parameters.Add("@dateTime", System.Data.DbType.DateTime).Value = DateTime.Now;
                command.ExecuteNonQuery();

                // last_insert_rowid is tracked per connection, so reading it right after the
                // insert returns this row's id. Example: root 1, first top-level element 2, its
                // only point 3, its first child element 4.
                command.CommandText = "select last_insert_rowid()";
                return (long)command.ExecuteScalar();
            }
        }
    }
}
