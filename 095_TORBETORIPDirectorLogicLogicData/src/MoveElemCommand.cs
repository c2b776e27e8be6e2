/*
 * Builds and sends one clip move request to the IPDP timeline client. The constructor stores the
 * source span (IRQ in and out), the target IRQ, the track and a track offset, and sets the command
 * type and mode. XTCommand copies these, with the inherited timeline, player, player tracks and
 * serial number, into a move argument and passes it to MoveElem. The ticket that call returns is
 * stored on the command. Undo and Redo hand back the same instance and change nothing.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implementation ILogicMoveElemCommand
    /// </summary>
    internal class MoveElemCommand : TimelineCommand, ILogicMoveElemCommand
    {
        #region Attributes

        /// <summary>
        /// Holds the same value as TimelineTracks after construction. XTCommand reads only
        /// TimelineTracks, so setting Track later does not change what is sent.
        /// </summary>
        private ushort m_track;
        private uint m_IRQIn;
        private uint m_IRQOut;
        private uint m_NewIRQIn;
        /// <summary>
        /// XTCommand sends this value cast to a byte, so only its low 8 bits reach the argument.
        /// </summary>
        private ushort m_OffsetTrack;

        #endregion

        #region Implements Interface

        /// <summary>
		/// Get or set the track concerned by the move
        /// </summary>
        public ushort Track
        {
            get { return m_track; }
            set { m_track = value; }
        }

        /// <summary>
		/// Get or set the In point IRQ of the moved clip
        /// </summary>
        public uint IRQIn
        {
            get { return m_IRQIn; }
            set { m_IRQIn = value; }
        }

        /// <summary>
        /// Get or set the Out IRQ
        /// </summary>
        public uint IRQOut
        {
            get { return m_IRQOut; }
            set { m_IRQOut = value; }
        }

        /// <summary>
        /// Get or set the new clip IRQ In location
        /// </summary>
        public uint NewIRQIn
        {
            get { return m_NewIRQIn; }
            set { m_NewIRQIn = value; }
        }

        /// <summary>
        /// Get or set the Offset Track
        /// </summary>
        public ushort OffsetTrack
        {
            get { return m_OffsetTrack; }
            set { m_OffsetTrack = value; }
        }

        #endregion

        #region Contructor
        /// <summary>
        /// The mode is later sent as a byte, and the track is stored in both Track and the
        /// inherited TimelineTracks.
        /// </summary>
        public MoveElemCommand(uint _IRQIn, uint _IRQOut, uint _NewIRQIn,
                                ushort _track, ushort _OffsetTrack, LogicModes _mode)
        {
            this.Mode = _mode;
            this.Type = (int)LogicCommandType.TLMoveClip;
            this.Track = _track;
            this.TimelineTracks = _track;
            m_IRQIn = _IRQIn;
            m_IRQOut = _IRQOut;
            m_NewIRQIn = _NewIRQIn;
            m_OffsetTrack = _OffsetTrack;
        }

        #endregion

        #region Methods

        public override ILogicCommand Undo()
        {
            return this;
        }

        public override ILogicCommand Redo()
        {
            return this;
        }

        public override string ToString()
        {
            return "Move element ";
        }

        /// <summary>
        /// A failure anywhere, whether in the factories, the field copies or the MoveElem call, is
        /// logged and swallowed. In that case Ticket keeps whatever value it had before.
        /// </summary>
        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                uint ulTicket;

                IDATimelineMoveArg argument = DAFactory.Instance.CreateIDATimelineMoveArg("XTCommand");
                argument.MoveInPointIrq.Value = m_IRQIn;
                argument.MoveOutPointIrq.Value = m_IRQOut;
                argument.MoveTargetPointIrq.Value = m_NewIRQIn;
                argument.MoveMode.Value = (byte)Mode;
                // Source and target track both come from TimelineTracks, so the request names the
                // same track twice. The byte cast keeps only the low 8 bits, so track 0x0103 goes
                // out as 0x03, while TimelineTracks two lines below is sent as the full ushort.
                argument.MoveSourceTrack.Value = (byte)TimelineTracks;
                argument.MoveTargetTrack.Value = (byte)TimelineTracks;

                argument.TLVersion.Value = (byte)LogicTimelineCommandConstants.TLE_VERSION;
                argument.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
                argument.TimelineTracks.Value = TimelineTracks;
                argument.PlayerTracks.Value = PlayerTracks;
                argument.CmdPlayer.Value = Player;
                argument.MoveNowlineMode.Value = (byte)LogicTimelineCommandConstants.LOGIC_TP_AUTO_MOVE_NOWLINE_OFF;
                // Convert.ToByte(true) is 1, so this flag is always sent set.
                argument.ChangeTags.Value = Convert.ToByte(true);
                argument.OffsetTrack.Value = (byte)m_OffsetTrack;

                IDALsmSerialNum serialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                // The argument gets its own serial-number object, filled from the command's
                // inherited SerialNum.
                serialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.MoveElem(_rout, LogicSocketStaticType.LOGIC_SOCKET_IPDIRECTOR_INTERRUPTIBLE_PRIO,
                                                                true, serialNum, InstanceNumber,
                                                                argument, _userID, out ulTicket);
                // Reached only if MoveElem returns normally. The out ticket then replaces any
                // earlier Ticket.
                Ticket = ulTicket;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion
    }
}
