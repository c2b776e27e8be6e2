/*
 * Gathers the data for an action on timeline blocks: a reference block, the blocks acted on, a
 * point, transitions with time codes and magnet flags, offsets, three- and four-point edit flags,
 * and tag selections. Every constructor first calls Init, which resets that shared state. It then
 * records what the action targets: nothing, one block, two blocks, a point or a tag. Callers fill
 * in the remaining properties as the action proceeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    //-------------------------------------------
    class TleActionObject : ILogicTleActionObject, ICloneable
    {
        //--------------------------
        #region Variables
        private ILogicTleBlock m_RefObject;
        /// <summary>
        /// Null after the parameterless, point and tag constructors, because none of them creates
        /// the list.
        /// </summary>
        private List<ILogicTleBlock> m_ActionObjectList;
        private ILogicTleBlock m_ActionObject2;
        private Point m_ActionPoint;
        //List that stores all the translated transitions
        private ILogicTleTransition[] m_ActionTransitionList;
        private TimeCode[] m_ActionTCList;
        private bool[] m_ActionMagnet;
        private TimeCode m_CurrentTC;
        private int m_CurrentY;
        private TimeCode m_Offset;
        private ushort m_TrackOffsetSource;
        //Allow one audio movement
        private bool m_OneAudioMode;
        private bool m_3PtEdit;
        private bool m_4PtEdit;
        //AllTags
        private List<ILogicTleTagSelection> m_TimelineTags;
        private bool m_Error;

        #endregion
        //--------------------------
        #region Properties
        public ILogicTleBlock RefObject
        {
            get { return m_RefObject; }
            set { m_RefObject = value; }
        }

        public List<ILogicTleBlock> ActionObjectList
        {
            get { return m_ActionObjectList; }
            set { m_ActionObjectList = value; }
        }

        /// <summary>
        /// Read-only. Only the Point constructor gives it a non-empty value; every other
        /// constructor sets Point.Empty.
        /// </summary>
        public Point ActionPoint
        {
            get { return m_ActionPoint; }
        }

        public ILogicTleTransition[] ActionTransitionList
        {
            get { return m_ActionTransitionList; }
            set { m_ActionTransitionList = value; }
        }

        public TimeCode[] ActionTCList
        {
            get { return m_ActionTCList; }
            set { m_ActionTCList = value; }
        }

        public bool[] ActionMagnet
        {
            get { return m_ActionMagnet; }
            set { m_ActionMagnet = value; }
        }

        public TimeCode OffsetIRQ
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }

        public TimeCode CurrentTC
        {
            get { return m_CurrentTC; }
            set { m_CurrentTC = value; }
        }

        public int CurrentY
        {
            get { return m_CurrentY; }
            set { m_CurrentY = value; }
        }
        
        public bool ThreePtEdit
        {
            get { return m_3PtEdit; }
            set { m_3PtEdit = value; }
        }

        public bool FourPtEdit
        {
            get { return m_4PtEdit; }
            set { m_4PtEdit = value; }
        }

        private int m_TrackOffset;
        /// <summary>
        /// Init sets this to -1 rather than 0, so -1 is the value until a track offset is assigned.
        /// </summary>
        public int TrackOffset
        {
            get { return m_TrackOffset; }
            set { m_TrackOffset = value; }
        }

        private int m_Shift;
        public int Shift
        {
            get { return m_Shift; }
            set { m_Shift = value; }
        }

        public ushort TrackOffsetSource
        {
            get { return m_TrackOffsetSource; }
            set { m_TrackOffsetSource = value; }
        }

        public List<ILogicTleTagSelection> TimelineTags
        {
            get { return m_TimelineTags; }
            set { m_TimelineTags = value; }
        }

        /// <summary>
        /// Reading returns the first selection's tag and throws ArgumentOutOfRangeException when
        /// the list is empty. Writing to an empty list adds a new selection built by LogicFactory.
        /// Otherwise it replaces only the tag of the first entry, leaving later entries untouched.
        /// </summary>
        public ILogicDataTimelineTag TimelineTag
        {
            get { return m_TimelineTags[0].Tag; }
            set
            {
                if (m_TimelineTags.Count == 0)
                    m_TimelineTags.Add(LogicFactory.Instance.CreateITleTagSelection("TimelineTag", value, null));
                else
                    m_TimelineTags[0].Tag = value;
            }
        }

        public bool Error
        {
            get { return m_Error; }
            set { m_Error = value; }
        }
        
        #endregion
        //--------------------------
        #region Constructors
        public TleActionObject()
        {
            // This form leaves ActionObjectList null, so callers must assign it before reading any
            // blocks.
            Init();
            m_RefObject = null;
            m_ActionObject2 = null;
            m_ActionPoint = Point.Empty;
        }

        public TleActionObject(ILogicTleBlock _item)
        {
            Init();
            // The single block becomes both the reference object and the only entry of
            // ActionObjectList.
            m_RefObject = _item;
            m_ActionObjectList = new List<ILogicTleBlock>();
            m_ActionObjectList.Add(_item);
            m_ActionPoint = Point.Empty;
        }

        public TleActionObject(ILogicTleBlock _item, ILogicTleBlock _item2)
        {
            Init();
            // Both blocks go into ActionObjectList in argument order. RefObject is left null here,
            // unlike the single-block form.
            m_ActionObjectList = new List<ILogicTleBlock>();
            m_ActionObjectList.Add(_item);
            m_ActionObjectList.Add(_item2);
            m_ActionPoint = Point.Empty;
        }

        public TleActionObject(Point _pt)
        {
            Init();
            m_RefObject = null;
            m_ActionObject2 = null;
            m_ActionPoint = _pt;
        }

        public TleActionObject(ILogicDataTimelineTag _tag)
        {
            // Init must run before the tag is added below, because Init is what creates
            // m_TimelineTags.
            Init();
            m_RefObject = null;
            m_ActionObject2 = null;
            m_ActionPoint = Point.Empty;
            m_TimelineTags.Add(LogicFactory.Instance.CreateITleTagSelection("TleActionObject", _tag, null));
        }

        /// <summary>
        /// Resets the state the constructors share: arrays and time codes to null, edit flags to
        /// false, a fresh empty tag list, and TrackOffset to -1. It leaves RefObject,
        /// ActionObjectList, ActionPoint and Shift to the caller.
        /// </summary>
        private void Init()
        {
            m_ActionTransitionList = null;
            m_ActionMagnet = null;
            m_ActionTCList = null;
            m_TimelineTags = new List<ILogicTleTagSelection>();
            m_TrackOffset = -1;
            m_Offset = null;
            m_CurrentTC = null;
            m_3PtEdit = false;
            m_4PtEdit = false;
        }
        #endregion
        #region IClone Membri di

        public object Clone()
        {
            return null;
        }

        #endregion
    }
}
