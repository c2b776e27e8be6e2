/*
 * Holds the controller-side state of a timeline edit and answers queries about it. That state
 * covers the tracks of blocks, the GPI, GPI-effect and locator tag selections, mark in/out, the
 * now line, speed and zoom. From fills it from an ILogicTleTimeline, To builds a new one from it,
 * and Clone makes a copy whose tracks and tag selections point at the copy. The remaining methods
 * walk m_TrackList to find blocks in a range, timeline extremes, effect windows at a timecode,
 * offline blocks and blocks by ID or GUID, and they rebuild synchronization groups. Neither
 * constructor creates m_TrackList, so it must be set through From or the TrackList setter before
 * any query. Almost every method catches its own exceptions, logs them and returns a default of
 * false, null or a possibly partial list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Controler.CtrlTimeline;

namespace TORBETOR.IPDirector.Controler.CtrlData
{ 
    /// <summary>
    /// Implements the internal controller interface, so the controller layer can hand this object
    /// to the factories and be handed it back through From and To.
    /// </summary>
    class TleTimeline : ICtrlTleTimelineInternal
    {
        /// <summary>
        /// Category string passed to every AddLog and AddException call in this class.
        /// </summary>
        protected string m_LogType = "CtrlData";
        
        #region Properties

        public ICtrlTleNode Parent { get; set; }

        private List<ICtrlTleTagSelection> m_TagGPIList;            //List of Tag selection Blocks, use to save indexes asociated with GPI
        /// <summary>
        /// Filled in Clone from each block's Elem.TagsEffectGPI, in the same way that the GPI list
        /// is filled from TagsGPI.
        /// </summary>
        private List<ICtrlTleTagSelection> m_TagGPIFXList;
        private List<ICtrlTleTagSelection> m_LocatorList;                      //List of Tag selection Blocks, use to save indexes asociated with VDCP LOcator

        /// <summary>
        /// Kept as the internal interface so that From and To can call its own From/To. The public
        /// property exposes it as ICtrlDataTimeline.
        /// </summary>
        private ICtrlDataTimelineInternal m_TimeLineReference;

        // Transitions deleted and not yet validated. used with User->undelete
        private List<ICtrlTleTransition> m_TransitionSelectionBackup;

        /// <summary>
        /// Clone passes this reference to the copy unchanged, so the source and the copy share one
        /// configuration object.
        /// </summary>
        private CtrlAudioConfiguration m_AudioConfiguration;

        /// <summary>
        /// From replaces a format of 0 with 1. To passes this value to the logic factory.
        /// </summary>
        private Byte m_Format;

        /// <summary>
        /// The format constructor creates it with IRQ 2. From replaces it with the logic timeline's
        /// FRAME object.
        /// </summary>
        private TimeCode m_FRAME;

        private TimeCode m_StartTC;

        private TimeCode m_NowLineTC;

        /// <summary>
        /// Clone copies the array element by element and keeps null entries as null. From and To
        /// pass the array reference itself.
        /// </summary>
        private TimeCode[] m_OtherTCs;

        private TimeCode m_MarkINTC;

        private TimeCode m_MarkINAudioTC;

        private TimeCode m_MarkOUTTC;

        /// <summary>
        /// ResetNowLineMarkINMarkOutSpeed sets both SpeedN and SpeedD to 600.
        /// </summary>
        private int m_SpeedN;

        private int m_SpeedD;

        /// <summary>
        /// ResetNowLineMarkINMarkOutSpeed sets this to 125.
        /// </summary>
        private int m_PollingThreadSpeed;

        /// <summary>
        /// Neither constructor creates this list. Every query iterates it directly, so while it is
        /// null they throw inside their try, log, and return their default.
        /// </summary>
        private List<ICtrlTleTrack> m_TrackList;

        private int m_ZoomIN;

        private int m_ZoomOUT;

        private int m_CurrentZoom;

        private TimeCode m_EstimatedDuration;

        private TimeCode m_LastEditedTransition;

        /// <summary>
        /// Holds the logic object last passed to From or last built by To. Each call to To
        /// overwrites it with a new instance.
        /// </summary>
        private ILogicTleTimeline m_ILogicTleTimeline;

        #endregion

        /// <summary>
        /// Leaves every field at its default, including the three tag lists. From later replaces
        /// only those lists whose logic counterparts are non-null.
        /// </summary>
        public TleTimeline()
        {
        }

        /// <summary>
        /// Creates the start and frame timecodes in the given format, creates empty tag selection
        /// lists, and clears the now line, marks and speed. TrackList and TimeLineReference stay
        /// null.
        /// </summary>
        public TleTimeline(Byte _format)
        {
            m_Format = _format;
            m_StartTC = new TimeCode(_format);
            m_StartTC.SetIRQ((uint)0);
            m_FRAME = new TimeCode(_format);
            m_FRAME.SetIRQ((uint)2);
            m_TagGPIList = new List<ICtrlTleTagSelection>();
            m_TagGPIFXList = new List<ICtrlTleTagSelection>();
            m_LocatorList = new List<ICtrlTleTagSelection>();
            
            ResetNowLineMarkINMarkOutSpeed();
            Parent = null; 
        }

        #region Properties

        public List<ICtrlTleTagSelection> TagGPIList
        {
            get { return m_TagGPIList; }
        }

        public List<ICtrlTleTagSelection> TagGPIFXList
        {
            get { return m_TagGPIFXList; }
        }

        public List<ICtrlTleTagSelection> LocatorList
        {
            get { return m_LocatorList; }
        }

        /// <summary>
        /// The setter uses an explicit cast, so a value that does not implement
        /// ICtrlDataTimelineInternal throws InvalidCastException. Null is stored as null.
        /// </summary>
        public ICtrlDataTimeline TimeLineReference
        {
            get
            {
                return m_TimeLineReference;
            }
            set
            {
                m_TimeLineReference = (ICtrlDataTimelineInternal)value;
            }
        }

        public List<ICtrlTleTransition> TransitionSelectionBackup
        {
            get { return m_TransitionSelectionBackup; }
            set { m_TransitionSelectionBackup = value; }
        }

        public CtrlAudioConfiguration AudioConfiguration
        {
            get { return m_AudioConfiguration; }
            set { m_AudioConfiguration = value; }
        }

        public Byte Format
        {
            get { return m_Format; }
        }
        
        public TimeCode FRAME
        {
            get { return m_FRAME; }
        }

        public TimeCode StartTC
        {
            get { return m_StartTC; }
            set { m_StartTC = value; }
        }

        public TimeCode NowLineTC
        {
            get
            {
                return m_NowLineTC;
            }
            set
            {
                // Relies on TimeCode's != operator, so setting an equal value writes no log entry.
                // Clone assigns through this setter as well, so copies log their now line too.
                if(m_NowLineTC != value)
                {
                    m_NowLineTC = value;
                    // The Day part is appended only when the new value is not null, which keeps
                    // the log call from dereferencing null.
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, ">>>>> m_NowLineTC value = "+ m_NowLineTC +" (" + ((m_NowLineTC == (TimeCode)null) ? "" : m_NowLineTC.Day.ToString()) + ")");
                }
            }
        }

        public TimeCode[] OtherTCs
        {
            get { return m_OtherTCs;}
            set { m_OtherTCs = value;}
        }

        public TimeCode MarkINTC
        {
            get
            {
                return m_MarkINTC;
            }
            set
            {
                m_MarkINTC = value;
            }
        }

        public TimeCode MarkINAudioTC
        {
            get
            {
                return m_MarkINAudioTC;
            }
            set
            {
                m_MarkINAudioTC = value;
            }
        }

        public TimeCode MarkOUTTC
        {
            get
            {
                return m_MarkOUTTC;
            }
            set
            {
                m_MarkOUTTC = value;
            }
        }

        public int SpeedN
        {
            get { return m_SpeedN; }
            set { m_SpeedN = value; }
        }

        public int SpeedD
        {
            get { return m_SpeedD; }
            set { m_SpeedD = value; }
        }

        public int PollingThreadSpeed
        {
            get { return m_PollingThreadSpeed; }
            set { m_PollingThreadSpeed = value; }
        }

        public List<ICtrlTleTrack> TrackList
        {
            get { return m_TrackList; }
            set { m_TrackList = value; }
        }

        public int ZoomIN
        {
            get { return m_ZoomIN; }
            set { m_ZoomIN = value; }
        }

        public int ZoomOUT
        {
            get { return m_ZoomOUT; }
            set { m_ZoomOUT = value; }
        }

        public int CurrentZoom
        {
            get { return m_CurrentZoom; }
            set { m_CurrentZoom = value; }
        }

        public TimeCode EstimatedDuration
        {
            get { return m_EstimatedDuration; }
            set { m_EstimatedDuration = value; }
        }

        public TimeCode LastEditedTransition
        {
            get { return m_LastEditedTransition; }
            set { m_LastEditedTransition = value; }
        }

        #endregion 

        #region Events

        public event EventHandler eTimeLineUpdated;

        #endregion

        #region Clone

        /// <summary>
        /// Builds the copy through the factory in the same format and then assigns its fields one
        /// by one. Mark in/out, now line, OtherTCs, EstimatedDuration and LastEditedTransition are
        /// cloned. StartTC, AudioConfiguration, TimeLineReference and Parent are shared by
        /// reference. MarkINAudioTC and TransitionSelectionBackup are left as the factory created
        /// them.
        /// </summary>
        public object Clone()
        {
            ICtrlTleTimeline o_tmp = null;
            try
            {
                o_tmp = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateTimelineEditICtrlTleTimeline("Clone",this.m_Format);
                if (this.m_OtherTCs != null)
                {
                    // A new array of the same length is created, so a null slot in the source
                    // stays null in the copy.
                    o_tmp.OtherTCs = new TimeCode[this.m_OtherTCs.Length];
                    for (int k = 0; k < this.m_OtherTCs.Length; k++)
                    {
                        if (this.m_OtherTCs[k] != (TimeCode)null)
                        {
                            o_tmp.OtherTCs[k] = (TimeCode)this.m_OtherTCs[k].Clone();
                        }
                    }
                }
                o_tmp.AudioConfiguration = this.m_AudioConfiguration;
                o_tmp.CurrentZoom = this.m_CurrentZoom;
                o_tmp.MarkINTC = (this.m_MarkINTC == (TimeCode)null) ? null : (TimeCode)this.m_MarkINTC.Clone();
                o_tmp.MarkOUTTC = (this.MarkOUTTC == (TimeCode)null) ? null : (TimeCode)this.m_MarkOUTTC.Clone();
                o_tmp.NowLineTC = (this.NowLineTC == (TimeCode)null) ? null : (TimeCode)this.m_NowLineTC.Clone();
                o_tmp.PollingThreadSpeed = this.m_PollingThreadSpeed;
                o_tmp.SpeedD = this.m_SpeedD;
                o_tmp.SpeedN = this.m_SpeedN;
                o_tmp.StartTC = this.m_StartTC;
                o_tmp.TimeLineReference = this.m_TimeLineReference;
                o_tmp.ZoomIN = this.m_ZoomIN;
                o_tmp.ZoomOUT = this.m_ZoomOUT;
                if (this.m_EstimatedDuration != (TimeCode)null)
                {
                    o_tmp.EstimatedDuration = (TimeCode)this.m_EstimatedDuration.Clone();
                }
                if (m_LastEditedTransition != (TimeCode)null)
                {
                    o_tmp.LastEditedTransition = (TimeCode)this.m_LastEditedTransition.Clone();
                }
                else
                {
                    o_tmp.LastEditedTransition = (TimeCode)null;
                }
                // Each track is cloned, and both its Parent and its TimeLine are pointed at the
                // copy. Blocks reached through the cloned tracks therefore belong to the new
                // timeline and not the source.
                o_tmp.TrackList = new List<ICtrlTleTrack>();
                if (this.m_TrackList != null)
                {
                    ICtrlTleTrack o_tmp_track = null;
                    foreach (ICtrlTleTrack track in this.m_TrackList)
                    {
                        o_tmp_track = (ICtrlTleTrack)track.Clone();
                        o_tmp_track.Parent = o_tmp;
                        o_tmp_track.TimeLine = o_tmp;
                        o_tmp.TrackList.Add(o_tmp_track);
                    }
                }
                { 
                    // The three selection lists are rebuilt from the cloned blocks rather than
                    // copied from the source lists, so every new selection refers to a block of
                    // the copy. The order is track by track, then block by block, with each
                    // block's tags in their own order.
                    List<ICtrlTleTagSelection> o_TagGPIList = new List<ICtrlTleTagSelection>(); //List of Tag selection Blocks, use to save indexes asociated with GPI
                    { 
                        List<ICtrlTleTagSelection> o_TagGPIFXList = new List<ICtrlTleTagSelection>(); //List of Tag selection Blocks, use to save indexes asociated with GPI
                        { 
                            List<ICtrlTleTagSelection> o_LocatorList = new List<ICtrlTleTagSelection>(); //List of Tag selection Blocks, use to save indexes asociated with VDCP LOcator

                            foreach (ICtrlTleTrack o_track in o_tmp.TrackList)
                            {
                                foreach (ICtrlTleBlock o_blk in o_track.BlockList)
                                {
                                    // Each of the three checks skips null blocks, null elements,
                                    // null tag collections and empty collections independently. A
                                    // block with only locators adds entries to the locator list
                                    // alone.
                                    if (o_blk != null && o_blk.Elem != null && o_blk.Elem.TagsGPI != null && o_blk.Elem.TagsGPI.Count > 0)
                                    {
                                        foreach (ICtrlDataTimelineTag o_tag in o_blk.Elem.TagsGPI)
                                        {
                                            o_TagGPIList.Add(CtrlFactory.Instance.CreateTimelineEditICtrlTleTagSelection("Clone",o_tag, o_blk));
                                        }
                                    }
                                    if (o_blk != null && o_blk.Elem != null && o_blk.Elem.TagsEffectGPI != null && o_blk.Elem.TagsEffectGPI.Count > 0)
                                    {
                                        foreach (ICtrlDataTimelineTag o_tag in o_blk.Elem.TagsEffectGPI)
                                        {
                                            o_TagGPIFXList.Add(CtrlFactory.Instance.CreateTimelineEditICtrlTleTagSelection("Clone",o_tag, o_blk));
                                        }
                                    }
                                    if (o_blk != null && o_blk.Elem != null && o_blk.Elem.Locators != null && o_blk.Elem.Locators.Count > 0)
                                    {
                                        foreach (ICtrlDataTimelineTag o_tag in o_blk.Elem.Locators)
                                        {
                                            o_LocatorList.Add(CtrlFactory.Instance.CreateTimelineEditICtrlTleTagSelection("Clone",o_tag, o_blk));
                                        }
                                    }
                                }
                            }
                            // Appends to the lists the factory already created on the copy, after
                            // the walk over every track is finished.
                            o_tmp.TagGPIList.AddRange(o_TagGPIList);
                            o_tmp.TagGPIFXList.AddRange(o_TagGPIFXList);
                            o_tmp.LocatorList.AddRange(o_LocatorList);
                            o_tmp.Parent = this.Parent;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // If any step throws, the method returns the copy as far as it was filled. If the
                // factory call itself failed, it returns null.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return o_tmp;
        }

        #endregion

        #region IDataFactory Members

        /// <summary>
        /// Replaces this object's state with the data of a logic timeline. The steps run in order,
        /// so an exception partway through leaves the fields before it updated and the later ones
        /// unchanged.
        /// </summary>
        public void From(ILogicTleTimeline _ILogicTleTimeline)
        {
            try
            {
                if (_ILogicTleTimeline == null)
                {
                    // A null argument leaves every field untouched, including m_ILogicTleTimeline.
                    return;
                }
                m_ILogicTleTimeline = _ILogicTleTimeline;

                // A list is replaced only when the logic list is non-null. A null logic list keeps
                // whatever this object already held.
                if (m_ILogicTleTimeline.TagGPIList != null)
                {
                    m_TagGPIList = new List<ICtrlTleTagSelection>();
                    foreach (ILogicTleTagSelection o_logicITleTagSelection in m_ILogicTleTimeline.TagGPIList)
                    {
                        ICtrlTleTagSelectionInternal o_item = CtrlFactoryInternal.Instance.CreateICtrlTleTagSelectionInternal("TleTimeline.From");
                        o_item.From(o_logicITleTagSelection);
                        m_TagGPIList.Add(o_item);
                    }
                }
                if (m_ILogicTleTimeline.TagGPIFXList != null)
                {
                    m_TagGPIFXList = new List<ICtrlTleTagSelection>();
                    foreach (ILogicTleTagSelection o_logicITleTagSelection in m_ILogicTleTimeline.TagGPIFXList)
                    {
                        ICtrlTleTagSelectionInternal o_item = CtrlFactoryInternal.Instance.CreateICtrlTleTagSelectionInternal("TleTimeline.From");
                        o_item.From(o_logicITleTagSelection);
                        m_TagGPIFXList.Add(o_item);
                    }
                }
                if (m_ILogicTleTimeline.LocatorList != null)
                {
                    m_LocatorList = new List<ICtrlTleTagSelection>();
                    foreach (ILogicTleTagSelection o_logicITleTagSelection in m_ILogicTleTimeline.LocatorList)
                    {
                        ICtrlTleTagSelectionInternal o_item = CtrlFactoryInternal.Instance.CreateICtrlTleTagSelectionInternal("TleTimeline.From");
                        o_item.From(o_logicITleTagSelection);
                        m_LocatorList.Add(o_item);
                    }
                }
                // An existing reference object is reused and refilled. One is created only when
                // none exists, so callers that hold the old reference see the new data.
                if (m_TimeLineReference == null)
                {
                    m_TimeLineReference = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineInternal("TleTimeline.From");
                }
                if (m_ILogicTleTimeline.TimeLineReference != null)
                {
                    m_TimeLineReference.From(m_ILogicTleTimeline.TimeLineReference);
                }

                if (m_ILogicTleTimeline.TransitionSelectionBackup != null)
                {
                    m_TransitionSelectionBackup = new List<ICtrlTleTransition>();
                    foreach (ILogicTleTransition o_logicITleTransition in m_ILogicTleTimeline.TransitionSelectionBackup)
                    {
                        ICtrlTleTransitionInternal o_item = CtrlFactoryInternal.Instance.CreateICtrlTleTransitionInternal("TleTimeline.From");
                        o_item.From(o_logicITleTransition);
                        m_TransitionSelectionBackup.Add(o_item);
                    }
                }

                // If this cast fails, the catch ends From here, before the format and timecode
                // fields are read.
                m_AudioConfiguration = (TORBETOR.IPDirector.Controler.CtrlTimeline.CtrlAudioConfiguration)m_ILogicTleTimeline.AudioConfiguration;
                m_Format = m_ILogicTleTimeline.Format;
                // A format of 0 is replaced by 1, so a later To or TimeCode construction never
                // receives format 0.
                if (m_Format == 0) m_Format = (byte)1;
                // These timecodes are taken by reference, not cloned, so they are the same objects
                // the logic timeline holds.
                m_FRAME = m_ILogicTleTimeline.FRAME;
                m_StartTC = m_ILogicTleTimeline.StartTC;
                m_NowLineTC = m_ILogicTleTimeline.NowLineTC;
                m_OtherTCs = m_ILogicTleTimeline.OtherTCs;
                m_MarkINTC = m_ILogicTleTimeline.MarkINTC;
                m_MarkOUTTC = m_ILogicTleTimeline.MarkOUTTC;
                m_SpeedN = m_ILogicTleTimeline.SpeedN;
                m_SpeedD = m_ILogicTleTimeline.SpeedD;
                m_PollingThreadSpeed = m_ILogicTleTimeline.PollingThreadSpeed;
                if (m_ILogicTleTimeline.TrackList != null)
                {
                    m_TrackList = new List<ICtrlTleTrack>();
                    foreach (ILogicTleTrack o_logicileTrack in m_ILogicTleTimeline.TrackList)
                    {
                        ICtrlTleTrackInternal o_item = CtrlFactoryInternal.Instance.CreateICtrlTleTrackInternal("TleTimeline.From");
                        o_item.From(o_logicileTrack);
                        m_TrackList.Add(o_item);
                    }
                }

                // Relinks each block's element to the reference timeline's track at the block's
                // Track index, so blocks built from logic data point at this object's reference
                // tracks. For example, Track 2 with three reference tracks takes Tracks[2], while
                // with two tracks the block is left as it is. If m_TrackList is still null, this
                // loop throws and the zoom and duration fields below are not read.
                foreach (ICtrlTleTrack o_track in m_TrackList)
                {
                    foreach (ICtrlTleBlock o_blk in o_track.BlockList)
                    {
                        if (o_blk != null && o_blk.Elem != null && m_TimeLineReference != null && m_TimeLineReference.Tracks != null && m_TimeLineReference.Tracks.Count> o_blk.Track)
                        {
                            o_blk.Elem.Track = m_TimeLineReference.Tracks[o_blk.Track];
                        }
                    }
                }

                // Assigned after the relink, so an exception during relinking also leaves these
                // values as they were.
                m_ZoomIN = m_ILogicTleTimeline.ZoomIN;
                m_ZoomOUT = m_ILogicTleTimeline.ZoomOUT;
                m_CurrentZoom = m_ILogicTleTimeline.CurrentZoom;
                m_EstimatedDuration = m_ILogicTleTimeline.EstimatedDuration;
                m_LastEditedTransition = m_ILogicTleTimeline.LastEditedTransition;
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Builds a new logic timeline each time, in this object's format, and stores it in
        /// m_ILogicTleTimeline before returning it.
        /// </summary>
        public ILogicTleTimeline To()
        {
            try
            {
                m_ILogicTleTimeline = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateITleTimeline("TleTimeline.To", Format);
                if (TagGPIList != null)
                {
                    // The foreach casts every element to ICtrlTleTagSelectionInternal, so an
                    // element of another type throws and To returns null.
                    foreach (ICtrlTleTagSelectionInternal o_item in TagGPIList)
                    {
                        m_ILogicTleTimeline.TagGPIList.Add(o_item.To());
                    }
                }
                if (TagGPIFXList != null)
                {
                    foreach (ICtrlTleTagSelectionInternal o_item in TagGPIFXList)
                    {
                        m_ILogicTleTimeline.TagGPIFXList.Add(o_item.To());
                    }
                }
                if (LocatorList != null)
                {
                    foreach (ICtrlTleTagSelectionInternal o_item in LocatorList)
                    {
                        m_ILogicTleTimeline.LocatorList.Add(o_item.To());
                    }
                }

                // When no reference was ever set, as after either constructor without From, this
                // throws and To returns null.
                m_ILogicTleTimeline.TimeLineReference = m_TimeLineReference.To();


                if (TransitionSelectionBackup != null)
                {
                    m_ILogicTleTimeline.TransitionSelectionBackup = new List<ILogicTleTransition>();
                    foreach (ICtrlTleTransitionInternal o_item in TransitionSelectionBackup)
                    {
                        m_ILogicTleTimeline.TransitionSelectionBackup.Add(o_item.To());
                    }
                }
                // Timecodes and the audio configuration are handed over by reference. The logic
                // timeline then shares these objects with this one.
                m_ILogicTleTimeline.AudioConfiguration = (TORBETOR.IPDirector.Logic.LogicTimeline.LogicAudioConfiguration)AudioConfiguration;
                m_ILogicTleTimeline.StartTC = StartTC;
                m_ILogicTleTimeline.NowLineTC = NowLineTC;
                m_ILogicTleTimeline.OtherTCs = OtherTCs;
                m_ILogicTleTimeline.MarkINTC = MarkINTC;
                m_ILogicTleTimeline.MarkOUTTC = MarkOUTTC;
                m_ILogicTleTimeline.SpeedN = SpeedN;
                m_ILogicTleTimeline.SpeedD = SpeedD;
                m_ILogicTleTimeline.PollingThreadSpeed = PollingThreadSpeed;
                if (TrackList != null)
                {
                    m_ILogicTleTimeline.TrackList = new List<ILogicTleTrack>();
                    foreach (ICtrlTleTrackInternal o_item in TrackList)
                    {
                        m_ILogicTleTimeline.TrackList.Add(o_item.To());
                    }
                }
                m_ILogicTleTimeline.ZoomIN = ZoomIN;
                m_ILogicTleTimeline.ZoomOUT = ZoomOUT;
                m_ILogicTleTimeline.CurrentZoom = CurrentZoom;
                m_ILogicTleTimeline.EstimatedDuration = EstimatedDuration;
                m_ILogicTleTimeline.LastEditedTransition = LastEditedTransition;
                 return m_ILogicTleTimeline;
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Reached only after an exception, so callers must handle a null result.
            return null;
        }

        #endregion


        /// <summary>
        /// Clear Spped and NowLine data
        /// </summary>
        public void ResetNowLineMarkINMarkOutSpeed()
        {
            // Clears the now line and both marks and restores the default speeds and polling
            // value. MarkINAudioTC, StartTC and the tracks are not touched.
            try
            {
                m_NowLineTC = null;
                m_MarkINTC = null;
                m_MarkOUTTC = null;
                m_SpeedN = 600;
                m_SpeedD = 600;
                m_PollingThreadSpeed = 125;


            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        //Check for Marks '-----------------<

        /// <summary>
        /// Return true is MarkIn and MarkOut are not null and if the delay
        /// between them is bigger than a given delay
        /// </summary>
        /// <param name="_min">TimeCode. the minimum delay between IN and OUT</param>
        /// <returns>bool</returns>
        public bool HasMarks(TimeCode _min)
        {
            try
            {
                // Both marks must be set, and OUT minus IN in units must reach _min. With IN 100,
                // OUT 150 and _min 50 it returns true. With _min 51 it returns false. A null _min
                // throws only when both marks are set, and then the catch returns false.
                return (m_MarkINTC != (TimeCode)null && m_MarkOUTTC != (TimeCode)null &&
                    (m_MarkOUTTC.Units - m_MarkINTC.Units >= _min.Units));
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }

        public bool HasMarksTooSmall(TimeCode _min)
        {
            try
            {
                // No null checks are made. If either mark is null this throws, the catch logs it,
                // and the method returns false. With IN 100, OUT 120 and _min 25, the difference
                // 20 is below 25, so it returns true.
                return (m_MarkOUTTC.Units - m_MarkINTC.Units < _min.Units);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Return true if the Mark IN or (OUT according to parameter) is not null
        /// </summary>
        /// <param name="_in">bool. True if IN is checked, False if OUT is checked</param>
        /// <returns>bool</returns>
        public bool HasMark(bool _in)
        {
            try
            {
                // Only tests for null. It says nothing about the order of the marks or the
                // distance between them.
                if (_in)
                {
                    return (m_MarkINTC != (TimeCode)null);
                }
                else
                {
                    return (m_MarkOUTTC != (TimeCode)null);
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }

        /// <summary>
        /// Return a collection of Block that are between 2 given TimeCode
        /// </summary>
        /// <param name="_in">TimeCode. point where the iteration begins</param>
        /// <param name="_out">TimeCode. point where the iteration ends</param>
        /// <param name="_UseTrackSelection">Bool. used to Add or not the block if the track is not active</param>
        /// <param name="_includePartiallyIncludedBlocks">bool</param>
        /// <returns>List of CtrlDataTimelineBlock</returns>
        public List<ICtrlTleBlock> GetBlocksBetweenPoints(TimeCode _in, TimeCode _out, bool _UseTrackSelection
            , bool _includePartiallyIncludedBlocks, bool _includeLastBC, bool _includeBC)
        {
            // Results come out in track order and then block order. If m_TrackList is null, the
            // exception is logged and the list is returned empty.
            List<ICtrlTleBlock> o_blkArray = new List<ICtrlTleBlock>();
            try
            {
                //go through all track
                foreach (ICtrlTleTrack o_track in m_TrackList)
                {
                    // Inactive tracks are skipped only when _UseTrackSelection is true. Otherwise
                    // every track is scanned.
                    if (o_track.Active || !_UseTrackSelection)
                    {
                        //go through all block of each track
                        foreach (ICtrlTleBlock o_blk in o_track.BlockList)
                        {
                            {
                                //if block is completeluy included in interval
                                if (!_includePartiallyIncludedBlocks)
                                {
                                    // Full inclusion requires start ≥ _in and end ≤ _out. With _in
                                    // 100 and _out 200, a block at 120 lasting 50 (end 170)
                                    // qualifies, while a block at 180 lasting 40 (end 220)
                                    // qualifies only in partial mode.
                                    TimeCode o_ed = o_blk.IRQIn + o_blk.IRQDuration;
                                    if (o_blk.IRQIn >= _in && o_ed <= _out
                                        && (!o_blk.IsLastBC || _includeLastBC)
                                        && (!o_blk.IsBlackClip || _includeBC))
                                    {
                                        o_blkArray.Add(o_blk);
                                    }
                                }
                                else //if block is partially included in interval
                                {
                                    TimeCode o_ed = o_blk.IRQIn + o_blk.IRQDuration;
                                    // The overlap test uses strict comparisons. A block from 50
                                    // lasting 50 ends exactly at _in 100 and is not returned, and
                                    // neither is a block starting exactly at _out.
                                    if (o_ed > _in && o_blk.IRQIn < _out)
                                    {
                                        // Last black clips and black clips are filtered
                                        // separately, and each is kept only when its own flag
                                        // allows it.
                                        if (!o_blk.IsLastBC || _includeLastBC)
                                        {
                                            if (!o_blk.IsBlackClip || _includeBC)
                                            {
                                                o_blkArray.Add(o_blk);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return o_blkArray;
        }
        
        /// <summary>
        /// Recover an Highest starting IRQ and a lowest ending IRQ (let aside TransitionFlag)
        /// </summary>
        /// <param name="_in">out. the starting IRQ value</param>
        /// <param name="_out">out. the ending IRQ value</param>
        public void GetExtremePoints(out TimeCode _in, out TimeCode _out)
        {
            // The nulls only satisfy the out-parameter rule. The delegate overwrites them with
            // Empty clones, and its trailing-black flag is true.
            _in = null;
            _out = null;
            try
            {
                GetExtremePoints(true, out _in, out _out);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Delegates with trailing black clips excluded and the effect margin applied.
        /// </summary>
        public void GetExtremePoints(out TimeCode _in, out TimeCode _out, bool _considerEffects)
        {
            _in = null;
            _out = null;
            try
            {
                GetExtremePoints(false, out _in, out _out, true);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Delegates without the effect margin, keeping the caller's trailing-black choice.
        /// </summary>
        public void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out)
        {
            _in = null;
            _out = null;
            try
            {
                GetExtremePoints(_includeTrailingBlack, out _in, out _out, false);
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Recover an Highest starting IRQ and a lowest ending IRQ (let aside TransitionFlag)
        /// </summary>
        /// <param name="_in">out. the starting IRQ value</param>
        /// <param name="_out">out. the ending IRQ value</param>
        public void GetExtremePoints(bool _includeTrailingBlack, out TimeCode _in, out TimeCode _out, bool _considerEffects)
        {
            // Both outputs start as clones of Empty and are replaced only when both extremes are
            // found. The caller therefore gets Empty values, not null, when nothing qualifies.
            _in = (TimeCode)TimeCode.Empty.Clone();
            _out = (TimeCode)TimeCode.Empty.Clone();

            TimeCode IN_min = (TimeCode)TimeCode.Empty.Clone();
            // OUT_max starts at MaxValue and is lowered to the smallest IRQIn among each track's
            // block at index 0. IN_min starts at Empty and is raised to the largest qualifying
            // block end.
            TimeCode OUT_max = (TimeCode)TimeCode.MaxValue.Clone();
            try
            {
                if (m_TrackList != null)
                {
                    int timecodeMarginDueToEffect;
                    foreach (ICtrlTleTrack o_track in m_TrackList)
                    {
                        if (o_track.BlockList.Count > 0)
                        {
                            if (o_track.BlockList[0].IRQIn < OUT_max)
                            {
                                OUT_max = o_track.BlockList[0].IRQIn;
                            }
                        }
                        // The margin is reset per track, so an effect on one track's last black
                        // clip never widens another track's end.
                        timecodeMarginDueToEffect = 0;
                        // Scans each track backwards. A last black clip carrying an effect sets
                        // the margin, and the first earlier non-last-black block whose end plus
                        // margin exceeds IN_min sets IN_min and stops the scan. If that end does
                        // not exceed IN_min, the scan goes on to earlier blocks.
                        for (int i = o_track.BlockList.Count - 1; i >= 0; i--)                        
                        {
                            if (_considerEffects)
                            {
                                if (o_track.BlockList[i].IsLastBC && o_track.BlockList[i].Effect != null)
                                {
                             
                                    if (o_track.BlockList[i].Effect.Pos == CtrlEffectPosition.Center)
                                    {
                                        // A Center effect adds half its duration and a Start
                                        // effect adds all of it. Any other position adds nothing.
                                        // For example, a Center effect of 50 IRQs after a clip
                                        // ending at 1000 gives 1000 + 25 = 1025.
                                        timecodeMarginDueToEffect = (int)(o_track.BlockList[i].Effect.Duration.ToIRQWithDate() / 2);
                                    }
                                    else if (o_track.BlockList[i].Effect.Pos == CtrlEffectPosition.Start)
                                    {
                                        timecodeMarginDueToEffect = (int)(o_track.BlockList[i].Effect.Duration.ToIRQWithDate());
                                    }
                                }
                            }

                            if (o_track.BlockList[i].IsLastBC == false)
                            {
                                //Due to TRAILING BLACK support, it is now necessary to ignore this kind of blocks for these 2 following lines
                                if (o_track.BlockList[i].IsBlackClip == false || _includeTrailingBlack == true)
                                {
                                    if ((o_track.BlockList[i].IRQIn + o_track.BlockList[i].IRQDuration + timecodeMarginDueToEffect) > IN_min)
                                    {
                                        IN_min = o_track.BlockList[i].IRQIn + o_track.BlockList[i].IRQDuration + timecodeMarginDueToEffect;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Uses TimeCode's != operator against the static limits. An empty track list,
                    // or tracks holding only last black clips, leaves the outputs Empty.
                    if ((OUT_max != TimeCode.MaxValue) && 
                        (IN_min != TimeCode.Empty))
                    {
                        _in = OUT_max;
                        _out = IN_min;
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        //'-----------------------<

        /// <summary>
        /// Recover all track of a given type
        /// </summary>
        /// <param name="_type">CtrlTleTrackType. the requested type of track</param>
        /// <returns>A list containing the number of each track of this type. Empty if none found</returns>
        public List<int> GetTracksByType(CtrlTleTrackType _type)
        {
            // Each track is cast to the concrete TleTrack in the foreach, and its Num is
            // collected, not its position in the list.
            List<int> o_Table = new List<int>();
            try
            {
                foreach (TleTrack o_track in m_TrackList)
                {
                    if (o_track.Type == _type)
                    {
                        o_Table.Add(o_track.Num);
                    }
                }
                return o_Table;
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Reached only after an exception, and returns a fresh empty list instead of the
            // partially filled one.
            return new List<int>();
        }

        /// <summary>
        /// Check if some event at this specified time are named internally "Not Online"
        /// </summary>
        /// <param name="_tc">ICtrlTimeCode. The TC to scan</param>
        /// <param name="_tracks">List of Int. the list of tracks to scan, all if null</param>
        /// <returns>true || false.</returns>
        public Boolean HasOfflineAtTC(TimeCode _tc, List<int> _tracks)
        {
             ICtrlTleBlock o_blk = null;
             try
             {
                 // A null track list is replaced by the Num of every track. The loop below uses
                 // these values as positions in m_TrackList.
                 if (_tracks == null)
                 {
                     _tracks = new List<int>();
                     foreach (TleTrack o_track in m_TrackList)
                     {
                         _tracks.Add(o_track.Num);
                     }
                 }

                 foreach (int i_trackIndex in _tracks)
                 {
                     // The loop stops at the first index that is not below the track count, so
                     // later indices in the list are not checked.
                     if (i_trackIndex >= m_TrackList.Count)
                     {
                         break;
                     }
                     o_blk = m_TrackList[i_trackIndex].GetBlockAtTC(_tc);
                     if (o_blk != null)
                     {
                         // Returns on the first block found that is not online. The order of
                         // _tracks decides which block is found first.
                         if (!o_blk.Online)
                         {
                             return true;
                         }
                     }
                 }
             }
             catch (System.Exception e)
             {
                 InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
             }
             return false;
         }
        
         /// <summary>
         /// Check if there is an effect at this TC on the given track
         /// </summary>
         /// <param name="_tc">ICtrlTimeCode. The TC to scan</param>
         /// <param name="_track">int. the track to scan</param>
         /// <returns>bool. true if TC found</returns>
        public Boolean HasTransitionAtIRQ(TimeCode _tc, int _track)
        {
            try
            {
                // A null timecode returns false before any track is read.
                if (_tc == (TimeCode)null)
                {
                    return false;
                }

                List<ICtrlTleBlock> o_blockList = new List<ICtrlTleBlock>();

                // Collects the block covering _tc and the block found at its end. This lets an
                // effect on the following block also be tested. When no block covers _tc, the next
                // line throws and the method returns false through the catch.
                ICtrlTleBlock o_blk = m_TrackList[_track].GetBlockAtTC(_tc);
                if (o_blk != null)
                {
                    o_blockList.Add(o_blk);
                }
                o_blk = m_TrackList[_track].GetBlockAtTC(o_blk.IRQIn + o_blk.IRQDuration);
                if (o_blk != null)
                {
                    o_blockList.Add(o_blk);
                }

                foreach (ICtrlTleBlock o_block in o_blockList)
                {
                    // The filter depends on the block's own track type. On a video track only
                    // Effect.Type 2 counts, and on any other track every type except 1 counts.
                    Boolean b_videoWanted = m_TrackList[o_block.Track].Type == CtrlTleTrackType.Video;
                    if (o_block.Effect != null)
                    {
                        if ((b_videoWanted && o_block.Effect.Type == 2)
                            || (!b_videoWanted && o_block.Effect.Type != 1))
                        {
                            TimeCode in_tc, out_tc;
                            // The window is anchored at the block's IRQIn. For IRQIn 1000 and a
                            // 40-IRQ effect, End gives [960,1000], Start gives [1000,1040] and any
                            // other position gives [980,1020]. Both ends are inclusive.
                            if (o_block.Effect.Pos == CtrlEffectPosition.End)
                            {
                                in_tc = TimeCode.SubTimeCode(o_block.IRQIn, o_block.Effect.Duration);
                                out_tc = (TimeCode)o_block.IRQIn.Clone();
                            }
                            else if (o_block.Effect.Pos == CtrlEffectPosition.Start)
                            {
                                in_tc = (TimeCode)o_block.IRQIn.Clone();
                                out_tc = TimeCode.AddTimeCode(o_block.IRQIn, o_block.Effect.Duration);
                            }
                            else
                            {
                                int i_Delta = (int)(o_block.Effect.Duration.ToIRQWithDate() / 2);
                                in_tc = o_block.IRQIn - i_Delta;
                                out_tc = o_block.IRQIn + i_Delta;
                            }

                            if (_tc >= in_tc && _tc <= out_tc)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }
        

        /// <summary>
        /// Return true if the start of one of the given blocks lies in a transition
        /// </summary>
        /// <param name="_blocks">ICtrlTleBlock[]. The blocks to scan</param>
        /// <returns>bool. true if TC found</returns>
        public Boolean HasTransitionAtIRQ(ICtrlTleBlock[] _blocks)
        {
            try
            {
                // Tests the start of each given block against that block's own effect window, with
                // the same type filter and windows as the overload above. A null array or a null
                // block throws and the method returns false.
                foreach (ICtrlTleBlock o_blk in _blocks)
                {
                    TimeCode o_tc = o_blk.IRQIn;
                    Boolean b_videoWanted = m_TrackList[o_blk.Track].Type == CtrlTleTrackType.Video;
                    if (o_blk.Effect != null)
                    {
                        if ((b_videoWanted && o_blk.Effect.Type == 2)
                            || (!b_videoWanted && o_blk.Effect.Type != 1))
                        {
                            TimeCode in_tc, out_tc;
                            if (o_blk.Effect.Pos == CtrlEffectPosition.End)
                            {
                                in_tc = TimeCode.SubTimeCode(o_blk.IRQIn, o_blk.Effect.Duration);
                                out_tc = (TimeCode)o_blk.IRQIn.Clone();
                            }
                            else if (o_blk.Effect.Pos == CtrlEffectPosition.Start)
                            {
                                in_tc = (TimeCode)o_blk.IRQIn.Clone();
                                out_tc = TimeCode.AddTimeCode(o_blk.IRQIn, o_blk.Effect.Duration);
                            }
                            else
                            {
                                int i_Delta = (int)(o_blk.Effect.Duration.ToIRQWithDate()/2);
                                in_tc = o_blk.IRQIn - i_Delta;
                                out_tc = o_blk.IRQIn + i_Delta;
                            }

                            if (o_tc >= in_tc && o_tc <= out_tc)
                            {
                                return true;
                            }
                        }
                    }
                }
               
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }


        /// <summary>
        /// Return true if one of the given tags matches with one transition in the selection
        /// </summary>
        /// <param name="_tags">ICtrlTleTagSelection[]. The tags to scan</param>
        /// <returns>bool. true if TC found</returns>
        public Boolean HasTransitionAtIRQ(ICtrlTleTagSelection[] _tags)
        {
            try
            {
                // The first pass gathers, without duplicates, each tag's block and the block found
                // at that block's end.
                List<ICtrlTleBlock> blocksTocompare = new List<ICtrlTleBlock>();
                foreach (ICtrlTleTagSelection o_tag in _tags)
                {
                    TleTagSelection o_tleTag = (TleTagSelection)o_tag;

                    if (o_tleTag.Block != null)
                    {
                        if (!blocksTocompare.Contains(o_tleTag.Block))
                        {
                            blocksTocompare.Add(o_tleTag.Block);
                        }
                        // Looks up the block at the end of the tag's block on the same track.
                        // Despite its name, that is the block that follows.
                        ICtrlTleBlock o_blkPrevious = m_TrackList[o_tleTag.Block.Track].
                            GetBlockAtTC(o_tleTag.Block.IRQIn + o_tleTag.Block.IRQDuration);
                        if (o_blkPrevious != null && !blocksTocompare.Contains(o_blkPrevious))
                        {
                            blocksTocompare.Add(o_blkPrevious);
                        }
                    }
                }

                // The second pass tests every tag against every gathered block, not only against
                // its own block. A tag can therefore match the effect of a neighbouring block.
                foreach (ICtrlTleTagSelection o_tag in _tags)
                {
                    TleTagSelection o_curTleTag = (TleTagSelection)o_tag;
                    foreach (ICtrlTleBlock o_blk in blocksTocompare)
                    {
                        TimeCode o_tc = new TimeCode(this.m_Format);
                        // The tag position is the block's TCIn plus the tag offset, converted to
                        // IRQ by that same block. A tag at offset 10 is thus placed 10 after each
                        // gathered block's TCIn in turn.
                        o_tc.SetIRQ(o_blk.TC2IRQ(o_blk.TCIn + (Int64)o_curTleTag.Tag.Offset.Value));
                        Boolean b_videoWanted = m_TrackList[o_blk.Track].Type == CtrlTleTrackType.Video;

                        if (o_blk.Effect != null)
                        {
                            if ((b_videoWanted && o_blk.Effect.Type == 2)
                                || (!b_videoWanted && o_blk.Effect.Type != 1))
                            {
                                TimeCode in_tc, out_tc;
                                if (o_blk.Effect.Pos == CtrlEffectPosition.End)
                                {
                                    in_tc = TimeCode.SubTimeCode(o_blk.IRQIn, o_blk.Effect.Duration);
                                    out_tc = (TimeCode)o_blk.IRQIn.Clone();
                                }
                                else if (o_blk.Effect.Pos == CtrlEffectPosition.Start)
                                {
                                    in_tc = (TimeCode)o_blk.IRQIn.Clone();
                                    out_tc = TimeCode.AddTimeCode(o_blk.IRQIn, o_blk.Effect.Duration);
                                }
                                else
                                {
                                    int i_Delta = (int)(o_blk.Effect.Duration.ToIRQWithDate() / 2);
                                    in_tc = o_blk.IRQIn - i_Delta;
                                    out_tc = o_blk.IRQIn + i_Delta;
                                }

                                if (o_tc >= in_tc && o_tc <= out_tc)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return false;
        }
        
        /// <summary>
         /// Check if there is a block starting by the given TC
         /// </summary>
         /// <param name="_tc">ICtrlTimeCode. The TC to scan</param>
         /// <param name="_track">int. the track to scan</param>
         /// <returns>bool. true if TC found</returns>
         public bool IsTCOnTransition(TimeCode _tc, int _track)
         {
             try
             {
                 // Exact equality with a block start only. A _tc inside a block or at its end
                 // returns false, and an invalid track index returns false through the catch.
                 foreach (ICtrlTleBlock o_blk in m_TrackList[_track].BlockList)
                 {
                     if (_tc == o_blk.IRQIn)
                     {
                         return true;
                     }
                 }
             }
             catch (System.Exception e)
             {
                 InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
             }
            return false;
         }

         /// <summary>
         /// Check if there is a block starting by the given TC on all tracks
         /// </summary>
         /// <param name="_tc">ICtrlTimeCode. The TC to scan</param>
         /// <returns>bool. true if TC found</returns>
         public bool IsTCOnAllTransitions(TimeCode _tc)
         {
             try
             {
                 // Returns true only when every track has a block starting exactly at _tc. With
                 // zero tracks the array is empty and the method returns true. With a null track
                 // list it returns false through the catch.
                 Boolean[] b_Found = new Boolean[m_TrackList.Count];
                 for (int i = 0; i < b_Found.Length; i++)
                 {
                     b_Found[i] = false;
                 }

                 // Once a track is marked found, later blocks on it cannot clear the flag, so
                 // duplicate starts are harmless.
                 for (int i = 0; i < m_TrackList.Count; i++)
                 {
                     ICtrlTleTrack o_track = m_TrackList[i];
                     foreach (ICtrlTleBlock o_blk in o_track.BlockList)
                     {
                         if (_tc == o_blk.IRQIn)
                         {
                             b_Found[i] = true;
                         }
                     }
                 }

                 for (int i = 0; i < b_Found.Length; i++)
                 {
                     if (b_Found[i] == false)
                     {
                         return false;
                     }
                 }
                 return true;
             }
             catch (System.Exception e)
             {
                 InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
             }
             return false;
         }
         
        /// <summary>
        /// Search a Block in the tracks of the Timeline with a given Louth ID
        /// </summary>
        /// <param name="_louthID">String. Louth ID of the wanted item, all but black clips if empty</param>
        /// <returns>A List of CtrlTleBlock</returns>
        public List<ICtrlTleBlock> FindBlockFromLouthID(string _louthID)
        {
            List<ICtrlTleBlock> o_blkList = new List<ICtrlTleBlock>();
            try
            {
                foreach (ICtrlTleTrack o_track in m_TrackList)
                {
                    foreach (ICtrlTleBlock o_block in o_track.BlockList)
                    {
                        // An exact match is added first. With an empty _louthID, every block whose
                        // ID is not "@BLKCLP!" is also added, so blocks with an empty ID are added
                        // once through the first branch.
                        if (o_block.Elem.ClipLouthID.Value == _louthID)
                        {
                            o_blkList.Add(o_block);
                        }
                        else if (_louthID == "" && o_block.Elem.ClipLouthID.Value != "@BLKCLP!")
                        {
                            o_blkList.Add(o_block);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // A block with a null Elem throws here, and the blocks found so far are returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return o_blkList;
        }

        /// <summary>
        /// Search a Block in the tracks of the Timeline with a given Guid
        /// </summary>
        /// <param name="_guid">String. GUID of the blocks to find</param>
        /// <returns>A List of CtrlTleBlock</returns>
        public List<ICtrlTleBlock> GetBlocksByGUID(string _guid)
        {
            try
            {
                List<ICtrlTleBlock> o_blkList = new List<ICtrlTleBlock>();
                foreach (ICtrlTleTrack o_track in m_TrackList)
                {
                    foreach (ICtrlTleBlock o_block in o_track.BlockList)
                    {
                        // Compares the GUID's Value string, skipping null blocks and elements.
                        // Unlike FindBlockFromLouthID, the method returns null instead of a list
                        // after an exception.
                        if (o_block != null && o_block.Elem != null && o_block.Elem.SynchronizeGUID.Value == _guid)
                        {
                            o_blkList.Add(o_block);
                        }
                    }
                }
                return o_blkList;
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return null;
        }

        /// <summary>
        /// Search a Block in the tracks of the Timeline to initialize linked Synchro collection
        /// </summary>
        /// <param name="_newGuid">String. GUID of blocks to find</param>
        /// <returns>none</returns>
        public void RefreshSynchroList(string _newGuid)
        {
            try
            {
                // Gathers every block whose GUID equals _newGuid across all tracks, then gives
                // that same list object to each of them. Blocks with other GUIDs are not touched.
                List<ICtrlTleBlock> o_blkArray = new List<ICtrlTleBlock>();
                foreach (ICtrlTleTrack o_track in m_TrackList)
                {
                    foreach (ICtrlTleBlock o_blk in o_track.BlockList)
                    {
                        if (o_blk != null && o_blk.Elem != null && o_blk.Elem.SynchronizeGUID == _newGuid)
                        {
                            o_blkArray.Add(o_blk);
                        }
                    }
                }

                foreach (ICtrlTleBlock o_blk in o_blkArray)
                {
                    if (o_blk != null && o_blk.Elem != null)
                    {
                        o_blk.SetSynchronizedBlocks(o_blkArray);
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }            
        }        

        /// <summary>
        /// Search the Blocks in the tracks of the Timeline to initialize all linked Synchro collections
        /// </summary>
        /// <returns>none</returns>
        public void RefreshAllSynchroLists()
        {
            // Rebuilds every synchronization group in one pass. Blocks are grouped by the Value of
            // a GUID that is not null, not IsNull and not empty, and each member receives its
            // group's list. Blocks without a GUID get no call, so any earlier group they held is
            // not cleared.
            try
            {
                //search the different list of synchro
                Dictionary<string, List<ICtrlTleBlock>> o_blkArrayDict = 
                    new Dictionary<string, List<ICtrlTleBlock>>();
                foreach (ICtrlTleTrack o_track in m_TrackList)
                {
                    foreach (ICtrlTleBlock o_blk in o_track.BlockList)
                    {
                        if(o_blk != null && o_blk.Elem != null && 
                            o_blk.Elem.SynchronizeGUID.Value != null &&
                            !o_blk.Elem.SynchronizeGUID.IsNull &&
                            o_blk.Elem.SynchronizeGUID.Value != "")
                        {
                            // Adds the key with a null list, then creates the list on the next
                            // check. The net effect is one list per distinct GUID. For GUIDs A, A,
                            // B this gives a two-block list for A and a one-block list for B.
                            if (!o_blkArrayDict.ContainsKey(o_blk.Elem.SynchronizeGUID.Value))
                            {
                                o_blkArrayDict.Add(o_blk.Elem.SynchronizeGUID.Value, null);
                            }
                            if (o_blkArrayDict[o_blk.Elem.SynchronizeGUID.Value] == null)
                            {
                                o_blkArrayDict[o_blk.Elem.SynchronizeGUID.Value] =
                                    new List<ICtrlTleBlock>();
                            }
                            o_blkArrayDict[o_blk.Elem.SynchronizeGUID.Value].Add(o_blk);
                        }
                    }
                }

                //link all found synchro list
                foreach (string o_key in o_blkArrayDict.Keys)
                {
                    // Every member of a group receives the same list object, itself included, and
                    // a single-block group still gets its one-element list.
                    foreach (ICtrlTleBlock o_blk in o_blkArrayDict[o_key])
                    {
                        if (o_blk != null && o_blk.Elem != null)
                        {
                            o_blk.SetSynchronizedBlocks(o_blkArrayDict[o_key]);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
    }
}
