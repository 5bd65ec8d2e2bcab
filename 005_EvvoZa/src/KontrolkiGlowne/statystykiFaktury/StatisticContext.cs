using Newtonsoft.Json;
using EvvoZa.Dane;
using EvvoZa.Dane.Bazy;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Kontrolki.statystyki.faktury;
using EvvoZa.Models;

namespace EvvoZa.KontrolkiGlowne.statystykiFaktury
{
    /// <summary>
    /// Tells whether statistics are being built for printing or for the on-screen summary.
    /// </summary>
    internal enum StatisticContext
    {
        Printing,
        ShowSummary
    }
}
