/*
 * Element and table kinds used by the protocol. Members without explicit values are numbered from
 * 0 in declaration order: NoTableTyp 0, DEFINITION 1, MainInfo 2, TableH 3, Table2016 4, TableR01
 * 5. Inserting a member shifts every later value, which changes any number stored or compared
 * elsewhere. The names do not follow numeric order: TableR10 (9) sits before TableR06 (10).
 */
using System;

namespace EvvoZa.DastawcyDanych.Protocol
{
    [Flags]

    internal enum TableAndElements
    {
        NoTableTyp,
        DEFINITION,
        MainInfo,
        TableH,
        Table2016,
        TableR01,
        TableR02,
        TableR03,
        TableR05,
        TableR10,
        TableR06,
        TableR07,
        TableR08,
        TableR09,
        TableR12,
        TableR13,
        TableR14,
        TableR15,
        TableR16,
        TableR17,
        TableR18,
        TableR19,
        TableR20,
        TableR21,
        TableR22,
        TableR23,
        TableR24,
        TableR25,
        TableR26,
        TableR27,
        TableR28,
        TableR29,
        TableR30,
        TableR31,
        TableR32,
        TableR33,
        TableR34,
        TableR35,
        TableR36,
        TableR37,
        ZalacznikG,
        ZalacznikA,
        ZalacznikB,
        ZalacznikC,
        ZalacznikD,
        ZalacznikE,
        ZalacznikF,
        ZalacznikH,
        ZalacznikI,
        ZalacznikK,
        PVM_Cat2,
        TableR38,
        TableR39,
        TableR40,
        TableR41,
        TableR42,
        TableR43,
        TableR44,
        // Kinds of entries in the test view, not tables: negative so that the table loops
        // (GetOnlyTable, values above 2) leave them out.
        Pomiar = -1,
        Analiza = -2,
        ZalacznikJ = -3
    }
}
