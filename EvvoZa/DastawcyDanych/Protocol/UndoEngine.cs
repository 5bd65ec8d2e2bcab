/*
 * Provides multi-level undo on an SQLite connection by opening named savepoints and rolling back
 * to them. CreateNewUndoPoint issues SAVEPOINT and records the savepoint's name and display label
 * in a list ordered oldest first. Undo(index) rolls back to the savepoint at that index and
 * discards that entry and every newer one. CommitAll issues COMMIT and forgets all entries. After
 * each successful change, the ChangeUndoList event reports how many entries remain. Close either
 * commits or rolls back to the oldest point.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace EvvoZa.DastawcyDanych.Protocol
{
    internal class UndoEngine
    {
        private List<UndoPoint> savePoints;
        /// <summary>
        /// Static, so savepoint names stay distinct across every engine in the process. The
        /// generated names are "undo0", "undo1" and so on.
        /// </summary>
        private static ulong undoPointID = 0;

        private SQLiteConnection _connection;

        public event ChangeUndoListDelegate ChangeUndoList;
        public delegate void ChangeUndoListDelegate(int itemsCount);

        public UndoEngine(SQLiteConnection connection)
        {
            savePoints = new List<UndoPoint>();
            _connection = connection;
        }        


        /// <summary>
        /// Passing false rolls back to index 0, which undoes everything recorded. With an empty
        /// list, Undo(0) returns false and the database is not touched.
        /// </summary>
        public void Close(bool saveChange)
        {
            if (saveChange)
            {
                CommitAll();
            }
            else
            {
                Undo(0);
            }
        }

        /// <summary>
        /// The point is added to the list only after SAVEPOINT succeeds. The counter has already
        /// advanced, so a name whose SAVEPOINT failed is never reused. Any error is logged and
        /// gives false.
        /// </summary>
        public bool CreateNewUndoPoint(string label)
        {
            UndoPoint p = new UndoPoint();
            p.name = "undo" + undoPointID.ToString();
            undoPointID++;
            p.label = label;

            SQLiteCommand cmd = null;
            bool ret;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "SAVEPOINT " + p.name;
                cmd.Connection = _connection;
                cmd.ExecuteNonQuery();

                savePoints.Add(p);
                ret = true;
                
                if (ChangeUndoList != null)
                    ChangeUndoList(savePoints.Count);
            }
            catch (Exception e)
            {
                Logger.WriteError("UndoEngine.CreateNewUndoPoint:" + e.Message, true);
                ret = false;
            }
            cmd?.Dispose();
            return ret;
        }

        /// <summary>
        /// COMMIT ends the transaction that the savepoints belong to, so every recorded point
        /// becomes unusable and the list is cleared.
        /// </summary>
        internal bool CommitAll()
        {
            SQLiteCommand cmd = null;
            bool ret = true;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "COMMIT";
                cmd.Connection = _connection;
                cmd.ExecuteNonQuery();

                savePoints.Clear();
                ChangeUndoList?.Invoke(savePoints.Count);
            }
            catch (Exception e)
            {
                // A failing COMMIT with no savepoints open is not logged and still returns true;
                // with savepoints open it returns false.
                if (savePoints?.Count > 0)
                {
                    Logger.WriteError("UndoEngine.CommitAll:" + e.Message, true);
                    ret = false;
                }
            }
            cmd?.Dispose();

            return ret;
        }

        /// <summary>
        /// An out-of-range index returns false without touching the database. Example: with points
        /// [a, b, c], Undo(1) restores the state from when b was created and leaves the list as
        /// [a].
        /// </summary>
        public bool Undo(int index)
        {
            if ((index < 0) || (index >= savePoints.Count))
                return false;

            SQLiteCommand cmd = null;
            bool ret;
            try
            {
                cmd = new SQLiteCommand();
                cmd.Connection = _connection;
                cmd.CommandText = "ROLLBACK TO SAVEPOINT " + this.savePoints[index].name;
                cmd.ExecuteNonQuery();

                // Removing at the same index repeatedly trims the tail, because each later item
                // shifts down into that position.
                while (savePoints.Count > index)
                {
                    savePoints.RemoveAt(index);
                }
                ret = true;

                if(ChangeUndoList != null)
                    ChangeUndoList(savePoints.Count);
            }
            catch (Exception e)
            {
                Logger.WriteError("UndoEngine.Undo:" + e.Message, true);
                ret = false;
            }
            cmd?.Dispose();
            return ret;
        }

        public bool UndoAll()
        {
            return Undo(0);
        }

        /// <summary>
        /// On an empty list this passes -1, which Undo rejects, so the result is false.
        /// </summary>
        public bool UndoLast()
        {
            return Undo(savePoints.Count - 1);
        }

        /// <summary>
        /// Labels are returned oldest first, so position i in the result matches Undo(i).
        /// </summary>
        public List<string> GetUndoList()
        {
            List<string> ret = new List<string>();
            for(int i = 0; i < savePoints.Count; i++)
            {
                ret.Add(savePoints[i].label);
            }
            return ret;
        }

        /// <summary>
        /// True only when at least one point exists and the newest label equals newString exactly.
        /// The comparison is ordinal and case-sensitive.
        /// </summary>
        public bool CompareLastUndoText(string newString)
        {
            return (savePoints.Count > 0) && (savePoints[savePoints.Count - 1].label == newString);
        }
    }
}
