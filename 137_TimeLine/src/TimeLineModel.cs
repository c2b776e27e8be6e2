/*
 * Holds the state behind one timeline view: the current timeline object, its mode, track and
 * format settings, channel and instance numbers, recorder details, storages, a ticket map, and
 * commands kept outside the undo manager. Most members are plain wrappers over private fields. The
 * exceptions are the TimeLine setter, which unlocks the view's edit-to-air button whenever a
 * non-null timeline is assigned, and the instance-number getters, which derive their value from
 * channel indexes. The view given to the constructor is the only one used, by the TimeLine setter
 * and by setNbCmd. Lookups scan the tracks or the command list by ID or ticket and return null
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;
using System.Xml.Serialization;
using UndoManager;
using TimeLine_Engine;
using TimeLineObjects;
using System.Windows.Forms;
using System.Linq;
using TleDataClasses;
using System.ServiceModel;
using TimeLineObjects.Commands;
using CLog = Log.CLog;
using XFileManager;
using TORVOLINMessageBox;
using ChannelManager;
using static TimeLineObjects.TimeLineDBManager;

namespace TimeLine
{
    public class TimeLineModel
    {
        /// <summary>
        /// The view passed to the constructor; the TimeLine setter and setNbCmd call into it.
        /// </summary>
        private TimeLineView view;

        /// <summary>
        /// The kinds of timeline, as TimeLineMode holds them: on an XT server, or a TTL timeline.
        /// </summary>
        public enum ETimeLineMode
        {
            XT = (int)TimeLineObjects.TimeLineConstants.TimeLineModes.XT,
            /// <summary>
            /// TTL takes the value of the CE mode constant, not of a constant named TTL.
            /// </summary>
            TTL = (int)TimeLineObjects.TimeLineConstants.TimeLineModes.CE
        }

        //Declare variable to log
        private int m_LogType = 89;
        #region Variable declarations

        IpdDataObject.Timeline m_TimeLine;
        int m_TimeLineMode;
        short m_tracks;
        ushort m_MaxTrackSelected;
        byte m_VideoFormat;
        int m_LsmSerialNumber;
        int m_ChannelIndex;

        int m_ChannelIndexDiff;

        byte m_InstanceNumber;
        byte m_InstanceNumberDiff;


        int m_TimelineDiffLsmId;

        /// <summary>
        /// Only the Count of this map is read here, by setNbCmd.
        /// </summary>
        private Dictionary<uint, uint> m_TimeLineTickets;

        int m_recorderSerialNumber;
        byte m_recorderNum;
        string m_recorderName;
        byte m_AudioType;
        List<TimeLineCommand> m_AdditionnalCommands;
        byte m_firstSelectedTrack;

        IpdDataObject.Storage        m_MasterStorage;
        IpdDataObject.Storage        m_SlaveStorage;
        byte                         m_NumTimelineMaster;

        #endregion

        #region Property
        public IpdDataObject.Timeline TimeLine
        {
            get
            {
                return m_TimeLine;
            }
            set
            {
                m_TimeLine = value;
                // Assigning null stores it but leaves the edit-to-air button as it was. Any
                // non-null value unlocks the button, even when the same timeline is assigned
                // again.
                if (m_TimeLine == null)
                    return;
                view.lockEditToAirButton(false);
            }
        }
        public int LogType
        {
            get
            {
                return m_LogType;
            }
        }

        public int TimeLineMode
        {
            get
            {
                return m_TimeLineMode;
            }
            set
            {
                m_TimeLineMode = value;
            }
        }

        public short Tracks
        {
            get
            {
                return m_tracks;
            }
            set
            {
                m_tracks = value;
            }
        }

        public ushort MaxTrackSelected
        {
            get
            {
                return m_MaxTrackSelected;
            }
            set
            {
                m_MaxTrackSelected = value;
            }
        }

        public byte VideoFormat
        {
            get
            {
                return m_VideoFormat;
            }
            set
            {
                m_VideoFormat = value;
            }
        }

        public int LsmSerialNumber
        {
            get
            {
                return m_LsmSerialNumber;
            }
            set
            {
                m_LsmSerialNumber = value;
            }
        }

        public int ChannelIndex
        {
            get
            {
                return m_ChannelIndex;
            }
            set
            {
                m_ChannelIndex = value;
            }
        }


        public int ChannelIndexDiff
        {
            get
            {
                return m_ChannelIndexDiff;
            }
            set
            {
                m_ChannelIndexDiff = value;
            }
        }

        public byte InstanceNumber
        {
            get
            {
                // Derived from ChannelIndex, not from the stored field: channel index 2 gives 1,
                // and 0 or any other index gives 0. The setter writes m_InstanceNumber, which this
                // getter never reads, so a value that is set does not come back here.
                if (m_ChannelIndex == 0)
                {
                    return 0;
                }
                else if (m_ChannelIndex == 2)
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                m_InstanceNumber = value;
            }
        }

        public byte InstanceNumberDiff
        {
            get
            {
                // Same mapping over ChannelIndexDiff: 2 gives 1 and every other value gives 0. A
                // value that is set is kept in m_InstanceNumberDiff and is not returned.
                if (m_ChannelIndexDiff == 0)
                {
                    return 0;
                }
                else if (m_ChannelIndexDiff == 2)
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                m_InstanceNumberDiff = value;
            }
        }

        public int TimelineDiffLsmId
        {
            get
            {
                return m_TimelineDiffLsmId;
            }
            set
            {
                m_TimelineDiffLsmId = value;
            }
        }

        public Dictionary<uint, uint> TimeLineTickets
        {
            get
            {
                return m_TimeLineTickets;
            }
            // Replaces the whole dictionary. setNbCmd reads its Count with no null test, so after
            // null is assigned, setNbCmd throws.
            set
            {
                m_TimeLineTickets = value;
            }
        }

        public int RecorderSerialNumber
        {
            get
            {
                return m_recorderSerialNumber;
            }
            set
            {
                m_recorderSerialNumber = value;
            }
        }

        public byte RecorderNum
        {
            get
            {
                return m_recorderNum;
            }
            set
            {
                m_recorderNum = value;
            }
        }

        public string RecorderName
        {
            get
            {
                return m_recorderName;
            }
            set
            {
                m_recorderName = value;
            }
        }

        public byte AudioType
        {
            get
            {
                return m_AudioType;
            }
            set
            {
                m_AudioType = value;
            }
        }

        /// <summary>
        /// sets/gets list of TimeLineCommand which are not managed by Undo Manager
        /// their result is handled in processValidateResult
        /// </summary>
        public List<TimeLineCommand> AdditionnalCommands
        {
            get
            {
                return m_AdditionnalCommands;
            }
            set
            {
                m_AdditionnalCommands = value;
            }
        }

        public byte FirstSelectedTrack
        {
            get
            {
                return m_firstSelectedTrack;
            }
            set
            {
                m_firstSelectedTrack = value;
            }
        }

        public IpdDataObject.Storage MasterStorage
        {
            get
            {
                return m_MasterStorage;
            }
            set
            {
                m_MasterStorage = value;
            }
        }
        public IpdDataObject.Storage SlaveStorage
        {
            get
            {
                return m_SlaveStorage;
            }
            set
            {
                m_SlaveStorage = value;
            }
        }
        public byte NumTimelineMaster
        {
            get
            {
                return m_NumTimelineMaster;
            }
            set
            {
                m_NumTimelineMaster = value;
            }
        }



        #endregion

        #region Constructor
        public TimeLineModel(TimeLineView _view)
        {
            view = _view;
            // Starts in mode 1 with an empty ticket map and TimelineDiffLsmId 9; every other field
            // keeps its type's default until it is set.
            m_TimeLineMode = 1;
            m_TimeLineTickets = new Dictionary<uint, uint>();
            m_TimelineDiffLsmId = 9;
        }
        #endregion

        /// <summary>
        /// return TimeLineElem identified by his ID ; If it doesn't exist, return null
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public IpdDataObject.TimelineElem getTimeLineElem(int _id)
        {
            // Walks the tracks in order and returns the first element whose ID equals _id,
            // skipping tracks whose element list is null or empty. A missing timeline or track
            // list, no match, or an exception all give null.
            try
            {
                if (m_TimeLine == null || m_TimeLine.Tracks == null)
                {
                    return null;
                }
                foreach (IpdDataObject.TimelineTrack track in m_TimeLine.Tracks)
                {
                    if (track.Elems == null || track.Elems.Count == 0)
                    {
                        continue;
                    }
                    foreach (IpdDataObject.TimelineElem elem in track.Elems)
                    {
                        if (elem.ID == _id)
                        {
                            return elem;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }

        /// <summary>
        /// Shows the number of entries in the ticket map on the view. Unlike the other methods
        /// here, it has no try, so a failure reaches the caller.
        /// </summary>
        public void setNbCmd()
        {
            view.setNbCmd(m_TimeLineTickets.Count);
        }


        /// <summary>
        /// Returns the first additional command with the given ticket. It gives null when the list
        /// is null or empty, when nothing matches, or when the scan throws. Unlike
        /// getCommandFromTicket in the controller, it reports no index.
        /// </summary>
        public TimeLineCommand getAdditionnalCommand(uint _ticket)
        {
            try
            {
                if (m_AdditionnalCommands != null && m_AdditionnalCommands.Count > 0)
                {
                    foreach (TimeLineCommand curCmd in m_AdditionnalCommands)
                    {
                        if (curCmd.Ticket == _ticket)
                        {
                            return curCmd;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return null;
        }        
    }
}
