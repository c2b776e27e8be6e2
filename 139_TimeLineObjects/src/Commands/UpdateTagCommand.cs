/*
 * Sends an update for a single timeline tag. The constructor stores the element, the tag and a
 * byte array of earlier parameters. XTCommand reads the tag's timeline number, track, IRQIn,
 * offset, type and parameter bytes into a TimelineTagArg, sends it through UpdateTag and stores
 * the returned ticket. Undo and Redo return the instance unchanged, and send failures are logged
 * rather than thrown.
 */
using System;

using UndoManager;
using CAVSP;
using IpdDataObject;
using IpdDataObject.Classes;
using LorviDor;
using CLog = Log.CLog;


namespace TimeLineObjects.Commands
{
    public class UpdateTagCommand : TimeLineCommand
    {
        private TimelineTag m_tag = null;
        private byte[] m_oldParam = null;

        public TimelineTag Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public byte[] OldParam
        {
            get { return m_oldParam; }
            set { m_oldParam = value; }
        }

        public UpdateTagCommand(TimelineElem _elem, TimelineTag _tag, byte[] _oldParams)
            : base()
        {
            TimeLineElement = _elem;
            m_tag = _tag;
            m_oldParam = _oldParams;

            // Type code 13 marks a tag update.
            Type = 13;
        }

        #region No Undo

        #endregion

        #region Virtual Methods

        public override Command Undo()
        {
            return this;
        }

        public override Command Redo()
        {
            return this;
        }

        public override string ToString()
        {
            // Reads m_tag without a null check, so it expects the tag passed to the constructor to
            // be non-null.
            return "Update Tag Track: " + m_tag.TrackNum.Value + "IRQIn:" + m_tag.IRQIn.Value + " Offset:" + m_tag.Offset.Value;
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
            try
            {
                uint tmp = 0;

                TimelineTagArg arg = new TimelineTagArg();
                arg.TLVersion.Value = 1;
                // Convert.ToByte throws if the timeline number does not fit in a byte; the catch
                // below logs it and no request is sent.
                arg.NumTimeline.Value = Convert.ToByte(m_tag.TimelineNum.Value);
                arg.TimelineTracks.Value = m_tag.TrackNum.Value;
                // PlayerTracks is a fixed value here, not taken from the tag.
                arg.PlayerTracks.Value = (UInt16)7;
                arg.IRQIn.Value = m_tag.IRQIn.Value;
                arg.Offset.Value = (UInt32)m_tag.Offset.Value;
                arg.Type.Value = m_tag.Type.Value;
                // The parameter buffer always has the full TAG_MAX_PARAM_SIZE length, and the
                // tag's bytes fill its front. For example, a tag with 3 parameter bytes fills
                // positions 0 to 2 and leaves the rest zero. A tag Param longer than the buffer
                // makes the copy throw, and that exception is logged below.
                arg.Param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];

                for (int i = 0; i < m_tag.Param.Length; ++i)
                {
                    arg.Param[i] = m_tag.Param[i];
                }

                _cAVSP.IpClientTimeLineCommand.UpdateTag(_rout, 4, true,
                                      this.SerialNum, this.InstanceNumber, arg, _userID, out tmp);

                // Ticket is set only after UpdateTag returns.
                this.Ticket = tmp;

            }
            catch (Exception ex)
            {
                // Any failure while building or sending is logged and swallowed.
                CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion
    }
}
