/*
 * Pairs a timeline tag with a timeline block on the controller side and converts the pair to and
 * from the logic tag selection. From fills the existing tag and block, creating either one through
 * the internal controller factory when it is missing. To builds a new logic selection and sets its
 * block and tag from their own To results.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class TleTagSelection :
       ICtrlTleTagSelectionInternal
    {
        private ICtrlDataTimelineTagInternal m_tag;

        public ICtrlDataTimelineTag Tag
        {
            get { return m_tag; }
            // The setter casts to the internal interface, so a tag that does not implement it
            // throws InvalidCastException, while null is stored as is.
            set { m_tag = (ICtrlDataTimelineTagInternal)value; }
        }

        private ICtrlTleBlockInternal m_block;

        public ICtrlTleBlock Block
        {
            get { return m_block; }
            // Same cast rule as Tag: a null block is stored, and any other object must implement
            // ICtrlTleBlockInternal.
            set { m_block = (ICtrlTleBlockInternal)value; }
        }
        #region privateMember
        protected string m_LogType = "CtrlData";
        #endregion

        public TleTagSelection(ICtrlDataTimelineTag _tag, ICtrlTleBlockInternal _block)
        {
            Tag = _tag;
            Block = _block;
        }

        public TleTagSelection()
        {
            Tag = null;
            Block = null;
        }

        public void From(ILogicTleTagSelection _ILogicTleTagSelection)
        {
            try
            {
                // A missing part is created here, so a selection made with the parameterless
                // constructor can still be filled.
                if (m_tag == null)
                {
                    m_tag = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineTagInternal(m_LogType);
                }
                (m_tag as ICtrlDataBaseInternal<TORBETOR.IPDirector.Logic.LogicData.ILogicDataTimelineTag>).From(_ILogicTleTagSelection.Tag);
                if (m_block == null)
                {
                    m_block = CtrlFactoryInternal.Instance.CreateICtrlTleBlockInternal(m_LogType);
                }
                (m_block as ICtrlDataBaseInternal<TORBETOR.IPDirector.Logic.LogicData.ILogicTleBlock>).From(_ILogicTleTagSelection.Block);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        public ILogicTleTagSelection To()
        {

            try
            {
                // Created with a null block and tag, which are set right after. If either stored
                // part is null, the To call on it throws, and the method logs and returns null.
                ILogicTleTagSelection TleTagSelectionTmp = LogicFactory.Instance.CreateITleTagSelection("TleTagSelection.TO", null, null);


                TleTagSelectionTmp.Block = (m_block as ICtrlDataBaseInternal<TORBETOR.IPDirector.Logic.LogicData.ILogicTleBlock>).To();
                TleTagSelectionTmp.Tag = (m_tag as ICtrlDataBaseInternal<TORBETOR.IPDirector.Logic.LogicData.ILogicDataTimelineTag>).To();

                return TleTagSelectionTmp;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            return null;
        }
    }
}
