namespace EvvoZa.DastawcyDanych.Protocol
{
    /// <summary>
    /// Names of the protocol columns and stored values the R01 and R02 table forms read by name.
    /// </summary>
    internal static class FieldsAndElements
    {
        internal static class BazaDanych
        {
            internal static class ProtokolFieldsR01
            {
                /// <summary>Test voltage column.</summary>
                internal const string TAB_Uo = "TAB_Uo";
                /// <summary>Key of the stored choice between Un and Uo for the Za calculation.</summary>
                internal const string useUn = "useUn";
            }

            internal static class ProtokolFieldsR02
            {
                /// <summary>Test voltage column.</summary>
                internal const string TAB_Uo = "TAB_Uo";
            }
        }
    }
}
