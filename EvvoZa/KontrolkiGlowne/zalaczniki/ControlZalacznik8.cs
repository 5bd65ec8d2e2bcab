using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment 8: laid out as attachment 7 (checked items, overall evaluation, description),
    /// stored as its own record with its own texts.
    /// </summary>
    internal class ControlZalacznik8 : ControlZalacznik7
    {
        public ControlZalacznik8(int TRE_ID)
            : base(TRE_ID, ZalcznikiType.Zalacznik8)
        {
        }
    }
}
