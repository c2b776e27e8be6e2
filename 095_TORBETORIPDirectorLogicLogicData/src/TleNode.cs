/*
 * Tree node linked upward through Parent. GetTimeLine climbs from the parent, not from the node
 * itself, and returns the nearest ancestor that is an ILogicTleTimeline, or null if there is none.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class TleNode : ILogicTleNode
    {
        protected string Context = "LogicTimelineEdit";
        private ILogicTleNode m_Parent;
        public ILogicTleNode Parent
        {
            set { m_Parent = value; }
            get { return m_Parent; }
        }

        public TleNode()
        {
            m_Parent = null;
        }

        public ILogicTleTimeline GetTimeLine()
        {
            try
            {
                ILogicTleNode l_Node = Parent;
                while (l_Node != null)
                {
                    if (l_Node is ILogicTleTimeline)
                        break;

                    l_Node = l_Node.Parent;
                }

                if (l_Node != null && l_Node is ILogicTleTimeline)
                    return (ILogicTleTimeline)l_Node;
            }
            catch (Exception ex)
            {
                // Any exception raised while climbing is logged under the Context label, and the
                // method then falls through to return null.
                InfraStaticPublic.Instance.Log.AddException(Context, ex);
            }
            
            return null;
        }
    }
}
