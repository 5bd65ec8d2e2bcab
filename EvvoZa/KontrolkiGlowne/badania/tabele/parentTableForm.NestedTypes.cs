/*
 * Nests two private helper types in parentTableForm: one holding a row height, and one
 * serializable bundle of a protocol type, a DataTable and a grid selection mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        private class RowSetup
        {
            /// <summary>
            /// The initial 2 is always replaced, because the only constructor assigns defaultSize.
            /// </summary>
            internal int referedHeight = 2;
            public RowSetup(int defaultSize)
            {
                referedHeight = defaultSize;
            }
        }

        [Serializable()]
        private class ClibboardData
        {
            internal TableAndElements typProtokolu;
            internal DataTable tabela;
            internal DataGridViewSelectionMode sposobZaznaczenia;
        }
    }
}
