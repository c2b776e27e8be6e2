using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// Tracks where a drag over an IpdTreeView would drop: the node under the pointer and whether
    /// the drop goes before it (upper quarter of the row), after it (lower quarter) or on it. The
    /// view paints the mark through Paint: a line above or below the node, or a frame around it.
    /// Callers read DragDropOnNode and DragDropPosition in their DragDrop handler.
    /// </summary>
    public class IpdTreeViewHightLightTracker
    {
        private int m_LogType = 75;
        private IpdTreeView m_TreeView;
        private bool m_UseHightLightTracker = true;
        private bool m_DoingDragOver = false;
        private IpdTreeNode m_DragDropOnNode = null;
        private DragDropPosition m_DragDropPosition = DragDropPosition.OnNode;

        public IpdTreeViewHightLightTracker(IpdTreeView _TreeView)
        {
            m_TreeView = _TreeView;
            m_TreeView.DragOver += new DragEventHandler(m_TreeView_DragOver);
            m_TreeView.DragLeave += new EventHandler(m_TreeView_DragEnd);
            m_TreeView.DragDrop += new DragEventHandler(m_TreeView_DragEnd);
        }

        public bool UseHightLightTracker
        {
            get { return m_UseHightLightTracker; }
            set { m_UseHightLightTracker = value; m_TreeView.Invalidate(); }
        }

        /// <summary>Node under the pointer during the last drag over the view; null when there is none.</summary>
        public IpdTreeNode DragDropOnNode
        {
            get { return m_DragDropOnNode; }
        }

        public DragDropPosition DragDropPosition
        {
            get { return m_DragDropPosition; }
        }

        private void m_TreeView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                Point point = m_TreeView.PointToClient(new Point(e.X, e.Y));
                IpdTreeNode node = m_TreeView.GetNodeAt(point) as IpdTreeNode;
                DragDropPosition position = DragDropPosition.OnNode;
                if (node != null)
                {
                    int quarter = node.Bounds.Height / 4;
                    if (point.Y < node.Bounds.Top + quarter)
                    {
                        position = DragDropPosition.BeforeNode;
                    }
                    else if (point.Y >= node.Bounds.Bottom - quarter)
                    {
                        position = DragDropPosition.AfterNode;
                    }
                }
                if (!m_DoingDragOver || node != m_DragDropOnNode || position != m_DragDropPosition)
                {
                    m_DoingDragOver = true;
                    m_DragDropOnNode = node;
                    m_DragDropPosition = position;
                    m_TreeView.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void m_TreeView_DragEnd(object sender, EventArgs e)
        {
            if (m_DoingDragOver)
            {
                m_DoingDragOver = false;
                m_TreeView.Invalidate();
            }
        }

        /// <summary>Draws the drop mark; called by the view at the end of its own painting.</summary>
        public void Paint(PaintEventArgs e)
        {
            try
            {
                if (!m_UseHightLightTracker || !m_DoingDragOver || m_DragDropOnNode == null)
                {
                    return;
                }
                Rectangle bounds = m_DragDropOnNode.Bounds;
                using (Pen pen = new Pen(Color.Black, 2))
                {
                    switch (m_DragDropPosition)
                    {
                        case DragDropPosition.BeforeNode:
                            e.Graphics.DrawLine(pen, bounds.Left, bounds.Top, m_TreeView.ClientSize.Width, bounds.Top);
                            break;
                        case DragDropPosition.AfterNode:
                            e.Graphics.DrawLine(pen, bounds.Left, bounds.Bottom - 1, m_TreeView.ClientSize.Width, bounds.Bottom - 1);
                            break;
                        default:
                            e.Graphics.DrawRectangle(pen, bounds.Left, bounds.Top + 1, bounds.Width - 1, bounds.Height - 2);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
