/*
 * Holds the state of one timeline edit action on the control side: blocks, transitions, timecodes,
 * magnet flags, offsets, tag selections and flags. It converts that state to and from the
 * logic-layer ILogicTleActionObject. Every constructor calls Init first and then sets up a
 * starting state for one block, a block pair, a point or a tag. From rebuilds the control-side
 * collections element by element, making each child through CtrlFactoryInternal and calling its
 * From. To builds a fresh logic object and fills it by calling To on each child. Both methods log
 * exceptions under m_LogType instead of rethrowing.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    internal class TleActionObject : ICtrlTleActionObjectInternal, ICtrlTleActionObject, ICtrlDataBaseInternal<TORBETOR.IPDirector.Logic.LogicData.ILogicTleActionObject>
    {
        /// <summary>
        /// Null after the default, point and tag constructors, in which case To sends no block
        /// list.
        /// </summary>
        private List<ICtrlTleBlock> m_ActionObjectList;
        private ICtrlTleBlock m_ActionObject2;
        private Point m_ActionPoint;
        private ICtrlTleTransition[] m_ActionTransitionList;
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode[] m_ActionTCList;
        private bool[] m_ActionMagnet;
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_CurrentTC;
        private int m_CurrentY;
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_Offset;
        /// <summary>
        /// Init sets this to -1, while m_CurrentY and m_Shift keep the int default 0.
        /// </summary>
        private int m_TrackOffset;
        private int m_Shift;
        private ushort m_TrackOffsetSource;
        private bool m_OneAudioMode;
        private bool m_3PtEdit;
        private bool m_4PtEdit;
        private List<ICtrlTleTagSelection> m_TimelineTags;

        private bool m_Error;

        /// <summary>
        /// Category for every logged exception in this class; it is also the first argument to the
        /// factory in the tag constructor.
        /// </summary>
        protected string m_LogType = "CtrlTimelineEdit";
        private ICtrlTleBlockInternal m_RefObject;
        /// <summary>
        /// From stores a clone of its argument here, and To overwrites it with the object it builds
        /// and returns, so it holds the result of whichever of the two ran last.
        /// </summary>
        private TORBETOR.IPDirector.Logic.LogicData.ILogicTleActionObject m_LogicTleActionObject;

        /// <summary>
        /// Leaves m_ActionObjectList null; the null and Empty assignments here repeat the values
        /// the fields already hold.
        /// </summary>
        public TleActionObject()
        {
            this.Init();
            this.m_RefObject = null;
            this.m_ActionObject2 = null;
            this.m_ActionPoint = Point.Empty;
        }

        /// <summary>
        /// Only this constructor sets m_RefObject, so From on an object built any other way skips
        /// the reference block and copies the remaining fields.
        /// </summary>
        public TleActionObject(TleBlock _item)
        {
            // Init must come first so that m_TimelineTags exists and TrackOffset is -1 before the
            // fields below are set.
            this.Init();
            this.m_RefObject = _item;
            this.m_ActionObjectList = new List<ICtrlTleBlock>();
            this.m_ActionObjectList.Add(_item);
            this.m_ActionPoint = Point.Empty;
        }

        /// <summary>
        /// Both blocks go into the list in argument order, but m_RefObject stays null, so From does
        /// not refresh a reference block and To sends no RefObject.
        /// </summary>
        public TleActionObject(TleBlock _item, TleBlock _item2)
        {
            this.Init();
            this.m_ActionObjectList = new List<ICtrlTleBlock>();
            this.m_ActionObjectList.Add(_item);
            this.m_ActionObjectList.Add(_item2);
            this.m_ActionPoint = Point.Empty;
        }

        /// <summary>
        /// The only constructor that sets a non-empty ActionPoint; no block list is created.
        /// </summary>
        public TleActionObject(Point _pt)
        {
            this.Init();
            this.m_RefObject = null;
            this.m_ActionObject2 = null;
            this.m_ActionPoint = _pt;
        }

        public TleActionObject(TORBETOR.IPDirector.Controler.CtrlData.ICtrlDataTimelineTag _tag)
        {
            this.Init();
            this.m_RefObject = null;
            this.m_ActionObject2 = null;
            this.m_ActionPoint = Point.Empty;
            // The tag is wrapped in a selection from the public control factory, with null as the
            // third argument. The Add relies on Init having created m_TimelineTags just above.
            ICtrlTleTagSelection _item = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleTagSelection(this.m_LogType, _tag, null);
            this.m_TimelineTags.Add(_item);
        }

        /// <summary>
        /// Resets the nullable arrays, the timecodes and the edit flags, and makes an empty tag
        /// list. It does not touch m_RefObject, m_ActionObjectList or m_ActionPoint, so each
        /// constructor sets those itself.
        /// </summary>
        private void Init()
        {
            this.m_ActionTransitionList = null;
            this.m_ActionMagnet = null;
            this.m_ActionTCList = null;
            this.m_TimelineTags = new List<ICtrlTleTagSelection>();
            this.m_TrackOffset = -1;
            this.m_Offset = null;
            this.m_CurrentTC = null;
            this.m_3PtEdit = false;
            this.m_4PtEdit = false;
        }

        public ICtrlTleBlock RefObject
        {
            get
            {
                return this.m_RefObject;
            }
            set
            {
                // The cast throws InvalidCastException for a block that does not implement
                // ICtrlTleBlockInternal; null passes through and makes From and To skip the
                // reference block.
                this.m_RefObject = (ICtrlTleBlockInternal)value;
            }
        }
        public List<ICtrlTleBlock> ActionObjectList
        {
            get
            {
                return this.m_ActionObjectList;
            }
            set
            {
                this.m_ActionObjectList = value;
            }
        }

        /// <summary>
        /// Read-only; only the point constructor and From assign it.
        /// </summary>
        public Point ActionPoint
        {
            get
            {
                return this.m_ActionPoint;
            }
        }

        public ICtrlTleTransition[] ActionTransitionList
        {
            get
            {
                return this.m_ActionTransitionList;
            }
            set
            {
                this.m_ActionTransitionList = value;
            }
        }

        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode[] ActionTCList
        {
            get
            {
                return this.m_ActionTCList;
            }
            set
            {
                this.m_ActionTCList = value;
            }
        }

        public bool[] ActionMagnet
        {
            get
            {
                return this.m_ActionMagnet;
            }
            set
            {
                this.m_ActionMagnet = value;
            }
        }


        /// <summary>
        /// Exposes m_Offset under another name; Init sets it to null.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode OffsetIRQ
        {
            get
            {
                return this.m_Offset;
            }
            set
            {
                this.m_Offset = value;
            }
        }

        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode CurrentTC
        {
            get
            {
                return this.m_CurrentTC;
            }
            set
            {
                this.m_CurrentTC = value;
            }
        }

        public int CurrentY
        {
            get
            {
                return this.m_CurrentY;
            }
            set
            {
                this.m_CurrentY = value;
            }
        }

        public bool ThreePtEdit
        {
            get
            {
                return this.m_3PtEdit;
            }
            set
            {
                this.m_3PtEdit = value;
            }
        }

        public bool FourPtEdit
        {
            get
            {
                return this.m_4PtEdit;
            }
            set
            {
                this.m_4PtEdit = value;
            }
        }

        public int TrackOffset
        {
            get
            {
                return this.m_TrackOffset;
            }
            set
            {
                this.m_TrackOffset = value;
            }
        }

        public int Shift
        {
            get
            {
                return this.m_Shift;
            }
            set
            {
                this.m_Shift = value;
            }
        }

        public ushort TrackOffsetSource
        {
            get
            {
                return this.m_TrackOffsetSource;
            }
            set
            {
                this.m_TrackOffsetSource = value;
            }
        }

        public List<ICtrlTleTagSelection> TimelineTags
        {
            get
            {
                return this.m_TimelineTags;
            }
            set
            {
                this.m_TimelineTags = value;
            }
        }

        /// <summary>
        /// The getter reads only the Tag of the first selection. The setter makes sure that entry
        /// exists.
        /// </summary>
        public ICtrlDataTimelineTag TimelineTag
        {
            get
            {
                return this.m_TimelineTags[0].Tag;
            }
            set
            {
                // With an empty list the setter adds a new selection with no block. Otherwise it
                // replaces only the first entry's Tag and keeps that entry's Block and any later
                // entries. Example: two selections and a set to V leave the count at 2, with index
                // 0 now tagged V.
                if (this.m_TimelineTags.Count == 0)
                {
                    ICtrlTleTagSelectionInternal _item = TORBETOR.IPDirector.Controler.CtrlFactoryInternal.Instance.CreateICtrlTleTagSelectionInternal("TimelineTag");
                    _item.Block = null;
                    _item.Tag = value;
                    this.m_TimelineTags.Add(_item);
                }
                else this.m_TimelineTags[0].Tag = value;
            }
        }

        public bool Error
        {
            get
            {
                return this.m_Error;
            }
            set
            {
                this.m_Error = value;
            }
        }
        #region ICtrlDatabase Members

        /// <summary>
        /// Refreshes this object from a logic-layer action object. It converts every child through
        /// CtrlFactoryInternal and its From, and copies the scalar fields directly.
        /// </summary>
        public void From(TORBETOR.IPDirector.Logic.LogicData.ILogicTleActionObject _logicTleActionObject)
        {
            try
            {
                // Cloning comes first, and everything below reads from the clone. A null argument
                // throws here, which is caught and logged before any field changes.
                this.m_LogicTleActionObject = (TORBETOR.IPDirector.Logic.LogicData.ILogicTleActionObject)_logicTleActionObject.Clone();

                // A null m_RefObject is skipped so the fields below are still copied.
                if (this.m_RefObject != null)
                {
                    // The existing reference block is updated in place instead of being replaced,
                    // so a holder of the same block instance sees the new values.
                    this.m_RefObject.From(m_LogicTleActionObject.RefObject);
                }

                #region ICtrlTleActionObject Members
                // A null source list leaves the current list as it is. A non-null one replaces it
                // with a new list instead of appending, and an empty source gives an empty list.
                if (this.m_LogicTleActionObject.ActionObjectList != null)
                {
                    this.m_ActionObjectList = new List<ICtrlTleBlock>();
                    foreach (TORBETOR.IPDirector.Logic.LogicData.ILogicTleBlock _item in this.m_LogicTleActionObject.ActionObjectList)
                    {
                        ICtrlTleBlockInternal _fp = TORBETOR.IPDirector.Controler.CtrlFactoryInternal.Instance.CreateICtrlTleBlockInternal("TLEActionObject.FRom");
                        _fp.From(_item);
                        // Adding through the property reaches the list created just above, because
                        // the getter returns m_ActionObjectList.
                        ActionObjectList.Add(_fp);
                    }
                }

                this.m_ActionPoint = this.m_LogicTleActionObject.ActionPoint;

                if (this.m_LogicTleActionObject.ActionTransitionList != null)
                {
                    // The new array has the source length, and _nCount walks it in step with the
                    // foreach. Example: three source transitions are written at indices 0, 1 and
                    // 2.
                    this.m_ActionTransitionList = new TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleTransition[this.m_LogicTleActionObject.ActionTransitionList.Length];


                    int _nCount = 0;
                    foreach (TORBETOR.IPDirector.Logic.LogicData.ILogicTleTransition _item in this.m_LogicTleActionObject.ActionTransitionList)
                    {
                        TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleTransitionInternal _lTransition = TORBETOR.IPDirector.Controler.CtrlFactoryInternal.Instance.CreateICtrlTleTransitionInternal("TLEActionObject.FRom");
                        _lTransition.From(_item);
                        this.m_ActionTransitionList[_nCount] = _lTransition;
                        _nCount++;
                    }
                }

                if (this.m_LogicTleActionObject.ActionTCList != null)
                {
                    this.m_ActionTCList = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode[this.m_LogicTleActionObject.ActionTCList.Length];
                    int _nCount = 0;
                    foreach (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _item in this.m_LogicTleActionObject.ActionTCList)
                    {
                        // Each timecode is stored as its Clone() result, not as the source element
                        // reference.
                        this.m_ActionTCList[_nCount] = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)_item.Clone();
                        _nCount++;
                    }
                }

                if (this.m_LogicTleActionObject.ActionMagnet != null)
                {
                    // A new bool array is filled value by value, so later writes to either array
                    // do not reach the other.
                    this.m_ActionMagnet = new bool[this.m_LogicTleActionObject.ActionMagnet.Length];
                    int _nCount = 0;
                    foreach (bool b in this.m_LogicTleActionObject.ActionMagnet)
                    {
                        this.m_ActionMagnet[_nCount] = b;
                        _nCount++;
                    }
                }

                // OffsetIRQ and CurrentTC take the clone's TimeCode references directly, without
                // the per-element Clone used for ActionTCList.
                this.OffsetIRQ = this.m_LogicTleActionObject.OffsetIRQ;
                this.CurrentTC = this.m_LogicTleActionObject.CurrentTC;
                this.CurrentY = this.m_LogicTleActionObject.CurrentY;
                this.ThreePtEdit = this.m_LogicTleActionObject.ThreePtEdit;
                this.FourPtEdit = this.m_LogicTleActionObject.FourPtEdit;

                this.TrackOffset = this.m_LogicTleActionObject.TrackOffset;
                this.TrackOffset = this.m_LogicTleActionObject.TrackOffset;
                this.Shift = this.m_LogicTleActionObject.Shift;
                this.TrackOffsetSource = this.m_LogicTleActionObject.TrackOffsetSource;
                // Tag selections are rebuilt through the internal factory and their From. A null
                // source keeps the current list, including a selection added by the tag
                // constructor.
                if (this.m_LogicTleActionObject.TimelineTags != null)
                {
                    this.m_TimelineTags = new List<ICtrlTleTagSelection>();
                    foreach (TORBETOR.IPDirector.Logic.LogicData.ILogicTleTagSelection _item in this.m_LogicTleActionObject.TimelineTags)
                    {
                        TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleTagSelectionInternal _region = TORBETOR.IPDirector.Controler.CtrlFactoryInternal.Instance.CreateICtrlTleTagSelectionInternal("TLEActionObject.FRom");
                        _region.From(_item);
                        this.m_TimelineTags.Add(_region);
                    }
                }
                this.Error = this.m_LogicTleActionObject.Error;
                #endregion
            }
            catch (Exception ex)
            {
                // If something throws partway, fields assigned before the failure keep their new
                // values and later ones keep their old values.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }



        /// <summary>
        /// Builds a new logic object from the control state; each call gets a new instance from
        /// LogicFactory.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicData.ILogicTleActionObject To()
        {
            try
            {
                this.m_LogicTleActionObject = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicTleActionObject("TleActionObject.TO");

                if (this.m_RefObject != null)
                {
                    // The reference block is converted on its own. If it is also in
                    // ActionObjectList, the logic object receives two separate To results for it.
                    this.m_LogicTleActionObject.RefObject = this.m_RefObject.To();
                }


                #region ICtrlTleActionObject Members

                if (this.ActionObjectList != null)
                {
                    this.m_LogicTleActionObject.ActionObjectList = new List<TORBETOR.IPDirector.Logic.LogicData.ILogicTleBlock>();
                    // The typed foreach casts each element to ICtrlTleBlockInternal. An element
                    // without that interface throws InvalidCastException, which the catch below
                    // logs.
                    foreach (TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleBlockInternal _item in this.ActionObjectList)
                    {
                        this.m_LogicTleActionObject.ActionObjectList.Add(_item.To());
                    }
                }

                if (this.ActionTransitionList != null)
                {
                    // Sized to the control array, so _nCount stays in range. Example: a length-2
                    // array gives logic entries 0 and 1.
                    this.m_LogicTleActionObject.ActionTransitionList = new TORBETOR.IPDirector.Logic.LogicData.ILogicTleTransition[this.ActionTransitionList.Length];

                    int _nCount = 0;
                    foreach (TORBETOR.IPDirector.Controler.CtrlData.ICtrlTleTransitionInternal _item in this.ActionTransitionList)
                    {
                        this.m_LogicTleActionObject.ActionTransitionList[_nCount] = _item.To();
                        _nCount++;
                    }
                }

                if (this.ActionTCList != null)
                {
                    this.m_LogicTleActionObject.ActionTCList = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode[this.ActionTCList.Length];
                    int _nCount = 0;
                    foreach (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _item in this.ActionTCList)
                    {
                        // The logic array holds Clone() results, so the control timecodes are not
                        // placed in it themselves.
                        this.m_LogicTleActionObject.ActionTCList[_nCount] = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)_item.Clone();
                        _nCount++;
                    }
                }

                if (this.ActionMagnet != null)
                {
                    // Copied into a new array, so the logic object does not share the control bool
                    // array.
                    this.m_LogicTleActionObject.ActionMagnet = new bool[this.ActionMagnet.Length];
                    int _nCount = 0;
                    foreach (bool b in this.ActionMagnet)
                    {
                        this.m_LogicTleActionObject.ActionMagnet[_nCount] = b;
                        _nCount++;
                    }
                }
                // Passed as the same references, with no Clone, as From does on the way in.
                this.m_LogicTleActionObject.OffsetIRQ = this.OffsetIRQ;
                this.m_LogicTleActionObject.CurrentTC = this.CurrentTC;
                this.m_LogicTleActionObject.CurrentY = this.CurrentY;
                this.m_LogicTleActionObject.ThreePtEdit=this.ThreePtEdit;
                this.m_LogicTleActionObject.FourPtEdit=this.FourPtEdit;

                this.m_LogicTleActionObject.TrackOffset = this.TrackOffset;
                this.m_LogicTleActionObject.TrackOffset = this.TrackOffset;
                this.m_LogicTleActionObject.Shift = this.Shift;
                this.m_LogicTleActionObject.TrackOffsetSource = this.TrackOffsetSource;
                // The null check reads the field while the loop reads the TimelineTags property;
                // both refer to m_TimelineTags.
                if (this.m_TimelineTags != null)
                {
                    this.m_LogicTleActionObject.TimelineTags = new List<TORBETOR.IPDirector.Logic.LogicData.ILogicTleTagSelection>();
                    foreach (ICtrlTleTagSelectionInternal _item in this.TimelineTags)
                    {
                        this.m_LogicTleActionObject.TimelineTags.Add(_item.To());
                    }
                }
                this.m_LogicTleActionObject.Error = this.Error;
                #endregion
            }
            catch (Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return this.m_LogicTleActionObject;
        }

        #endregion
    }
}
