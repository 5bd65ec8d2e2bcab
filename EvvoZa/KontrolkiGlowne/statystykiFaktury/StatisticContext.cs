/*
 * Tells whether statistics are used for printing or for showing a summary.
 */
using Newtonsoft.Json;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Models;

namespace EvvoZa.KontrolkiGlowne.statystykiFaktury
{
    internal enum StatisticContext
    {
        Printing,
        ShowSummary
    }
}
