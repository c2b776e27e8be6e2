using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicTimelineEdit;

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
    }
}
