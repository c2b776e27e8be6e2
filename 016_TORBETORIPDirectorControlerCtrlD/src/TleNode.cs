using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicTimelineEdit;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Holds only an upward link and no children, so from a node the tree can be walked toward the
    /// root only.
    /// </summary>
    internal class TleNode : ICtrlTleNode
    {
        #region Members
        private ICtrlTleNode m_Parent;
        #endregion

        #region Properties

        /// <summary>
        /// parent defined even when root is cutted high level
        /// </summary>
        public ICtrlTleNode Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }
        #endregion

        #region Constructors
        protected string m_LogType = "CtrlTimelineEdit";
        #endregion

        /// <summary>
        /// Loads the parent link from the logic node: a logic node without parent gives a detached
        /// control node. A control parent is the owner's own object (the timeline or block that
        /// holds this node) and is linked by that owner, so a logic parent leaves it unchanged.
        /// </summary>
        protected void From(ILogicTleNode _parent)
        {
            if (_parent == null)
            {
                m_Parent = null;
            }
        }
    }
}
