/*
 * Sends a range tag that sets audio levels between an in and an out position on one timeline. The
 * constructor stores the timeline number, range, level bytes, tag type and tracks. XTCommand packs
 * them into a TimelineTagArg, calls AudioLevelRangeTag on the client and keeps the returned
 * ticket. Undo and Redo return this same instance, and any exception raised while sending is
 * logged under the shared log type.
 */
using System;
using TimeLineObjects.Commands;
using UndoManager;
using IpdDataObject;

using CAVSP;
using CLog = Log.CLog;

namespace TimeLineObjects.Commands
{
    public class AudioLevelRangeCommand : TimeLineCommand
    {
        #region Attributes
        /// <summary>
        /// Start and end of the range; they are sent as Offset and LastOffset of the tag argument.
        /// </summary>
        private UInt32 m_IRQIn;
        private UInt32 m_IRQOut;
        private Byte[] m_Level;
        private Int32 m_TimeLineNum;
        private Byte m_TagType;

        #endregion

        #region Accessor/Mutator

        public UInt32 IRQIn
        {
            get { return m_IRQIn; }
            set { m_IRQIn = value; }
        }

        public UInt32 IRQOut
        {
            get { return m_IRQOut; }
            set { m_IRQOut = value; }
        }

        public Byte[] Level
        {
            get { return m_Level; }
            set { m_Level = value; }
        }

        public Int32 TimeLineNum
        {
            get { return m_TimeLineNum; }
            set { m_TimeLineNum = value; }
        }

        public Byte TagType
        {
            get { return m_TagType; }
            set { m_TagType = value; }
        }

        #endregion

        #region Constructor

        public AudioLevelRangeCommand(Int32 _timelineNum,
            UInt32 _IRQIn,
            UInt32 _IRQOut,
            Byte[] _level,
            Byte _tagType,
            ushort _track)
        {
            m_TimeLineNum = _timelineNum;
            m_IRQIn = _IRQIn;
            m_IRQOut = _IRQOut;
            m_Level = _level;
            m_TagType = _tagType;
            TimelineTracks = _track;
            Type = (Byte)TimeLineCommand.CommandType.TLAudioLevelRangeTag;
        }

        #endregion

        #region Command members

        override public Command Undo()
        {
            try
            {
                return this;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(TimeLineCommand.m_LogType, e);
                return null;
            }
        }

        override public Command Redo()
        {
            return this;
        }


        override public string ToString()
        {
            return "Audio Level Range :" + m_Level;
        }


        override public void XTCommand(CAVSP.CAVSP _cAVSP, Int32 _userID, uint _rout)
        {
            try
            {
                uint iTicketEmission = 0;
                TimelineTagArg taga = new TimelineTagArg();
                taga.TLVersion.Value = 0x01;
                // Convert.ToByte throws OverflowException for a timeline number outside 0 to 255,
                // and the catch then logs it, so nothing is sent.
                taga.NumTimeline.Value = System.Convert.ToByte(TimeLineNum);
                taga.TimelineTracks.Value = TimelineTracks;
                taga.PlayerTracks.Value = (byte)0x7;
                
                taga.Offset.Value = m_IRQIn;
                taga.LastOffset.Value = m_IRQOut;

                taga.Type.Value = m_TagType;
                // The parameter block is always allocated at full size and the level bytes fill it
                // from index 0. For example, three level bytes leave every byte from index 3 on at
                // zero.
                taga.Param = new Byte[TimelineTag.TAG_MAX_PARAM_SIZE];

                // A null level array, or one longer than TAG_MAX_PARAM_SIZE, throws inside this
                // loop, so the client call below is skipped.
                for (int i = 0; i < m_Level.Length; i++)
                {
                    taga.Param[i] = m_Level[i];
                }

                _cAVSP.IpClientTimeLineCommand.AudioLevelRangeTag(_rout, 
                    (byte)BaseObjectType.TIMELINE, 
                    true, 
                    SerialNum, 
                    InstanceNumber,
                    taga,
                    _userID,
                    out iTicketEmission);

                // Ticket is written only after the call returns, so a failed send leaves the
                // earlier ticket value in place.
                Ticket = (uint)iTicketEmission;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(TimeLineCommand.m_LogType, e);
            }
        }

        #endregion
    }
}
