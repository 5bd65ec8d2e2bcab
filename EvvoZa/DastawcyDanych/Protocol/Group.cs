using System.Collections.Generic;

namespace EvvoZa.DastawcyDanych.Protocol
{
    /// <summary>A group of measurement tables (the "group" option of the table in programSetting.xml).</summary>
    internal class Group
    {
        internal int number;
        internal string text;
        /// <summary>The tables of the group, in their indexOfGroup order.</summary>
        internal List<TableAndElements> elementy = new List<TableAndElements>();

        internal Group(int number, string text)
        {
            this.number = number;
            this.text = text;
        }
    }
}
