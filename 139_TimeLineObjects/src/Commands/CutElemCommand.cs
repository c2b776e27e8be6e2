/*
 * Sends a cut of the timeline at one position. The constructor stores the element, cut position,
 * mode and timeline tracks. XTCommand rounds the position down to an even value and fills a
 * TimelineCutArg from this command and its current timeline. It then sends the argument through
 * CutElem, or through CutElemAirEdit when IsAirEdit is set. The returned ticket is kept and
 * exceptions are logged.
 */
using System;

using UndoManager;
using IpdDataObject;

using CAVSP;
using CLog = Log.CLog;

namespace TimeLineObjects.Commands
{
    public class CutElemCommand : TimeLineCommand
    {
        #region Attribute
        private Int32 m_IRQ;
        #endregion

        #region Accessor/Mutator

        public Int32 IRQ
        {
            get { return m_IRQ; }
            set { m_IRQ = value; }
        }

        #endregion

        #region Constructor
        public CutElemCommand(TimelineElem _elt, Int32 _IRQ, TimeLineConstants.Modes _mode, ushort _tracks)
        {
            TimeLineElement = _elt;
            m_IRQ = _IRQ;
            Mode = _mode;
            Type = (Byte)TimeLineCommand.CommandType.TLCutElem;
            TimelineTracks = _tracks;
        }

        #endregion

        #region Command members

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
            return "Cut element " + TimeLineElement.ID;
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, Int32 _userID, uint _rout)
        {
            try
            {
                uint iTicketEmission = 0;
                TimelineCutArg targ = new TimelineCutArg();
                targ.TLVersion.Value = 0x01;
                // Odd positions move one step down, so 101 becomes 100, and -101 becomes -102.
                // This writes the field, so IRQ returns the even value afterwards.
                if (m_IRQ % 2 != 0)
                {
                    m_IRQ--;
                }
                targ.PointIRQIn.Value = (UInt32)m_IRQ;
                // CurrentTimeline must be set before sending; if it is null, this line throws and
                // the cut is not sent.
                targ.NumTimeline.Value  = (Byte)(CurrentTimeline.LsmTimeLineNum);
                // The constructor does not set PlayerTracks, so it holds whatever the caller
                // assigned on the base class, or zero.
                targ.PlayerTracks.Value = this.PlayerTracks;
                targ.TimelineTracks.Value = this.TimelineTracks;
                targ.CmdPlayer.Value = Player;
               
                if (!IsAirEdit)
                {
                    _cAVSP.IpClientTimeLineCommand.CutElem(_rout, 
                        (byte)BaseObjectType.TIMELINE, 
                        true, 
                        SerialNum,
                        InstanceNumber,
                        targ,
                        _userID,
                        out iTicketEmission);
                }
                else
                {
                    _cAVSP.IpClientTimeLineCommand.CutElemAirEdit(_rout, 
                        (byte)BaseObjectType.TIMELINE, 
                        true, 
                        SerialNum,
                        InstanceNumber,
                        targ,
                        _userID,
                        out iTicketEmission);
                }

                Ticket = (UInt32)iTicketEmission;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
