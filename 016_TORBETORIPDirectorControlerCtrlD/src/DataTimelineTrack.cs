/*
 * Holds one timeline track on the controller side as a set of typed value wrappers, plus its list
 * of elements and a reference to its parent timeline, and converts it to and from the logic-layer
 * track. From clones the logic track, takes its field wrappers and rebuilds the element list with
 * controller elements whose Track points back here. To builds a fresh logic track from the
 * wrappers' values. Clone chains To and From through a new instance made by the internal factory,
 * and each conversion logs its exceptions rather than throwing them.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using CT = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region public class DataTimelineTrack
    /// <summary>
    /// Class used to define a timeline track.
    /// </summary>
    internal class DataTimelineTrack : 
                  ICtrlDataTimelineTrackInternal
    {
        #region protected members

        /// <summary>
        /// Category under which this class's exceptions are logged.
        /// </summary>
        protected string m_LogType = "CtrlData";

        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();        
        protected DataPrimitif<int> m_TimelineID = new DataPrimitif<int>();
        protected DataPrimitif<ushort> m_LsmTimeLineNum = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_TrackNumber = new DataPrimitif<ushort>();
        protected DataPrimitif<ushort> m_LsmTrackNum = new DataPrimitif<ushort>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_VarId_Size = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Mute = new DataPrimitif<byte>();
        protected DataPrimitif<ushort> m_NumberOfElems = new DataPrimitif<ushort>();
        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
        protected DataEnum<CT.SQLStatus, byte> m_SQLStatus = new DataEnum<CT.SQLStatus, byte>();
        /// <summary>
        /// Stays null until From finds elements on the logic track or a caller sets Elems.
        /// </summary>
        private List<ICtrlDataTimelineElem> m_elems;
        /// <summary>
        /// Set only through the TimeLine setter; From and To leave it untouched.
        /// </summary>
        private ICtrlDataTimeline m_TimeLine; // Parent
        #endregion

        #region Public Properties

        /// <summary>
        /// Logic track last handled here: From stores a clone in it and To replaces it with a newly
        /// created one.
        /// </summary>
        private Logic.LogicData.ILogicDataTimelineTrack m_ILogicDataTimelineTrack;

        public DataPrimitif<int> ID { get { return m_ID; } }
        public DataPrimitif<int> TimelineID { get { return m_TimelineID; } }

        public DataPrimitif<ushort> LsmTimeLineNum { get { return m_LsmTimeLineNum; } }
        public DataPrimitif<ushort> TrackNumber { get { return m_TrackNumber; } }
        public DataPrimitif<ushort> LsmTrackNum { get { return m_LsmTrackNum; } }
        public DataPrimitif<string> Name { get { return m_Name; } }

        public DataPrimitif<byte> VarId_Size { get { return m_VarId_Size; } }
        public DataPrimitif<string> VarID { get { return m_VarID; } }

        public DataPrimitif<byte> Type { get { return m_Type; } }
        public DataPrimitif<byte> Mute { get { return m_Mute; } }
        public DataPrimitif<ushort> NumberOfElems { get { return m_NumberOfElems; } }
        public DataPrimitif<byte> TLVersion { get { return m_TLVersion; } }
        public DataEnum<CT.SQLStatus, byte> SQLStatus { get { return m_SQLStatus; } }

        public List<ICtrlDataTimelineElem> Elems
        {
	        get 
	        { 
                return m_elems; 
	        }
            set
            {
                m_elems = value;
            }
        }

        public ICtrlDataTimeline TimeLine
        {
            get
            {
                return m_TimeLine;
            }
            set
            {
                this.m_TimeLine = value;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Copy made through the logic form: a new track takes this one's values by From(To()).
        /// </summary>
        public ReturnCodeGeneric<ICtrlDataTimelineTrack> Clone()
        {
            // Starts as NOT_OK with no value, so a failure in the try block returns that state
            // after logging.
            ReturnCodeGeneric<ICtrlDataTimelineTrack> result = new ReturnCodeGeneric<ICtrlDataTimelineTrack>(ReturnCode.NOT_OK, null);
            try
            {
                ICtrlDataTimelineTrackInternal newTrack = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineTrackInternal("Clone");
                // To writes only the scalar fields, so Elems and TimeLine are not carried over by
                // this copy. If To fails it returns null; From then logs its own exception, and
                // the result is still OK with an unfilled track.
                newTrack.From(To());
                result.ReturnCode = ReturnCode.OK;
                result.ReturnValue = newTrack;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        public void From(Logic.LogicData.ILogicDataTimelineTrack _ILogicDataTimelineTrack)
        {
            try
            {
                // Working on a clone keeps this object apart from the caller's logic track. A null
                // argument throws here before any field changes.
                m_ILogicDataTimelineTrack = _ILogicDataTimelineTrack.Clone().ReturnValue;

                // Fields are taken in the same order To writes them back. A failure partway leaves
                // the earlier fields updated and the later ones unchanged.
                m_ID = m_ILogicDataTimelineTrack.ID;
                m_TimelineID = m_ILogicDataTimelineTrack.TimelineID;
                m_LsmTimeLineNum = m_ILogicDataTimelineTrack.LsmTimeLineNum;
                m_TrackNumber = m_ILogicDataTimelineTrack.TrackNumber;
                m_LsmTrackNum = m_ILogicDataTimelineTrack.LsmTrackNum;
                m_Name = m_ILogicDataTimelineTrack.Name;
                m_VarId_Size = m_ILogicDataTimelineTrack.VarId_Size;
                m_VarID = m_ILogicDataTimelineTrack.VarID;
                m_Type = m_ILogicDataTimelineTrack.Type;
                m_Mute = m_ILogicDataTimelineTrack.Mute;
                m_NumberOfElems = m_ILogicDataTimelineTrack.NumberOfElems;
                m_TLVersion = m_ILogicDataTimelineTrack.TLVersion;
                m_SQLStatus = m_ILogicDataTimelineTrack.SQLStatus;

                // A logic track without elements leaves the current list as it was; one with
                // elements replaces it with a freshly built list.
                if (m_ILogicDataTimelineTrack.Elems != null)
                {   
                    m_elems = new List<ICtrlDataTimelineElem>();
                    
                    foreach (Logic.LogicData.ILogicDataTimelineElem elem in m_ILogicDataTimelineTrack.Elems)
                    {
                        // Each logic element is wrapped in a new controller element from the
                        // factory, filled through the base interface's From, and linked back to
                        // this track before it is added.
                        ICtrlDataTimelineElemInternal ctrlDataTimelineElemInternal = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineElemInternal("datatimelinetrack.from");
                        ((ICtrlDataBaseInternal<Logic.LogicData.ILogicDataTimelineElem>)ctrlDataTimelineElemInternal).From(elem);
                        (ctrlDataTimelineElemInternal).Track = this;
                        m_elems.Add(ctrlDataTimelineElemInternal);
                    }
                }
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public Logic.LogicData.ILogicDataTimelineTrack To()
        {
            try
            {
                // A new logic track is created on every call, and it also replaces the one kept
                // from From.
                m_ILogicDataTimelineTrack = Logic.LogicFactory.Instance.CreateILogicDataTimelineTrack("DataTimelineTrack.To()");
                // Each wrapper is written to the Value of the matching logic member; elements and
                // the parent timeline are not written.
                m_ILogicDataTimelineTrack.ID.Value = m_ID;
                m_ILogicDataTimelineTrack.TimelineID.Value = m_TimelineID;
                m_ILogicDataTimelineTrack.LsmTimeLineNum.Value = m_LsmTimeLineNum;
                m_ILogicDataTimelineTrack.TrackNumber.Value = m_TrackNumber;
                m_ILogicDataTimelineTrack.LsmTrackNum.Value = m_LsmTrackNum;
                m_ILogicDataTimelineTrack.Name.Value = m_Name;

                m_ILogicDataTimelineTrack.VarId_Size.Value = m_VarId_Size;
                m_ILogicDataTimelineTrack.VarID.Value = m_VarID;
                m_ILogicDataTimelineTrack.Type.Value = m_Type;
                m_ILogicDataTimelineTrack.Mute.Value = m_Mute;
                m_ILogicDataTimelineTrack.NumberOfElems.Value = m_NumberOfElems;
                m_ILogicDataTimelineTrack.TLVersion.Value = m_TLVersion;
                m_ILogicDataTimelineTrack.SQLStatus.Value = m_SQLStatus;

                return m_ILogicDataTimelineTrack;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // Reached only after a logged exception, so callers such as Clone must expect null.
            return null;
        }
        #endregion
    }
    #endregion
}
