/*
 * Sends one timeline tag to be added. The tag given to the constructor supplies the timeline
 * number, track, in point, offset, type and parameter bytes. XTCommand copies these into a
 * TimelineTagArg, calls AddTag and keeps the returned ticket. TimeLineCommand.addTagsCommands
 * creates one of these commands for each tag of an element. Exceptions are logged and leave the
 * ticket as it was.
 */
using System;
using IpdDataObject;
using UndoManager;

using TimeLineObjects.Commands;
using CAVSP;
using CLog = Log.CLog;

namespace TimeLineObjects.Commands
{
    public class InsertTagCommand : TimeLineCommand
    {
        #region Attribute
        private TimelineTag m_tag;

        #endregion

        #region Accessor/mutator
        public TimelineTag Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }
        #endregion

        #region Constructor
        public InsertTagCommand(TimelineElem _elem, TimelineTag _tag)
        {
            TimeLineElement = _elem;
            m_tag = _tag; 
            Type = (byte)CommandType.TLInsertTag;
        }
        #endregion 

        #region Command override                                                                                                                                                                                                      
        override public Command Undo()
        {
            return this;
        }

        override public Command Redo()
        {
            return this;
        }

        public override string ToString()
        {
            // ToString reads the track, in point and offset of the tag, so a command with a null
            // tag throws here.
            return "Insert Tag Track: " + m_tag.TrackNum.Value + "IRQIn:" + m_tag.IRQIn.Value + " Offset:"
                + m_tag.Offset.Value;        
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, Int32 _userID, uint _rout)
        {
            try
            {
                TimelineTagArg timelinetagarg = new TimelineTagArg();
                timelinetagarg.TLVersion.Value = 0x01;
                // Convert.ToByte throws for a timeline number outside 0 to 255, and the catch logs
                // it, so AddTag is not called.
                timelinetagarg.NumTimeline.Value = System.Convert.ToByte(m_tag.TimelineNum.Value);
                // The tag's track number is sent as the timeline tracks value.
                timelinetagarg.TimelineTracks.Value = m_tag.TrackNum.Value;
                timelinetagarg.PlayerTracks.Value = (byte)0x7;
                timelinetagarg.IRQIn.Value = m_tag.IRQIn.Value;
                timelinetagarg.Offset.Value = (uint)m_tag.Offset.Value;
                timelinetagarg.Type.Value = m_tag.Type.Value;
                // The block is allocated at full size and the tag's parameters fill it from index
                // 0, leaving the remaining bytes at zero. A null Param array, or one longer than
                // TAG_MAX_PARAM_SIZE, throws in the loop and stops the send.
                timelinetagarg.Param = new Byte[TimelineTag.TAG_MAX_PARAM_SIZE];
                for (int i = 0; i < m_tag.Param.Length; i++)
                {
                    timelinetagarg.Param[i] = m_tag.Param[i];
                }

                uint ticket = 0;
                _cAVSP.IpClientTimeLineCommand.AddTag(_rout, 
                    (byte)BaseObjectType.TIMELINE, 
                    true, 
                    SerialNum, 
                    InstanceNumber,
                    timelinetagarg,
                    _userID, 
                    out ticket);
                Ticket = (UInt32)ticket;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(TimeLineCommand.m_LogType, e);
            }
        }
        #endregion
    }
}
