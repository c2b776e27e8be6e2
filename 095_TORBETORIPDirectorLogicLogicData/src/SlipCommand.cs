/*
 * Represents a slip edit on a timeline element as a timeline command and sends it to the server.
 * The constructor stores the element, offset and timeline tracks and sets the command type to
 * TLSlip. XTCommand builds a slip argument from these and from base state: the current timeline,
 * player tracks, player and serial number. It sends the argument through the IPDP timeline client
 * and keeps the ticket that comes back.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class SlipCommand : TimelineCommand, ILogicSlipCommand
    {
        #region FIELD
        private int m_offset;
        #endregion

        #region PUBLIC METHODS
        public int Offset
        {
            get { 
                return m_offset;
            }
            set {
                m_offset = value;
            }
        }
        #endregion

        #region Constructor/Destructor
		public SlipCommand(ILogicDataTimelineElem _elem, int _offset, ushort _track):base()
		{
			TimeLineElement = _elem;
			m_offset = _offset;
            TimelineTracks = _track;
			Type = (int)LogicCommandType.TLSlip;
		}
        #endregion

        #region INTERNAL METHODS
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
            return "Slip element " + TimeLineElement.ID;
        }

        public override void XTCommand(int _userID, uint _rout)
        {
            try
            {
                // Ticket is assigned only once Slip returns normally; any exception before that is
                // logged under the base's log type, and Ticket keeps its earlier value.
                uint ticket = 0;
                IDATimelineSlipArg data = DAFactory.Instance.CreateIDATimelineSlipArg("XTCommand");

                data.TLVersion.Value = LogicTimelineCommandConstants.TLE_VERSION;
                data.EditInPointIrq.Value = TimeLineElement.IRQIn.Value;
                data.Offset.Value = m_offset;
                // The timeline number is narrowed with an explicit byte cast, which in an
                // unchecked context drops the high bits, so 300 becomes 44.
                data.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
                data.PlayerTracks.Value = PlayerTracks;
                data.TimelineTracks.Value = TimelineTracks;
                data.CmdPlayer.Value = Player;
                // Clip creation is requested on every slip this method sends.
                data.ClipCreation.Value = true;

                // Create Serial Num
                IDALsmSerialNum serialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                // The command's serial number value goes into a fresh factory-made object rather
                // than the command's own instance.
                serialNum.SerialNum.Value = this.SerialNum.SerialNum.Value;

                LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.Slip(_rout, LogicSocketStaticType.UDP_UNICAST_MUX, true, serialNum, this.InstanceNumber, data, _userID, out ticket);
                Ticket = ticket;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
