/*
 * Shows the protocol's objects as a TreeView under a fixed definitions node, and turns buttons,
 * in-place renaming, double clicks and drag and drop into calls on Program.protokol.ObiectTree and
 * TableAndProtocolElements. After each change the whole tree is rebuilt by LoadTree, which fetches
 * the children of each id recursively from 0 (the top level) and then reselects a node by its
 * Name; callers pass the object's id as text for that. A change of selection reaches the rest of
 * the program through ObiectTree.CurrentTREk_1_ID, or through SelectedChangedEvent in dialog mode.
 * The copied branch sits in a static field, so every instance of the control shares it and it
 * outlives a rebuild.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Pomocnicze;

namespace EvvoZa.KontrolkiGlowne.navigationBar
{
    /// <summary>
    /// Tree of the protocol's objects. The first top-level node opens the protocol definitions;
    /// the objects follow it. Objects are added, renamed (in place), edited, moved (buttons or drag
    /// and drop), copied with their results, pasted and deleted here; every change goes through
    /// Program.protokol.ObiectTree, so it is undoable.
    /// </summary>
    internal partial class obiektTreeView : UserControl
    {
        /// <summary>Name of the node that opens the protocol definitions.</summary>
        internal const string DefinitionNodeName = "DEFINITION";

        /// <summary>A copied branch, pasted under the selected object (or at the top level).</summary>
        private static treeClipboardStructureClass schowek;

        /// <summary>
        /// Fixed in the constructor; decides whether the tree can be edited and whether a selection
        /// raises SelectedChangedEvent instead of setting CurrentTREk_1_ID.
        /// </summary>
        private readonly bool isDialog;
        /// <summary>
        /// A child of treeView, so its Location is in the tree's client coordinates, the same ones
        /// target.Bounds uses in DragOver; it starts hidden with mode -1 and gets mode 1 over a
        /// valid drop target.
        /// </summary>
        private DropIndicator dropIndicator;

        /// <summary>
        /// Raised only in dialog mode, with the newly selected node, which may also be the
        /// definitions node.
        /// </summary>
        internal delegate void SelectedChanged(TreeNode treeNode);
        internal event SelectedChanged SelectedChangedEvent;

        public obiektTreeView(bool isDialog)
        {
            this.isDialog = isDialog;
            InitializeComponent();
            dropIndicator = new DropIndicator { mode = -1, Visible = false, Height = 10 };
            treeView.Controls.Add(dropIndicator);
            // A dialog only picks an object; the tree is not edited there.
            panelButtons.Visible = !isDialog;
            treeView.LabelEdit = !isDialog;
            treeView.AllowDrop = !isDialog;
            // The tree is still empty here, so LoadLang only translates the controls; LoadTree
            // reads the definitions node's text itself.
            LoadLang();
            LoadTree(null);
        }

        internal void LoadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            // LoadTree always adds the definitions node first, so a language change can retitle it
            // without rebuilding the tree.
            if (treeView.Nodes.Count > 0)
                treeView.Nodes[0].Text = Program.interfaceLang.ReadString(this.Name, "nodeDefinition", "nodeDefinition");
        }

        /// <summary>After an undo the tree is read again, keeping the selection where it still exists.</summary>
        internal void ReloadAfterUndo()
        {
            // The selection is kept by name; if the undo removed that object, Find returns nothing
            // and LoadTree selects no node.
            LoadTree(treeView.SelectedNode?.Name);
        }

        /// <summary>Builds the whole tree from the protocol and selects the node of the given name.</summary>
        internal void LoadTree(string selectName)
        {
            // BeginUpdate and EndUpdate bracket the clear and the rebuild, so the control is not
            // redrawn for each node added.
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            TreeNode definition = new TreeNode(Program.interfaceLang.ReadString(this.Name, "nodeDefinition", "nodeDefinition"));
            definition.Name = DefinitionNodeName;
            treeView.Nodes.Add(definition);
            if (Program.protokol != null)
                AddChildren(treeView.Nodes, 0);
            treeView.ExpandAll();
            treeView.EndUpdate();
            // The node is selected after EndUpdate; a changed SelectedNode raises AfterSelect,
            // which passes the selection on again (to ObiectTree, or to SelectedChangedEvent in a
            // dialog).
            if (!string.IsNullOrEmpty(selectName))
            {
                // Find with true searches every level by Name, and the first match is taken.
                TreeNode[] found = treeView.Nodes.Find(selectName, true);
                if (found.Length > 0)
                    treeView.SelectedNode = found[0];
            }
            UpdateButtons();
        }

        /// <summary>
        /// Depth first: each child's Tag holds its TreeObject, whose TREk_1_ID is the parent id of
        /// the next level. For example, the top-level objects come from GetNodsChildFor(0), and the
        /// children of object 5 come from GetNodsChildFor(5).
        /// </summary>
        private void AddChildren(TreeNodeCollection nodes, int parentID)
        {
            foreach (TreeNode node in Program.protokol.ObiectTree.GetNodsChildFor(parentID))
            {
                nodes.Add(node);
                AddChildren(node.Nodes, ((ProtocolClassTree.TreeObject)node.Tag).TREk_1_ID);
            }
        }

        private ProtocolClassTree.TreeObject SelectedObject
        {
            // Null both when nothing is selected and for the definitions node, whose Tag is not a
            // TreeObject.
            get { return treeView.SelectedNode?.Tag as ProtocolClassTree.TreeObject; }
        }

        private void UpdateButtons()
        {
            TreeNode node = treeView.SelectedNode;
            bool isObject = SelectedObject != null;
            buttonEdit.Enabled = buttonDelete.Enabled = buttonCopy.Enabled = isObject;
            // Up needs a previous sibling that is an object, so the first top-level object cannot
            // move above the definitions node. Down only needs a next sibling, because the
            // definitions node is always first.
            buttonUp.Enabled = isObject && node.PrevNode != null && node.PrevNode.Tag is ProtocolClassTree.TreeObject;
            buttonDown.Enabled = isObject && node.NextNode != null;
            // Paste depends only on the shared copy, not on the selection; with no object selected
            // it pastes at the top level.
            buttonPaste.Enabled = schowek != null;
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UpdateButtons();
            if (isDialog)
            {
                SelectedChangedEvent?.Invoke(e.Node);
                return;
            }
            // The main form opens the definitions or the object's tests from this change.
            if (Program.protokol != null)
                Program.protokol.ObiectTree.CurrentTREk_1_ID = e.Node.Name;
        }

        /// <summary>Adds a new object under the selected one (or at the top level) and starts its renaming.</summary>
        internal int AddObject()
        {
            ProtocolClassTree.TreeObject parent = SelectedObject;
            int parentID = parent == null ? 0 : parent.TREk_1_ID;
            // The count of existing children makes the new object the last one: a parent with 3
            // children gives index 3.
            int index = Program.protokol.ObiectTree.GetNodsChildFor(parentID).Length;
            int id = Program.protokol.ObiectTree.AddChild(parentID, "", Program.protokol.ObiectTree.InterfaceElementTyp(), index, "");
            // A negative id means AddChild failed; the tree is then left as it is and the id is
            // still returned.
            if (id > -1)
            {
                LoadTree(id.ToString());
                // Renaming starts only where labels are editable (not in a dialog) and only once
                // the control has a window handle.
                if (treeView.SelectedNode != null && treeView.LabelEdit && treeView.IsHandleCreated)
                    treeView.SelectedNode.BeginEdit();
            }
            return id;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AddObject();
        }

        private void treeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // The definitions node is not an object and keeps its name.
            if (!(e.Node.Tag is ProtocolClassTree.TreeObject))
                e.CancelEdit = true;
        }

        private void treeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // e.Label is null when the edit ends without a change of text; cancelling keeps the
            // old text on the node.
            if (string.IsNullOrWhiteSpace(e.Label) || !(e.Node.Tag is ProtocolClassTree.TreeObject))
            {
                e.CancelEdit = true;
                return;
            }
            RenameObject(e.Node, e.Label);
        }

        /// <summary>Gives the object of the node a new name.</summary>
        internal bool RenameObject(TreeNode node, string newName)
        {
            ProtocolClassTree.TreeObject obiekt = (ProtocolClassTree.TreeObject)node.Tag;
            // The node's text and the cached name change only after ObiectTree accepts the new
            // name, given together with the old one.
            if (!Program.protokol.ObiectTree.EditNameChild(obiekt.TREk_1_ID, newName, obiekt.name))
                return false;
            obiekt.name = newName;
            node.Text = newName;
            OdswiezWidok();
            return true;
        }

        /// <summary>Opens the selected object's view anew, so it shows the object's new name and path.</summary>
        private void OdswiezWidok()
        {
            // The id is cleared and then set back, so the open view is dropped and opened again
            // rather than given the same value.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
            Program.protokol.ObiectTree.CurrentTREk_1_ID = treeView.SelectedNode?.Name;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            ProtocolClassTree.TreeObject obiekt = SelectedObject;
            if (obiekt == null)
                return;
            // The bottom-left corner of the node's label, in screen coordinates, is where the edit
            // form is placed.
            Rectangle bounds = treeView.SelectedNode.Bounds;
            Point start = treeView.PointToScreen(new Point(bounds.Left, bounds.Bottom));
            if (frmEditTreeObject.EditObject(obiekt.TREk_1_ID, start))
            {
                // The tree is rebuilt because the edit can change what the node shows; then the
                // view is reopened with the new data.
                LoadTree(obiekt.TREk_1_ID.ToString());
                OdswiezWidok();
            }
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!isDialog && e.Node.Tag is ProtocolClassTree.TreeObject)
            {
                // The node is selected first because buttonEdit_Click works on the selection.
                treeView.SelectedNode = e.Node;
                buttonEdit_Click(sender, e);
            }
        }

        /// <summary>Deletes the object of the node with its whole branch, after the user confirms.</summary>
        internal bool DeleteObject(TreeNode node, bool ask)
        {
            // A null node or the definitions node deletes nothing.
            if (!(node?.Tag is ProtocolClassTree.TreeObject obiekt))
                return false;
            // Button2 (No) is the default answer, and %1% in the question becomes the node's
            // label.
            if (ask && MyKryptonMessageBox.Show(this.FindForm(), Program.interfaceLang.ReadString(this.Name, "confirmDelete", "confirmDelete").Replace("%1%", node.Text),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return false;
            // Chosen before the delete: the parent is selected afterwards, or the definitions node
            // for a top-level object.
            string select = node.Parent != null ? node.Parent.Name : DefinitionNodeName;
            bool deleted = Program.protokol.ObiectTree.DeleteObiect(obiekt.TREk_1_ID, obiekt.No, obiekt.OwnerID, node.Text);
            // The object's view may still be open; it is dropped with the selection.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
            // The rebuild happens whatever DeleteObject returned, because the selection was
            // already cleared.
            LoadTree(select);
            return deleted;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DeleteObject(treeView.SelectedNode, true);
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node?.PrevNode?.Tag is ProtocolClassTree.TreeObject)
            {
                Program.protokol.ObiectTree.moveUp(node, node.PrevNode);
                // The moved node is reselected by its name after the rebuild.
                LoadTree(node.Name);
            }
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView.SelectedNode;
            if (node?.Tag is ProtocolClassTree.TreeObject && node.NextNode != null)
            {
                Program.protokol.ObiectTree.moveDown(node, node.NextNode);
                LoadTree(node.Name);
            }
        }

        /// <summary>Copies the object of the node, its branch and the results of its tests.</summary>
        internal void CopyObject(TreeNode node)
        {
            if (!(node?.Tag is ProtocolClassTree.TreeObject))
                return;
            // A new copy replaces the previous one; UpdateButtons then enables Paste.
            schowek = new treeClipboardStructureClass();
            schowek.root = CopyElement(node);
            UpdateButtons();
        }

        private treeClipboardStructureClass.Element CopyElement(TreeNode node)
        {
            // The clipboard keeps a clone of the TreeObject rather than the object the node holds.
            ProtocolClassTree.TreeObject obiekt = (ProtocolClassTree.TreeObject)((ProtocolClassTree.TreeObject)node.Tag).Clone();
            treeClipboardStructureClass.Element element = new treeClipboardStructureClass.Element(obiekt.OwnerID, obiekt);
            foreach (TableAndElements tabela in Program.protokol.TableAndProtocolElements.TableList())
            {
                // The same tables the delete of an object clears hold its results.
                if ((int)tabela <= 2)
                    continue;
                // Only tables that return rows for this object are kept, so pasting adds rows only
                // where the original had some.
                DataTable wyniki = Program.protokol.TableAndProtocolElements.LoadFullTable(tabela, obiekt.TREk_1_ID);
                if (wyniki != null && wyniki.Rows.Count > 0)
                    element.wyniki.Add(tabela, wyniki);
            }
            // Children are copied recursively, in the order of the nodes.
            foreach (TreeNode child in node.Nodes)
                element.Children.Add(CopyElement(child));
            return element;
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            CopyObject(treeView.SelectedNode);
        }

        /// <summary>Pastes the copied branch under the given parent (0 = top level); returns the new id.</summary>
        internal int PasteObject(int parentID)
        {
            if (schowek?.root == null)
                return -1;
            // One undo point covers the whole pasted branch, named after its root object.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "AddObjectInTree", "") + schowek.root.obiekt.name);
            int id = PasteElement(schowek.root, parentID);
            LoadTree(id.ToString());
            return id;
        }

        private int PasteElement(treeClipboardStructureClass.Element element, int parentID)
        {
            // The child count appends the pasted object as the last child of parentID.
            int index = Program.protokol.ObiectTree.GetNodsChildFor(parentID).Length;
            ProtocolClassTree.TreeObject obiekt = element.obiekt;
            int id = Program.protokol.ObiectTree.AddChild(parentID, obiekt.shortName, obiekt.name, index, obiekt.description, obiekt.nextDataTest, null);
            if (id < 0)
                return id;
            foreach (KeyValuePair<TableAndElements, DataTable> wyniki in element.wyniki)
                Program.protokol.TableAndProtocolElements.AddRow(id, wyniki.Key, wyniki.Value.Copy(), null);
            foreach (treeClipboardStructureClass.Element child in element.Children)
                PasteElement(child, id);
            return id;
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            ProtocolClassTree.TreeObject parent = SelectedObject;
            // With nothing selected, or the definitions node selected, the branch goes to the top
            // level (0).
            PasteObject(parent == null ? 0 : parent.TREk_1_ID);
        }

        #region drag and drop

        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only object nodes can be dragged, and only as a move.
            if (e.Item is TreeNode node && node.Tag is ProtocolClassTree.TreeObject)
                DoDragDrop(node, DragDropEffects.Move);
        }

        private TreeNode DropTarget(DragEventArgs e)
        {
            TreeNode dragged = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            // The drop point arrives in screen coordinates and is converted to the tree's client
            // coordinates for GetNodeAt.
            TreeNode target = treeView.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y)));
            // Refused: no node under the mouse, the dragged node itself, and the definitions node.
            if (dragged == null || target == null || target == dragged || !(target.Tag is ProtocolClassTree.TreeObject))
                return null;
            // A branch can't go into itself.
            for (TreeNode p = target.Parent; p != null; p = p.Parent)
                if (p == dragged)
                    return null;
            return target;
        }

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            TreeNode target = DropTarget(e);
            e.Effect = target == null ? DragDropEffects.None : DragDropEffects.Move;
            if (target == null)
            {
                dropIndicator.Visible = false;
                return;
            }
            // The arrow shows the object the dragged one goes into.
            dropIndicator.mode = 1;
            dropIndicator.Width = 10;
            // 2 pixels right of the target's label and centred on it: for Top 40, Height 16 and an
            // indicator 10 high, Y = 40 + (16 - 10) / 2 = 43.
            dropIndicator.Location = new Point(target.Bounds.Right + 2, target.Bounds.Top + (target.Bounds.Height - dropIndicator.Height) / 2);
            dropIndicator.Visible = true;
            dropIndicator.Invalidate();
        }

        private void treeView_DragLeave(object sender, EventArgs e)
        {
            dropIndicator.Visible = false;
        }

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            dropIndicator.Visible = false;
            // The target is checked again at the drop, because the mouse may have moved since the
            // last DragOver.
            TreeNode target = DropTarget(e);
            if (target != null)
                MoveObject((TreeNode)e.Data.GetData(typeof(TreeNode)), target);
        }

        /// <summary>Moves the node's object to the end of the target object's children.</summary>
        internal void MoveObject(TreeNode node, TreeNode target)
        {
            // target.Nodes.Count as the index makes the moved object the target's last child; the
            // tree is then rebuilt with it still selected and the view reopened to show its new
            // path.
            Program.protokol.ObiectTree.moveTo(node, target, target.Nodes.Count, false);
            LoadTree(node.Name);
            OdswiezWidok();
        }

        #endregion
    }
}
