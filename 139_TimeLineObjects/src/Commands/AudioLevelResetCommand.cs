/*
 * Sends a request to reset audio levels over a range on one timeline. The stored timeline number,
 * range, tag type and tracks are packed into a TimelineTagArg with a full-size parameter block,
 * passed to ResetRangeTag, and the returned ticket is kept. Undo and Redo return this same
 * instance. A failure while sending is logged and leaves the ticket untouched.
 */
using System;

using IpdDataObject;
using UndoManager;
using CAVSP;
using CLog = Log.CLog;


namespace TimeLineObjects.Commands
{
    /// <summary>
    /// Audio level reset command
    /// </summary>
    public class AudioLevelResetCommand : TimeLineCommand
    {
        #region Attributes
        /// <summary>
        /// Range start and end, sent as Offset and LastOffset of the tag.
        /// </summary>
        private UInt32 m_IRQIn;
        private UInt32 m_IRQOut;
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


        public Int32 TimeLineNum
        {
            get { return m_TimeLineNum; }
            set { m_TimeLineNum = value; }
        }
        /// <summary>
        /// The tag type is passed through as the caller gave it; the constructor does not fix it to
        /// any value.
        /// </summary>
        public Byte TagType
        {
            get { return m_TagType; }
            set { m_TagType = value; }
        }
        #endregion

        #region Constructor
        public AudioLevelResetCommand(Int32 _timelineNum,
            UInt32 _IRQIn,
            UInt32 _IRQOut,
            Byte _tagType,
            ushort _track)
        {
            m_TimeLineNum = _timelineNum;
            m_IRQIn = _IRQIn;
            m_IRQOut = _IRQOut;
            m_TagType = _tagType;
            TimelineTracks = _track;
            Type = (byte)(TimeLineCommand.CommandType.TLAudioLevelResetTag);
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
            return "Audio Level Reset";
        }


        override public void XTCommand(CAVSP.CAVSP _cAVSP, Int32 _userID, uint _rout)
        {
            try
            {
                uint iTicketEmission = 0;

                TimelineTagArg taga = new TimelineTagArg();
                taga.TLVersion.Value = 0x01;
                // Convert.ToByte throws for a timeline number outside 0 to 255, and the catch logs
                // it, so the reset is not sent.
                taga.NumTimeline.Value = System.Convert.ToByte(this.TimeLineNum);
                taga.TimelineTracks.Value = TimelineTracks;
                taga.PlayerTracks.Value = (byte)0x7;

                taga.Offset.Value = m_IRQIn;
                taga.LastOffset.Value = m_IRQOut;

                taga.Type.Value = m_TagType;
                // Nothing is copied into this block, so every parameter byte sent is zero.
                taga.Param = new Byte[TimelineTag.TAG_MAX_PARAM_SIZE];

                _cAVSP.IpClientTimeLineCommand.ResetRangeTag(_rout, 
                    (byte)BaseObjectType.TIMELINE,
                    true,
                    SerialNum, 
                    InstanceNumber,
                    taga, 
                    _userID,
                    out iTicketEmission);

                // Ticket changes only when ResetRangeTag returns; any earlier exception skips this
                // assignment.
                Ticket = (UInt32)iTicketEmission;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(TimeLineCommand.m_LogType, e);
            }
        }

        #endregion
    }
}
