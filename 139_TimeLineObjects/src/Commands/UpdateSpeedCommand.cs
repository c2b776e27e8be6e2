/*
 * Builds a speed-change request for one timeline element and sends it through the client's
 * timeline command channel. The constructor stores the element, mode, track value and speed, which
 * is kept as a numerator and denominator pair. XTCommand copies these into a TimelineSpeedArg,
 * along with the element's IRQIn and the current timeline number, then calls UpdateSpeed and keeps
 * the returned ticket. Undo and Redo return the command itself, so nothing is reversed locally.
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
    public class UpdateSpeedCommand : TimeLineCommand
    {
        /// <summary>
        /// Numerator of the speed ratio, signed; with m_SpeedD it forms a pair that ToString shows
        /// as, for example, "1/2" for 1 and 2.
        /// </summary>
        private Int16 m_SpeedN = 0;
        private UInt16 m_SpeedD = 0;

        public Int16 SpeedN
        {
            get { return m_SpeedN; }
            set { m_SpeedN = value; }
        }

        public UInt16 SpeedD
        {
            get { return m_SpeedD; }
            set { m_SpeedD = value; }
        }


        public UpdateSpeedCommand(TimelineElem _elem, TimeLineConstants.Modes _mode,
                                    Int16 _speedN, UInt16 _speedD, UInt16 _tracks)
            : base()
        {
            // Type code 22 marks this command kind; the tag and transition commands here use 13
            // and 17.
            Type = 22;
            Mode = _mode;
            TimeLineElement = _elem;
            TimelineTracks = _tracks;

            m_SpeedN = _speedN;
            m_SpeedD = _speedD;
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
            return "Update Speed : " + m_SpeedN + "/" + m_SpeedD;
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
            try
            {
                uint tmp = 0;

                TimelineSpeedArg arg = new TimelineSpeedArg();
                arg.TLVersion.Value = 1;
                arg.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
                arg.TimelineTracks.Value = TimelineTracks;
                // PlayerTracks gets the same value as TimelineTracks.
                arg.PlayerTracks.Value = TimelineTracks;
                arg.IRQIn.Value = TimeLineElement.IRQIn.Value;
                arg.SpeedN.Value = m_SpeedN;
                arg.SpeedD.Value = m_SpeedD; 
                arg.Mode.Value = (byte)this.Mode;
                arg.CmdPlayer.Value = this.Player;
                // MoveNowlineMode is always sent as 0 by this command.
                arg.MoveNowlineMode.Value = 0;

                _cAVSP.IpClientTimeLineCommand.UpdateSpeed(_rout, 4, true,
                                        this.SerialNum, this.InstanceNumber, arg, _userID, out tmp);

                // Ticket is assigned only when UpdateSpeed returns normally; if it throws, Ticket
                // keeps whatever value it had before.
                this.Ticket = tmp;


            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller gets no sign that the
                // request failed.
                CLog.Log.AddException(m_LogType, ex);
            }

        }
        #endregion


    }
}
