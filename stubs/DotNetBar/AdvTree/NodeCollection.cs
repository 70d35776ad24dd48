// Stands in for DotNetBar's AdvTree NodeCollection: the child nodes of a tree or node, kept in the underlying TreeView.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    public class NodeCollection : IEnumerable<Node>
    {
        private readonly TreeNodeCollection inner;

        internal NodeCollection(TreeNodeCollection inner)
        {
            this.inner = inner;
        }

        public int Add(Node node)
        {
            return inner.Add(node);
        }

        public void Clear()
        {
            inner.Clear();
        }

        public IEnumerator<Node> GetEnumerator()
        {
            foreach (TreeNode node in inner)
            {
                yield return (Node)node;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
