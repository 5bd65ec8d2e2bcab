/*
 * Numbered from 0 in order, so Empty is the default and PVM_Cat2 is 11.
 */
namespace EvvoZa.DastawcyDanych.Protocol
{
    internal enum ZalcznikiType
    {
        Empty,
        Ogledziny,
        Zalacznik2,
        Zalacznik3,
        Zalacznik4,
        Zalacznik5,
        Zalacznik6,
        Zalacznik7,
        Zalacznik8,
        Zalacznik9,
        Zalacznikelv,
        PVM_Cat2
    }
}
