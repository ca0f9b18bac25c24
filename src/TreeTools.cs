/*
 * Helpers for a checkbox tree: nodes are added checked, CheckUp pushes a change toward the root,
 * and CheckDown copies a parent's state to a whole subtree.
 */
using System.Windows.Forms;

namespace Migrant
{
    /// <summary>
    /// 树的节点和勾选。
    /// </summary>
    public static class TreeTools
    {
        public static TreeNode AddRoot(TreeView tree, string name, string text, int imageIndex)
        {
            return tree.Nodes.Add(name, text, imageIndex, imageIndex);
        }

        /// <summary>
        /// 添加一个勾选的节点。
        /// </summary>
        public static TreeNode AddNode(TreeNode parent, string name, string text, int imageIndex, int selectedImageIndex)
        {
            var node = parent.Nodes.Add(name, text, imageIndex, selectedImageIndex);
            node.Checked = true;
            return node;
        }

        /// <summary>
        /// 有一个子节点勾选时上级节点勾选,都不勾选时上级节点不勾选。
        /// </summary>
        public static void CheckUp(TreeNode node)
        {
            var parent = node.Parent;
            if (parent == null)
                return;

            // The parent is checked if any sibling, including the node itself, is checked.
            var isChecked = false;
            foreach (TreeNode sibling in parent.Nodes)
                isChecked |= sibling.Checked;

            // Assigning only on change avoids needless Checked updates; the recursion still
            // continues to the root.
            if (parent.Checked != isChecked)
                parent.Checked = isChecked;
            CheckUp(parent);
        }

        /// <summary>
        /// 节点和它的下级节点随上级节点勾选。
        /// </summary>
        public static void CheckDown(TreeNode node)
        {
            // Needs a parent: calling this on a root node throws.
            if (node.Checked != node.Parent.Checked)
                node.Checked = node.Parent.Checked;

            foreach (TreeNode child in node.Nodes)
                CheckDown(child);
        }
    }
}
