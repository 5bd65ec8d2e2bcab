/*
 * Holds a serializable copy of a subtree, starting from root. Each Element keeps a tree object,
 * its parent's ID, and per-table DataTable results and string key-value data keyed by
 * TableAndElements. It also keeps its child Elements, so the whole branch serializes together.
 */
using EvvoZa.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;

namespace EvvoZa.KontrolkiGlowne.navigationBar
{
    [Serializable]
    class treeClipboardStructureClass
    {
        internal Element root;

        [Serializable]
        internal class Element
        {
            internal ProtocolClassTree.TreeObject obiekt;
            /// <summary>
            /// The -1 default is always replaced, because the only constructor assigns Parent.
            /// </summary>
            internal long parentID = -1;
            internal Dictionary<TableAndElements, DataTable> wyniki = new Dictionary<TableAndElements, DataTable>();
            internal Dictionary<TableAndElements, Dictionary<string, string>> data = new Dictionary<TableAndElements, Dictionary<string, string>>();
            internal List<Element> Children = new List<Element>();
            internal Element(long Parent, ProtocolClassTree.TreeObject Obiekt)
            {
                parentID = Parent;
                obiekt = Obiekt;
            }
        }
    }
}
