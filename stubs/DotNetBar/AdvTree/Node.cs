// Stands in for DotNetBar's AdvTree Node: a TreeNode whose children are a NodeCollection; a disabled node is greyed.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public class Node : TreeNode
    {
        private NodeCollection nodes;
        private bool enabled = true;

        public new NodeCollection Nodes
        {
            get
            {
                if (nodes == null)
                {
                    nodes = new NodeCollection(base.Nodes);
                }
                return nodes;
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                ForeColor = value ? Color.Empty : SystemColors.GrayText;
            }
        }

        /// <summary>The node shows the same image whether selected or not.</summary>
        public new int ImageIndex
        {
            get { return base.ImageIndex; }
            set
            {
                base.ImageIndex = value;
                SelectedImageIndex = value;
            }
        }
    }
}
