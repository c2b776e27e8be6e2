using System.Collections.Generic;

namespace LorviDor
{
    /// <summary>
    /// The nodes selected in an IpdTreeView, in the order they were selected; the last one is the
    /// active node. A node that leaves the tree takes itself out through Remove, which asks the
    /// view to repaint so that its selection frame goes too.
    /// </summary>
    public class SelectedNodeList : List<IpdTreeNode>
    {
        public delegate void delegateRefreshTree();

        public event delegateRefreshTree eRefreshTree;

        public new bool Remove(IpdTreeNode _node)
        {
            bool removed = base.Remove(_node);
            if (removed && eRefreshTree != null)
            {
                eRefreshTree();
            }
            return removed;
        }
    }
}
