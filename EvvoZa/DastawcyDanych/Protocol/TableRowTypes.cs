namespace EvvoZa.DastawcyDanych.Protocol
{
    /// <summary>
    /// Values of the TAB_RowTyp column: 1 a data (measurement) row, 2 a title row. In the statistic
    /// tables 2 marks the title row of a table.
    /// </summary>
    internal enum TableRowType
    {
        TableRowType_Data = 1,
        Measure = 1,
        Title = 2,
        TableRowType_TableObiect = 2,
        TableRowType_DataFactura = 2,
        TableRowType_DataProtocol = 2
    }

    /// <summary>
    /// The TAB_InfoTyp codes of the protocol statistic, as ClassStatystyki sums them.
    /// </summary>
    internal enum Statystyki_RowType
    {
        Statystyki_RowType_Table_Measurement = 1,
        Statystyki_RowType_Table_EvaluateOK = 2,
        Statystyki_RowType_Table_EvaluateNOK = 3,
        Statystyki_RowType_Table_EvaluateNotSet = 4,
        Statystyki_RowType_Table_EvaluateWorning = 5,
        Statystyki_RowType_Table_Obiect = 6,
        Statystyki_RowType_Table_Measurement1f = 7,
        Statystyki_RowType_Table_Measurement3f = 8
    }

    /// <summary>The values of the evaluation column (TAB_Ocena).</summary>
    internal enum OcenaWyniku
    {
        ocenaWyniku_NotSet = 0,
        ocenaWyniku_OK = 1,
        ocenaWyniku_Warning = 2,
        ocenaWyniku_ReguredAction = 4
    }

    /// <summary>Column names the data-processing code reads from a row.</summary>
    internal enum TableDataProcessingColumnCaptions
    {
        TAB_FuseName,
        TAB_FuseType,
        TAB_FuseIdn,
        TAB_Ta,
        TAB_Rate,
        TAB_Evaluate
    }
}
