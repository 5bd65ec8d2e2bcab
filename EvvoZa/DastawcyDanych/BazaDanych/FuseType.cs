/*
 * Fuse kinds; NaN = 0 is the enum's default value.
 */
namespace EvvoZa.DastawcyDanych.BazaDanych
{
    public enum FuseType
    {
        NaN = 0,
        RCD = 1,
        Przetezeniowy = 2
    }
}
