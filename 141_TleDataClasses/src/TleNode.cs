/*
 * Links nodes into a tree through a settable parent reference, and finds the nearest TleTimeLine
 * ancestor by walking up that chain.
 */
using System;

namespace TleDataClasses
{
	public class TleNode
	{
		private TleNode m_Parent;
		public TleNode Parent
		{
			get
			{
					return(m_Parent);
			}
			set
			{
					m_Parent = value;
			}
		}
 
		protected int	a = 22;
		public TleNode()
		{
			m_Parent = null;
		}

		public TleTimeLine GetTimeLine()
        {
            try
            {
                TleNode pNode = this.Parent;
                // The search starts at Parent rather than this, so a TleTimeLine node returns an
                // enclosing timeline, not itself.
                while (pNode != null && !(pNode is TleTimeLine))
                    pNode = pNode.Parent;
                if (pNode != null && pNode is TleTimeLine)
                    return (TleTimeLine)pNode;
            }
            catch (Exception exp)
            {
                Log.CLog.Log.AddException(a, exp);
            }
            // Reached when no ancestor is a TleTimeLine or an exception was logged.
            return null;
        }
	}
}
