/*
 * Stores a hierarchy of elements in an SQLite table named Tree and turns its rows into WinForms
 * TreeNode objects and TreeObject records. Each row points to its parent through TRE_Parent, where
 * 0 means top level, and holds its position among its siblings in TRE_No. Queries, inserts, edits,
 * moves and deletes all build an SQLiteCommand and hand it to the owning classProtokol to run, and
 * most writes then set owner.isModified. The constructor creates the table and seeds one element
 * when the table is empty and a default is requested, then ServiceTree renumbers every sibling
 * group. CurrentTREk_1_ID tracks the selected element and raises ChangeCurrentTREk_1_ID with the
 * record loaded for it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using EvvoZa.Pomocnicze;

namespace EvvoZa.DastawcyDanych.Protocol
{
    /// <summary>
    /// Holds no connection of its own: every method creates a fresh SQLiteCommand and passes it to
    /// the owner through ExecuteDataReader, ExecuteScalar, Execute or WykonajPolecenie.
    /// </summary>
    class ProtocolClassTree
    {

        /// <summary>
        /// Required for the object's whole life; every method goes through it, which is why the
        /// constructor rejects null before doing anything else.
        /// </summary>
        classProtokol owner;

        public ProtocolClassTree(classProtokol _owner, bool createDefaultStructure)
        {
            //Pobranie właściciela
            owner = _owner;
            // Checked before CreateTable, because CreateTable calls into the owner.
            if (owner == null)
                throw new Exception("ProtocolClassTree:Owner is null!");
            //Utworzenie tabeli
            if (!CreateTable())
                throw new Exception("ProtocolClassTree:Error in create table : Tree");
            // The single & evaluates both operands, so the count query runs even when
            // createDefaultStructure is false.
            if (GetElementsCount() == 0 & createDefaultStructure)
            {   //Utworzenie domyślnej struktury drzewa
                // Seeds one top-level element (parent 0, position 0) with an empty short name and
                // description; its name is the localized element type text, and the five-argument
                // overload stores no next test date.
                AddChild(0, "", InterfaceElementTyp(), 0, "");
            }
            // Runs on every construction, so sibling positions are normalised to 0..n-1 before any
            // caller reads the tree.
            ServiceTree();
        }


        /// <summary>
        /// Returns the localized text for key Obiect in section EnumTreeElements, falling back to
        /// "Obiect"; the constructor uses it as the default element's name.
        /// </summary>
        internal string InterfaceElementTyp()
        {
            return Program.interfaceLang.ReadString("EnumTreeElements", "Obiect", "Obiect");
        }
        /// <summary>
        /// Reads the value named description under the same Obiect key, with "Obiect" as the
        /// fallback.
        /// </summary>
        internal string InterfaceElementDescription()
        {
            return Program.interfaceLang.ReadStringFromValue("EnumTreeElements", "Obiect", "description", "Obiect");
        }
        bool CreateTable()
        {
            SQLiteCommand komenda = new SQLiteCommand();
            // TREk_1_ID is an INTEGER PRIMARY KEY, so in SQLite it is the rowid; AddChild depends
            // on this when it reads last_insert_rowid(). IF NOT EXISTS keeps repeated
            // constructions from failing on an existing table.
            komenda.CommandText =
                "CREATE TABLE IF NOT EXISTS `Tree`(TREk_1_ID INTEGER PRIMARY KEY,TRE_Parent INTEGER,TRE_No INTEGER,TRE_Typ TEXT,TRE_ShortName TEXT,TRE_Name TEXT,TRE_Description TEXT,TRE_NextTestDate TEXT);";
            return owner.CreateTable(komenda, "PROGRAM");
        }

        internal bool UpdateStructure(int currentVersion)
        {
            return true;
        }
        /// <summary>
        /// Returns only the direct children of parentID, sorted by TRE_No, without recursing. Each
        /// node carries its TreeObject in Tag and its id as Name. Text is the plain name, with no
        /// short-name prefix as GetNode adds. A null reader yields an empty array. A read error is
        /// logged, and the nodes built before it are still returned.
        /// </summary>
        internal TreeNode[] GetNodsChildFor(int parentID)
        {
            List<TreeNode> oTreeNodeArray = new List<TreeNode>();
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText = "SELECT * FROM `Tree` WHERE `TRE_Parent`=" + parentID.ToString() + " ORDER BY `TRE_No`";
            SQLiteDataReader DataReader = owner.ExecuteDataReader(komenda);
            if (DataReader != null)
            {
                try
                {
                    while (DataReader.Read())
                    {
                        TreeNode Child = new TreeNode();
                        TreeObject currObj = new TreeObject();
                        currObj.TREk_1_ID = int.Parse(DataReader["TREk_1_ID"].ToString());
                        currObj.shortName = DataReader["TRE_ShortName"].ToString();
                        currObj.name = DataReader["TRE_Name"].ToString();
                        currObj.description = DataReader["TRE_Description"].ToString();
                        currObj.No = int.Parse(DataReader["TRE_No"].ToString());
                        var ss = DataReader["TRE_NextTestDate"];
                        currObj.nextDataTest = DataReader["TRE_NextTestDate"].ToString();
                        currObj.OwnerID = int.Parse(DataReader["TRE_Parent"].ToString());
                        Child.Tag = currObj;
                        // Name holds the numeric id as text; moveUp, moveDown and moveTo insert
                        // Name straight into their UPDATE statements, so it must stay the bare id.
                        Child.Name = currObj.TREk_1_ID.ToString();
                        Child.Text = currObj.name;
                        Child.ImageKey = "Obiect";
                        Child.SelectedImageKey = "Obiect";
                        Child.ToolTipText = currObj.description;
                        oTreeNodeArray.Add(Child);
                    }
                }
                catch(Exception ex)
                {
                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + ex.Message);
                }
                DataReader.Close();
                DataReader.Dispose();
                DataReader = null;
            }
            return oTreeNodeArray.ToArray();
        }
        /// <summary>
        /// Plain record of one Tree row. The -1 defaults mark a record that was not loaded from the
        /// table. Clone is a memberwise copy, and because every field is an int or a string, the
        /// copy does not share mutable state with the original.
        /// </summary>
        [Serializable]
        internal class TreeObject : ICloneable
        {
            /// <summary>
            /// Stays -1 in the empty object that CurrentTREk_1_ID creates for the "DEFINITION"
            /// value.
            /// </summary>
            public int TREk_1_ID = -1;
            public string shortName;
            public string name;
            public string description;
            public string nextDataTest;
            public int OwnerID = -1;
            public int No = -1;
            public object Clone()
            {
                return MemberwiseClone();
            }
        }

        /// <summary>
        /// Builds one node from GetObjectFromTree and returns null when no row has that id. Text
        /// joins short name and name, e.g. shortName "A1" and name "Pump" give "A1: Pump", while an
        /// empty short name gives just "Pump".
        /// </summary>
        internal TreeNode GetNode(int nodeID)
        {
            TreeNode Child = null;
            if (GetObjectFromTree(nodeID) is TreeObject currObj)
            {
                try
                {
                    Child = new TreeNode();

                    Child.Tag = currObj;
                    Child.Name = currObj.TREk_1_ID.ToString();
                    Child.Text = "";
                    if (!string.IsNullOrEmpty(currObj.shortName))
                    {
                        Child.Text = currObj.shortName + ": ";
                    }
                    Child.Text += currObj.name;
                    Child.ImageKey = "Obiect";
                    Child.SelectedImageKey = "Obiect";
                    Child.ToolTipText = currObj.description;
                }
                catch(Exception ex)
                {
                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + ex.Message);
                }
            }
            return Child;
        }
        /// <summary>
        /// The id is the primary key, so the loop sees at most one row. The result is null when no
        /// row matches or when the query throws. The outer try also covers exceptions from building
        /// or running the command.
        /// </summary>
        internal TreeObject GetObjectFromTree(int TREk_1_ID)
        {
            TreeObject currObj = null;
            try
            {
                SQLiteCommand komenda = new SQLiteCommand();
                komenda.CommandText = "SELECT * FROM `Tree` WHERE `TREk_1_ID`=" + TREk_1_ID.ToString();
                SQLiteDataReader DataReader = owner.ExecuteDataReader(komenda);
                if (DataReader != null)
                {
                    try
                    {
                        while (DataReader.Read())
                        {
                            currObj = new TreeObject();
                            currObj.TREk_1_ID = int.Parse(DataReader["TREk_1_ID"].ToString());
                            currObj.name = DataReader["TRE_Name"].ToString();
                            currObj.description = DataReader["TRE_Description"].ToString();
                            currObj.No = int.Parse(DataReader["TRE_No"].ToString());
                            currObj.nextDataTest = DataReader["TRE_NextTestDate"].ToString();
                            currObj.OwnerID = int.Parse(DataReader["TRE_Parent"].ToString());
                            currObj.shortName = DataReader["TRE_ShortName"].ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + ex.Message);
                    }
                    DataReader.Close();
                    DataReader.Dispose();
                    DataReader = null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolClassTree.GetObjectFromTree: " + ex.Message);
            }
            return currObj;
        }

        /// <summary>
        /// Returns the stored next test date as text, or null when the scalar result is null or the
        /// query throws.
        /// </summary>
        internal string GetNextDataTestFromTree(long TREk_1_ID)
        {
            try
            {
                SQLiteCommand komenda = new SQLiteCommand();
                komenda.CommandText = "SELECT `TRE_NextTestDate` FROM `Tree` WHERE `TREk_1_ID`=" + TREk_1_ID.ToString();
                object wynik = owner.ExecuteScalar(komenda);
                if (wynik != null)
                    return wynik.ToString();
                else
                    return null;
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolClassTree.GetNextDataTestFromTree: " + ex.Message);
            }
            return null;
        }
        /// <summary>
        /// Collects only the direct child ids of ownerID, in no particular order; the recursive
        /// deletes use it to walk down the tree.
        /// </summary>
        int[] GetChildListID(int ownerID)
        {
            List<int> wynik = new List<int>();
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText = "SELECT `TREk_1_ID` FROM `Tree` WHERE `TRE_Parent`=" + ownerID.ToString();
            SQLiteDataReader DataReader = owner.ExecuteDataReader(komenda);
            if (DataReader != null)
            {
                try
                {
                    while (DataReader.Read())
                    {
                        wynik.Add(DataReader.GetInt32(0));
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + ex.Message);
                }
                DataReader.Close();
                DataReader.Dispose();
            }
            return wynik.ToArray();
        }

        /// <summary>
        /// Walks parent links upward from the given id until it reaches parent 0 or a missing row,
        /// and returns the records from the top level down to the element. For example, id 7 with
        /// parent 3, and 3 with parent 0, gives [3, 7]. A missing starting id gives an empty list.
        /// </summary>
        internal List<TreeObject> GetFullPathTo(long TREk_1_ID)
        {
            List<TreeObject> wynik = new List<TreeObject>();
            SQLiteCommand komenda = new SQLiteCommand();
            // One command object is reused for every level; only CommandText changes.
            while (TREk_1_ID > 0)
            {
                komenda.CommandText = "SELECT * FROM `Tree` WHERE `TREk_1_ID`=" + TREk_1_ID.ToString();
                SQLiteDataReader DataReader = owner.ExecuteDataReader(komenda);
                if (DataReader != null && DataReader.Read())
                {
                    TreeObject currObj = new TreeObject();
                    currObj.TREk_1_ID = int.Parse(DataReader["TREk_1_ID"].ToString());
                    currObj.OwnerID = int.Parse(DataReader["TRE_Parent"].ToString());
                    currObj.No = int.Parse(DataReader["TRE_No"].ToString());
                    if (DataReader.GetOrdinal("TRE_Name") > -1)
                        currObj.name = DataReader["TRE_Name"].ToString();
                    if (DataReader.GetOrdinal("TRE_Description") > -1)
                        currObj.description = DataReader["TRE_Description"].ToString();
                    if (DataReader.GetOrdinal("TRE_ShortName") > -1)
                        currObj.shortName = DataReader["TRE_ShortName"].ToString();
                    // Inserting at the front reverses the upward walk, so the top-level ancestor
                    // comes first.
                    wynik.Insert(0, currObj);
                    TREk_1_ID = currObj.OwnerID;
                }
                else
                    TREk_1_ID = 0;
                if (DataReader != null)
                {
                    DataReader.Close();
                    DataReader.Dispose();
                }
            }
            return wynik;
        }

        /// <summary>
        /// Performs the same upward walk as GetFullPathTo but joins names with backslashes. For
        /// example, "Leaf" (id 7, parent 3) under "Root" (id 3, parent 0) first gives "Leaf", then
        /// "Root\Leaf".
        /// </summary>
        internal string GetFullStringPathTo(long TREk_1_ID)
        {
            string wynik = "";
            SQLiteCommand komenda = new SQLiteCommand();
            while (TREk_1_ID > 0)
            {
                komenda.CommandText = "SELECT `TRE_Parent`,`TRE_Name` FROM `Tree` WHERE `TREk_1_ID`=" + TREk_1_ID.ToString();
                SQLiteDataReader DataReader = owner.ExecuteDataReader(komenda);
                if (DataReader != null && DataReader.Read())
                {
                    TREk_1_ID = DataReader.GetInt32(0);
                    // The separator is added only once a name is already present, so the path has
                    // no leading or trailing backslash.
                    if (wynik.Length > 0)
                        wynik = "\\" + wynik;
                    wynik = DataReader.GetString(1) + wynik;
                }
                else
                    TREk_1_ID = 0;
                if (DataReader != null)
                {
                    DataReader.Close();
                    DataReader.Dispose();
                }
            }
            return wynik;
        }

        /// <summary>
        /// SQLite returns COUNT(*) as a 64-bit integer; any other result, including null, is read
        /// as 0.
        /// </summary>
        internal long GetElementsCount()
        {
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText = "SELECT COUNT(*) FROM `Tree`;";
            object wynik = owner.ExecuteScalar(komenda);
            if (wynik is long)
                return (long)wynik;
            else
                return 0;
        }

        /// <summary>
        /// Returns true when at least one row has a next test date. NULL and an empty string both
        /// count as unset, which covers both ways an empty date can be stored (AddChild can write
        /// "", EditMainPropertyChild writes NULL).
        /// </summary>
        internal bool AnyElementsHasIndywidualDataNextTest()
        {
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText = "SELECT COUNT(*) FROM `Tree` WHERE `TRE_NextTestDate` IS NOT NULL AND `TRE_NextTestDate`<>'';";
            object wynik = owner.ExecuteScalar(komenda);
            if (wynik is long && (long)wynik > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Renumbers the whole tree from the top level down, then calls owner.UNDOSaveAllPoint.
        /// </summary>
        internal void ServiceTree()
        {
            AnalizeAndSerivce(0);
            owner.UNDOSaveAllPoint();
        }
        /// <summary>
        /// Reads every child of parentID in TRE_No order and closes the reader before any update or
        /// recursive query runs. Each child whose TRE_No differs from its list position is
        /// rewritten to that position, with no undo text. For example, siblings numbered 0, 2, 5
        /// become 0, 1, 2. Equal numbers keep whatever order the query returns.
        /// </summary>
        void AnalizeAndSerivce(int parentID)
        {
            List<TreeObject> arrObjArray = new List<TreeObject>();
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText = "SELECT * FROM `Tree` WHERE `TRE_Parent`=" + parentID.ToString() + " ORDER BY `TRE_No`";
            SQLiteDataReader DataReader = owner.ExecuteDataReader(komenda);
            if (DataReader != null)
            {
                try
                {
                    while (DataReader.Read())
                    {
                        TreeObject currObj = new TreeObject();
                        currObj.TREk_1_ID = int.Parse(DataReader["TREk_1_ID"].ToString());
                        currObj.name = DataReader["TRE_Name"].ToString();
                        currObj.description = DataReader["TRE_Description"].ToString();
                        currObj.No = int.Parse(DataReader["TRE_No"].ToString());
                        var ss = DataReader["TRE_NextTestDate"];
                        currObj.nextDataTest = DataReader["TRE_NextTestDate"].ToString();
                        currObj.OwnerID = int.Parse(DataReader["TRE_Parent"].ToString());
                        arrObjArray.Add(currObj);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + ex.Message);
                }
                DataReader.Close();
                DataReader.Dispose();
            }
            for (int index = 0; index < arrObjArray.Count; index++)
            {
                if (arrObjArray[index].No != index)
                    UpdateNodeIndex(arrObjArray[index].TREk_1_ID, index, null);
                // Recursion is depth-first, so every subtree is normalised as well as the top
                // level.
                AnalizeAndSerivce(arrObjArray[index].TREk_1_ID);
            }
        }
        /// <summary>
        /// Passes a null next test date to the six-argument overload.
        /// </summary>
        internal int AddChild(long parentID, string shortName, string name, int index, string description)
        {
            return AddChild(parentID, shortName, name, index, description, null);
        }

        /// <summary>
        /// Builds the undo text from the localized AddObjectInTree prefix followed by the new name.
        /// </summary>
        internal int AddChild(long parentID, string shortName, string name, int index, string description, string nextTestDate)
        {
            return AddChild(parentID, shortName, name, index, description, nextTestDate, Program.interfaceLang.ReadString("Undo", "AddObjectInTree", "") + name);
        }

        /// <summary>
        /// Inserts one row with TRE_Typ fixed to 'Obiect' and returns the new id. It returns -1
        /// when WykonajPolecenie reports failure or the id cannot be read. Siblings are not
        /// renumbered, so an index that is already taken leaves two siblings with the same TRE_No.
        /// </summary>
        internal int AddChild(long parentID, string shortName, string name, int index, string description, string nextTestDate, string undoString)
        {
            int added = -1;
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText =
                "INSERT INTO `Tree` (`TRE_Parent`,`TRE_No`,`TRE_Typ`,`TRE_Name`,`TRE_Description`,`TRE_NextTestDate`, `TRE_ShortName`) VALUES " +
                "(@TRE_Parent,@TRE_No,'Obiect',@TRE_Name,@TRE_Description,@TRE_NextTestDate, @TRE_ShortName)";
            komenda.Parameters.Add("@TRE_Parent", System.Data.DbType.Int32);
            komenda.Parameters["@TRE_Parent"].Value = parentID;
            komenda.Parameters.Add("@TRE_No", System.Data.DbType.Int32);
            komenda.Parameters["@TRE_No"].Value = index;
            komenda.Parameters.Add("@TRE_Name", System.Data.DbType.String, 255);
            komenda.Parameters["@TRE_Name"].Value = name;
            komenda.Parameters.Add("@TRE_Description", System.Data.DbType.String, 255);
            komenda.Parameters["@TRE_Description"].Value = description;
            komenda.Parameters.Add("@TRE_ShortName", System.Data.DbType.String);
            komenda.Parameters["@TRE_ShortName"].Value = shortName;
            komenda.Parameters.Add("@TRE_NextTestDate", System.Data.DbType.String);
            komenda.Parameters["@TRE_NextTestDate"].Value = nextTestDate;
            if (string.IsNullOrEmpty(nextTestDate))
                komenda.Parameters["@TRE_NextTestDate"].IsNullable = true;
            // The id lookup runs only when WykonajPolecenie returns true; otherwise added keeps
            // its -1.
            if (owner.WykonajPolecenie(komenda, undoString))
            {
                owner.isModified = true;
                komenda.Parameters.Clear();
                komenda.CommandText = "SELECT last_insert_rowid();";
                // last_insert_rowid() is tracked per connection, so this read must follow the
                // insert on the same connection with no other insert in between.
                object wynik = komenda.ExecuteScalar();
                // If the result is null, TryParse is skipped and added stays -1. If TryParse
                // fails, it sets added to 0, and this line resets it to -1.
                if (wynik != null && !int.TryParse(wynik.ToString(), out added))
                    added = -1;
            }
            komenda.Dispose();
            komenda = null;
            return added;
        }

        /// <summary>
        /// Changes only the name. The undo text is the localized prefix plus "old -&gt; new", e.g.
        /// "Pump -&gt; Valve", or the prefix plus just the new name when oldName is empty.
        /// </summary>
        internal bool EditNameChild(int id, string newName, string oldName)
        {
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText = "UPDATE `Tree` SET `TRE_Name`=@TRE_Name WHERE `TREk_1_ID`=" + id.ToString();
            komenda.Parameters.Add("@TRE_Name", System.Data.DbType.String, 255);
            komenda.Parameters["@TRE_Name"].Value = newName;
            string undoStr = Program.interfaceLang.ReadString("Undo", "EditObjectInTree", "");
            if (!string.IsNullOrEmpty(oldName))
                undoStr += oldName + " -> ";
            undoStr += newName;
            if (owner.WykonajPolecenie(komenda, undoStr))
            {
                owner.isModified = true;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Writes only TRE_No and leaves siblings alone. ServiceTree calls it with a null undo
        /// string during renumbering.
        /// </summary>
        internal bool UpdateNodeIndex(int id, int index, string undoString)
        {
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=@TRE_No WHERE `TREk_1_ID`=" + id.ToString();
            komenda.Parameters.Add("@TRE_No", System.Data.DbType.Int32);
            komenda.Parameters["@TRE_No"].Value = index;
            if (owner.WykonajPolecenie(komenda, undoString))
            {
                owner.isModified = true;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Overwrites name, description, short name and next test date, and resets TRE_Typ to
        /// 'Obiect'. A null or empty date is stored as SQL NULL, which ClearIndywidualNextTestData
        /// and AnyElementsHasIndywidualDataNextTest also treat as unset.
        /// </summary>
        internal bool EditMainPropertyChild(int id, string shortName, string newName, string description, string nextTestData)
        {
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText = "UPDATE `Tree` SET `TRE_Name`=@TRE_Name,`TRE_Description`=@TRE_Description,`TRE_Typ`='Obiect',`TRE_NextTestDate`=@TRE_NextTestDate,`TRE_ShortName`=@TRE_ShortName WHERE `TREk_1_ID`=" + id.ToString();
            komenda.Parameters.Add("@TRE_Name", System.Data.DbType.String, 255);
            komenda.Parameters["@TRE_Name"].Value = newName;
            komenda.Parameters.Add("@TRE_Description", System.Data.DbType.String, 255);
            komenda.Parameters["@TRE_Description"].Value = description;
            komenda.Parameters.Add("@TRE_ShortName", System.Data.DbType.String, 255);
            komenda.Parameters["@TRE_ShortName"].Value = shortName;
            komenda.Parameters.Add("@TRE_NextTestDate", System.Data.DbType.String, 255);
            if (string.IsNullOrEmpty(nextTestData))
            {
                komenda.Parameters["@TRE_NextTestDate"].IsNullable = true;
                komenda.Parameters["@TRE_NextTestDate"].Value = null;
            }
            else
                komenda.Parameters["@TRE_NextTestDate"].Value = nextTestData;
            if (owner.WykonajPolecenie(komenda, Program.interfaceLang.ReadString("Undo", "EditObjectInTree", "") + newName))
            {
                owner.isModified = true;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Swaps the TRE_No values of two nodes, using the numbers held in their Tags, under one
        /// undo point opened first. For example, current No 3 and previous No 2 become 2 and 3. The
        /// Tags themselves are not updated, so their No values no longer match the table after the
        /// swap.
        /// </summary>
        internal void moveUp(TreeNode currentNode, TreeNode previusNode)
        {
            if (previusNode.Tag is TreeObject && currentNode.Tag is TreeObject)
            {
                owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "moveUpTreeElement", "moveUpTreeElement").Replace("%1%", currentNode.Text));
                SQLiteCommand komenda = new SQLiteCommand();
                komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=" + ((TreeObject)previusNode.Tag).No.ToString() + " WHERE `TREk_1_ID`=" + currentNode.Name;
                owner.Execute(komenda, string.Empty);
                komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=" + ((TreeObject)currentNode.Tag).No.ToString() + " WHERE `TREk_1_ID`=" + previusNode.Name;
                owner.Execute(komenda, string.Empty);
                komenda.Dispose();
                owner.isModified = true;
            }
        }

        /// <summary>
        /// Mirror of moveUp: the current node takes the next node's TRE_No and the next node takes
        /// the current one's, under one undo point.
        /// </summary>
        internal void moveDown(TreeNode currentNode, TreeNode nextNode)
        {
            if (nextNode.Tag is TreeObject && currentNode.Tag is TreeObject)
            {
                owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "moveDownTreeElement", "moveDownTreeElement").Replace("%1%", currentNode.Text));
                SQLiteCommand komenda = new SQLiteCommand();
                komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=" + ((TreeObject)nextNode.Tag).No.ToString() + " WHERE `TREk_1_ID`=" + currentNode.Name;
                owner.Execute(komenda, string.Empty);
                komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=" + ((TreeObject)currentNode.Tag).No.ToString() + " WHERE `TREk_1_ID`=" + nextNode.Name;
                owner.Execute(komenda, string.Empty);
                komenda.Dispose();
                owner.isModified = true;
            }
        }

        /// <summary>
        /// Moves a node under a new parent at the given index. It uses the node's position in the
        /// TreeView (currentNode.Index) as its old TRE_No, so the view must match the table. A null
        /// parentNode means top level, and in that case index is lowered by one first. For example,
        /// moving the node at index 1 from parent 4 to index 0 under parent 9 shifts 4's later
        /// siblings down, shifts all of 9's children up, then places the node at (0, 9).
        /// </summary>
        internal void moveTo(TreeNode currentNode, TreeNode parentNode, int index, bool sameHierarchyDownward)
        {
            if (currentNode.Tag is TreeObject)
            {
                owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "moveTreeElementTo", "moveTreeElementTo").Replace("%1%", currentNode.Text));
                try
                {
                    SQLiteCommand komenda = new SQLiteCommand();

                    string currParentName;
                    if (currentNode.Parent == null)
                        currParentName = "0";
                    else
                        currParentName = currentNode.Parent.Name;

                    string parentName;
                    if (parentNode == null)
                    {
                        parentName = "0";
                        index--;
                    }
                    else
                        parentName = parentNode.Name;

                    // Parking the node at parent -1 and position -1 keeps it out of both shift
                    // updates, including when the old and new parent are the same.
                    komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=-1, `TRE_Parent`=-1 WHERE `TREk_1_ID`=" + currentNode.Name;
                    owner.Execute(komenda, string.Empty);
                    // Closes the gap the node leaves in its old sibling group.
                    komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=`TRE_No`-1 WHERE `TRE_Parent`=" + currParentName + " AND `TRE_No`>" + currentNode.Index.ToString();
                    owner.Execute(komenda, string.Empty);
                    // Opens a gap at the target index in the new sibling group.
                    komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=`TRE_No`+1 WHERE `TRE_Parent`=" + parentName + " AND `TRE_No`>=" + index.ToString();
                    owner.Execute(komenda, string.Empty);
                    komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=" + index.ToString() + ", `TRE_Parent`=" + parentName + " WHERE `TREk_1_ID`=" + currentNode.Name;
                    owner.Execute(komenda, string.Empty);

                    // The node's former parent slot is given to parentNode, which is moved into
                    // currentNode's old position under currentNode's old parent. This branch
                    // dereferences parentNode.Name, so it needs a non-null parentNode.
                    if (sameHierarchyDownward)
                    {
                        komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=" + currentNode.Index.ToString() + ", `TRE_Parent`=" + currParentName + " WHERE `TREk_1_ID`=" + parentNode.Name;
                        owner.Execute(komenda, string.Empty);
                    }
                }
                catch (Exception ex)
                {
                    // Rolls back the undo point opened at the start of the move, then logs the
                    // error and shows a message; isModified is still set afterwards.
                    owner.UNDORollbackLast();
                    Logger.WriteError("ProtocolClassTree.moveTo: " + ex.Message);
                    MyKryptonMessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction"));
                }
                owner.isModified = true;
            }
        }
        /// <summary>
        /// Clears every element's next test date to NULL with one command and one undo entry.
        /// </summary>
        internal void ClearIndywidualNextTestData()
        {
            string undostr = Program.interfaceLang.ReadString("Undo", "clearIndywidualNextTestData", "");
            SQLiteCommand komenda = new SQLiteCommand();
            komenda.CommandText = "UPDATE `Tree` SET `TRE_NextTestDate` = NULL;";
            owner.WykonajPolecenie(komenda, undostr);
            owner.isModified = true;
        }

        /// <summary>
        /// Deletes an element and all its descendants. An undo point is opened only when labelNode
        /// is non-null, so a caller can pass null to keep several deletes inside its own point.
        /// Each element's dependent data is cleaned up before its row is removed. Afterwards its
        /// later siblings move down, e.g. deleting index 2 of five siblings turns Nos 3 and 4 into
        /// 2 and 3. The result is false only when an exception escapes, and that exception is
        /// logged.
        /// </summary>
        internal bool DeleteObiect(int id, int index, int parentID, string labelNode)
        {
            try
            {
                if (labelNode != null)
                    owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "DeleteObjectInTree", "DeleteObjectInTree") + labelNode);
                int[] childList = GetChildListID(id);
                for (int i = 0; i < childList.Length; i++)
                    DeleteChild(childList[i]);
                SQLiteCommand komenda = new SQLiteCommand();
                PosprzatajPoObiekcie(id);
                komenda.CommandText = "DELETE FROM `Tree` WHERE `TREk_1_ID`=" + id.ToString();
                owner.WykonajPolecenie(komenda, null);
                komenda.CommandText = "UPDATE `Tree` SET `TRE_No`=`TRE_No`-1 WHERE `TRE_No`>" + index.ToString() + " AND `TRE_Parent`=" + parentID.ToString();
                owner.WykonajPolecenie(komenda, null);
                owner.isModified = true;
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolClassTree.DeleteObiect:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes descendants depth-first before the element itself. No siblings are renumbered
        /// here, because every child of a deleted element is removed.
        /// </summary>
        void DeleteChild(int id)
        {
            int[] childList = GetChildListID(id);
            for (int i = 0; i < childList.Length; i++)
                DeleteChild(childList[i]);
            SQLiteCommand komenda = new SQLiteCommand();
            PosprzatajPoObiekcie(id);
            komenda.CommandText = "DELETE FROM `Tree` WHERE `TREk_1_ID`=" + id.ToString();
            owner.WykonajPolecenie(komenda, null);
        }

        /// <summary>
        /// Usunięcie zbędnych wpisów które pozostałyby po usunięciu obiektu.
        /// </summary>
        /// <param name="TREk_1_ID"></param>
        void PosprzatajPoObiekcie(long TREk_1_ID)
        {
            // Attachments are removed through Program.protokol.Zasoby here and through
            // owner.Zasoby.ZalacznikDeleteAll at the end.
            Program.protokol.Zasoby.DeleteAllObjectAttachments(TREk_1_ID);
            SQLiteCommand komenda = new SQLiteCommand();
            // Goes through every TableAndElements value. It skips values whose number is 2 or less
            // and the listed Zalacznik and PVM_Cat2 members. For the rest, it deletes this
            // element's entries when a table named after the enum member exists.
            foreach (TableAndElements tableName in Enum.GetValues(typeof(TableAndElements)))
            {
                if ((int)tableName <= 2)
                    continue;
                switch (tableName)
                {
                    case TableAndElements.ZalacznikG:
                    case TableAndElements.ZalacznikA:
                    case TableAndElements.ZalacznikB:
                    case TableAndElements.ZalacznikC:
                    case TableAndElements.ZalacznikH:
                    case TableAndElements.ZalacznikI:
                    case TableAndElements.PVM_Cat2:
                        continue;
                }
                if (owner.TableExist(tableName.ToString()))
                    Program.protokol.TableAndProtocolElements.DeleteElement(TREk_1_ID, tableName);
            }
            owner.Zasoby.ZalacznikDeleteAll(TREk_1_ID);
        }

        private string _CurrentTREk_1_ID;
        private TreeObject _CurrentObject;
        /// <summary>
        /// The setter does nothing when the value is unchanged. The record is loaded, and
        /// _CurrentObject updated, only when ChangeCurrentTREk_1_ID has subscribers.
        /// </summary>
        internal string CurrentTREk_1_ID
        {
            get { return _CurrentTREk_1_ID; }
            set
            {
                if (_CurrentTREk_1_ID != value)
                {
                    _CurrentTREk_1_ID = value;
                    if (ChangeCurrentTREk_1_ID != null)
                    {
                        try
                        {
                            TreeObject obj = null;
                            int TREk_1_ID;
                            // Any text that is not an integer becomes -1 and so loads nothing. A
                            // negative number such as "-5" also fails the next test and leaves obj
                            // null.
                            if (!int.TryParse(_CurrentTREk_1_ID, out TREk_1_ID))
                                TREk_1_ID = -1;
                            if (TREk_1_ID > -1)//odczyt tylko na podstawie identyfikatora drzewa
                                obj = (TreeObject)this.GetObjectFromTree(TREk_1_ID);
                            // For "DEFINITION", handlers receive an empty TreeObject whose ids are
                            // all -1, not null.
                            if (_CurrentTREk_1_ID == "DEFINITION") //specjalna wartość
                            {
                                obj = new TreeObject();//Obiekt pusty TREk_1_ID = -1
                            }

                            // CurrentObject is set before the event fires, so handlers that read
                            // it see the new record. An unknown id gives null.
                            _CurrentObject = obj;
                            ChangeCurrentTREk_1_ID.Invoke(obj);
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from loading or from handlers are logged and not
                            // rethrown, and the new id value stays set.
                            Logger.LogError("CurrentTREk_1_ID " + ex.Message + " | " + ex.StackTrace);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updated only inside the setter branch that runs when ChangeCurrentTREk_1_ID has
        /// subscribers; without subscribers it keeps its previous value.
        /// </summary>
        internal TreeObject CurrentObject { get => _CurrentObject; }
        internal delegate void TreeChangeCurrentEventHandler(TreeObject currentObjekt);
        /// <summary>
        /// Raised from the CurrentTREk_1_ID setter with the record for the new id, which may be
        /// null.
        /// </summary>
        internal event TreeChangeCurrentEventHandler ChangeCurrentTREk_1_ID;

    }
}
