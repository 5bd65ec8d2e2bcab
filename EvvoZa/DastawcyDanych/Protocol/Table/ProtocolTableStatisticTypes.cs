namespace EvvoZa.DastawcyDanych.Protocol.Table
{
    /// <summary>Row kinds of the protocol tables (TAB_RowTyp) and of the statistic tables.</summary>
    internal static class ProtocolTable
    {
        internal enum RowTyp
        {
            Header = 1,
            Pomiar = 1,
            SimpleStatistickInfo = 1,
            TitleInTable = 2,
            NazwaObiektu = 2,
            titulRow = 2
        }
    }

    /// <summary>The TAB_InfoTyp codes of the protocol statistic (see ClassStatystyki).</summary>
    internal enum SimpleStatistickInfo
    {
        pomiar1f = 7,
        pomiar3f = 8,
        evaluateOK = 2,
        evaluateNOK = 3,
        evaluateNotSet = 4,
        evaluateWorning = 5,
        evaluateObiects = 6
    }

    internal enum enRowTyp
    {
        Normalny_1 = 1,
        Wiersz_Pomocniczy_2 = 2
    }

    internal enum enStatTyp
    {
        Wartosc_1 = 1,
        Tabela_2 = 2
    }

    /// <summary>The codes 1..8 are summed by ClassStatystyki; the warnings of R20 come after them.</summary>
    internal enum enStatInfoTyp
    {
        Statistic_evaluateOK = 2,
        Statistic_evaluateNOK = 3,
        Statistic_evaluateNotSet = 4,
        Statistic_evaluateWorning = 5,
        Statistic_evaluateObiects = 6,
        Statistic_WorningL2PEJestWiekszyThen0x00001 = 9,
        Statistic_WorningL2PEJestMniejszyThen01x00001 = 10
    }

    internal enum TypeTableForStatistic
    {
        Info = 1,
        Title = 2
    }

    internal enum TypeInfoTableForStatistic
    {
        EvaluateOK = 2,
        EvaluateBAD = 3,
        EvaluateNotSet = 4,
        Note = 5,
        EvaluateObjects = 6,
        InOne = 7,
        InThree = 8
    }

    internal enum TypRowStat
    {
        valueCount = 1,
        detailsTableTyp = 2
    }

    internal static class Statistics
    {
        internal enum TypInfo
        {
            pomiar = 1,
            evaluateOK = 2,
            evaluateNOK = 3,
            evaluateNotSet = 4,
            evaluateWorning = 5,
            evaluateObiects = 6
        }
    }

    internal enum EtapyRys
    {
        Rysowanie = 1,
        Naglowek = 2
    }
}
