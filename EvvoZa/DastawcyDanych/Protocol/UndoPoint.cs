/*
 * Value-type pair of two strings, name and label.
 */
namespace EvvoZa.DastawcyDanych.Protocol
{
    internal struct UndoPoint
    {
        public string name;
        public string label;
    }
}
