/*
 * Unit test of Tree.BuildTree on an in-memory dictionary of nodes, with no database involved.
 */
using System.Collections.Generic;
using Sql2Tree.Models;
using Xunit;

namespace Sql2Tree.Tests
{
    public class TreeTests
    {
        [Fact]
        public void BuildTreeAttachesNodesToTheirParentsAndSkipsSelfParentedAndOrphanNodes()
        {
            var child = new TreeNode { Id = 1, ParentId = 0, Name = "Child" };
            var grandchild = new TreeNode { Id = 2, ParentId = 1, Name = "Grandchild" };
            var self = new TreeNode { Id = 3, ParentId = 3, Name = "Self" };
            var orphan = new TreeNode { Id = 4, ParentId = 99, Name = "Orphan" };
            var tree = new Tree { Nodes = new Dictionary<int, TreeNode> { { 1, child }, { 2, grandchild }, { 3, self }, { 4, orphan } } };
            var root = new TreeNode { Id = 0, Name = "Root" };
            // The root is assigned twice so the test can check that the last assigned RootNode is
            // the one placed at key 0.
            tree.RootNode = new TreeNode { Id = 0, Name = "Old root" };
            tree.RootNode = root;
            tree.BuildTree();

            // The root must appear in Nodes under id 0; child has ParentId 0, so it hangs under
            // the root.
            Assert.Same(root, tree.Nodes[0]);
            Assert.Equal(new[] { child }, root.Children);
            Assert.Equal(new[] { grandchild }, child.Children);
            Assert.Same(child, grandchild.Parent);
            // The self-parented node and the orphan, whose parent 99 is absent, stay detached: no
            // parent and no children.
            Assert.Empty(self.Children);
            Assert.Null(self.Parent);
            Assert.Null(orphan.Parent);
            Assert.Null(root.Parent);
        }
    }
}
