/*
 * Builds the logic-layer form of a timeline track from a data-access track, and copies it. The
 * IDATimelineTrack constructor copies the scalar wrapper values except AudioType. It converts each
 * data-access element into a logic element through LogicFactoryInternal and points each element's
 * Track back at this track. Clone asks LogicFactory for a new track, copies the wrapper values and
 * hands over the same element list. Failures in Clone are logged under LogicTimelineTrack and
 * reported as NOT_OK. Neither constructor nor Clone sets the TimeLine back-reference.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class DataTimelineTrack : ILogicDataTimelineTrack
    {
        #region Member variables

        private string m_LogType = "LogicTimelineTrack";
        /// <summary>
        /// Wrappers are created with the instance and exposed through getter-only properties, so
        /// values are read and written via Value on these objects.
        /// </summary>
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
        /// <summary>
        /// AudioType is copied by Clone but not by the data-access constructor, where it keeps its
        /// initial value.
        /// </summary>
        protected DataPrimitif<byte> m_AudioType = new DataPrimitif<byte>();
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();
        /// <summary>
        /// Null after the parameterless constructor or a null data-access track. It is filled only
        /// when a data-access track is given or the setter is used.
        /// </summary>
        private List<ILogicDataTimelineElem> m_elems;

        #endregion


        #region Public properties
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        public DataPrimitif<int> TimelineID
        {
            get { return m_TimelineID; }
        }

        public DataPrimitif<ushort> LsmTimeLineNum
        {
            get { return m_LsmTimeLineNum; }
        }

        public DataPrimitif<ushort> TrackNumber
        {
            get { return m_TrackNumber; }
        }

        public DataPrimitif<ushort> LsmTrackNum
        {
            get { return m_LsmTrackNum; }
        }

        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        public DataPrimitif<byte> VarId_Size
        {
            get { return m_VarId_Size; }
        }

        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }

        public DataPrimitif<byte> Type
        {
            get { return m_Type; }
        }

        public DataPrimitif<byte> Mute
        {
            get { return m_Mute; }
        }

        public DataPrimitif<ushort> NumberOfElems
        {
            get { return m_NumberOfElems; }
        }

        public DataPrimitif<byte> TLVersion
        {
            get { return m_TLVersion; }
        }

        public DataPrimitif<byte> AudioType
        {
            get { return m_AudioType; }
        }

        public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus
        {
            get { return m_SQLStatus; }
        }

        public List<ILogicDataTimelineElem> Elems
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

        /// <summary>
        /// Back-reference to the owning timeline; neither constructor nor Clone assigns it.
        /// </summary>
        private ILogicDataTimeline m_TimeLine;
        public ILogicDataTimeline TimeLine
        {
            get { return m_TimeLine; }
            set { m_TimeLine = value; }
        }
        #endregion


        /// <summary>
        /// A null track is accepted and yields an object whose wrappers hold their initial values
        /// and whose Elems is null.
        /// </summary>
        public DataTimelineTrack(IDATimelineTrack _daTrack)
        {
            if (_daTrack != null)
            {
                this.ID.Value = _daTrack.ID.Value;
                this.TimelineID.Value = _daTrack.TimelineID.Value;
                this.LsmTimeLineNum.Value = _daTrack.LsmTimeLineNum.Value;
                this.TrackNumber.Value = _daTrack.TrackNumber.Value;
                this.LsmTrackNum.Value = _daTrack.LsmTrackNum.Value;
                this.Name.Value = _daTrack.Name.Value;
                this.VarId_Size.Value = _daTrack.VarId_Size.Value;
                this.VarID.Value = _daTrack.VarID.Value;
                this.Type.Value = _daTrack.Type.Value;
                this.Mute.Value = _daTrack.Mute.Value;
                // NumberOfElems is copied from the source value, not computed from Elems. The two
                // agree only as far as the data-access track's values agree.
                this.NumberOfElems.Value = _daTrack.NumberOfElems.Value;
                this.TLVersion.Value = _daTrack.TLVersion.Value;
                this.SQLStatus.Value = _daTrack.SQLStatus.Value;
                // The cast lets LINQ Select walk the data-access elements, each wrapped by the
                // internal factory, and ToList gives this track a new list of its own. For
                // example, a source with three elements yields a list of three logic elements in
                // the same order.
                this.Elems = ((IEnumerable<IDATimelineElem>)_daTrack.Elems).Select(daElem => LogicFactoryInternal.Instance.CreateILogicDataTimelineElem("LogicXT", daElem)).ToList();

                // chaque element est associé à la piste de la timeline correspondante
                foreach (ILogicDataTimelineElem elem in Elems)
                {
                    elem.Track = this;
                }
            }
        }
        public DataTimelineTrack()
        {
        }
        #region ILogicDataTimelineTrack

        /// <summary>
        /// Returns OK with the copy, or NOT_OK with a null value after logging if any step throws.
        /// </summary>
        public ReturnCodeGeneric<ILogicDataTimelineTrack> Clone()
        {
            ReturnCodeGeneric<ILogicDataTimelineTrack> ret = new ReturnCodeGeneric<ILogicDataTimelineTrack>(ReturnCode.OK, null);

            try
            {
                ILogicDataTimelineTrack track = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicDataTimelineTrack("Clone");
                track.ID.Value              = m_ID.Value;
                track.TimelineID.Value      = m_TimelineID.Value;
                track.LsmTimeLineNum.Value  = m_LsmTimeLineNum.Value;
                track.TrackNumber.Value     = m_TrackNumber.Value;
                track.LsmTrackNum.Value     = m_LsmTrackNum.Value;
                track.Name.Value            = m_Name.Value;
                track.VarId_Size.Value      = m_VarId_Size.Value;
                track.VarID.Value           = m_VarID.Value;
                track.Type.Value            = m_Type.Value;
                track.Mute.Value            = m_Mute.Value;
                track.NumberOfElems.Value   = m_NumberOfElems.Value;
                track.TLVersion.Value       = m_TLVersion.Value;
                track.SQLStatus.Value       = m_SQLStatus.Value;
                track.AudioType.Value       = m_AudioType.Value;
                // The copy shares this track's element list, and those elements' Track still
                // points at this original track. TimeLine is not copied.
                track.Elems                 = m_elems;

                ret.ReturnValue = track;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                ret.ReturnCode = ReturnCode.NOT_OK;
                ret.ReturnValue = null;
            }
            return ret;
        }
        #endregion
    }
}
