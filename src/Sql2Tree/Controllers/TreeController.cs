/*
 * Reads every TreeMenu row into TreeNode objects keyed by Id, adds a root node with Id 0, and
 * links each node to its parent. The built tree is passed to a view or serialized as JSON. The
 * tree is rebuilt from the database on each request.
 */
using System.Linq;
using System.Web.Mvc;
using Sql2Tree.Models;
using System.Data.Objects;

namespace Sql2Tree.Controllers
{
    public class TreeController : Controller
    {
        private Tree GetData()
        {
            Tree tree = new Tree();
            using (TreeEntities t = new TreeEntities())
            {
                // Build dictionary of tree nodes
                tree.Nodes = (from e in t.TreeMenu select new TreeNode
                {
                    Id = e.Id,
                    ParentId = e.ParentId,
                    Name = e.Name
                }).ToDictionary(node => node.Id);

                // Build the actual tree
                tree.RootNode = new TreeNode() { Id = 0, Name = "Root" };
                // The RootNode setter writes into Nodes, so Nodes must be assigned first. Rows
                // with ParentId 0 then become children of Root. If a row already has Id 0, Add
                // throws.
                tree.BuildTree();
            }
            return tree;
        }

        public ActionResult Index()
        {
            Tree tree = GetData();
            return View(tree);
        }       
        
        public ActionResult NoRootNode()
        {
            Tree tree = GetData();
            return View(tree);
        }

        [HttpGet]
        public JsonResult WebService()
        {
            Tree tree = GetData();
            // Only the root is serialized, and its Children nest the rest of the tree.
            return Json(tree.RootNode, JsonRequestBehavior.AllowGet);
        }
    }
}
