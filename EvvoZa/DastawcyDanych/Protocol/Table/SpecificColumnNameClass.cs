/*
 * Maps the roles of protocol table columns, such as the parent id, index, row type, title, symbol,
 * evaluation and remarks, to their database column names. The parameterless constructor keeps the
 * standard names. The typed constructor changes the title, symbol and evaluation columns for
 * TableH and Table2016 and leaves other types at the defaults. Read-only properties expose the
 * names, and ColumnNameID, ColumnTitleText and ColumnSymbol are virtual so a subclass can return
 * other names.
 */
namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    class SpecificColumnNameClass
    {
        /// <summary>The values of the row-type column: 1 a data row, 2 a title (object) row.</summary>
        internal enum typeProtocolRow
        {
            Row = 1,
            TitleObject = 2
        }

        /// <summary>
        /// The fields are protected, so a subclass can reassign any of these names before they are
        /// read.
        /// </summary>
        protected string columnNameTABk_1_ID = "TABk_1_ID";
        protected string columnRowInfo = "TAB_ImportFrom";
        protected string columnNameTAB_Index = "TAB_Index";
        protected string columnNameRowTyp = "TAB_RowTyp";
        protected string columnNameIDText = "TAB_NameID";
        protected string columnTitleText = "TAB_Name";
        protected string columnSymbol = "TAB_Symbol";
        protected string columnOcena = "TAB_Evaluate";
        protected string columnUwagi = "TAB_Warnings";
        protected string columnNo = "TAB_1";

        protected string columnTreeID = "TAB_TreID";

        public SpecificColumnNameClass()
        {

        }

        public SpecificColumnNameClass(TableAndElements typ)
        {
            switch (typ)
            {
                // For TableH the title and symbol become TAB_2 and TAB_1a, which are columns that
                // ProtocolTableH creates, and there is no evaluation column.
                case TableAndElements.TableH:
                    columnTitleText = "TAB_2";
                    columnOcena = null;
                    columnSymbol = "TAB_1a";
                    break;
                // Table2016 keeps its title and symbol in TAB_Kol2 and TAB_Kol1 and likewise has
                // no evaluation column.
                case TableAndElements.Table2016:
                    columnTitleText = "TAB_Kol2";
                    columnOcena = null;
                    columnSymbol = "TAB_Kol1";
                    break;
            }
        }

        internal string ColumnNameTABk_1_ID
        {
            get { return columnNameTABk_1_ID; }
        }

        internal string ColumnRowInfo
        {
            get { return columnRowInfo; }
        }

        internal string ColumnNameTAB_Index
        {
            get { return columnNameTAB_Index; }
        }
        internal string ColumnNameRowTyp
        {
            get { return columnNameRowTyp; }
        }
        internal virtual string ColumnNameID
        {
            get { return columnNameIDText; }
        }
        internal virtual string ColumnTitleText
        {
            get { return columnTitleText; }
        }
        internal virtual string ColumnSymbol
        {
            get { return columnSymbol; }
        }
        /// <summary>
        /// Null for TableH and Table2016, so callers must check it before using it as a column
        /// name.
        /// </summary>
        internal string ColumnOcena
        {
            get { return columnOcena; }
        }
        internal string ColumnUwagi
        {
            get { return columnUwagi; }
        }
        internal string ColumnNo
        {
            get { return columnNo; }
        }
        internal string ColumnTreeID
        {
            get { return columnTreeID; }
        }

        /// <summary>
        /// A fixed name that no constructor changes.
        /// </summary>
        internal string LinkId
        {
            get { return "TAB_LinkID"; }
        }
    }
}
