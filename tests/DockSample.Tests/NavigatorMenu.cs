using System.Linq;
using System.Windows.Forms;

namespace DockSample.Tests
{
    /// <summary>
    /// Drives the Navigator as a user does: selects a node and clicks through its context menu.
    /// </summary>
    internal static class NavigatorMenu
    {
        public static TreeNode Node(MainForm form, string name)
        {
            return form.Navigator.FindNode(form.Navigator.treeView_Navigator.Nodes[0], name);
        }

        public static void Click(TreeNode node, params string[] path)
        {
            node.TreeView.SelectedNode = node;
            ToolStripItemCollection items = node.ContextMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
        }
    }
}
