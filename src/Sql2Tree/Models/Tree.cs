/*
 * Stores nodes in a dictionary keyed by Id and turns each ParentId into Parent and Children links.
 * Assign Nodes before setting RootNode, then call BuildTree.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Script.Serialization;

namespace Sql2Tree.Models
{
    public class Tree
    {
        TreeNode rootNode;
        public TreeNode RootNode
        {
            get { return rootNode; }
            set
            {
                // The old root's entry is removed first so a replacement root can be added. Add
                // throws if another node already uses the new Id.
                if (RootNode != null)
                    Nodes.Remove(RootNode.Id);
                Nodes.Add(value.Id, value);
                rootNode = value;
            }
        }

        public Dictionary<int, TreeNode> Nodes { get; set; }
        public Tree() { }
        public void BuildTree()
        {
            foreach (TreeNode node in Nodes.Values)
            {
                TreeNode parent;
                // A node whose ParentId has no entry stays unlinked. The Id check keeps the root
                // (Id 0, default ParentId 0) from becoming its own child.
                if (Nodes.TryGetValue(node.ParentId, out parent) && node.Id != node.ParentId)
                {
                    node.Parent = parent;
                    parent.Children.Add(node);
                }
            }
        }
    }

    public class TreeNode
    {
        public int Id;
        /// <summary>
        /// ScriptIgnore keeps these out of JSON; serializing Parent would loop back through
        /// Children.
        /// </summary>
        [ScriptIgnore]
        public int ParentId;
        [ScriptIgnore]
        public TreeNode Parent;
        public string Name;
        public List<TreeNode> Children = new List<TreeNode>();
        public TreeNode() { }
    }
}
