/*
 * Drives obiektTreeView, the protocol's object tree control, and checks each add, rename, move,
 * copy and delete against Program.protokol.ObiectTree. Nodes are looked up by their name, which is
 * the object's id. The tests rely on the layout of a new protocol: the definitions node at index 0
 * and the starting object at index 1. Each test runs inside a ViewsTestProtocol scope with a shown
 * tree control.
 */
using System.Linq;
using System.Windows.Forms;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.KontrolkiGlowne.navigationBar;
using Xunit;

namespace EvvoZa.Tests
{
    // The protocol's tree of objects (navigation bar): every change goes to the Tree table.
    public class ViewsTreeTests : IClassFixture<StartFixture>
    {
        private readonly StartFixture fixture;

        public ViewsTreeTests(StartFixture fixture)
        {
            this.fixture = fixture;
        }

        private static TreeNode Node(obiektTreeView tree, int id)
        {
            TreeView view = ViewsTestProtocol.Field<TreeView>(tree, "treeView");
            // Find searches every level of the tree; Single fails if the id matches no node or
            // more than one.
            return view.Nodes.Find(id.ToString(), true).Single();
        }

        [Fact]
        public void ObjectsAreAddedRenamedMovedCopiedAndDeleted()
        {
            using (new ViewsTestProtocol(fixture))
            using (obiektTreeView tree = ViewsTestProtocol.Shown(new obiektTreeView(false)))
            {
                ProtocolClassTree drzewo = Program.protokol.ObiectTree;
                TreeView view = ViewsTestProtocol.Field<TreeView>(tree, "treeView");
                // The definitions node comes first, then the object the new protocol starts with.
                Assert.Equal(obiektTreeView.DefinitionNodeName, view.Nodes[0].Name);
                // The object id is taken from the Tag of the second root node.
                int first = ((ProtocolClassTree.TreeObject)view.Nodes[1].Tag).TREk_1_ID;
                // The objects the main window is told to show (its view of the object, name and path).
                System.Collections.Generic.List<ProtocolClassTree.TreeObject> widok = new System.Collections.Generic.List<ProtocolClassTree.TreeObject>();
                // Records every object the tree announces, so the last entry shows the most recent
                // change.
                drzewo.ChangeCurrentTREk_1_ID += o => widok.Add(o);

                view.SelectedNode = Node(tree, first);
                // Selecting a node sets the current object id, held as a string.
                Assert.Equal(first.ToString(), drzewo.CurrentTREk_1_ID);
                // AddObject adds under the selected node and returns the new id, so the room is
                // owned by the first object.
                int room = tree.AddObject();
                Assert.Equal(first, drzewo.GetObjectFromTree(room).OwnerID);

                Assert.True(tree.RenameObject(Node(tree, room), "Room 1"));
                Assert.Equal("Room 1", drzewo.GetObjectFromTree(room).name);
                Assert.Equal("Room 1", widok.Last().name);

                view.SelectedNode = view.Nodes[0];
                // With the definitions node selected, the new object is top-level, which shows as
                // OwnerID 0.
                int second = tree.AddObject();
                Assert.Equal(0, drzewo.GetObjectFromTree(second).OwnerID);

                view.SelectedNode = Node(tree, room);
                // Moving the room under the second object leaves the first object with no
                // children.
                tree.MoveObject(Node(tree, room), Node(tree, second));
                Assert.Equal(second, drzewo.GetObjectFromTree(room).OwnerID);
                Assert.Equal(second, widok.Last().OwnerID);
                Assert.Empty(drzewo.GetNodsChildFor(first));

                tree.CopyObject(Node(tree, second));
                // PasteObject returns the id of the copy; its single child is a copy of the room.
                int copy = tree.PasteObject(0);
                TreeNode[] copied = drzewo.GetNodsChildFor(copy);
                Assert.Equal("Room 1", copied.Single().Text);

                Assert.True(tree.DeleteObject(Node(tree, copy), false));
                Assert.Null(drzewo.GetObjectFromTree(copy));
                // Deleting the copy also removes the child it was copied with, while the original
                // room keeps its name.
                Assert.Null(drzewo.GetObjectFromTree(((ProtocolClassTree.TreeObject)copied[0].Tag).TREk_1_ID));
                Assert.Equal("Room 1", drzewo.GetObjectFromTree(room).name);
            }
        }

        [Fact]
        public void CopyTakesTheResultsOfTheObjectWithIt()
        {
            using (new ViewsTestProtocol(fixture))
            using (obiektTreeView tree = ViewsTestProtocol.Shown(new obiektTreeView(false)))
            {
                TreeView view = ViewsTestProtocol.Field<TreeView>(tree, "treeView");
                int first = ((ProtocolClassTree.TreeObject)view.Nodes[1].Tag).TREk_1_ID;
                var row = new System.Collections.Generic.Dictionary<string, object> { { "TAB_Name", "checked item" } };
                // Adds one row to the first object's K table before the copy is made.
                new DastawcyDanych.Protocol.Table.ProtocolTableK(first).AddDataRowToEnd(row, null);

                tree.CopyObject(Node(tree, first));
                int copy = tree.PasteObject(0);

                // The copy must carry exactly that one row in its ZalacznikK table.
                Assert.Equal(1, Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikK, copy));
            }
        }

        [Fact]
        public void TheDefinitionsNodeIsNotDeleted()
        {
            using (new ViewsTestProtocol(fixture))
            using (obiektTreeView tree = ViewsTestProtocol.Shown(new obiektTreeView(false)))
            {
                TreeView view = ViewsTestProtocol.Field<TreeView>(tree, "treeView");
                long count = Program.protokol.ObiectTree.GetElementsCount();
                // Deleting the definitions node is refused, and the element count stays the same.
                Assert.False(tree.DeleteObject(view.Nodes[0], false));
                Assert.Equal(count, Program.protokol.ObiectTree.GetElementsCount());
            }
        }
    }
}
