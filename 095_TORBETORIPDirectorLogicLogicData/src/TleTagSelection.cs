/*
 * Pairs a timeline tag with the block it was selected on. TleModeManager keeps these pairs in its
 * swap-tag, GPI-tag and locator selections and matches entries by the fields of Tag, not by the
 * pair itself.
 */
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class TleTagSelection : ILogicTleTagSelection
    {
        private ILogicDataTimelineTag m_tag;
        private ILogicTleBlock m_block;

        #region ILogicTleTagSelection Members

        public ILogicDataTimelineTag Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public ILogicTleBlock Block
        {
            get { return m_block; }
            set { m_block = value; }
        }

        #endregion

        public TleTagSelection(ILogicDataTimelineTag _tag, ILogicTleBlock _block)
        {
            this.Tag = _tag;
            this.Block = _block;
        }
    }
}
