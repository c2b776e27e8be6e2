using System;
using System.Collections.Generic;

using TimeLineObjects;
using Log;

using System.Drawing;
using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TleDataClasses
{
    /// <summary>
    /// Carries everything one editing action needs: the reference block, the target blocks, the
    /// click point, transitions, timecodes, GPI options and selected tags.
    /// </summary>
    public class TleActionObject
    {
        #region Member variables
        // Source block
        // The background item. It could a GPI reference marker or packaged location. It could also be the track source block on which a GPI have been recorded
        // eg : for a TRIM action, this member is the block from which we 'read' the Trim Markers to apply it to the selected items
		private TleBlock                                m_RefObject;
		
        // The item(s) on which the operation will be applied
        // A list a blocks. It could be 1 or 2 blocks : it really depends on what has been selected by the user
        // and what the function will do with it : Replace requires only 1 block, GPI Play requires 2
		private List<TleBlock>                          m_ActionObjectList;
		
        // Has been replaced by the previous list
        private TleBlock                                m_ActionObject2;
		
        // Current Action Point, this is the place the user 'clicked' before applying the action (essentially used to specifiy a new timecode 'position' for an item or a location)
        private System.Drawing.Point                    m_ActionPoint;
		
        // Transition list in case of a trim (contains 1 or 2 transitions returned by the transition mapping), 
        // not required for GPI manager, otherwise required.
        private TleTransition []                        m_ActionTransitionList;
		
        // TC list the user edited in the 'Track Source Cut' UI call : specifies TTC In and TTC Out to which the source block will be trimmed
        // source block is referenced by the RefObject member of the parent TleActionObject
        private TimeCode []                             m_ActionTCList;
		
        /// <summary>
        /// Left null by Init; callers set it when the action needs it.
        /// </summary>
        private Boolean []                              m_ActionMagnet;
		
        // Current TC
        private TimeCode                                m_CurrentTC;
		
        // Current Y
        private int                                     m_CurrentY;
	
        ////////////// GPI PARAMETERS /////////////////
        private TimeCode                                m_Offset;       // Offset for performance evaluation
        private int                                     m_TrackOffset;  // Must be int : track offset for performance evaluation
        private int                                     m_Shift;
        private ushort                                  m_TrackOffsetSource; // for GPI play/edit primarly

        // They are global preferences used only for GPI Play/Edit and TC Source offset
        private Boolean                                 m_OneAudioMode; //preference in old Mostream, but fortunately not in new system for now
        private Boolean                                 m_3PtEdit;
        private Boolean                                 m_4PtEdit;
        /////////////////////////////////////////////

        // MOSTream ++
        // TAG go decide what to do because One action object can only content one item (according to current code base)
        // so one TimelineTag is sufficient
        private List<TleTagSelection>                   m_TimelineTags;
        
        // Error flag used in removing timelinetags action
        // Seems to be used in TimelineTagRemove, and QuickReplaceBlocks only
        private Boolean                                 m_Error;
        #endregion

        #region Public Properties

        public TleBlock RefObject
        {
            get { return this.m_RefObject; }
            set { this.m_RefObject = value; }
        }
		
        public List<TleBlock> ActionObjectList
        {
            get { return this.m_ActionObjectList; }
            set { this.m_ActionObjectList = value; }
        }
		
        public Point ActionPoint
        {
            get { return this.m_ActionPoint; }
        }
		
        public TleTransition[]                     ActionTransitionList
        {
            get { return this.m_ActionTransitionList; }
            set { this.m_ActionTransitionList=value; }
        }
		
        public TimeCode []                         ActionTCList
        {
            get { return this.m_ActionTCList; }
            set { this.m_ActionTCList=value; }
        }
		
        public Boolean[]                           ActionMagnet
        {
            get { return this.m_ActionMagnet; }
            set { this.m_ActionMagnet=value; }
        }

        public TimeCode                             OffsetIRQ
        {
            get { return this.m_Offset; }
            set { this.m_Offset=value; }
        }
		
        public TimeCode                             CurrentTC
        {
            get { return this.m_CurrentTC; }
            set { this.m_CurrentTC = value; }
        }
		
        public int                                  CurrentY
        {
            get { return this.m_CurrentY; }
            set { this.m_CurrentY = value; }
        }
		
        public Boolean                              ThreePtEdit
        {
            get { return this.m_3PtEdit; }
            set { this.m_3PtEdit = value; }
        }
		
        public Boolean                              FourPtEdit
        {
            get { return this.m_4PtEdit; }
            set { this.m_4PtEdit = value; }
        }
		
        public int                                  TrackOffset
        {
            get { return this.m_TrackOffset; }
            set { this.m_TrackOffset = value; }
        }
		
        public int                                  Shift
        {
            get { return this.m_Shift; }
            set { this.m_Shift = value; }
        }

        public ushort                               TrackOffsetSource
        {
            get { return this.m_TrackOffsetSource; }
            set { this.m_TrackOffsetSource = value; }
        }

        public List<TleTagSelection>                TimelineTags
        {
            get { return this.m_TimelineTags; }
            set { this.m_TimelineTags = value; }
        }

        /// <summary>
        /// The getter throws if no tag has been selected; the setter adds a first entry when the
        /// list is empty, otherwise it replaces the first entry's tag.
        /// </summary>
        public TimelineTag                          TimelineTag
        {
            get
                {
                    return this.m_TimelineTags[0].tag;
                }
            set
                {
                    if (this.m_TimelineTags.Count == 0)
                    {
                        this.m_TimelineTags.Add(new TleTagSelection(value,null));
                    }
                    else
                    {
                        this.m_TimelineTags[0].tag = value;
                    }
                }
        }

        public Boolean                              Error
        {
            get { return this.m_Error; }
            set { this.m_Error = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Without a block the action object list stays null, so code reading ActionObjectList must
        /// check for null.
        /// </summary>
        public TleActionObject()
        {
            this.Init();

            this.m_RefObject                      = null;
            this.m_ActionObject2                  = null;
            this.m_ActionPoint                    = Point.Empty;
        }

        public TleActionObject(TleBlock _item)
        {
            this.Init();

            this.m_RefObject                      = _item;
            this.m_ActionObjectList               = new List<TleBlock>();
            this.m_ActionObjectList.Add(_item);

            this.m_ActionPoint                    = Point.Empty;
        }

        /// <summary>
        /// Neither block becomes RefObject here; it stays null.
        /// </summary>
        public TleActionObject(TleBlock _item, TleBlock _item2)
        {
            this.Init();
            
            this.m_ActionObjectList               = new List<TleBlock>();
            this.m_ActionObjectList.Add(_item);
            this.m_ActionObjectList.Add(_item2);

            this.m_ActionPoint                    = Point.Empty;
        }

        public TleActionObject(Point _pt)
        {
            this.Init();

            this.m_RefObject                      = null;
            this.m_ActionObject2                  = null;
            this.m_ActionPoint                    = _pt;
        }

        public TleActionObject(TimelineTag _tag)
        {
            this.Init();

            this.m_RefObject                      = null;
            this.m_ActionObject2                  = null;
            this.m_ActionPoint                    = Point.Empty;
            this.m_TimelineTags.Add(new TleTagSelection(_tag, null));
        }

        private void Init()
        {
            this.m_ActionTransitionList           = null;
            this.m_ActionMagnet                   = null;
            this.m_ActionTCList                   = null;
            this.m_TimelineTags                   = new List<TleTagSelection>();
            // -1 marks the track offset as unset.
            this.m_TrackOffset                    = -1; 
            this.m_Offset                         = null;
            this.m_CurrentTC                      = null;
            this.m_3PtEdit                        = false;
            this.m_4PtEdit                        = false;
        }
        #endregion
    }
}
