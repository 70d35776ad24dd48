// Stands in for DotNetBar's AdvTree helper types: NodeConnector (line style, kept only) and the node mouse event.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }

    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);

    public class TreeNodeMouseEventArgs : MouseEventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int x, int y)
            : base(button, clicks, x, y, 0)
        {
            Node = node;
        }

        public Node Node { get; private set; }
    }
}
