namespace EvvoZa.DastawcyDanych.Config.Esonel
{
    /// <summary>The column names of the R08 table and of the statistic tables.</summary>
    internal static class DefTabName
    {
        internal const string RowTyp = "TAB_RowTyp";
        internal const string TableTyp = "TAB_TableTyp";
        internal const string InfoTyp = "TAB_InfoTyp";
        internal const string ObjectName = "TAB_Name";
        internal const string RowCount1 = "TAB_1";
        internal const string RowCount2 = "TAB_2";
        internal const string FuseName = "TAB_FuseName";
        internal const string FuseType = "TAB_FuseType";
        internal const string FuseIn = "TAB_FuseIn";
        internal const string FuseSetup = "TAB_FuseSetup";
        internal const string RL1L2 = "TAB_RL1L2";
        internal const string RL2L3 = "TAB_RL2L3";
        internal const string RL3L1 = "TAB_RL3L1";
        internal const string RL1PE = "TAB_RL1PE";
        internal const string RL2PE = "TAB_RL2PE";
        internal const string RL3PE = "TAB_RL3PE";
        internal const string RL1N = "TAB_RL1N";
        internal const string RL2N = "TAB_RL2N";
        internal const string RL3N = "TAB_RL3N";
        internal const string RNPE = "TAB_RNPE";
        internal const string Ra = "TAB_Ra";
        internal const string Uiso = "TAB_Uiso";
        internal const string Ta = "TAB_Ta";
        internal const string User1 = "TAB_User1";
        internal const string User2 = "TAB_User2";
        internal const string User3 = "TAB_User3";
        internal const string Pom = "TAB_Pom";
    }

    /// <summary>
    /// Parameter names in the records an Esonel meter sends. The pair names are written the way
    /// ProtocolTableR08 normalises them ("L1-N" gives "L1N").
    /// </summary>
    internal static class EsonelParameterName
    {
        internal const string RisoPairName = "RisoPair";
        internal const string EvseRisoMeasureType = "EvseRisoMeasureType";
        internal const string CableOptions = "CableOptions";
        internal const string InterfaceOptions = "InterfaceOptions";
        internal const string RisoPrefixName = "Riso";
        internal const string RisoOnePair = "RisoOnePair";
        internal const string ZLoopMeasureType = "ZLoopMeasureType";
        internal const string ZloopPrefixName = "ZLoop";
        internal const string LoopZLN = "LoopZ";
        internal const string RisoOutL1N = "OutL1N";
        internal const string RisoOutL1LN = "L1LN";
        internal const string RisoL1L2 = "L1L2";
        internal const string RisoL1L3 = "L1L3";
        internal const string RisoL1PE = "L1PE";
        internal const string RisoL2L1 = "L2L1";
        internal const string RisoL2L3 = "L2L3";
        internal const string RisoL2PE = "L2PE";
        internal const string RisoL3L2 = "L3L2";
        internal const string RisoL3L1 = "L3L1";
        internal const string RisoL3PE = "L3PE";
        internal const string RisoL1N = "L1N";
        internal const string RisoL2N = "L2N";
        internal const string RisoL3N = "L3N";
        internal const string RisoNPE = "NPE";
    }
}
