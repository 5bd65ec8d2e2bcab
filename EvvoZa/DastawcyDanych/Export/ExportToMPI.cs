/*
 * Builds a SQLite file in the temp folder holding a client and its structure tree, and serves as
 * the base for the concrete exports. A subclass's BeginExport first calls CreateSQLiteFile, which
 * opens the inherited SQLiteConnection at a path made from the cleaned client name.
 * ImportTreeNodes then walks the structure elements recursively, adding one row per element and
 * one per test point under it through the overridable CreateTreeElement. The base
 * CreateTreeElement writes nothing and returns 0, so rows come only from overrides.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace EvvoZa.DastawcyDanych.Export
{
    abstract class ExportToMPI : SQLiteController
    {
        protected Reader5.SendStructure.Klient Klient { get; private set; }
        public string PathToSQLiteFile { get; private set; }

        /// <summary>
        /// Numbers the points that have no symbol. It belongs to the instance and is never reset,
        /// so numbering runs on across nodes: the first such point gets "1" and the next gets "2",
        /// even under another parent.
        /// </summary>
        private int _pointCounter = 1;

        public ExportToMPI(Reader5.SendStructure.Klient klient)
        {
            this.Klient = klient;
        }

        private void OpenConnectionWithSQLite()
        {
            // The same client name always yields the same path, so a later export of that client
            // opens the same file.
            this.PathToSQLiteFile = Path.GetTempPath() + "\\" + GetName() + ".client";
            SQLiteConnection = EstablishConnection(PathToSQLiteFile);
            SQLiteConnection.Open();
        }

        public string GetName()
        {
            // An empty name gives the fixed fallback name; Name must not be null, since Equals is
            // called on it.
            if (Klient.Name.Equals(string.Empty))
            {
                return "DefaultClient";
            }

            // Backslash, slash, double quote, colon, asterisk, question mark, pipe and angle
            // brackets are removed, since Windows forbids them in file names.
            List<string> list = new List<string>();
            list.Add(@"\");
            list.Add(@"/");
            list.Add(@"""");
            list.Add(":");
            list.Add("*");
            list.Add("?");
            list.Add("|");
            list.Add("<");
            list.Add(">");

            string newName = Klient.Name;
            // Example: "Shop: A/B" becomes "Shop AB".
            foreach (var item in list)
            {
                newName = newName.Replace(item, "");
            }

            return newName;
        }

        internal abstract void BeginExport();

        protected virtual void CreateSQLiteFile()
        {
            OpenConnectionWithSQLite();
        }

        protected void CreateMeasurementPoints(List<EvvoZa.DastawcyDanych.Protocol.classProtokol.MPI540TestPoint> measurementPoints, long parentId)
        {
            for (int i = 0; i < measurementPoints.Count; i++)
            {
                // Points are stored as type 2 rows; a point's symbol becomes its short name, and
                // the counter is used when the symbol is null or empty.
                CreateTreeElement(parentId, 2, measurementPoints[i].name, !String.IsNullOrEmpty(measurementPoints[i].symbol) ? measurementPoints[i].symbol : (_pointCounter++).ToString());
            }
        }

        protected void ImportTreeNodes(List<Reader5.SendStructure.StructureElement> elements, long parentId)
        {
            foreach (var item in elements)
            {
                // Elements are stored as type 1 rows, with Text used when Name or ShortName is
                // null. The new row's id becomes the parent of the element's points and then of
                // its children, so the points get lower ids than the sub-nodes.
                long newParentId = CreateTreeElement(parentId, 1, item.Name ?? item.Text, item.ShortName ?? item.Text);

                CreateMeasurementPoints(Program.protokol.GetAllTestPoinfOfObiectMPI540(item.Key), newParentId);

                if (item.children != null && item.children.Count > 0)
                {
                    ImportTreeNodes(item.children, newParentId);
                }
            }
        }

        protected virtual long CreateTreeElement(long parentId, int typeNode, string name, string shortName)
        {
            return 0;
        }
    }
}
