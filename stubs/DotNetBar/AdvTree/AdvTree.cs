// Stands in for DotNetBar's AdvTree: a TreeView whose nodes are AdvTree Nodes (Nodes is a NodeCollection),
// with NodeDoubleClick and lookup of a node by name.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public class AdvTree : TreeView, ISupportInitialize
    {
        private readonly NodeCollection nodes;
        /// <summary>
        /// BackgroundStyle, Styles and NodeStyle are only kept in this stub and change nothing on
        /// screen, while DotNetBar's AdvTree paints the tree and its nodes from them.
        /// </summary>
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly Collection<ElementStyle> styles = new Collection<ElementStyle>();

        public AdvTree()
        {
            nodes = new NodeCollection(base.Nodes);
        }

        public event TreeNodeMouseEventHandler NodeDoubleClick;

        public new NodeCollection Nodes
        {
            get { return nodes; }
        }

        public new Node SelectedNode
        {
            get { return base.SelectedNode as Node; }
            set { base.SelectedNode = value; }
        }

        public ElementStyle BackgroundStyle
        {
            get { return backgroundStyle; }
        }

        public Collection<ElementStyle> Styles
        {
            get { return styles; }
        }

        public ElementStyle NodeStyle { get; set; }

        /// <summary>
        /// Only stored here; the lines between nodes are the TreeView's own, while AdvTree draws
        /// its node connectors from this setting.
        /// </summary>
        public NodeConnector NodesConnector { get; set; }

        public string LicenseKey { get; set; }

        public bool DragDropEnabled { get; set; }

        public bool DragDropNodeCopyEnabled { get; set; }

        /// <summary>The first node with this Name anywhere in the tree, or null.</summary>
        public Node FindNodeByName(string name)
        {
            TreeNode[] found = base.Nodes.Find(name, true);
            return found.Length > 0 ? found[0] as Node : null;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            if (NodeDoubleClick != null)
            {
                NodeDoubleClick(this, new TreeNodeMouseEventArgs(e.Node as Node, e.Button, e.Clicks, e.X, e.Y));
            }
        }
    }
}
